/*
 * Encrypts and decrypts strings with DES: plaintext is read as UTF-8, and ciphertext is Base64 of
 * the encrypted bytes. The two-argument overloads use the class-wide IV, which SetRvbIV can
 * replace. The three-argument overloads take their own IV and leave that shared value alone. Text
 * only decrypts if the same key and IV are used as when it was encrypted.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace galralix.security.descrypt
{
    //DES加密解密
    public class DESCrypt
    {
        /// <summary>
        /// Shared by every two-argument EncryptDES and DecryptDES call, and changed by SetRvbIV.
        /// Changing it between encrypting and decrypting makes the earlier ciphertext fail to
        /// decrypt or decrypt wrongly.
        /// </summary>
        private static byte[] rgbIVByteArray = Encoding.UTF8.GetBytes("TR123456");

        /// <summary>
        /// Checks the byte length after UTF-8 encoding, not the character count. For example,
        /// "12345678" gives 8 bytes and is accepted, while a 6-character string holding one 3-byte
        /// character gives 8 bytes and is also accepted.
        /// </summary>
        public static void SetRvbIV(string rgbIV) 
        {
            if (String.IsNullOrEmpty(rgbIV)) 
            {
                throw new Exception("rgbIV 不能为空!");
            }

            // This local shadows the static field, so the field keeps its old value until both
            // checks pass.
            byte[] rgbIVByteArray = Encoding.UTF8.GetBytes(rgbIV);
            if (rgbIVByteArray.Length != 8)
            {
                throw new Exception("rgbIV 的Byte[]形式长度为8位!");
            }

            // Any input that fails a check throws before this line, so the shared IV is left
            // unchanged.
            DESCrypt.rgbIVByteArray = rgbIVByteArray;
        }

        /// <summary>
        /// DES加密函数
        /// </summary>
        /// <param name="datastr">明文(待加密)</param>
        /// <param name="rgbKey">密钥 8个字符</param>
        /// <returns>密文(加密字符)</returns>
        public static string EncryptDES(string datastr, string rgbKey)
        {
            // Null or empty plaintext comes back unchanged before the key is checked, so a bad key
            // goes unnoticed for such input.
            if (String.IsNullOrEmpty(datastr))
            {
                return datastr;
            }
            if (String.IsNullOrEmpty(rgbKey))
            {
                throw new Exception("rgbKey 不能为空!");
            }

            // The DES key must be exactly 8 bytes. Non-ASCII characters take several UTF-8 bytes,
            // so "密钥12345" gives 3+3+5=11 bytes and is rejected.
            byte[] rgbKeyByteArray = Encoding.UTF8.GetBytes(rgbKey);
            if (rgbKeyByteArray.Length != 8)
            {
                throw new Exception("rgbKey 的Byte[]形式长度为8位!");
            }

            byte[] inputByteArray = Encoding.UTF8.GetBytes(datastr);

            DESCryptoServiceProvider dsp = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            // The provider's default mode and padding apply, which are CBC and PKCS7. Ciphertext
            // therefore always grows to the next full 8-byte block.
            CryptoStream cs = new CryptoStream(ms, dsp.CreateEncryptor(rgbKeyByteArray, rgbIVByteArray), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Writes the final padded block. Without it, the last partial block would never reach
            // ms.
            cs.FlushFinalBlock();

            // For example, 5 plaintext bytes pad to 8 and give 12 Base64 characters. 8 bytes pad
            // to 16 and give 24 characters.
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// DES解密函数
        /// </summary>
        /// <param name="datastr">密文(待解密)</param>
        /// <param name="rgbKey">密钥 8个字符</param>
        /// <returns>明文(解密字符)</returns>
        public static string DecryptDES(string datastr, string rgbKey) 
        {        
            // Null or empty ciphertext is returned as is, which matches EncryptDES returning empty
            // input unchanged.
            if (String.IsNullOrEmpty(datastr))
            {
                return datastr;
            }
            if (String.IsNullOrEmpty(rgbKey))
            {
                throw new Exception("rgbKey 不能为空!");
            }

            byte[] rgbKeyByteArray = Encoding.UTF8.GetBytes(rgbKey);
            if (rgbKeyByteArray.Length != 8)
            {
                throw new Exception("rgbKey 的Byte[]形式长度为8位!");
            }

            // Throws FormatException if datastr is not valid Base64.
            byte[] inputByteArray = Convert.FromBase64String(datastr);

            DESCryptoServiceProvider dsp = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, dsp.CreateDecryptor(rgbKeyByteArray, rgbIVByteArray), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Removes the padding. A wrong key or IV usually shows up here as a
            // CryptographicException.
            cs.FlushFinalBlock();

            // Reverses the UTF-8 encoding done by EncryptDES.
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="datastr">明文(待加密)</param>
        /// <param name="rgbKey">密钥 8个字符</param>
        /// <param name="rgbIV">初始化向量 8个字符</param>
        /// <returns>密文(加密字符)</returns>
        public static string EncryptDES(string datastr, string rgbKey, string rgbIV)
        {
            // Same null and empty handling as the two-argument overload.
            if (String.IsNullOrEmpty(datastr))
            {
                return datastr;
            }
            if (String.IsNullOrEmpty(rgbKey))
            {
                throw new Exception("rgbKey 不能为空!");
            }
            if (String.IsNullOrEmpty(rgbIV))
            {
                throw new Exception("rgbIV 不能为空!");
            }

            // Unlike the two-argument overloads, these byte lengths are not checked here before
            // they reach CreateEncryptor.
            byte[] rgbKeyByteArray  = Encoding.UTF8.GetBytes(rgbKey);
            // This local IV is used only for this call, and the static rgbIVByteArray is not
            // touched.
            byte[] rgbIVByteArray   = Encoding.UTF8.GetBytes(rgbIV);

            byte[] inputByteArray   = Encoding.UTF8.GetBytes(datastr);

            DESCryptoServiceProvider dsp = new DESCryptoServiceProvider();
            MemoryStream ms     = new MemoryStream();
            CryptoStream cs     = new CryptoStream(ms, dsp.CreateEncryptor(rgbKeyByteArray, rgbIVByteArray), CryptoStreamMode.Write);

            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="datastr">密文(待解密)</param>
        /// <param name="rgbKey">密钥 8个字符</param>
        /// <param name="rgbIV">初始化向量 8个字符</param>
        /// <returns>明文(解密字符)</returns>
        public static string DecryptDES(string datastr, string rgbKey, string rgbIV)
        {
            if (String.IsNullOrEmpty(datastr))
            {
                return datastr;
            }
            if (String.IsNullOrEmpty(rgbKey))
            {
                throw new Exception("rgbKey 不能为空!");
            }
            if (String.IsNullOrEmpty(rgbIV))
            {
                throw new Exception("rgbIV 不能为空!");
            }

            byte[] rgbKeyByteArray  = Encoding.UTF8.GetBytes(rgbKey);
            byte[] rgbIVByteArray   = Encoding.UTF8.GetBytes(rgbIV);

            // The key and IV must match those passed to the three-argument EncryptDES.
            byte[] inputByteArray = Convert.FromBase64String(datastr);

            DESCryptoServiceProvider dsp = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, dsp.CreateDecryptor(rgbKeyByteArray, rgbIVByteArray), CryptoStreamMode.Write);

            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            // Returns the original text only if the key, the IV and the Base64 ciphertext all
            // match the encrypting call.
            return Encoding.UTF8.GetString(ms.ToArray());
        }
    }
}
