/*
 * Encrypts and decrypts UTF-8 text with Rijndael in ECB mode with PKCS7 padding, carrying the
 * ciphertext as Base64. The key string's UTF-8 bytes are used directly as the cipher key, with no
 * IV or salt. Decrypt therefore restores only text that Encrypt produced with the same key string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace POS.Common
{
    public static class AES
    {
        /// <summary> 
        /// 加密字符串 
        /// </summary> 
        /// <param name="encryptStr">待加密的字符串</param> 
        /// <param name="key">加密密钥</param> 
        /// <returns>加密后的Base64字符串</returns> 
        public static string Encrypt(string encryptStr, string key)
        {
            // The UTF-8 byte count must be a size Rijndael accepts (16, 24 or 32 bytes), or
            // assigning Key throws; a multibyte character counts as several bytes.
            byte[] bKey = Encoding.UTF8.GetBytes(key);

            byte[] byteEncryptStr = System.Text.Encoding.UTF8.GetBytes(encryptStr);
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Key = bKey;
            rijndaelManaged.Mode = CipherMode.ECB;
            rijndaelManaged.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rijndaelManaged.CreateEncryptor();
            // PKCS7 always pads up to the next 16-byte block: 5 input bytes give 16 cipher bytes
            // (24 Base64 characters), while exactly 16 bytes give 32 (44 characters).
            byte[] resultCipherBytes = cTransform.TransformFinalBlock(byteEncryptStr, 0, byteEncryptStr.Length);
            return Convert.ToBase64String(resultCipherBytes, 0, resultCipherBytes.Length);
        }
        /// <summary> 
        /// 解密字符串 
        /// </summary> 
        /// <param name="decryptStr">待解密的Base64字符串</param> 
        /// <param name="key">解密密钥,和加密密钥相同</param> 
        /// <returns>解密后的字符串</returns> 
        public static string Decrypt(string decryptStr, string key)
        {
            byte[] bKey = Encoding.UTF8.GetBytes(key);
            // Text that is not valid Base64 throws here; a wrong key usually shows up as a padding
            // error in TransformFinalBlock instead.
            byte[] byteDecryptStr = Convert.FromBase64String(decryptStr);
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Key = bKey;
            rijndaelManaged.Mode = CipherMode.ECB;
            rijndaelManaged.Padding = PaddingMode.PKCS7;
            // Mode and padding must match Encrypt exactly, or the padding check fails or the
            // output is garbled.
            ICryptoTransform cTransform = rijndaelManaged.CreateDecryptor();
            byte[] resultCipherBytes = cTransform.TransformFinalBlock(byteDecryptStr, 0, byteDecryptStr.Length);
            return Encoding.UTF8.GetString(resultCipherBytes);
        }
    }
}
