/* Stands in, under Mono on Linux, for the two kernel32 calls Tools.SaveUserConfigForInI imports:
   GetPrivateProfileString and WritePrivateProfileString (ANSI forms) with the Windows INI-file meaning.
   WebAccess.dll.config maps "kernel32" to this library; Mono passes the strings as UTF-8 char*. */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The whole file, or NULL when it can't be read. */
static char *load(const char *file, long *len)
{
    FILE *f = fopen(file, "rb");
    char *t = NULL;
    *len = 0;
    if (!f) return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (*len = ftell(f)) >= 0 && (t = malloc(*len + 1))) {
        rewind(f);
        *len = (long)fread(t, 1, *len, f);
    }
    fclose(f);
    return t;
}

/* Start and length of s[0..n) without surrounding blanks. */
static size_t trim(const char *s, size_t n, const char **b)
{
    while (n && isspace((unsigned char)*s)) s++, n--;
    while (n && isspace((unsigned char)s[n - 1])) n--;
    *b = s;
    return n;
}

static int same(const char *a, size_t n, const char *b)
{
    return strlen(b) == n && strncasecmp(a, b, n) == 0;
}

/* Finds key in section (both matched without case): 1 with its line t[*b..*e) (no line break) when
   found. *at is where a new key of the section goes (after its last non-blank line), -1 without it. */
static int find(const char *t, long len, const char *section, const char *key, long *b, long *e, long *at)
{
    int in = 0, seen = 0;
    *at = -1;
    for (long p = 0, q; p < len; p = q + 1) {
        for (q = p; q < len && t[q] != '\n'; q++);
        const char *s, *r;
        size_t n = trim(t + p, q - p, &s);
        if (n && *s == '[') {
            if (seen) return 0;
            r = memchr(s, ']', n);
            size_t m = trim(s + 1, (r ? r : s + n) - s - 1, &r);
            if (!(in = seen = same(r, m, section))) continue;
        } else if (!in || !n)
            continue;
        *at = q < len ? q + 1 : len;
        if (*s == '[' || !(r = memchr(s, '=', n)) || !same(s, trim(s, r - s, &r), key))
            continue;
        *b = p;
        *e = q > p && t[q - 1] == '\r' ? q - 1 : q;
        return 1;
    }
    return 0;
}

/* Copies the key's value (blanks and one pair of quotes taken off) or else def (trailing blanks taken
   off) into buf, cut to size - 1 bytes and NUL-terminated; returns the bytes copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
    long len, b, e, at;
    char *t = load(file, &len);
    const char *v = def ? def : "";
    size_t n = strlen(v);
    while (n && v[n - 1] == ' ') n--;
    if (t && find(t, len, section, key, &b, &e, &at)) {
        const char *eq = memchr(t + b, '=', e - b);
        n = trim(eq + 1, t + e - eq - 1, &v);
        if (n >= 2 && (*v == '"' || *v == '\'') && v[n - 1] == *v) v++, n -= 2;
    }
    if (size <= 0) n = 0;
    else if (n > (size_t)size - 1)
        for (n = size - 1; n && (v[n] & 0xC0) == 0x80; n--); /* whole characters only */
    if (size > 0) {
        memcpy(buf, v, n);
        buf[n] = 0;
    }
    free(t);
    return (int)n;
}

/* Sets key=val in section, adding the key or the section when missing, keeping the rest of the file;
   creates the file. A NULL val deletes the key. Nonzero on success. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    long len, b, e, at;
    char *t = load(file, &len);
    const char *s = t ? t : "";
    int found = find(s, len, section, key, &b, &e, &at);
    if (!found) b = e = at < 0 ? len : at;
    if (!val && !found) return free(t), 1;
    if (!val) for (; e < len && s[e - 1] != '\n'; e++); /* the whole line goes */
    FILE *f = fopen(file, "wb");
    if (!f) return free(t), 0;
    fwrite(s, 1, b, f);
    if (!found && b > 0 && s[b - 1] != '\n') fputs("\r\n", f);
    if (at < 0) fprintf(f, "[%s]\r\n", section);
    if (val) fprintf(f, found ? "%s=%s" : "%s=%s\r\n", key, val);
    fwrite(s + e, 1, len - e, f);
    int ok = fclose(f) == 0;
    free(t);
    return ok;
}
