using System;
using System.Data.SQLite;
using System.IO;
using POS;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// A fresh copy of the shipped local database (POS/data/VelleRa.sql) in a temp file, with
    /// the POS pointed at it and at a temp Set.Ini. The cashier 1001 has the password 123456.
    /// </summary>
    public static class TestDb
    {
        public static string Create()
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(sDir, "POS", "data", "VelleRa.sql")))
                sDir = Path.GetDirectoryName(sDir);
            string sScript = File.ReadAllText(Path.Combine(sDir, "POS", "data", "VelleRa.sql"));
            string sFile = Path.Combine(Path.GetTempPath(), "pos-test-" + Guid.NewGuid().ToString("N") + ".db");
            SysVar.sLocalCon = "Data Source=" + sFile + ";Version=3;UseUTF16Encoding=True;";
            using (SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon))
            {
                con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sScript, con))
                    cmd.ExecuteNonQuery();
            }
            API.sIniFile = Path.ChangeExtension(sFile, ".ini");
            // The exchange window's timer is static and outlives the main window that made it; at
            // its download time it would report to that closed window. Tests tick it themselves.
            API.dDownloadTime = int.MaxValue;
            return sFile;
        }
    }

    /// <summary>The POS keeps its state in statics, so its tests run one at a time.</summary>
    [CollectionDefinition("POS", DisableParallelization = true)]
    public class PosCollection
    {
    }
}
