using System.Collections.Generic;
using System.Data.SQLite;

namespace Model
{
    /// <summary>
    /// Collects SQLite parameters with their values for DataHelperLocal.ExecuteSQL.
    /// </summary>
    public class SqlParameterList
    {
        private readonly List<SQLiteParameter> list = new List<SQLiteParameter>();

        public void Add(SQLiteParameter par, object value)
        {
            par.Value = value;
            list.Add(par);
        }

        public SQLiteParameter[] Get_List()
        {
            return list.ToArray();
        }
    }
}
