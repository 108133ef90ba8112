using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace POS
{
    /// <summary>
    /// INI file access (Set.Ini and the like) in managed code, with the same rules as the
    /// Windows profile functions: section and key names ignore case, a missing file, section or
    /// key reads as "", and writing creates what is missing. The ...En / ...De pair stores the
    /// value encrypted with KSSecurity.Security.
    /// </summary>
    public static class API
    {
        /// <summary>Set.Ini beside the program; set by Program.Main.</summary>
        public static string sIniFile = "";
        /// <summary>[Remote] Server of Set.Ini, read at start.</summary>
        public static string strServer = "";
        /// <summary>Seconds between two downloads of the background data exchange.</summary>
        public static int dDownloadTime = 300;
        /// <summary>Second of each download cycle at which the upload runs.</summary>
        public static int dUploadTime = 60;

        public static string IniReadValue(string Section, string Key, string filePath)
        {
            if (!File.Exists(filePath)) return "";
            string sSection = "";
            foreach (string line in File.ReadAllLines(filePath, Encoding.Default))
            {
                string s = line.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    sSection = s.Substring(1, s.Length - 2).Trim();
                    continue;
                }
                int i = s.IndexOf('=');
                if (i <= 0 || s.StartsWith(";")) continue;
                if (string.Equals(sSection, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(s.Substring(0, i).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return s.Substring(i + 1).Trim();
            }
            return "";
        }

        public static void IniWriteValue(string Section, string Key, string Value, string filePath)
        {
            List<string> lines = File.Exists(filePath)
                ? new List<string>(File.ReadAllLines(filePath, Encoding.Default)) : new List<string>();
            string sNew = Key + "=" + Value;
            int iSection = -1;
            int iInsert = -1;
            for (int n = 0; n < lines.Count; n++)
            {
                string s = lines[n].Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    if (iSection >= 0) break;
                    if (string.Equals(s.Substring(1, s.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase))
                    {
                        iSection = n;
                        iInsert = n + 1;
                    }
                    continue;
                }
                if (iSection < 0) continue;
                if (s != "") iInsert = n + 1;
                int i = s.IndexOf('=');
                if (i > 0 && string.Equals(s.Substring(0, i).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[n] = s.Substring(0, i).Trim() + "=" + Value;
                    File.WriteAllLines(filePath, lines.ToArray(), Encoding.Default);
                    return;
                }
            }
            if (iSection < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(sNew);
            }
            else
            {
                lines.Insert(iInsert, sNew);
            }
            File.WriteAllLines(filePath, lines.ToArray(), Encoding.Default);
        }

        /// <summary>Writes the value encrypted.</summary>
        public static void IniWriteValueEn(string Section, string Key, string Value, string filePath)
        {
            IniWriteValue(Section, Key, KSSecurity.Security.Encrypt(Value), filePath);
        }

        /// <summary>Reads a value written by IniWriteValueEn.</summary>
        public static string IniReadValueDe(string Section, string Key, string filePath)
        {
            return KSSecurity.Security.Decrypt(IniReadValue(Section, Key, filePath));
        }
    }
}
