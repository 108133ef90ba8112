using System.Data.SQLite;

namespace POS
{
    /// <summary>
    /// One statement of a transaction run by SQLiteHelper.ExecuteSqlTran.
    /// </summary>
    public class CommandInfo
    {
        public string CommandText = "";
        public SQLiteParameter[] Parameters = new SQLiteParameter[0];
    }
}
