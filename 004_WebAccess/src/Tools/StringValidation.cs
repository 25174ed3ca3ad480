/*
 * Accepts only whole strings of 4 to 18 ASCII letters, digits or underscores.
 */
using System.CodeDom.Compiler;
using System.Text.RegularExpressions;

namespace Tools
{
    public class StringValidation
    {
        public static bool UserNameIsTrue(string str)
        {
            return Regex.IsMatch(str, @"^[0-9a-zA-Z_]{4,18}$");
        }
    }
}
