using System;
using System.Data;
using System.Text;
using galralix.security.descrypt;

namespace KSSecurity
{
    /// <summary>
    /// Reversible encryption of short strings (passwords, the system app id, the SQL sent to the
    /// head office, Set.Ini values): DES (DESCrypt) with a fixed key and IV, written as
    /// upper-case hex so that the text is safe in SQL literals, JSON, URLs and INI files. The same
    /// input always gives the same output. "" and null come back unchanged.
    /// </summary>
    public static class Security
    {
        private const string sKey = "Ks#Pos20";
        private const string sIV = "Vel!eRa8";

        public static string Encrypt(string str)
        {
            return ToHex(DESCrypt.EncryptDES(str, sKey, sIV));
        }

        /// <summary>Text that is not a value of Encrypt decrypts to "".</summary>
        public static string Decrypt(string str)
        {
            return FromHex(str, sKey, sIV);
        }

        /// <summary>
        /// Writes the decrypted value of the column sCol into the column sToCol; a row whose
        /// sCol is empty keeps its sToCol.
        /// </summary>
        public static void DecryptRow(DataRow dr, string sCol, string sToCol)
        {
            string s = Convert.ToString(dr[sCol]);
            if (s == "") return;
            string sValue = Decrypt(s);
            if (sValue != "") dr[sToCol] = sValue;
        }

        internal static string ToHex(string sBase64)
        {
            if (string.IsNullOrEmpty(sBase64)) return sBase64;
            byte[] bs = Convert.FromBase64String(sBase64);
            StringBuilder sb = new StringBuilder(bs.Length * 2);
            foreach (byte b in bs) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        internal static string FromHex(string str, string key, string iv)
        {
            if (string.IsNullOrEmpty(str)) return str;
            try
            {
                byte[] bs = new byte[str.Length / 2];
                for (int i = 0; i < bs.Length; i++) bs[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                return DESCrypt.DecryptDES(Convert.ToBase64String(bs), key, iv);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
