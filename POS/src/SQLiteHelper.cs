/*
 * Wraps System.Data.SQLite access for the POS code: queries into DataTables and DataSets, scalar
 * lookups, readers, non-query statements, batched transactions, paging, and saving an edited
 * DataTable back. The static LocalDbConnectionString is shared by the convenience methods that
 * take only SQL, and it holds "" until GetConnStr fills it, so GetConnStr has to run before them.
 * The overloads that take a connection string each build a new connection. Most of them go through
 * PrepareCommand, which opens that connection and attaches the text and parameters. For write and
 * scalar calls it also starts a ReadCommitted transaction, which the caller commits or rolls back.
 * SetArgs, GetCommandText and GetSelectParaSQL turn @name placeholders plus a Hashtable into
 * either a parameterized command or SQL text with the values written in.
 */
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;


namespace POS
{
	/// <summary>
	/// SQLite通用数据访问类
	/// </summary>
	public class SQLiteHelper
	{

        /// <summary>
        /// Shared connection string read by every method that takes no connection string of its
        /// own. It stays "" until GetConnStr runs, and several explicit overloads reject that empty
        /// value with ArgumentNullException.
        /// </summary>
        public static string LocalDbConnectionString = "";
        /// <summary>
        /// Resets LocalDbConnectionString to the built-in relative database path, then reconciles
        /// it with SysVar.sLocalCon. An empty SysVar value is filled with that default, while a
        /// non-empty one overrides it. So a string placed in SysVar.sLocalCon before the call wins,
        /// and afterwards both hold the same text.
        /// </summary>
        public static string GetConnStr()
        {
            LocalDbConnectionString = "Data Source=data/VelleRa.db;Version=3;UseUTF16Encoding=True;";

            if (SysVar.sLocalCon == "")
            {
                SysVar.sLocalCon = LocalDbConnectionString;
            }
            else
            {
                LocalDbConnectionString = SysVar.sLocalCon;
            }
            return LocalDbConnectionString;
        }

        /// <summary>
        /// Fills a DataSet from sSQL on a new connection without a transaction and returns its
        /// first table. It returns null when the statement produced no result set, as a plain
        /// UPDATE does. The finally block closes the connection whether or not Fill throws.
        /// </summary>
        public static DataTable GetDataTable(string sSQL)
        {
            DataSet ds = new DataSet();
            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(LocalDbConnectionString);
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            System.Data.SQLite.SQLiteTransaction trans=null;
            // The connection is opened here, before the try, so a failure to open propagates
            // without reaching the finally block.
            PrepareCommand(cmd, conn, ref trans, false, CommandType.Text, sSQL);
            try
            {
                System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(cmd);
                adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            if (ds.Tables.Count == 0) return null;
            return ds.Tables[0];
        }
        /// <summary>
        /// Runs strSQL inside its own ReadCommitted transaction and reports the outcome as text: ""
        /// on success, or the exception message after rolling back. Errors raised while executing
        /// are not thrown to the caller, and the affected row count is not returned.
        /// </summary>
        public static string ExecuteSQL(string strSQL)
        {
            int retVal = 0;
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(LocalDbConnectionString))
            {
                System.Data.SQLite.SQLiteTransaction trans = null;
                PrepareCommand(cmd, conn, ref trans, true, CommandType.Text, strSQL);
                try
                {
                    retVal = cmd.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    return ex.Message;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns true when sSQL yields at least one row. sSQL must produce a result set, because
        /// GetDataTable returns null when it fills no table.
        /// </summary>
        public static bool CheckData(string sSQL)
        {
            DataTable dt = GetDataTable(sSQL);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Runs sSQL on the shared connection string through the parameter-array ExecuteDataSet
        /// overload with no parameters. Any exception, including the one raised for an empty
        /// LocalDbConnectionString, is swallowed and becomes null.
        /// </summary>
        public static System.Data.DataSet GetDataSet(string sSQL)
        {
            try
            {
                return ExecuteDataSet(LocalDbConnectionString, sSQL, CommandType.Text);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the pending changes in dt back to the database, using sSQL as the adapter's
        /// SELECT. The SQLiteCommandBuilder is not referenced again, but it attaches itself to the
        /// adapter and derives INSERT, UPDATE and DELETE from that SELECT. This gives Update a
        /// command for each added, modified or deleted row, and updates and deletes need a key
        /// column in the selection. The adapter opens and closes the connection itself. Returns ""
        /// on success or the exception message.
        /// </summary>
        public static string SaveData(System.Data.DataTable dt,string sSQL)
        {
            try
            {
                System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(LocalDbConnectionString);
                System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(sSQL, conn);
                System.Data.SQLite.SQLiteCommandBuilder sb = new System.Data.SQLite.SQLiteCommandBuilder(adapter);
                adapter.Update(dt);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Runs the commands of cmdList in list order on one connection and one transaction,
        /// committing only after the last succeeds. A SQLiteException from any command rolls back
        /// every earlier one too and is rethrown as a plain Exception carrying only the message.
        /// Example: with three entries where the second fails, the first entry's changes are undone
        /// as well.
        /// </summary>
        public static void ExecuteSqlTran(System.Collections.Generic.List<CommandInfo> cmdList)
        {
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(LocalDbConnectionString))
            {
                conn.Open();
                System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                cmd.Connection = conn;
                //启动一个SQLite事务
                System.Data.SQLite.SQLiteTransaction tx = conn.BeginTransaction();
                //设置执行约束，约束为SQLite事务
                cmd.Transaction = tx;
                try
                {
                    for (int n = 0; n < cmdList.Count; n++)
                    {
                        string strsql = cmdList[n].CommandText;
                        // Skips entries whose trimmed text is shorter than two characters, such as
                        // "" or a lone ";", so blank slots in the list are ignored.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            // The same command object is reused for every entry, so the previous
                            // entry's parameters are cleared before this entry's are added.
                            cmd.Parameters.Clear();
                            foreach (System.Data.SQLite.SQLiteParameter pm in cmdList[n].Parameters)
                                cmd.Parameters.Add(pm);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
                catch (System.Data.SQLite.SQLiteException ex)
                {
                    tx.Rollback();
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row of sSQL on the shared connection, via the
        /// parameter-array ExecuteScalar overload with its own transaction. Any exception yields
        /// null, so a null result can mean a failure as well as no row.
        /// </summary>
        public static object GetValue(string sSQL)
        {
            try
            {
                return ExecuteScalar(LocalDbConnectionString, sSQL, CommandType.Text);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the shared connection string as it currently stands, which is "" if GetConnStr
        /// has not run.
        /// </summary>
        public static string GetReporConStr()
        {
            return LocalDbConnectionString;
        }

        /*************值的赋变量**************/
        public static void SetArgs(string sql, Hashtable args, IDbCommand cmd)
        {
            // Binds every @word token in sql to a parameter of that name on cmd. Each value is
            // looked up in args first under the full "@" name, then without the "@", and becomes
            // DBNull when neither key holds a value. A name occurring twice, or one cmd already
            // has, is added once and keeps its first value. Example: "where a=@id or b=@id" with
            // args {"id": 5} gives one parameter @id = 5. Tokens inside quoted literals match too,
            // so 'x@y' adds a parameter @y.
            MatchCollection mcs = Regex.Matches(sql, "@\\w+");
            string key;
            object value;
            foreach (Match m in mcs)
            {
                key = m.Value;
                value = args[key];
                if (value == null)
                {
                    value = args[key.Substring(1)];
                }
                if (value == null) value = DBNull.Value;
                if (!cmd.Parameters.Contains(key))
                {
                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter(key, value));
                }
            }
            // CommandText is set last, overwriting what cmd held, so the command runs the same
            // text whose tokens were bound above.
            cmd.CommandText = sql;

        }

        public static string GetCommandText(string commandtext, System.Data.SQLite.SQLiteParameterCollection parameters)
        {
            string retVAL = "";
            foreach (System.Data.SQLite.SQLiteParameter p in parameters)
            {
                // Every value is written unquoted, with single quotes in string values doubled.
                // DBNull becomes an empty string, and a null Value throws.
                retVAL = (p.Value is string ? p.Value.ToString().Replace("'", "''") : p.Value).ToString();
                // A name is replaced only where no word character follows it, so "@id" leaves
                // "@id2" alone.
                commandtext = Regex.Replace(commandtext, Regex.Escape(p.ParameterName) + "(?!\\w)", m => retVAL);
            }
            return commandtext;
        }

        /// <summary>
        /// Produces the SQL text that sql would run with args written in: SetArgs binds the @
        /// tokens to a command, then GetCommandText substitutes their values. The connection is
        /// never opened and nothing is executed. With args null the command has no parameters, and
        /// sql comes back unchanged.
        /// </summary>
        public static string GetSelectParaSQL(string sql, Hashtable args)
        {
            DataTable dt = new DataTable();
            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(LocalDbConnectionString);
            System.Data.SQLite.SQLiteCommand comm = new System.Data.SQLite.SQLiteCommand(sql, conn);
            if (args != null) SetArgs(sql, args, comm);

            return SQLiteHelper.GetCommandText(comm.CommandText, comm.Parameters);
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="connectionString"></param>   
        /// <returns>影响的记录数</returns>
        public static int ExecuteNonQuery(string connectionString, System.Data.SQLite.SQLiteCommand cmd)
        {
            int val = 0;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");

            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                System.Data.SQLite.SQLiteTransaction trans = null;
                // The caller's command is re-pointed at this new connection and given a
                // transaction. Its existing CommandText, CommandType and parameters are kept, and
                // PrepareCommand adds none because no parameters are passed here.
                PrepareCommand(cmd, conn, ref trans, true, cmd.CommandType, cmd.CommandText);
                try
                {
                    val = cmd.ExecuteNonQuery();
                    // Commit runs only after ExecuteNonQuery succeeds. On any exception the
                    // transaction is rolled back before the rethrow, and the using block then
                    // disposes the connection.
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
            }
            return val;
        }



        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="commandText">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteNonQuery(string connectionString, string commandText, CommandType commandType)
        {
            int val = 0;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                System.Data.SQLite.SQLiteTransaction trans = null;
                // Follows the same transactional pattern as the SQLiteCommand overload, but on a
                // new command built from commandText and commandType.
                PrepareCommand(cmd, conn, ref trans, true, commandType, commandText);
                try
                {
                    val = cmd.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
            }
            return val;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="commandType">命令格式</param>
        /// <param name="commandText">SQL语句</param>
        /// <param name="cmdParms">参数</param>
        public static int ExecuteNonQuery(string connectionString, string commandText, CommandType commandType, params System.Data.SQLite.SQLiteParameter[] cmdParms)
        {
            int val = 0;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                System.Data.SQLite.SQLiteTransaction trans = null;
                // cmdParms are appended to the new command's collection before it runs inside the
                // transaction.
                PrepareCommand(cmd, conn, ref trans, true, commandType, commandText, cmdParms);
                try
                {
                    val = cmd.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
            }
            return val;
        }
        /// <summary>
        /// 执行SQL语句返回第一行第一列的值
        /// </summary>
        public static object ExecuteScalar(string connectionString, System.Data.SQLite.SQLiteCommand cmd)
        {
            // The initial 0 is always overwritten or abandoned by a rethrow, so callers only ever
            // receive ExecuteScalar's result.
            object val = 0;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");

            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                System.Data.SQLite.SQLiteTransaction trans = null;
                // The scalar query also runs inside a ReadCommitted transaction. A statement with
                // side effects is therefore committed or rolled back just as in ExecuteNonQuery.
                PrepareCommand(cmd, conn, ref trans, true, cmd.CommandType, cmd.CommandText);
                try
                {
                    val = cmd.ExecuteScalar();
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
            }
            return val;
        }

        /// <summary>
        /// 用执行的数据库连接执行一个返回数据集的sql命令
        /// </summary>
        /// <remarks>
        /// <para>举例:</para>
        /// <code>object obj = ExecuteScalar(connString, CommandType.StoredProcedure, "PublishOrders");</code>
        /// </remarks>
        /// <param name="connectionString">一个有效的数据库连接字符串</param>
        /// <param name="commandType">命令类型(存储过程, 命令文本, 其它.)</param>
        /// <param name="commandText">T-SQL命令 例如:Select * from Products</param>
        /// <returns>用 Convert.To{Type}把类型转换为想要的 </returns>
        public static object ExecuteScalar(string connectionString, System.Data.CommandType commandType, string commandText)
        {
            // This overload takes commandType before commandText. A call written as (conn, text,
            // CommandType.Text) binds to the parameter-array overload below instead, as GetValue
            // and SelectPaging do.
            object val = 0;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                System.Data.SQLite.SQLiteTransaction trans = null;

                PrepareCommand(cmd, conn, ref trans, true, commandType, commandText);
                try
                {
                    val = cmd.ExecuteScalar();
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
            }
            return val;
        }

        /// <summary>
        /// Parameter-array form reached by GetValue and SelectPaging. When it is called without
        /// parameters, cmdParms is an empty array and nothing is added.
        /// </summary>
        public static object ExecuteScalar(string connectionString, string commandText, System.Data.CommandType commandType, params System.Data.SQLite.SQLiteParameter[] cmdParms)
        {
            object val = 0;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                System.Data.SQLite.SQLiteTransaction trans = null;
                PrepareCommand(cmd, conn, ref trans, true, commandType, commandText, cmdParms);
                try
                {
                    val = cmd.ExecuteScalar();
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
            }
            return val;
        }

        /// <summary>
        /// 执行SQL语句,返回SQLiteDataReader
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <returns>SQLiteDataReader</returns>
        public static System.Data.SQLite.SQLiteDataReader ExecuteReader(string connectionString, System.Data.SQLite.SQLiteCommand cmd)
        {
            System.Data.SQLite.SQLiteDataReader val = null;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");

            // The connection is not disposed here because CommandBehavior.CloseConnection ties it
            // to the returned reader. The caller must close or dispose that reader to release it.
            // No transaction is started for reads.
            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString);
            System.Data.SQLite.SQLiteTransaction trans = null;
            PrepareCommand(cmd, conn, ref trans, false, cmd.CommandType, cmd.CommandText);
            try
            {
                val = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return val;
        }


        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <returns>SQLiteDataReader</returns>
        public static System.Data.SQLite.SQLiteDataReader ExecuteReader(string connectionString, string commandText, CommandType commandType)
        {
            System.Data.SQLite.SQLiteDataReader val = null;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            // Same as the overload above but on a new command; SelectPaging reads its page through
            // this overload.
            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString);
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            System.Data.SQLite.SQLiteTransaction trans = null;

            PrepareCommand(cmd, conn, ref trans, false, commandType, commandText);
            try
            {
                val = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return val;
        }

        /// <summary>
        /// 执行SQL语句, 返回SQlliteDataReader
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="commandType">命令格式</param>
        public static System.Data.SQLite.SQLiteDataReader ExecuteReader(string connectionString, string commandText, CommandType commandType, params System.Data.SQLite.SQLiteParameter[] cmdParms)
        {
            System.Data.SQLite.SQLiteDataReader val = null;
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString);
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            System.Data.SQLite.SQLiteTransaction trans = null;
            // cmdParms are added to the new command before the reader is opened.
            PrepareCommand(cmd, conn, ref trans, false, commandType, commandText, cmdParms);
            try
            {
                val = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return val;
        }

        /// <summary>
        /// 执行SQL语句并返回DataSet
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmd">SQLiteCommand</param>
        /// <returns>DataSet</returns>
        public static DataSet ExecuteDataSet(string connectionString, System.Data.SQLite.SQLiteCommand cmd)
        {
            // Fills a DataSet from the caller's command on a new connection, without a
            // transaction. The finally block closes the connection through cmd.Connection, which
            // PrepareCommand set to conn. The command is left attached to that closed connection
            // afterwards.
            DataSet ds = new DataSet();
            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString);
            System.Data.SQLite.SQLiteTransaction trans = null;
            PrepareCommand(cmd, conn, ref trans, false, cmd.CommandType, cmd.CommandText);
            try
            {
                System.Data.SQLite.SQLiteDataAdapter objAdapter = new System.Data.SQLite.SQLiteDataAdapter(cmd);
                objAdapter.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection != null)
                {
                    if (cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// 执行SQL语句,返回DataSet
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <returns>DataSet</returns>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            // A null or empty connectionString falls back to the shared LocalDbConnectionString
            // instead of throwing. The parameter order here is (connection, commandType,
            // commandText).
            if (connectionString == null || connectionString.Length == 0) connectionString = LocalDbConnectionString;
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            DataSet ds = new DataSet();

            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString);
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            System.Data.SQLite.SQLiteTransaction trans = null;
            PrepareCommand(cmd, conn, ref trans, false, commandType, commandText);
            try
            {
                System.Data.SQLite.SQLiteDataAdapter objAdapter = new System.Data.SQLite.SQLiteDataAdapter(cmd);
                objAdapter.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            return ds;
        }
        /// <summary>
        /// 执行SQL语句,返回DataSet
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="commandType">命令格式</param>
        /// <param name="commandText">SQL语句</param>
        /// <returns>DataSet</returns>
        public static DataSet ExecuteDataSet(string connectionString, string commandText, CommandType commandType, params System.Data.SQLite.SQLiteParameter[] cmdParms)
        {
            // Parameter-array overload reached by GetDataSet. The returned DataSet has one table
            // per result set, and no tables when the statement returns none.
            if (connectionString == null || connectionString.Length == 0) throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0) throw new ArgumentNullException("commandText");

            DataSet ds = new DataSet();

            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(connectionString);
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            System.Data.SQLite.SQLiteTransaction trans = null;

            PrepareCommand(cmd, conn, ref trans, false, commandType, commandText, cmdParms);
            try
            {
                System.Data.SQLite.SQLiteDataAdapter objAdapter = new System.Data.SQLite.SQLiteDataAdapter(cmd);
                objAdapter.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            return ds;
        }


        /// <summary>
        /// 数据分页
        /// </summary>
        /// <param name="connString">数据库连接</param>
        /// <param name="tableName">获取数据的表</param>
        /// <param name="strColumns">需要返回的列</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentIndex">当前页码</param>
        /// <param name="recordOut">记录总数</param>
        /// <returns></returns>
        public static DataTable SelectPaging(string connString, string tableName, string strColumns, string strWhere, string strOrder, int pageSize, int currentIndex, out int recordOut)
        {
            DataTable dt = new DataTable();
            // Counts the rows matching strWhere. It runs on its own connection and
            // transaction before the page query, so the total and the page are read separately.
            recordOut = Convert.ToInt32(ExecuteScalar(connString, "select count(*) from " + tableName + " where " + strWhere, CommandType.Text));
            // strWhere and strOrder are inserted verbatim after WHERE and ORDER BY, so both must
            // be non-empty; passing "1=1" as strWhere selects every row.
            string strSQL = "select {0} from {1} where {2} order by {3} limit {4} offset {5} ";
            // currentIndex is 1-based. With pageSize 20 and currentIndex 3 the offset is (3-1)*20
            // = 40, so LIMIT 20 OFFSET 40 returns rows 41 to 60 of the ordering.
            int thisPageMinID = (currentIndex - 1) * pageSize;
            string strSql = string.Format(strSQL,
                                          strColumns,
                                          tableName,
                                          strWhere,
                                          strOrder,
                                          pageSize.ToString(),
                                          thisPageMinID.ToString());
            // Load reads all of the page's rows first. Disposing the reader at the end of the
            // using block then closes its connection, because ExecuteReader opened it with
            // CommandBehavior.CloseConnection.
            using (System.Data.SQLite.SQLiteDataReader rdr = ExecuteReader(connString, strSql, CommandType.Text))
            {
                if (rdr != null)
                {
                    dt.Load(rdr);
                }
            }
            return dt;
        }

        /// <summary>
        /// 为执行命令准备参数
        /// </summary>
        private static void PrepareCommand(System.Data.SQLite.SQLiteCommand cmd, System.Data.SQLite.SQLiteConnection conn, ref System.Data.SQLite.SQLiteTransaction trans, bool useTrans, CommandType cmdType, string cmdText, params System.Data.SQLite.SQLiteParameter[] cmdParms)
        {
            // Only a connection that is not already open gets opened, so a caller may pass one
            // that is open.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            // When useTrans is false, trans stays null, so callers using that mode never call
            // Commit or Rollback.
            if (useTrans)
            {
                // This call comes after the open because BeginTransaction needs an open
                // connection. The transaction returns to the caller through the ref parameter and
                // is also set on the command.
                trans = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                cmd.Transaction = trans;
            }
            cmd.CommandType = cmdType;

            // Parameters are appended without clearing, so a reused command keeps any it already
            // had. Calls that pass no parameters arrive with an empty array; null appears only if
            // a caller passes null explicitly.
            if (cmdParms != null)
            {
                foreach (System.Data.SQLite.SQLiteParameter parameter in cmdParms)
                    cmd.Parameters.Add(parameter);
            }
        }


    }
}
