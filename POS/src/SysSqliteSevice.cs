/*
 * Keeps a POS terminal's local SQLite copy of member money balances, times-card stock and deposit
 * orders in step for top-ups, consumption and their refunds. A sale first inserts a pending order
 * with setPosRechargeOrder. SetMemberRecharge then works out new totals through GetMemberAccount
 * and GetMemberTimeTotal and writes them, together with the order status, in one transaction.
 * SetMemberRechargeRefund reverses a finished order by inserting a negated copy of it, and
 * PosRechargeRefCheck can run first to test that the local balance or stock covers the refund. The
 * value of iDataType (1, -1, 3, -3) chooses money or times-card handling and top-up or
 * consumption.
 */
using System;
using System.Data;
using System.Windows.Forms;
using POS.Models;
using System.Data.SQLite;

// SQLite本地数据库服务
namespace POS
{
    /// <summary>
    /// Has no fields, so calls share state only through the local database and the SysVar settings
    /// (connection string, corp, stock, user, class).
    /// </summary>
    class SysSqliteSevice
    {
        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal built
            // with string.Format; for example a'b becomes a''b. A null value becomes an empty
            // string rather than throwing.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// POS获取订单号
        /// </summary>
        /// <returns></returns>
        public DataTable GetBillOrderNoMore()
        {
            SysFunction sysFunction = new SysFunction();
            // The bill number is today's date as yyyyMMdd, then the corp id, a dash and this entry
            // value. For example, corp 5 and entry 123456 give the date digits followed by
            // 5-123456.
            long FEntryID = SysFunction.GetTimeStampInt2000();
            string FBillNo = DateTime.Now.ToString("yyyyMMdd") + SysVar.iCorpID.ToString() + "-" + FEntryID.ToString();
            // Selecting the two values as literals wraps them in a one-row DataTable with columns
            // FEntryID and FBillNo, the same shape callers read from other order-number sources.
            string sql = string.Format("Select {0} as FEntryID,'{1}' as FBillNo", FEntryID, FBillNo);
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            return dt;
        }

        /// <summary>
        /// 会员充值-生成订单
        /// </summary>
        /// <param name="mMbrModel2">会员信息</param>
        /// <param name="mBillNo">订单号</param>
        /// <returns></returns>
        public DataTable setPosRechargeOrder(MemberRechargeModel mMbrModel2, string mBillNo)
        {
            // Inserts the order row in its own transaction, commits, and then reads the row back
            // by its POS order number. If any step in the try block fails, the method rolls back
            // and returns an empty table that keeps the order table's columns, so callers can test
            // Rows.Count rather than null.
            SQLiteConnection conn = new SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            SQLiteTransaction tx = conn.BeginTransaction();

            try
            {
                // The last three columns are fixed at 0. FStEntryID is later set by
                // SetMemberRecharge to link a times-card order to its stock row, and the refund
                // path copies it from here.
                string sql = @"Insert into t_MemberDepositOrder(FCorpID, FStockID, FUserID, FMemberID, FPayItemID, FTimeID, 
                        FGoodID, FAmount, FGiveAmt, FQty, FGiveQty, FRemark, FDataType, FEmplID, FClassID, FObjectID, 
                        FIsReturn, FBillOrderID, FStatus, FCreateTime, FCurrentStateID, KInterID, FPosOrderNo,FUploadFlag,FStEntryID,
                        FHeaQ_OrderID) values(@FCorpID, @FStockID, @FUserID, @FMemberID, @FPayItemID, @FTimeID, 
                        @FGoodID, @FAmount, @FGiveAmt, @FQty, @FGiveQty, @FRemark, @FDataType, @FEmplID, @FClassID, @FObjectID, 
                        @FIsReturn, @FBillOrderID, @FStatus, @FCreateTime, @FCurrentStateID, @KInterID, @FPosOrderNo,0,0,0)";

                SQLiteCommand command = new SQLiteCommand();
                command.Connection = conn;
                command.Transaction = tx;

                command.CommandText = sql;
                command.Parameters.Add("@FPosOrderNo", System.Data.DbType.String).Value = mBillNo;
                command.Parameters.Add("@FCorpID", System.Data.DbType.Int32).Value = SysVar.iCorpID;
                command.Parameters.Add("@FStockID", System.Data.DbType.Int64).Value = SysVar.iStockID;
                command.Parameters.Add("@FUserID", System.Data.DbType.Int64).Value = SysVar.iUserID;
                command.Parameters.Add("@FMemberID", System.Data.DbType.Int64).Value = mMbrModel2.iVipID;
                command.Parameters.Add("@FPayItemID", System.Data.DbType.Int32).Value = mMbrModel2.iPayID;
                command.Parameters.Add("@FTimeID", System.Data.DbType.Int64).Value = mMbrModel2.dMemberTimeID;
                command.Parameters.Add("@FGoodID", System.Data.DbType.Int64).Value = 0;
                command.Parameters.Add("@FAmount", System.Data.DbType.Decimal).Value = mMbrModel2.dAmount;
                command.Parameters.Add("@FGiveAmt", System.Data.DbType.Decimal).Value = mMbrModel2.dGiveAmt;
                command.Parameters.Add("@FQty", System.Data.DbType.Decimal).Value = mMbrModel2.dQty;
                command.Parameters.Add("@FGiveQty", System.Data.DbType.Decimal).Value = mMbrModel2.dGiveQty;
                command.Parameters.Add("@FRemark", System.Data.DbType.String).Value = mMbrModel2.sRemark;
                command.Parameters.Add("@FDataType", System.Data.DbType.Int32).Value = mMbrModel2.iDataType;
                command.Parameters.Add("@FEmplID", System.Data.DbType.Int64).Value = mMbrModel2.mFEmplID;
                command.Parameters.Add("@FClassID", System.Data.DbType.Int64).Value = SysFunction.GetHeaQClassID(SysVar.iClassID);
                command.Parameters.Add("@FObjectID", System.Data.DbType.Int64).Value = mMbrModel2.mFObjectID;
                command.Parameters.Add("@FIsReturn", System.Data.DbType.Int32).Value = mMbrModel2.IsReturn;
                command.Parameters.Add("@FBillOrderID", System.Data.DbType.Int64).Value = mMbrModel2.sBillOrderID;
                // Only the sign of iDataType matters here: 1 and 3 store 80, while -1, -3 and 0
                // store 90. SetMemberRecharge later moves the order to 82.
                command.Parameters.Add("@FStatus", System.Data.DbType.Int64).Value = mMbrModel2.iDataType > 0 ? 80 : 90;//单据状态：80暂存，81成功取消，82成功关闭,90成功结账
                command.Parameters.Add("@FCreateTime", System.Data.DbType.DateTime).Value = System.DateTime.Now;
                command.Parameters.Add("@FCurrentStateID", System.Data.DbType.Int32).Value = 1;//正在操作：0不能操作，1未完成，2已完成，3读取中
                command.Parameters.Add("@KInterID", System.Data.DbType.Int32).Value = mMbrModel2.KInterID;

                // A CommandTimeout of 0 removes the time limit on the command. The other write
                // commands in this class set it the same way.
                command.CommandTimeout = 0;
                int i = command.ExecuteNonQuery();

                tx.Commit();

                // Read-back happens after the commit. Every row sharing this FPosOrderNo is
                // returned, so reusing a bill number yields more than one row.
                sql = string.Format("SELECT * FROM t_MemberDepositOrder where FPosOrderNo = '{0}'", SqlText(mBillNo));
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                return dt;
            }
            catch (Exception)
            {
                tx.Rollback();

                // WHERE 1 = 0 matches no rows but still yields the order table's column schema.
                string sql = "SELECT * FROM t_MemberDepositOrder where 1 = 0";
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                return dt;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// 获取会员余额表（ 没有则创建）
        /// </summary>
        /// <param name="mMbrModel2"></param>
        /// <param name="dMemberAmt"></param>
        /// <param name="dMemberQty"></param>
        /// <param name="sMessage"></param>
        /// <returns></returns>
        private DataTable GetMemberAccount(MemberRechargeModel mMbrModel2, ref decimal dMemberAmt, ref decimal dMemberQty, string sMessage)
        {
            try
            {
                // Looks up the member's balance row, creates it from VIP_UserInfo if it is
                // missing, and then computes the new balance into the ref parameters without
                // writing it. The caller writes the computed values later.
                string sql = string.Format("SELECT * FROM t_MemberAccount where FMemberID = {0}", mMbrModel2.iVipID);
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                //没有则创建
                if (dt.Rows.Count == 0)
                {
                    // The new row copies the member's current money and quantity from
                    // VIP_UserInfo. If that member does not exist there, nothing is inserted, the
                    // second read below finds no row, and the method reports failure.
                    string sqlInsert = "Insert into t_MemberAccount(FMemberID,FAmount,FQty) \r\n                                    Select VIP_InterID,mSpareJe,FQty From VIP_UserInfo Where VIP_InterID = {0}";
                    sqlInsert = string.Format(sqlInsert, mMbrModel2.iVipID);
                    DataHelperLocal.ExecuteSQL(sqlInsert);
                }

                dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show(sMessage + "失败，无法创建会员余额表。");
                    return null;
                }
                DataRow dr = dt.Rows[0];

                // Top-up and gift are summed, and the sum is negated for negative types. For
                // example, iDataType -1 with dAmount 50, dGiveAmt 0 and a stored FAmount of 120
                // gives amt -50 and dMemberAmt 70.
                decimal amt = mMbrModel2.dAmount + mMbrModel2.dGiveAmt;
                decimal qty = mMbrModel2.dQty + mMbrModel2.dGiveQty;
                if (mMbrModel2.iDataType < 0)
                {
                    amt = -amt;
                    qty = -qty;
                }

                // The results are absolute new totals, not deltas. SetMemberRecharge writes them
                // directly into t_MemberAccount and VIP_UserInfo.
                dMemberAmt = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]) + amt;//消费为负数
                dMemberQty = CommFunc.ConvertDBNullToDecimal(dr["FQty"]) + qty;//消费为负数
                //判断余额是否小于零
                if (((mMbrModel2.iDataType == 1) || (mMbrModel2.iDataType == -1)) && dMemberAmt < 0)
                {
                    // Only types 1 and -1 are stopped on a negative amount. For 3 and -3 the
                    // amount is not checked here, and dMemberQty is not checked at all. For
                    // example, a stored balance of 30 and a -1 spend of 50 gives -20 and fails
                    // here.
                    MessageBox.Show(sMessage + "失败，余额不能小于零。");
                    return null;
                }
                return dt;
            }
            catch
            {
                // Any exception, including one from the insert, returns null with no message.
                // SetMemberRecharge then returns null silently.
                return null;
            }
        }

        #region 次卡
        /// <summary>
        /// 会员次卡存量-创建通用
        ///   当次卡充值，pos里没有此次卡明细表时，按给定有效期自动创建。
        /// </summary>
        /// <param name="mMbrModel2"></param>
        /// <param name="sStartDate"></param>
        /// <param name="sEndDate"></param>
        private void SaveMemberTimeTotal(MemberRechargeModel mMbrModel2, string sStartDate, string sEndDate)
        {
            // Creates an empty stock row, with quantity and price 0, for a member's times card
            // over the given validity window. The calling add path then adds the top-up quantity
            // to that zero when it writes the total.
            SQLiteConnection conn = new SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            SQLiteTransaction tx = conn.BeginTransaction();

            try
            {
                // Both statements run in one command and one transaction, so the t_DataExchange
                // timestamp changes only if the stock row is inserted.
                string sql = "Insert into t_MemberTimeTotal(FCorpID,FStockID,FGoodsID,FMemberID,FMemberTimeID,FDetailID,FStartDate,FEndDate,FQty,FPrice,FHeaQ_EntryID)values(@FCorpID,@FStockID,@FGoodsID,@FMemberID,@FMemberTimeID,0,@FStartDate,@FEndDate,@FQty,@FPrice,0); update t_DataExchange set FLastTime=@FModifyTime where FItemID=26";
                int i = 0;

                SQLiteCommand command = new SQLiteCommand();
                command.Connection = conn;
                command.Transaction = tx;

                command.CommandText = sql;
                command.Parameters.Add("@FCorpID", System.Data.DbType.Int64).Value = SysVar.iCorpID;
                command.Parameters.Add("@FStockID", System.Data.DbType.Int64).Value = SysVar.iStockID;
                command.Parameters.Add("@FGoodsID", System.Data.DbType.Int64).Value = 0;
                command.Parameters.Add("@FMemberID", System.Data.DbType.Int64).Value = mMbrModel2.iVipID;
                command.Parameters.Add("@FMemberTimeID", System.Data.DbType.Int64).Value = mMbrModel2.dMemberTimeID;
                command.Parameters.Add("@FStartDate", System.Data.DbType.String).Value = sStartDate;
                command.Parameters.Add("@FEndDate", System.Data.DbType.String).Value = sEndDate;
                command.Parameters.Add("@FQty", System.Data.DbType.Decimal).Value = 0;
                command.Parameters.Add("@FPrice", System.Data.DbType.Decimal).Value = 0;
                command.Parameters.Add("@FModifyTime", System.Data.DbType.Int64).Value = SysFunction.GetTimeStamp2000();

                command.CommandTimeout = 0;
                i = command.ExecuteNonQuery();

                tx.Commit();
            }
            catch (Exception ex)
            {
                tx.Rollback();
                // On failure the method rolls back, shows the error and returns normally.
                // GetMemberTimeTotal_Add finds out by re-querying and reports its own failure. On
                // success the new row is committed on this separate connection before the caller's
                // own transaction starts, so it remains even if a later step fails.
                MessageBox.Show(ex.Message);

            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// 查找次卡存量表
        /// </summary>
        /// <param name="mMbrModel2"></param>
        /// <param name="dTimeQty_Last"></param>
        /// <param name="sMessage"></param>
        /// <returns></returns>
        private DataTable GetMemberTimeTotal(MemberRechargeModel mMbrModel2, ref decimal dTimeQty_Last, string sMessage)
        {
            // Only -3 goes to the consumption lookup. Every other value, including 3, takes the
            // top-up path, and SetMemberRecharge calls this method only for 3 and -3.
            if (mMbrModel2.iDataType == -3)
                return GetMemberTimeTotal_Sub(mMbrModel2, ref dTimeQty_Last, sMessage);
            else
                return GetMemberTimeTotal_Add(mMbrModel2, ref dTimeQty_Last, sMessage);
        }


        /// <summary>
        /// 会员次卡存量-增加次卡
        ///   当次卡充值，pos里没有此次卡明细表时，自动创建，有效期按次卡资料设定。
        /// </summary>
        /// <param name="mMbrModel2"></param>
        /// <param name="dTimeQty_Last"></param>
        /// <param name="sMessage"></param>
        /// <returns></returns>
        private DataTable GetMemberTimeTotal_Add(MemberRechargeModel mMbrModel2, ref decimal dTimeQty_Last, string sMessage)
        {
            try
            {
                //1.取次卡信息
                string sql = string.Format("SELECT * FROM t_MemberTime where FItemID = {0}", mMbrModel2.dMemberTimeID);//次卡充值时 只有dMemberTimeID 没有FEntryID
                // For a top-up the model carries only the card definition id, so the card
                // definition is read first to learn its type and validity days.
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show(sMessage + "失败，无法没有找到次卡资料。");
                    return null;
                }
                DataRow dr = dt.Rows[0];

                //2.设定有效期
                string sStartDate = "1900-01-01";
                string sEndDate = "2900-01-01";
                // Type 1 cards are valid from today for FEffectDays days, so FEffectDays 30 gives
                // today through today plus 30. Any other type keeps the fixed wide range set
                // above.
                if (CommFunc.ConvertDBNullToInt32(dr["FCardType"]) == 1)
                {
                    sStartDate = DateTime.Now.ToString("yyyy-MM-dd");
                    DateTime dtEnd = DateTime.Now.AddDays(CommFunc.ConvertDBNullToInt32(dr["FEffectDays"]));
                    sEndDate = dtEnd.ToString("yyyy-MM-dd");
                }
                //3.在会员次卡库存表里，查询次卡资料
                sql = "SELECT * FROM t_MemberTimeTotal where FMemberID = {0} and FMemberTimeID = {1} and Date(FStartDate,'localtime') <= Date('{2}','localtime') and Date(FEndDate,'localtime') >= Date('{3}','localtime')";
                // Finds an existing stock row for this member and card whose window covers the
                // wanted window. For a type 1 card bought today, a row started earlier but ending
                // before today plus FEffectDays does not match, so a new row is created. Only the
                // first matching row is used below.
                sql = string.Format(sql, mMbrModel2.iVipID, mMbrModel2.dMemberTimeID, sStartDate, sEndDate);
                DataTable dt2 = DataHelperLocal.GetDataTable(sql);
                //没有则创建
                if (dt2.Rows.Count == 0)
                {
                    // The new row starts at quantity 0, and the same query is then repeated so the
                    // created row is picked up with its FEntryID.
                    SaveMemberTimeTotal(mMbrModel2, sStartDate, sEndDate);
                }
                //重新获取会员次卡余额表
                dt2 = DataHelperLocal.GetDataTable(sql);
                if (dt2.Rows.Count == 0)
                {
                    MessageBox.Show(sMessage + "失败，无法创建会员余额表。");
                    return null;
                }
                DataRow dr2 = dt2.Rows[0];

                //4.判断余额是否小于零
                decimal qty = mMbrModel2.dQty + mMbrModel2.dGiveQty;

                // The new card stock is the stored stock plus top-up plus gift. For example,
                // stored 5, dQty 10 and dGiveQty 2 give 17. A negative result, possible only with
                // negative inputs, is rejected.
                dTimeQty_Last = CommFunc.ConvertDBNullToDecimal(dr2["FQty"]) + qty;
                if (dTimeQty_Last < 0)
                {
                    MessageBox.Show(sMessage + "失败，次卡结存不能小于零。");
                    return null;
                }
                return dt2;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        ///  会员次卡存量-消费次卡
        /// </summary>
        /// <param name="mMbrModel2"></param>
        /// <param name="dTimeQty_Last"></param>
        /// <param name="sMessage"></param>
        /// <returns></returns>
        private DataTable GetMemberTimeTotal_Sub(MemberRechargeModel mMbrModel2, ref decimal dTimeQty_Last, string sMessage)
        {
            try
            {
                string sql = "SELECT * FROM t_MemberTimeTotal where FEntryID = {0} and FMemberTimeID = {1} and Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime')";
                // For consumption, mFObjectID holds the stock row's FEntryID. The row must also
                // belong to the given card and be valid today in local time.
                sql = string.Format(sql, mMbrModel2.mFObjectID, mMbrModel2.dMemberTimeID);
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count == 0)
                {
                    // Returns null with no message here; SetMemberRecharge then shows its own "not
                    // found" message.
                    return null;
                }

                DataRow dr = dt.Rows[0];

                //判断余额是否小于零
                decimal qty = mMbrModel2.dQty + mMbrModel2.dGiveQty;

                // The quantity is subtracted from the stored stock. For example, stored 5 and use
                // 2 leave 3, while use 6 gives -1 and is rejected before anything is written.
                dTimeQty_Last = CommFunc.ConvertDBNullToDecimal(dr["FQty"]) - qty;
                if (dTimeQty_Last < 0)
                {
                    MessageBox.Show(sMessage + "失败，次卡结存不能小于零。");
                    return null;
                }
                return dt;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 选择一个集合返回
        /// </summary>
        /// <param name="sNumber"></param>
        /// <param name="sDataType">1次卡类型 4次卡商品</param>
        /// <param name="sObjectID"></param>
        /// <returns></returns>
        public DataTable GetPosDataTable(string sNumber, int sDataType, long sObjectID)
        {
            string sql = "";
            // Only types 1 and 4 build a query; for any other value sql stays an empty string and
            // is still passed to GetDataTable. sNumber is not used.
            switch (sDataType)
            {
                case 1:
                    sql = @"Select FItemID, FNumber, FName, FAmount, FTime, FEffectDays,FGoodCount,FGoodSend,FSendType From t_MemberTime 
                        Where ((FCardType = 0) or (FCardType = 1 and FEffectDays > 0) or (FCardType = 2) 
                        and Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime'))
                        and (FState = 0) and (FDeleted = 1)";
                    break;
                case 4:
                    sql = @"SELECT b.FItemID, b.prmc as FName, b.prtm as FCode, b.ggxh as FSpec, b.UnitName as FUnitName, b.FNumber, 
                            b.lsj as FPosPrice, b.przdm as FSubItemID, b.unitxs as FConvert, 
		                    b.prlbID as FClassID,a.FType,b.prpym as FSpelling,a.FSendFlag,a.FSendFlag as FSendQty
		                FROM t_MemberTimeGoods AS a INNER JOIN
			                ProductK AS b ON a.FGoodsID = b.FItemID	
		                where a.FTimeClassID = {0} and b.isuse >= 0 and a.FDeleted > 0 and a.FCorpID = {1}";
                    // For type 4, sObjectID is the card class id whose goods are listed, limited
                    // to the current corp.
                    sql = string.Format(sql, sObjectID, SysVar.iCorpID);
                    break;
            }

            DataTable dt = DataHelperLocal.GetDataTable(sql);
            return dt;
        }

        /// <summary>
        /// 选择二个集合返回
        /// </summary>
        /// <param name="sNumber"></param>
        /// <param name="sDataType">3会员次卡存量</param>
        /// <param name="sObjectID"></param>
        /// <param name="sEntryID"></param>
        /// <returns></returns>
        public DataSet GetMemberTimeStock(string sNumber, int sDataType, long sObjectID, long sEntryID)
        {
            DataSet ds = new DataSet();

            // FDays is the number of whole days from today to the end date. For example, a card
            // ending 10 days from now shows 10, and an expired one shows a negative number.
            string sql_t_MemberTimeTotal = @"SELECT a.FEntryID,b.FNumber, b.FName, a.FQty, a.FPrice, a.FStartDate, 
		                a.FEndDate,a.FMemberTimeID,b.FType,b.FGoodCount,b.FGoodSend,b.FSendType,a.FMemberID,
                        a.FHeaQ_EntryID,julianday(Date(a.FEndDate))-julianday(Date('now')) as FDays
		                FROM t_MemberTimeTotal AS a INNER JOIN
			                t_MemberTime AS b ON a.FMemberTimeID = b.FItemID
		                Where b.FDeleted >= 0 and a.FQty > 0 and a.FCorpID = {0} ";
            // Only stock rows with a positive quantity and belonging to the current corp are
            // listed.
            sql_t_MemberTimeTotal = string.Format(sql_t_MemberTimeTotal, SysVar.iCorpID);


            string sql_VIP_UserInfo = @"SELECT VIP_InterID as FItemID, FCorpID, CardNo as FNumber, UserName as FName, 
                        Telephone as FPhone,mSpareFs as FPoint,mSpareJe as FAmount  FROM VIP_UserInfo 
                        where CardState > 0  ";
            sql_VIP_UserInfo = string.Format(sql_VIP_UserInfo, SysVar.iCorpID);
            string sql = "";
            DataTable dt1 = null;
            DataTable dt2 = null;

            // When no member id is given, sNumber is matched against either phone or card number.
            // The first match wins, and with no match sObjectID keeps its original value, so the
            // queries below search for that id.
            if (sObjectID <= 0)
            {
                sql = string.Format("Select VIP_InterID from VIP_UserInfo where (Telephone = '{0}' or CardNo='{0}')", SqlText(sNumber));
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count > 0) sObjectID = CommFunc.ConvertDBNullToBtInt(dt.Rows[0]["VIP_InterID"]);
            }

            sql = sql_t_MemberTimeTotal + string.Format(" and a.FMemberID = {0}", sObjectID);
            dt2 = DataHelperLocal.GetDataTable(sql);

            sql = sql_VIP_UserInfo + string.Format(" and VIP_InterID = {0}", sObjectID);
            dt1 = DataHelperLocal.GetDataTable(sql);

            // The returned DataSet holds copies named "1" (member info) and "2" (card stock), and
            // callers find them by those names.
            DataTable dt0 = dt1.Copy();
            dt0.TableName = "1";
            DataTable dt22 = dt2.Copy();
            dt22.TableName = "2";
            ds.Tables.Add(dt0);
            ds.Tables.Add(dt22);

            return ds;
        }

        /// <summary>
        ///  判断更新POS本地会员余额时，余额是否小于为零
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool PosRechargeRefCheck(DataRow dr, ref string msg)
        {
            string sql = "";
            // Only types 1, 3 and -3 are checked. Type -1 and any other value return true without
            // a lookup.
            int iDatatype = CommFunc.ConvertDBNullToInt32(dr["mDatatype"]);
            // A money top-up refund needs the current balance to cover mVIPSpareJe. Card types
            // need the linked card stock, and a card top-up refund needs it to cover quantity plus gift.
            if (iDatatype == 1)
            {
                sql = string.Format("SELECT * from t_MemberAccount where FMemberID = {0}", CommFunc.ConvertDBNullToInt64(dr["mVIPID"]));
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count == 0)
                {
                    msg = "本地会员池的会员余额不存在，退款失败。";
                    return false;
                }
                //本次消费会员余额（即退款后的余额）
                decimal d = CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FAmount"]);
                if (d < CommFunc.ConvertDBNullToDecimal(dr["mVIPSpareJe"]))
                {
                    msg = "本地会员池的会员余额不足，退款失败。";
                    return false;
                }
            }
            else if (iDatatype == 3 || iDatatype == -3)
            {
                // Here FEntryID is the original deposit order's key, and the order's FStEntryID in
                // turn points to the stock row that SetMemberRecharge linked.
                long FEntryID = CommFunc.ConvertDBNullToInt32(dr["FEntryID"]);
                long FStEntryID = 0;
                sql = string.Format("Select * from t_MemberDepositOrder where FEntryID = {0}", FEntryID);
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    msg = "订单未找到，退款失败。";
                    return false;
                }
                DataRow dr_order = dt.Rows[0];
                FStEntryID = CommFunc.ConvertDBNullToInt32(dr_order["FStEntryID"]);

                sql = string.Format("Select * from t_MemberTimeTotal where FEntryID = {0}", FStEntryID);
                DataTable dt_total = DataHelperLocal.GetDataTable(sql);
                if (dt_total == null || dt_total.Rows.Count == 0)
                {
                    msg = "次卡库存未找到，退款失败。";
                    return false;
                }

                // The order's quantity plus gift must still be in stock for a top-up refund. For
                // example, FQty 10, FGiveQty 2 and stock 8 fail, because 8 < 12.
                decimal Qty_order = CommFunc.ConvertDBNullToDecimal(dr_order["FQty"]) + CommFunc.ConvertDBNullToDecimal(dr_order["FGiveQty"]);
                // For -3 only the existence of the order and the stock row is required, since
                // refunding a consumption adds stock back.
                if (iDatatype == 3 && CommFunc.ConvertDBNullToDecimal(dt_total.Rows[0]["FQty"]) < Qty_order)
                {
                    msg = "本地会员池的次卡结存不足，退款失败。";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 设定会员信息
        /// </summary>
        /// <param name="mMbrModel2"></param>
        /// <param name="serverThreadID"></param>
        /// <returns></returns>
        public DataTable SetMemberRecharge(MemberRechargeModel mMbrModel2, ref string serverThreadID)
        {
            // Type 1, and any value not listed below, keeps the top-up title.
            string title = "会员充值";
            if (mMbrModel2.iDataType == -1) title = "会员消费";
            if (mMbrModel2.iDataType == -3) title = "次卡消费";
            if (mMbrModel2.iDataType == 3) title = "次卡充值";

            decimal dMemberAmt = 0;
            decimal dMemberQty = 0;
            decimal dTimeQty = 0;

            //1.查找或者创建会员余额表
            DataTable dt = GetMemberAccount(mMbrModel2, ref dMemberAmt, ref dMemberQty, title);
            if (dt == null) return null;
            DataRow dr = dt.Rows[0];

            long FEntryID = 0;//次卡关联单据号
            if (mMbrModel2.iDataType == 3 || mMbrModel2.iDataType == -3)
            {
                //2.取次卡存量
                DataTable dt_total = GetMemberTimeTotal(mMbrModel2, ref dTimeQty, title);
                if (dt_total == null || dt_total.Rows.Count == 0)
                {
                    MessageBox.Show(title + "失败，次卡库存明细没有找到。");
                    return null;
                }
                // This stock row key is both written into the order as FStEntryID and used to
                // target the stock update below.
                FEntryID = CommFunc.ConvertDBNullToInt64(dt_total.Rows[0]["FEntryID"]);
            }

            //3.写入数据库
            //取流水号
            long FBillOrderID = mMbrModel2.sBillOrderID;

            string sql = "";
            string sql_select = "";
            // For any iDataType other than 1, -1, 3 or -3, neither update branch runs before the
            // result query.
            SQLiteConnection conn = new SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            SQLiteTransaction tx = conn.BeginTransaction();


            try
            {
                if (mMbrModel2.iDataType == 1 || mMbrModel2.iDataType == -1)
                {
                    //修改订单状态
                    sql += "Update t_MemberDepositOrder set FStatus = 82, FCurrentStateID = 2 where FBillOrderID = @FBillOrderID;";
                    // The balance and the member record are both set to the precomputed totals
                    // rather than incremented, so they end up equal.
                    sql += "Update t_MemberAccount Set FAmount = @FAmount where FMemberID = @FMemberID;";
                    sql += "Update VIP_UserInfo Set mSpareJe = @FAmount,FQty = @FQty where VIP_InterID = @FMemberID;";

                    // Marks t_MemberAccount as changed in t_DataExchange with the current
                    // timestamp. The card branch below marks both tables.
                    sql += "Update t_DataExchange set FLastTime=@FModifyTime where FTableName='t_MemberAccount'";
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = conn;
                    command.Transaction = tx;

                    command.CommandText = sql;

                    command.Parameters.Add("@FMemberID", System.Data.DbType.Int64).Value = mMbrModel2.iVipID;
                    command.Parameters.Add("@FBillOrderID", System.Data.DbType.Int64).Value = FBillOrderID;
                    command.Parameters.Add("@FAmount", System.Data.DbType.Decimal).Value = dMemberAmt;
                    command.Parameters.Add("@FQty", System.Data.DbType.Decimal).Value = dMemberQty;
                    command.Parameters.Add("@FModifyTime", System.Data.DbType.Int64).Value = SysFunction.GetTimeStamp2000();

                    command.CommandTimeout = 0;
                    int i = command.ExecuteNonQuery();

                    tx.Commit();
                }
                else if (mMbrModel2.iDataType == 3 || mMbrModel2.iDataType == -3)
                {
                    //修改会员余额表
                    sql = "Update t_MemberDepositOrder set FStatus = 82, FCurrentStateID = 2,FStEntryID = @FEntryID where FBillOrderID = @FBillOrderID;";
                    sql += "Update t_MemberAccount Set FQty = @FQty where FMemberID = @FMemberID;";
                    //修改会员次卡库存表
                    sql += "Update t_MemberTimeTotal Set FQty = @FTimeQty where FEntryID = @FEntryID;";
                    // For card operations only the quantity columns change; mSpareJe and FAmount
                    // keep their values.
                    sql += "Update VIP_UserInfo Set FQty = @FQty where VIP_InterID = @FMemberID;";

                    sql += "Update t_DataExchange set FLastTime=@FModifyTime where FTableName='t_MemberTimeTotal' or FTableName='t_MemberAccount'";
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = conn;
                    command.Transaction = tx;

                    command.CommandText = sql;

                    command.Parameters.Add("@FMemberID", System.Data.DbType.Int64).Value = mMbrModel2.iVipID;
                    command.Parameters.Add("@FEntryID", System.Data.DbType.Int64).Value = FEntryID;
                    command.Parameters.Add("@FBillOrderID", System.Data.DbType.Int64).Value = FBillOrderID;
                    command.Parameters.Add("@FTimeQty", System.Data.DbType.Decimal).Value = dTimeQty;
                    command.Parameters.Add("@FAmount", System.Data.DbType.Decimal).Value = dMemberAmt;
                    command.Parameters.Add("@FQty", System.Data.DbType.Decimal).Value = dMemberQty;
                    command.Parameters.Add("@FModifyTime", System.Data.DbType.Int64).Value = SysFunction.GetTimeStamp2000();

                    command.CommandTimeout = 0;
                    int i = command.ExecuteNonQuery();

                    tx.Commit();
                }

                // A card consumption result joins the stock row, the member and the order through
                // FStEntryID, so it also returns the remaining card stock as FStockQty.
                if (mMbrModel2.iDataType == -3)
                {
                    sql_select = @"Select '消费成功' as FMessage,b.VIP_InterID as FItemID,b.mSpareJe as FAmount,b.FQty,a.FQty as FStockQty,b.mSpareFs as FPoint,
				            a.FEntryID as FDetailID ,c.FEntryID as FEntryID,0 as FSheAmount,0 as FSheBakAmount,c.FDataType,c.FPosOrderNo as FBillNo,
				            {1} as FBillID,c.FCorpID,c.FUserID,1 as FStatusID,1 as FCurrentStateID,c.FStatus,c.FCurrentStateID  
			            from t_MemberTimeTotal as a INNER JOIN 
				                VIP_UserInfo as b ON a.FMemberID = b.VIP_InterID INNER JOIN 
                            t_MemberDepositOrder as c ON a.FEntryID = c.FStEntryID			
			            where a.FEntryID = {0} and c.FBillOrderID = {1}";
                    sql_select = string.Format(sql_select, FEntryID, FBillOrderID);
                }
                else
                {
                    // Other types select the member joined to the order, but only once the order
                    // has status 82 and state 2. A row that the update did not reach is therefore
                    // left out.
                    sql_select = @"SELECT '{1}成功' as FMessage,b.VIP_InterID as FItemID,b.mSpareJe as FAmount,b.FQty,b.mSpareFs as FPoint,0 as FStockQty,0 as FDetailID, c.FEntryID as FEntryID,0 as FSheAmount,0 as FSheBakAmount,c.FDataType,c.FPosOrderNo as FBillNo,c.FStatus,c.FCurrentStateID,'{1}成功' as FMsg FROM VIP_UserInfo AS b join t_MemberDepositOrder as c on b.VIP_InterID=c.FMemberID where c.FBillOrderID = {0} and c.FStatus = 82 and c.FCurrentStateID = 2";
                    sql_select = string.Format(sql_select, FBillOrderID, title);
                }

                DataTable dtResult = DataHelperLocal.GetDataTable(sql_select);
                return dtResult;
            }
            catch (Exception ex)
            {
                // Rolls back, shows the error and returns an empty table with the order table's
                // columns, in the same way as setPosRechargeOrder.
                tx.Rollback();
                MessageBox.Show(title + "失败：" + ex.Message, "出错：");
                string sql_ = "SELECT * FROM t_MemberDepositOrder where 1 = 0";
                DataTable dt_ = DataHelperLocal.GetDataTable(sql_);
                return dt_;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// 会员充值退款
        /// </summary>
        /// <param name="dr_SpareJe"></param>
        /// <returns></returns>
        public DataTable SetMemberRechargeRefund(DataRow dr_SpareJe)
        {
            string title = "会员充值退款";
            // The row passed in supplies the type, member id, transaction KInterID and the
            // original order's FEntryID. The ids are read as Int32 before being widened to long.
            int iDatatype = CommFunc.ConvertDBNullToInt32(dr_SpareJe["mDatatype"]);
            if (iDatatype == -1) title = "会员消费退款";
            if (iDatatype == -3) title = "次卡消费退款";
            if (iDatatype == 3) title = "次卡充值退款";

            long FItemID = CommFunc.ConvertDBNullToInt32(dr_SpareJe["mVIPID"]);
            long KInterID = CommFunc.ConvertDBNullToInt32(dr_SpareJe["KInterID"]);
            //解析单据关联
            long FEntryID = CommFunc.ConvertDBNullToInt32(dr_SpareJe["FEntryID"]);
            long FStEntryID = 0;

            //读取原订单
            string sql = string.Format("Select * from t_MemberDepositOrder where FEntryID = {0}", FEntryID);
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show(title + "失败，订单未找到。");
                return null;
            }
            DataRow dr_order = dt.Rows[0];

            //次卡存量库存
            decimal TimesQty = 0;

            //取得原订单的次卡存量库存
            if (iDatatype == 3 || iDatatype == -3)
            {
                // The stock row is found through the order's FStEntryID link, so the original
                // order must have gone through SetMemberRecharge.
                FStEntryID = CommFunc.ConvertDBNullToInt32(dr_order["FStEntryID"]);
                sql = string.Format("Select * from t_MemberTimeTotal where FEntryID = {0}", FStEntryID);
                DataTable dt_total = DataHelperLocal.GetDataTable(sql);
                if (dt_total == null || dt_total.Rows.Count == 0)
                {
                    MessageBox.Show(title + "失败，次卡库存未找到。");
                    return null;
                }

                //原订单 本次充值的次数，给次卡库存返回冲减
                decimal Qty_order = -(CommFunc.ConvertDBNullToDecimal(dr_order["FQty"]) + CommFunc.ConvertDBNullToDecimal(dr_order["FGiveQty"]));
                if (iDatatype == -3) Qty_order = -Qty_order;//充值为负数，消费为正数
                //合计现在的次卡存量库存
                TimesQty = CommFunc.ConvertDBNullToDecimal(dt_total.Rows[0]["FQty"]) + Qty_order;
            }

            //取得原订单的会员金额
            sql = string.Format("Select * from t_MemberAccount where FMemberID = {0}", FItemID);
            DataTable dt_Spj = DataHelperLocal.GetDataTable(sql);
            if (dt_Spj == null || dt_Spj.Rows.Count == 0)
            {
                MessageBox.Show(title + "失败，会员资料未找到。");
                return null;
            }

            //原订单 本次充值的值(总的订单金额，总的充值次数)
            decimal Amt_order = 0;
            decimal Qty_order2 = 0;
            // The member account quantity is adjusted by the same signed amount as the card stock.
            // The money change stays 0 for card types.
            if (iDatatype == 3 || iDatatype == -3)
            {
                Qty_order2 = -(CommFunc.ConvertDBNullToDecimal(dr_order["FQty"]) + CommFunc.ConvertDBNullToDecimal(dr_order["FGiveQty"]));
                if (iDatatype == -3)
                    Qty_order2 = -Qty_order2;
            }
            else if (iDatatype == 1)
            {
                // A money top-up refund removes amount plus gift. For example, 100 + 20 taken from
                // a balance of 150 leaves 30.
                Amt_order = -(CommFunc.ConvertDBNullToDecimal(dr_order["FAmount"]) + CommFunc.ConvertDBNullToDecimal(dr_order["FGiveAmt"]));
            }
            else
            {
                // Type -1, and any other type that is not 1, 3 or -3, adds the order's amount plus
                // gift back. For example, 50 added to 70 gives 120.
                Amt_order = CommFunc.ConvertDBNullToDecimal(dr_order["FAmount"]) + CommFunc.ConvertDBNullToDecimal(dr_order["FGiveAmt"]);
            }

            DataRow dr_Spj = dt_Spj.Rows[0];

            //写入数据库
            decimal dTimeQty = 0;
            decimal dMemberAmt = 0;
            decimal dMemberQty = 0;
            //本次消费会员余额（即退款后的余额）
            dMemberAmt = CommFunc.ConvertDBNullToDecimal(dr_Spj["FAmount"]) + Amt_order;
            dMemberQty = CommFunc.ConvertDBNullToDecimal(dr_Spj["FQty"]) + Qty_order2;

            // Either check stops the refund before any connection is opened, so nothing is
            // written.
            if (dMemberAmt < 0)
            {
                MessageBox.Show(title + "失败，余额不能小于零。");
                return null;
            }
            if (dMemberQty < 0)
            {
                MessageBox.Show(title + "失败，次数不能小于零。");
                return null;
            }

            //更新次卡库存表
            dTimeQty = TimesQty;

            //取流水号
            DataTable dt_BillOrderNo = SysWcfSeviceMember.GetBillOrderNoMore();
            DataRow dr_BillOrderNo = dt_BillOrderNo.Rows[0];


            //订单号
            string FPosOrderNo = CommFunc.ConvertDBNullToString(dr_order["FPosOrderNo"]) + "Rt";
            int FBillOrderID = CommFunc.ConvertDBNullToInt32(dr_BillOrderNo["FEntryID"]);
            SysFunction sysFunction = new SysFunction();
            // This value becomes the KInterID of the reversing VIP_SpareJe row inserted for -3
            // refunds.
            long FMaxInterID = sysFunction.GetMaxID("VIP_SpareJe", "KInterID");

            SQLiteConnection conn = new SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            SQLiteTransaction tx = conn.BeginTransaction();
            // All statements run as one batch in one transaction. The reversal order copies the
            // original's columns with amounts and quantities negated, a new bill order id and Rt
            // number, FUploadFlag 0 and FHeaQ_OrderID 0, and it keeps the original FStatus and
            // FCurrentStateID.
            try
            {
                //增加订单
                sql = @"Insert into t_MemberDepositOrder(FCorpID, FStockID, FUserID, FMemberID, FPayItemID, FTimeID, 
                        FGoodID, FAmount, FGiveAmt, FQty, FGiveQty, FRemark, FDataType, FEmplID, FClassID, FObjectID, 
                        FIsReturn, FBillOrderID, FStatus, FCreateTime, FCurrentStateID, KInterID, FPosOrderNo,FUploadFlag,FStEntryID,FHeaQ_OrderID)
                        Select FCorpID, FStockID, FUserID, FMemberID, FPayItemID, FTimeID, 
                        FGoodID, -FAmount, -FGiveAmt, -FQty, -FGiveQty, FRemark, FDataType, FEmplID, FClassID, FObjectID, 
                        FIsReturn, @FBillOrderID, FStatus, FCreateTime, FCurrentStateID, KInterID, @FPosOrderNo as FPosOrderNo,0 as FUploadFlag,FStEntryID,0
                        From t_MemberDepositOrder Where FEntryID = @sFEntryID_order;";

                sql += "Update t_MemberAccount Set FAmount = @FAmount,FQty = @FQty where FMemberID = @FMemberID;";
                sql += "Update VIP_UserInfo Set mSpareJe = @FAmount,FQty = @FQty where VIP_InterID = @FMemberID;";

                // Only card refunds write the card stock, using the total computed before the
                // transaction and the stock row key from the original order.
                if (iDatatype == 3 || iDatatype == -3)
                {
                    sql += "Update t_MemberTimeTotal Set FQty = @FTimeQty where FEntryID = @FStEntryID;";
                }


                // For a card consumption refund, the original VIP_SpareJe row is also duplicated
                // with money and quantities negated. It gets the new KInterID and the Rt bill
                // number, and FSourceInterID points back to the original's KInterID.
                if (iDatatype == -3)
                {
                    //增加次卡交易明细的冲减记录
                    sql += @"Insert into VIP_SpareJe(KInterID,mVIPID,mClassID,mHandlersID, mVIPSpareJe,mActualAmount,
                        mTotalAmount, mDate,mDatatype,mspace,FBillNo,FBillAmount,FPayTypeID,FStockID,FPosClassID,
                        mInterID,FMemberTimeID,FEntryID,FTimeDetailID,FBillOrderID,FStatus,FCurrentStateID,FSourceInterID,FQty,FRealQty)
                        Select @FMaxInterID,mVIPID,mClassID,mHandlersID, -mVIPSpareJe,-mActualAmount,
                        mTotalAmount, mDate,mDatatype,mspace,@FBillNo,FBillAmount,FPayTypeID,FStockID,FPosClassID,
                        mInterID,FMemberTimeID,FEntryID,FTimeDetailID,FBillOrderID,FStatus,FCurrentStateID,KInterID as FSourceInterID,-FQty,-FRealQty
                        from VIP_SpareJe Where KInterID = @sKInterID;";
                }


                SQLiteCommand command = new SQLiteCommand();
                command.Connection = conn;
                command.Transaction = tx;

                command.CommandText = sql;

                command.Parameters.Add("@FMemberID", System.Data.DbType.Int64).Value = FItemID;
                // The bill number comes from the passed row's FBillNo, not from the order's
                // number, and is used only in the VIP_SpareJe insert.
                command.Parameters.Add("@FBillNo", System.Data.DbType.String).Value = CommFunc.ConvertDBNullToString(dr_SpareJe["FBillNo"]) + "Rt";
                command.Parameters.Add("@FPosOrderNo", System.Data.DbType.String).Value = FPosOrderNo;
                command.Parameters.Add("@FMemberID", System.Data.DbType.Int64).Value = FItemID;
                command.Parameters.Add("@FMaxInterID", System.Data.DbType.Int64).Value = FMaxInterID;
                command.Parameters.Add("@FBillOrderID", System.Data.DbType.Int64).Value = FBillOrderID;
                command.Parameters.Add("@sKInterID", System.Data.DbType.Int64).Value = KInterID;
                command.Parameters.Add("@sFEntryID_order", System.Data.DbType.Int64).Value = FEntryID;
                command.Parameters.Add("@FStEntryID", System.Data.DbType.Int64).Value = FStEntryID;
                command.Parameters.Add("@FAmount", System.Data.DbType.Decimal).Value = dMemberAmt;
                command.Parameters.Add("@FQty", System.Data.DbType.Decimal).Value = dMemberQty;
                command.Parameters.Add("@FTimeQty", System.Data.DbType.Decimal).Value = dTimeQty;

                command.CommandTimeout = 0;
                int i = command.ExecuteNonQuery();

                tx.Commit();

                // The result filters on status 82 and state 2, so the reversal row appears only if
                // the copied original order already carried those values.
                string sql_select = @"SELECT '{1}成功' as FMessage,b.VIP_InterID as FItemID,b.mSpareJe as FAmount,b.FQty,b.mSpareFs as FPoint,0 as FStockQty,0 as FDetailID, c.FEntryID as FEntryID,0 as FSheAmount,0 as FSheBakAmount,c.FDataType,c.FPosOrderNo as FBillNo,c.FStatus,c.FCurrentStateID,'{1}成功' as FMsg FROM VIP_UserInfo AS b join t_MemberDepositOrder as c on b.VIP_InterID=c.FMemberID where c.FBillOrderID = {0} and c.FStatus = 82 and c.FCurrentStateID = 2";
                sql_select = string.Format(sql_select, FBillOrderID, title);

                DataTable dtResult = DataHelperLocal.GetDataTable(sql_select);
                return dtResult;
            }
            catch (Exception ex)
            {
                // On failure the whole batch is undone, and the empty schema-only table is
                // returned as in the other write methods.
                tx.Rollback();
                MessageBox.Show(title + "失败：" + ex.Message, "出错：");
                string sql_ = "SELECT * FROM t_MemberDepositOrder where 1 = 0";
                DataTable dt_ = DataHelperLocal.GetDataTable(sql_);
                return dt_;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// 执行SQl选择返回
        /// </summary>
        /// <param name="msql"></param>
        /// <returns></returns>
        public DataTable GetPosDataTableBySql(string msql)
        {
            // Runs whatever SQL text the caller passes. Any failure returns null instead of
            // throwing, so callers must check for null.
            try
            {
                DataTable dt = DataHelperLocal.GetDataTable(msql);
                return dt;
            }
            catch
            {
                return null;
            }
        }
    }
}
