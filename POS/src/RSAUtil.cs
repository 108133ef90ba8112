using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace POS
{
    /// <summary>
    /// RSA signing of the SXF (随行付) request messages.
    /// </summary>
    public static class RSAUtil
    {
        /// <summary>
        /// Signs the UTF-8 bytes of content with SHA256withRSA (PKCS#1 v1.5) and returns the
        /// signature as base64. privateKey is the base64 DER of a PKCS#8 or PKCS#1 RSA private
        /// key; PEM armour lines are allowed.
        /// </summary>
        public static string RSASign(string content, string privateKey)
        {
            byte[] der = Convert.FromBase64String(Regex.Replace(privateKey, "-----[^-]+-----|\\s", ""));
            using (RSA rsa = RSA.Create())
            {
                rsa.ImportParameters(ReadPrivateKey(der));
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(content), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }

        /// <summary>
        /// Reads PrivateKeyInfo (PKCS#8) or RSAPrivateKey (PKCS#1) from DER.
        /// </summary>
        private static RSAParameters ReadPrivateKey(byte[] der)
        {
            int i = 0;
            ReadHeader(der, ref i, 0x30);
            ReadInteger(der, ref i);                    // version
            if (der[i] == 0x30)                         // PKCS#8: algorithm, then the key as an octet string
            {
                int len = ReadHeader(der, ref i, 0x30);
                i += len;
                ReadHeader(der, ref i, 0x04);
                ReadHeader(der, ref i, 0x30);
                ReadInteger(der, ref i);                // RSAPrivateKey version
            }
            byte[] n = ReadInteger(der, ref i);
            int half = (n.Length + 1) / 2;
            RSAParameters p = new RSAParameters();
            p.Modulus = n;
            p.Exponent = ReadInteger(der, ref i);
            p.D = Pad(ReadInteger(der, ref i), n.Length);
            p.P = Pad(ReadInteger(der, ref i), half);
            p.Q = Pad(ReadInteger(der, ref i), half);
            p.DP = Pad(ReadInteger(der, ref i), half);
            p.DQ = Pad(ReadInteger(der, ref i), half);
            p.InverseQ = Pad(ReadInteger(der, ref i), half);
            return p;
        }

        /// <summary>Checks the tag at i and returns the content length, leaving i on the content.</summary>
        private static int ReadHeader(byte[] der, ref int i, byte tag)
        {
            if (der[i++] != tag) throw new CryptographicException("私钥格式错误");
            int len = der[i++];
            if (len < 0x80) return len;
            int count = len & 0x7F;
            len = 0;
            while (count-- > 0) len = (len << 8) | der[i++];
            return len;
        }

        /// <summary>Reads an INTEGER as unsigned big-endian bytes without leading zeros.</summary>
        private static byte[] ReadInteger(byte[] der, ref int i)
        {
            int len = ReadHeader(der, ref i, 0x02);
            while (len > 1 && der[i] == 0) { i++; len--; }
            byte[] value = new byte[len];
            Array.Copy(der, i, value, 0, len);
            i += len;
            return value;
        }

        private static byte[] Pad(byte[] value, int size)
        {
            if (value.Length >= size) return value;
            byte[] padded = new byte[size];
            Array.Copy(value, 0, padded, size - value.Length, value.Length);
            return padded;
        }
    }
}
