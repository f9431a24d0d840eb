/*
 * Decrypts Base64 text to a UTF-8 string with Triple DES in ECB mode and PKCS7 padding. The key is
 * not stored but derived on each call from a passphrase fixed in the class.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Bramero.Tools.Crypt
{
    /// <summary>Triple DES (ECB, PKCS7) under a key held here, over UTF-8 text kept as Base64.</summary>
    public static class TripleDes
    {
        private const string Passphrase = "Bramero.Tools.Crypt";

        public static string Decode(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (TripleDES des = TripleDES.Create())
            using (MD5 md5 = MD5.Create())
            {
                // MD5 yields 16 bytes, which TripleDES takes as a two-key key (K1, K2, K1).
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(Passphrase));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = des.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
