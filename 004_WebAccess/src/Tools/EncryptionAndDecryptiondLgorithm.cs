/*
 * Encrypts and decrypts short strings with RSA, using a key held in a named CSP key container.
 * Both methods open the same container name, so Decrypt reverses Encryption only where that
 * container holds the same key. Text passes through the system default ANSI code page, and
 * ciphertext travels as Base64.
 */
using System.Security.Cryptography;
using System;
using System.Text;

namespace Tools
{
    static class EncryptionAndDecryptiondLgorithm
    {
        /// <summary>
        /// 加密
        /// </summary>
        public static string Encryption(string express)
        {
            // Create an RSACryptoServiceProvider instance.
            CspParameters cspParams = new CspParameters();
            cspParams.KeyContainerName = "erp_zidongtouzhu";
            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(cspParams))
            {
                // Encrypt string.
                byte[] plainBytes = Encoding.Default.GetBytes(express);
                // false selects PKCS#1 v1.5 padding; input bytes beyond that padding's limit for
                // the key size make Encrypt throw.
                return Convert.ToBase64String(RSA.Encrypt(plainBytes, false)); 
            }
        }
        public static string Decrypt(string ciphertext)
        {
            // Create an RSACryptoServiceProvider instance.
            CspParameters cspParams = new CspParameters();
            cspParams.KeyContainerName = "erp_zidongtouzhu";
            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(cspParams))
            {
                byte[] encryptedBytes = Convert.FromBase64String(ciphertext);
                byte[] plain = RSA.Decrypt(encryptedBytes, false);
                return Encoding.Default.GetString(plain);
            }
        }

    }
}
