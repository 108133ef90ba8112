using System;
using System.IO;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Start-up check that the drive holding the program still has room for the local database
    /// and logs.
    /// </summary>
    public static class DiskCheck
    {
        /// <summary>Minimum free space, in bytes (100 MB).</summary>
        private const long MinFreeBytes = 100L * 1024 * 1024;

        /// <summary>True when the program's drive has more than 100 MB free, or cannot be measured.</summary>
        public static bool CheckDiskSize()
        {
            try
            {
                return new DriveInfo(Path.GetPathRoot(Application.StartupPath)).AvailableFreeSpace > MinFreeBytes;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
