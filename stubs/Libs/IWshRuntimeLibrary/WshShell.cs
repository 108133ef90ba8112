// Stand-in for the Windows Script Host COM interop (IWshRuntimeLibrary: WshShell, IWshShortcut).
// A shortcut is written as a plain text file in the style of a .desktop entry at the given path
// (for example "<name>.lnk"), holding the target and working folder; one written that way is read
// back by CreateShortcut.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>
        /// Returns the shortcut at PathLink, with the values of the file already there if it is one
        /// of these text shortcuts.
        /// </summary>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        internal WshShortcut(string path)
        {
            fullName = path;
            Dictionary<string, string> values = new Dictionary<string, string>();
            try
            {
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        int i = line.IndexOf('=');
                        if (i > 0)
                            values[line.Substring(0, i)] = line.Substring(i + 1);
                    }
            }
            catch (IOException)
            {
            }
            TargetPath = Get(values, "Exec");
            WorkingDirectory = Get(values, "Path");
            Description = Get(values, "Comment");
            IconLocation = Get(values, "Icon");
            int.TryParse(Get(values, "X-WindowStyle"), out int style);
            WindowStyle = style;
        }

        private readonly string fullName;

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[Desktop Entry]");
            sb.AppendLine("Type=Application");
            sb.AppendLine("Name=" + Path.GetFileNameWithoutExtension(fullName));
            sb.AppendLine("Comment=" + Description);
            sb.AppendLine("Exec=" + TargetPath);
            sb.AppendLine("Path=" + WorkingDirectory);
            sb.AppendLine("Icon=" + IconLocation);
            sb.AppendLine("X-WindowStyle=" + WindowStyle);
            File.WriteAllText(fullName, sb.ToString(), new UTF8Encoding(false));
        }

        private static string Get(Dictionary<string, string> values, string key)
        {
            return values.TryGetValue(key, out string v) ? v : "";
        }
    }
}
