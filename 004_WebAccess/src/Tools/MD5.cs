/*
 * Hashes text with MD5 and returns 32 lowercase hex digits; UnLock always throws.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Tools
{
    public class MD5
    {
        public static string Lock(string text)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider pass=new System.Security.Cryptography.MD5CryptoServiceProvider();  
           // ASCII encoding turns each non-ASCII character into '?', so such texts can share a
           // hash.
           byte[] v_Data = Encoding.ASCII.GetBytes(text);
           byte[] v_Result = pass.ComputeHash(v_Data);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < v_Result.Length; i++)
                {
                    // x2 gives two lowercase digits per byte, e.g. 10 becomes 0a.
                    sb.AppendFormat("{0:x2}", v_Result[i]);
                }

                return sb.ToString();
    
        }
        public static string UnLock(string str)
        {
            throw new Exception();
        }

    }


}
