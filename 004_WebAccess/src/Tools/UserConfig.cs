/*
 * Persists login settings in a hidden config.ini in the application folder, under one section
 * whose name GetSoftName returns. Save creates the file when it is absent and writes the four
 * current fields; Read loads them back. The passwork field holds ciphertext from
 * EncryptionAndDecryptiondLgorithm, and PassWork decrypts it on get and encrypts on set, so Save
 * writes the stored ciphertext rather than the password itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
namespace Tools
{
    public static class UserConfig
    {
        static string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "config.ini";
        public static string HttpLinksJson = "[]";
        public static bool SavePassWork = false;
        public static string UserName = "";
        static string passwork = "";

        public static string PassWork
        {
            get
            {
                // An empty store returns empty without calling Decrypt.
                if (passwork == "")
                {
                    return "";
                }

                else
                {
                    return EncryptionAndDecryptiondLgorithm.Decrypt(passwork);
                }

            }
            set
            {

                passwork = EncryptionAndDecryptiondLgorithm.Encryption(value);
            }
        }
        public static List<string> QQGroup { get; internal set; }

        static public void Save(string value)
        {

            // The section name is the same constant whatever value is passed.
            var softName = GetSoftName(value);
            // Creating the file here is what sets its hidden attribute; the write calls below
            // would otherwise create it as a plain file.
            GreateFile();
            SaveUserConfigForInI.WritePrivateProfileString(softName, "savePassWork", SavePassWork.ToString(), path);
            SaveUserConfigForInI.WritePrivateProfileString(softName, "userName", UserName, path);
            SaveUserConfigForInI.WritePrivateProfileString(softName, "passWork", passwork, path);
            SaveUserConfigForInI.WritePrivateProfileString(softName, "HttpLinks", HttpLinksJson, path);

        }
        static void GreateFile()
        {
            if (!File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Create);
                File.SetAttributes(path, FileAttributes.Hidden);
                fs.Close();
            }
        }
        static public void Read(string value)
        {
            var softName = GetSoftName(value);
            // The buffer sizes cap what is read, and the API counts the terminating null, so
            // userName keeps at most 19 characters and passWork and HttpLinks at most 1023; longer
            // stored values come back truncated.
            StringBuilder savePassWork = new StringBuilder(20);
            StringBuilder userName = new StringBuilder(20);
            StringBuilder Passwork = new StringBuilder(1024);
            StringBuilder httpLinks = new StringBuilder(1024);
            try
            {
                // When the file is missing the buffers stay empty, bool.Parse throws on the empty
                // text, and the catch leaves every field unchanged.
                if (File.Exists(path))
                {

                    SaveUserConfigForInI.GetPrivateProfileString(softName, "savePassWork", "false", savePassWork, 20, path);
                    SaveUserConfigForInI.GetPrivateProfileString(softName, "userName", string.Empty, userName, 20, path);
                    SaveUserConfigForInI.GetPrivateProfileString(softName, "passWork", string.Empty, Passwork, 1024, path);
                    SaveUserConfigForInI.GetPrivateProfileString(softName, "HttpLinks", string.Empty, httpLinks, 1024, path);

                }
                // A value other than True or False (case-insensitive) throws here, so the fields
                // after it keep their old values.
                SavePassWork = bool.Parse(savePassWork.ToString());
                UserName = userName.ToString();

                passwork = Passwork.ToString();
                var links = httpLinks.ToString();
                // An empty HttpLinks entry falls back to an empty JSON array.
                HttpLinksJson = string.IsNullOrEmpty(links) ? "[]" : links;



            }
            catch (Exception ex)
            {
            }
        }
        static string GetSoftName(string value)
        {
            return "ZDTZ";
        }

    }
}
