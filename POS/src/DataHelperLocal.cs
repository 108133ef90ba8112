/*
 * Runs SQL against a local SQLite database file through static helpers. GetConStr supplies the
 * connection string and caches it in SysVar.sLocalCon, which every connecting method shares. Reads
 * return a DataTable, DataSet or scalar through SQLiteHelper, or null on failure. Writes go
 * through ExecuteSQL or SaveData, which return an empty string on success and the exception
 * message otherwise. SetArgs binds @name tokens found in the SQL to values from a Hashtable, and
 * GetSelectParaSQL uses it to produce SQL text with those values filled in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Text.RegularExpressions;


namespace POS
{
    /// <summary>
    /// Holds only static members and no instance state, so callers use it as
    /// DataHelperLocal.Method(...) and share the cached connection string through SysVar.
    /// </summary>
    class DataHelperLocal
    {
        #region 公共方法
        /// <summary>
        /// The first call stores the default path into SysVar.sLocalCon when it is empty. Later
        /// calls return whatever SysVar.sLocalCon holds, so a string assigned there elsewhere
        /// replaces the default for every method in this class.
        /// </summary>
        private static string GetConStr()
        {
            string SQLConnString = @"Data Source=data/VelleRa.db;Version=3;UseUTF16Encoding=True;";
            if (SysVar.sLocalCon == "")
            {
                SysVar.sLocalCon = SQLConnString;
            }
            else
            {
                SQLConnString = SysVar.sLocalCon;
            }
            return SQLConnString;
        }
        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="sSQL">sql语句</param>
        /// <returns>返回Datatable</returns>
        public static DataTable GetDataTable(string sSQL)
        {
            try
            {
                // Only the first result set is returned. Any exception yields null, including one
                // from a statement that produced no result set, for which Tables[0] has nothing to
                // index.
                DataTable dt = SQLiteHelper.ExecuteDataset(GetConStr(), CommandType.Text, sSQL).Tables[0];
                return dt;
            }
            catch (Exception)
            {
                // Fails silently with no dialog, so callers must test for null. CheckData relies
                // on this and treats null as "no data".
                return null;
            }
        }

        /// <summary>
        /// DataTable转换成ArrayList
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ArrayList DataTable2ArrayList(DataTable data)
        {
            // Each row becomes a Hashtable keyed by column name, in row order. For example, a row
            // with Name "Tea" and Price DBNull becomes {Name: "Tea", Price: null}. A null table
            // throws, and an empty table gives an empty list.
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow row = data.Rows[i];
                Hashtable item = new Hashtable();
                for (int j = 0; j < data.Columns.Count; j++)
                {
                    object value = row[j];
                    // DataRow returns DBNull.Value rather than null for empty cells, so GetType is
                    // called on a real object and the mapping to null happens here.
                    if (value.GetType() == typeof(DBNull))
                    {
                        value = null;
                    }
                    // Because the Hashtable indexer also returns null for a missing key, consumers
                    // cannot tell a NULL column from an absent one.
                    item[data.Columns[j].ColumnName] = value;
                }
                arrayList.Add(item);
            }

            return arrayList;
        }

        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="sSQL">sql语句</param>
        /// <returns>返回Datatable</returns>
        public static DataTable TryGetDataTable(string sSQL)
        {
            try
            {
                // Behaves the same as GetDataTable. The untyped catch swallows every failure and
                // returns null without a dialog.
                DataTable dt = SQLiteHelper.ExecuteDataset(GetConStr(), CommandType.Text, sSQL).Tables[0];
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取DataSet
        /// </summary>
        /// <param name="sSQL">sql语句</param>
        /// <returns>返回DataSet</returns>
        public static DataSet GetDataSet(string sSQL)
        {
            try
            {
                DataSet ds = SQLiteHelper.ExecuteDataset(GetConStr(), CommandType.Text, sSQL);
                return ds;
            }
            catch (Exception ex)
            {
                // Unlike GetDataTable, a failure shows an error dialog before returning null.
                MessageBox.Show(ex.Message, "错误");
                return null;
            }
        }

        /// <summary>
        /// 检查后台数据是否存在
        /// </summary>
        /// <param name="sSQL">sql语句</param>
        /// <returns>存在返回true，不存在返回false</returns>
        public static Boolean CheckData(string sSQL)
        {
            DataTable dt = GetDataTable(sSQL);
            // Returns true only when the query ran and returned at least one row. A failed query
            // and an empty result both give false.
            if (dt != null && dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 组织参数SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args">参数HASH表</param>
        /// <returns></returns>
        public static string GetSelectParaSQL(string sql, Hashtable args)
        {
            DataTable dt = new DataTable();
            // The connection is never opened here. It only gives the command an owner while
            // parameters are bound.
            SQLiteConnection conn = new SQLiteConnection(GetConStr());
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);

            if (args != null) SetArgs(sql, args, cmd);
            // The result is the SQL with the bound parameter values filled in by
            // SQLiteHelper.GetCommandText, for display or report sources rather than execution.
            // With null args the SQL comes back unchanged.
            return SQLiteHelper.GetCommandText(cmd.CommandText, cmd.Parameters);
        }

        /// <summary>
        /// 获取带参数的SQL语句，此方法一般应用于打印报表时作为数据源的SQL，因为只能识别简单的语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args">参数Hash表</param>
        /// <param name="exParameters">从HashTable过滤掉的参数，注意打印时如果要传递参数此为必须存在，否则就会自动创建参数</param>
        /// <returns></returns>
        public static string GetSelectParaSQL(string sql, Hashtable args, List<string> exParameters)
        {
            DataTable dt = new DataTable();
            SQLiteConnection conn = new SQLiteConnection(GetConStr());
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);

            // exParameters must be non-null whenever args is given, because SetArgs calls Contains
            // on it for each new token. Names are compared with the leading @, as in "@id".
            if (args != null) SetArgs(sql, args, cmd, exParameters);
            return SQLiteHelper.GetCommandText(cmd.CommandText, cmd.Parameters);
        }
        private static string GetCommandText(string commandtext, SQLiteParameterCollection parameters)
        {
            string para = "";
            foreach (SQLiteParameter p in parameters)
            {
                // Each parameter name is replaced with its value's text, by plain substitution and
                // without quotes. For example, @id=5 turns "id=@id" into "id=5", and @name="Tea"
                // gives "name=Tea". A DBNull value inserts empty text.
                para = (p.Value is string ? p.Value.ToString() : p.Value).ToString();
                commandtext = commandtext.Replace(p.ParameterName, para);
            }
            return commandtext;
        }

        /// <summary>
        /// 验证本项目连接的数据库是否能进行连接，存在与不存在，可以连接，或创建数据
        /// </summary>
        /// <returns></returns>
        public static bool CheckLocalConn()
        {
            try
            {
                // A trivial query that touches no table, so success shows only that the database
                // file could be opened and a statement executed.
                string sql = "select 1 as FID";
                SQLiteConnection conn = new SQLiteConnection(GetConStr());
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                // 0 removes the command time limit, so the statement may wait indefinitely.
                cmd.CommandTimeout = 0;
                try
                {       
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();    
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
                finally
                {
                    cmd.Dispose();
                    conn.Dispose();
                }
            }
            catch (Exception Error)
            {
                // 错误处理
                    System.Windows.Forms.MessageBox.Show(Error.Message);
                    return false;
            }
        }

        /// <summary>
        /// 返回sql语句的第一行第一列
        /// </summary>      
        /// <param name="sSQL">sql语句</param>
        /// <returns>
        /// 返回对象
        /// </returns>
        public static object GetValue(string sSQL)
        {
            try
            {
                // A query with no rows and a failed query both return null. They differ only in
                // that a failure shows the error dialog first.
                object obj = SQLiteHelper.ExecuteScalar(GetConStr(), CommandType.Text, sSQL);
                return obj;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
                return null;
            }
        }



        #region 底层结构
        /// <summary>
        /// Opens the connection when needed, joins the optional transaction and sets a 600-second
        /// timeout. It replaces null values on Input and InputOutput parameters with DBNull.Value
        /// so they bind as SQL NULL. Output parameters are left untouched.
        /// </summary>
        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SQLiteParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandTimeout = 600;

            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parm in cmdParms)
                {
                    if (
                        (parm.Direction == ParameterDirection.InputOutput || parm.Direction == ParameterDirection.Input) &&
                        (parm.Value == null))
                    {
                        parm.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parm);
                }
            }
        }
        #endregion

        #region 执行多条SQL语句，实现数据库事务。
        public static int ExecuteSqlTran(List<CommandInfo> cmdList)
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// 执行对指定连接或事务的 SQL 语句
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="parameters"></param>
        /// <returns>返回错误信息</returns>
        public static string ExecuteSQL(string strSQL, SQLiteParameter[] parameters)
        {
            // Each call opens and closes its own connection. Callers detect failure by testing the
            // returned string for emptiness.
            SQLiteConnection conn = new SQLiteConnection(GetConStr());
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            cmd.CommandTimeout = 0;
            try
            {
                conn.Open();
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // The finally block also runs after a successful return, so the connection is
                // released on every path.
                conn.Close();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 根据HASH表组织参数，再将参数加入到SQLCommand中去
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <param name="cmd"></param>
        public static void SetArgs(string sql, Hashtable args, IDbCommand cmd)
        {
            // Every @name token is matched in order of appearance, including repeats and tokens
            // inside quoted literals. \w also matches non-ASCII letters, so names such as Chinese
            // identifiers are found.
            MatchCollection mc = Regex.Matches(sql, @"@\w+");
            foreach (Match m in mc)
            {
                string key = m.Value;
                // The lookup first tries the key with its @ and then without it. For example,
                // "@id" is found under either "@id" or "id" in args.
                object value = args[key];
                if (value == null)
                {
                    value = args[key.Substring(1)];
                }
                // A missing or null entry binds as SQL NULL rather than failing.
                if (value == null) value = DBNull.Value;
                // Repeated tokens bind once. For example, "a=@x or b=@x" with {x:1} adds a single
                // @x=1.
                if (!cmd.Parameters.Contains(key))
                {
                    cmd.Parameters.Add(new SQLiteParameter(key, value));
                }
            }
            // The command text is overwritten with sql after binding, whatever text the command
            // held before.
            cmd.CommandText = sql;
        }


        /// <summary>
        /// 根据HASH表组织参数，再将参数加入到SQLCommand中去
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <param name="cmd"></param>
        /// <param name="exParameters">过滤掉的参数，不加入到SQLCommand中</param>
        public static void SetArgs(string sql, Hashtable args, IDbCommand cmd, List<string> exParameters)
        {
            MatchCollection mc = Regex.Matches(sql, @"@\w+");
            foreach (Match m in mc)
            {
                string key = m.Value;

                object value = args[key];
                if (value == null)
                {
                    value = args[key.Substring(1)];
                }
                if (value == null) value = DBNull.Value;
                // Excluded names are never added, so they remain as literal @tokens in the text
                // GetSelectParaSQL returns.
                if (!cmd.Parameters.Contains(key) && !exParameters.Contains(key))
                {
                    cmd.Parameters.Add(new SQLiteParameter(key, value));
                }
            }
            cmd.CommandText = sql;
        }


        /// <summary>
        /// 执行SQL语句无参数
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns>返回错误信息</returns>
        public static string ExecuteSQL(string strSQL)
        {
            SQLiteConnection conn = new SQLiteConnection(GetConStr());
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            cmd.CommandTimeout = 0;
            try
            {
                conn.Open();
                // Same contract as the parameterised overload: "" means the statement executed and
                // a message means it failed.
                cmd.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
                cmd.Dispose();
                conn.Dispose();
            }
        }
        /// <summary>
        /// 检查本地数据库表是否存在
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns>返回错误信息</returns>
        public static string GetTableFromExecuteSQL(string strSQL)
        {
            SQLiteConnection conn = new SQLiteConnection(GetConStr());
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            cmd.CommandTimeout = 0;
            try
            {

                conn.Open();
                // The reader is opened but never read. Success only means the statement compiled
                // and started, so a select on an absent table returns an error message such as "no
                // such table", while an existing table returns "".
                SQLiteDataReader dr = cmd.ExecuteReader();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
                cmd.Dispose();
                conn.Dispose();
            }
        }
        /// <summary>
        /// 保存数据表
        /// </summary>
        /// <param name="dt">修改后的数据表</param>
        /// <param name="sSQL">
        /// 后台的SQL语句
        /// </param>
        /// <returns></returns>
        public static string SaveData(DataTable dt, string sSQL)
        {
            try
            {
                SQLiteConnection cnn = new SQLiteConnection(GetConStr());
                // The command builder derives INSERT, UPDATE and DELETE statements from this
                // select. The select therefore has to name a single table whose key columns it
                // returns.
                SQLiteDataAdapter da = new SQLiteDataAdapter(sSQL, cnn);
                SQLiteCommandBuilder bld = new SQLiteCommandBuilder(da);
                // Update applies each row according to its RowState and opens the closed
                // connection for the duration of the update.
                da.Update(dt);
                return "";
            }
            catch (SQLiteException ex)
            {
                // Only SQLiteException is turned into a message. Other exceptions, such as a
                // concurrency error when a generated update affects zero rows, reach the caller.
                return ex.Message;
            }
        }

        /// <summary>
        /// 保存数据里
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="htParm">ht的SQL语句</param>
        /// <returns></returns>
        public static string SaveData(DataSet ds, Hashtable htParm)
        {
            string sSQL;
            int cnt = 0;

            SQLiteConnection conn = new SQLiteConnection(GetConStr());
            // The connection is opened outside the try block, so an open failure propagates
            // directly to the caller.
            conn.Open();
            SQLiteTransaction tx = conn.BeginTransaction();

            try
            {
                cnt = htParm.Count;
                // htParm keys must be the strings "1" to "n", and each must have a DataSet table
                // with the same name. For example, {"1": select Orders, "2": select Items} saves
                // table "1" and then table "2", in numeric order, in one transaction.
                for (Int32 i = 1; i <= cnt; i++)
                {
                    sSQL = htParm[i.ToString()].ToString();
                    DataTable dt = ds.Tables[i.ToString()];
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    cmd.Transaction = tx;
                    cmd.CommandText = sSQL;
                    cmd.CommandTimeout = 0;
                    SQLiteDataAdapter da = new SQLiteDataAdapter();
                    da.SelectCommand = cmd;
                    SQLiteCommandBuilder bld = new SQLiteCommandBuilder(da);
                    da.Update(dt);
                }
                tx.Commit();
                return "";
            }
            catch (SQLiteException ex)
            {
                // Any SQLiteException undoes the updates of every table saved so far in this call,
                // so the tables are saved all together or not at all.
                tx.Rollback();
                return ex.Message;
            }
            finally
            {
                // Runs on every path. An exception other than SQLiteException skips both the
                // commit and the explicit rollback, and propagates once the connection is closed.
                conn.Close();
            }
        }
        #endregion
    }
}
