/*
 * Encrypts strings to Base64 Triple DES text and decrypts them again, keyed by a password. Both
 * methods take the 24-byte key and then the 8-byte IV from one PasswordDeriveBytes object. The
 * same password therefore gives the same key and IV on each side, and text is handled as UTF-16
 * bytes.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace VELVIMEX.Business.UI
{
    static class VELVIMEXCrypto
    {
        #region Public Methods
        public static string Decrpyt(string cipherText, string key24)
        {
            var des = new TripleDESCryptoServiceProvider();
            var byte_ascii = new ASCIIEncoding();
            var byte_uni = new UnicodeEncoding();
            // Throws FormatException when cipherText is not valid Base64, before any key is
            // derived.
            byte[] byte_cipherText = Convert.FromBase64String(cipherText);
            var memStream = new MemoryStream();
            var memCipherText = new MemoryStream(byte_cipherText);

            byte[] salt = new byte[0];
            PasswordDeriveBytes rbkey = new PasswordDeriveBytes(key24, salt);
            byte[] KEY = rbkey.GetBytes(24);
            des.Key = KEY;
            // The key must be read before the IV because the derivation continues from where the
            // last call stopped. Swapping the two calls here or in Encrypt would leave the two
            // methods with different values.
            des.IV  = rbkey.GetBytes(8);
            
            CryptoStream decStream = new CryptoStream(memCipherText, des.CreateDecryptor(), CryptoStreamMode.Read);
            decStream.CopyTo(memStream);
            decStream.Clear();
            des.Clear();
            return byte_uni.GetString(memStream.ToArray());
        }
        public static string Encrypt(string plainText, string key24)
        {
            var des = new TripleDESCryptoServiceProvider();
            var byte_uni = new UnicodeEncoding();
            var byte_ascii = new ASCIIEncoding();
            var byte_plainText = byte_uni.GetBytes(plainText);
            var memStream = new MemoryStream();

            byte[] salt = new byte[0];
            PasswordDeriveBytes rbKey = new PasswordDeriveBytes(key24, salt);
            byte[] KEY = rbKey.GetBytes(24);
            des.Key = KEY;
            des.IV = rbKey.GetBytes(8);

            var encStream = new CryptoStream(memStream, des.CreateEncryptor(), CryptoStreamMode.Write);
            encStream.Write(byte_plainText, 0, byte_plainText.Length);
            // Writes the last padded block. Under the default PKCS7 padding, "abc" is 6 UTF-16
            // bytes, padded to one 8-byte block, which becomes 12 Base64 characters.
            encStream.FlushFinalBlock();
            return Convert.ToBase64String(memStream.ToArray());
        }
        #endregion
    }
}
