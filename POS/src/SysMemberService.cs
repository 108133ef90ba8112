/*
 * Looks up members, caches remote member records in the local SQLite database, and saves or
 * reverses timed-card consumption bills. Member searches try the local VIP_UserInfo table first:
 * an exact match, then a substring match, then a match narrowed to SysVar.iCorpID. A picker dialog
 * opens when several rows remain, and a remote lookup through SysWcfSevice runs when none do.
 * Remote member rows are written locally by SavePosBase_Member, so later reads of VIP_UserInfo see
 * them. Several reads go to SysSqliteSevice when SysVar.sMemberPoolType is 1 and to SysWcfSevice
 * otherwise. The methods that write open their own connection on SysVar.sLocalCon, work inside one
 * transaction, and on error roll back and show the exception text instead of rethrowing.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

namespace POS
{
    /// <summary>
    /// Declares no fields; all state lives in SysVar settings, the local database and the remote
    /// service, so callers may create a new instance for each call.
    /// </summary>
    class SysMemberService
    {
        /// <summary>
        /// 获会员ID
        /// </summary>
        public Int64 GetMemberID(string sNumber,  Form hOwner)
        {
            // Results: a member ID when one is found, fetched or newly created; -1 when the single
            // local match has passed its EndDate; 0 when the remote server is unreachable, the
            // user cancels a dialog, or an exception was shown.
            Int64 iRet = 0;
            try
            {
                // Doubling single quotes keeps a key such as O'Neil inside the quoted SQL literals
                // below. A null number becomes an empty key.
                string sKey = (sNumber ?? "").Replace("'", "''");
                // The first pass needs an exact match on card number, telephone, FWxCardNo or
                // Email, and counts only rows with CardState above 0.
                string sql = string.Format(@"SELECT VIP_InterID,EndDate from VIP_UserInfo where CardState > 0 
                and (CardNo = '{0}' or Telephone = '{0}' or FWxCardNo = '{0}' or Email='{0}')",sKey);
                DataTable Dt = new DataTable();
                // The local table is searched only when SysVar.mFMemberOnLine is 0. Any other
                // value goes straight to the remote lookup further down.
                if (SysVar.mFMemberOnLine == 0)
                {
                    Dt = DataHelperLocal.GetDataTable(sql);
                    // With no exact match, the search widens to LIKE '%key%' on the same columns
                    // plus UserName. For example, a key of 1234 finds a card numbered 00123456.
                    if(Dt.Rows.Count == 0)
                    {
                        sql = string.Format(@"SELECT VIP_InterID,EndDate from VIP_UserInfo where CardState > 0 
                    and (CardNo like '%{0}%' or Telephone like '%{0}%' or FWxCardNo like '%{0}%' or Email = '%{0}%' or UserName like '%{0}%')", sKey);
                        Dt = DataHelperLocal.GetDataTable(sql);
                    }
                    else if (Dt.Rows.Count > 1)
                    {
                        // With several exact matches, the query is repeated as an exact match on
                        // card, telephone, UserName or Email, restricted to this corp. It may
                        // still return 0, 1 or several rows, and each count is handled below.
                        sql = string.Format(@"SELECT VIP_InterID,EndDate from VIP_UserInfo where CardState > 0 
                        and (CardNo = '{0}' or Telephone = '{0}' or UserName='{0}' or Email='{0}') and FCorpID={1}", sKey, SysVar.iCorpID);
                        Dt = DataHelperLocal.GetDataTable(sql);
                    }
                    // A single row from whichever query ran last settles the lookup at once,
                    // without calling the remote service. An expired EndDate gives -1 after a
                    // message; otherwise the row's VIP_InterID is returned.
                    if(Dt.Rows.Count == 1)
                    {
                        if(CommFunc.ConvertDBNullToDateTime(Dt.Rows[0]["EndDate"]) < DateTime.Now)
                        {
                            MessageBox.Show("该会员已过有效期。");
                            return -1;
                        }
                        iRet = CommFunc.ConvertDBNullToBtInt(Dt.Rows[0]["VIP_InterID"]);
                        return iRet;
                    }
                }
                else
                {
                    // In online mode this query can never match. It gives an empty table, so the
                    // next step always asks the remote service.
                    sql = "SELECT VIP_InterID,EndDate from VIP_UserInfo where 1 = 0";
                    Dt = DataHelperLocal.GetDataTable(sql);
                }
                // With no local rows, the remote service is asked. A null table means it could not
                // be reached and 0 is returned. An empty table falls through to the offer to
                // create a new member.
                if (Dt.Rows.Count == 0)
                {
                    DataTable dt1 = SysWcfSevice.GetPosMemberInfo(sNumber);
                    if (dt1 == null)
                    {
                        MessageBox.Show("无法访问远程服务器。");
                        return 0;
                    }
                    if (dt1.Rows.Count > 0)
                    {
                        // The ID and source corp come from the first remote row.
                        // SavePosBase_Member also receives the typed number, which it stores in
                        // the Email column so the exact local search finds this member next time.
                        long FItemID = CommFunc.ConvertDBNullToBtInt(dt1.Rows[0]["FItemID"]);
                        int iSourceCorpID = CommFunc.ConvertDBNullToBtInt(dt1.Rows[0]["FCorpID"]);
                        SavePosBase_Member(dt1, FItemID, iSourceCorpID, sNumber);
                        return FItemID;
                    }
                }
                // Several rows remain even after narrowing by corp. The picker lists the matches
                // for the key, and after OK its txtResult text becomes the ID. Cancelling leaves
                // 0.
                if (Dt.Rows.Count > 1)
                {
                    frmGetVipUser frm = new frmGetVipUser();
                    frm.txtKey.Text = sNumber;
                    frm.BindData();
                    if(frm.ShowDialog() == DialogResult.OK)
                    {
                        iRet = CommFunc.ConvertDBNullToInt32(frm.txtResult.Text);
                    }
                    frm.Dispose();
                }
                else
                {
                    // Reached when no row is found locally or remotely. The cashier may open
                    // frmSelVipUser preset with the number; after OK a positive iVipID from the
                    // form becomes the result.
                    DialogResult DR = MessageBox.Show("该会员号不存在，是否要新增？", "提示：",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (DR == DialogResult.Yes)
                    {
                        frmSelVipUser frm = new frmSelVipUser(sNumber);
                        frm.Owner = hOwner;
                        frm.A_SetCmdState(1);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            if (frm.iVipID > 0) iRet = frm.iVipID;
                        }
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions end the lookup with a message instead of propagating. The caller gets
                // iRet, which is 0 unless a dialog had already set it.
                MessageBox.Show(ex.Message);
            }
            return iRet;
        }

        /// <summary>
        /// 次卡结算
        /// </summary>
        public static void SetPosBlllSave(Int64 sKInterID)
        {
            // Uses its own connection, and a transaction around the single update, so a failure
            // leaves the header unchanged.
            SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
            con.Open();
            SQLiteTransaction myTrans = con.BeginTransaction();
            try
            {
                // SetPosBillData inserts a timed-card header with FHeaQ_InterID 1 and K_UpBz 1.
                // This update sets both to 0. GetMemberInfo and GetMemberPoint sum VIP_Integral
                // only over headers with K_UpBz 0, so after this call the bill counts in those
                // sums.
                string Strq = "Update Pr_PosK Set FHeaQ_InterID = 0,K_UpBz = 0 where KInterID = @KInterID";
                int iRet = 0;
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = con;
                cmd.Transaction = myTrans;
                cmd.CommandText = Strq;
                cmd.Parameters.Add("@KInterID", DbType.Int64).Value = sKInterID;
                cmd.CommandTimeout = 0;
                // An unknown KInterID updates no rows and still commits, with no message.
                iRet = cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (Exception E)
            {
                myTrans.Rollback();
                MessageBox.Show(E.Message);
            }
            finally
            {
                con.Close();
                con = null;
            }
        }

        /// <summary>
        /// 获取消费商品明细信息
        /// </summary>
        public DataTable GetPosDataTableFrom(string sNumber, int sDataType, Int64 sObjectID)
        {
            // A SysVar.sMemberPoolType of 1 answers from the local SysSqliteSevice; any other
            // value sends the same three arguments to the remote service. SetPosBillData uses this
            // with data type 4 to load a card's goods.
            if (SysVar.sMemberPoolType == 1)
            {
                SysSqliteSevice sysSqliteSevice = new SysSqliteSevice();
                return sysSqliteSevice.GetPosDataTable(sNumber, sDataType, sObjectID);
            }
            else
            {
                return SysWcfSevice.GetPosDataTable(sNumber, sDataType, sObjectID);
            } 
        }

        public DataTable GetMemberServiceInfo(string sNumber, int sDataType, Int64 sMemberID)
        {
            // Unlike GetPosDataTableFrom, this ignores SysVar.sMemberPoolType and asks the remote
            // service every time.
            return SysWcfSevice.GetPosDataTable(sNumber, sDataType, sMemberID);  
        }

        /// <summary>
        /// 撤销次卡结算
        /// </summary>
        public static void SetPosBlllCancel(Int64 sKInterID)
        {
            // Reverses a bill written by SetPosBillData. That method uses one KInterID as the
            // header key and as MInterID of the detail and payment rows, so a single ID reaches
            // all three tables.
            SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
            con.Open();
            SQLiteTransaction myTrans = con.BeginTransaction();
            try
            {
                // All three deletes share one transaction. Either the whole bill disappears, or on
                // error nothing is removed.
                string Strq = "Delete From Pr_PosMx where MInterID = @MInterID";
                int iRet = 0;
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = con;
                cmd.Transaction = myTrans;
                cmd.CommandText = Strq;
                cmd.Parameters.Add("@MInterID", DbType.Int64).Value = sKInterID;
                cmd.CommandTimeout = 0;
                iRet = cmd.ExecuteNonQuery();
                Strq = "Delete From Pr_PosK where KInterID = @KInterID";
                // A new command is built for each statement, so the previous command's parameters
                // are not carried over.
                cmd = new SQLiteCommand();
                cmd.Connection = con;
                cmd.Transaction = myTrans;
                cmd.CommandText = Strq;
                cmd.Parameters.Add("@KInterID", DbType.Int64).Value = sKInterID;
                cmd.CommandTimeout = 0;
                iRet = cmd.ExecuteNonQuery();
                Strq = "Delete From Pr_PosPay where MInterID = @MInterID";
                cmd = new SQLiteCommand();
                cmd.Connection = con;
                cmd.Transaction = myTrans;
                cmd.CommandText = Strq;
                cmd.Parameters.Add("@MInterID", DbType.Int64).Value = sKInterID;
                cmd.CommandTimeout = 0;
                iRet = cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (Exception E)
            {
                myTrans.Rollback();
                MessageBox.Show(E.Message);
            }
            finally
            {
                con.Close();
                con = null;
            }
        }

        public Int64 GetMemberInfoShow(string sNumber, Int64 sMemberID, int mDataType, Form hOwner)
        {
             // Starts from the ID passed in. The form's iVipID is returned after OK, and 0 after
             // No or Cancel. Any other dialog result, or an exception, returns the original ID.
             Int64 iRet = sMemberID;

             try
            {
                frmSelVipUser frm = new frmSelVipUser(sNumber);  
                // The form receives the current member ID and data type before it is shown, so it
                // can open on that member.
                frm.Owner = hOwner;
                frm.iVipID = CommFunc.ConvertDBNullToInt64(sMemberID);
                frm.mDataType = mDataType; //传出参数
                DialogResult DR = frm.ShowDialog();
                if (DR == DialogResult.OK)
                {
                    iRet = frm.iVipID;               
                }
                else if (DR == DialogResult.No || DR == DialogResult.Cancel)
                {
                    iRet = 0;
                }
                frm.Dispose();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            return iRet;
        }

        /// <summary>
        /// 获取会员资料
        /// </summary>
        public DataTable GetMemberInfo(string sNumber, Int64 sMemberID, bool isShowMsg)
        {
            // With neither a number nor an ID, null is returned without touching either database.
            if (string.IsNullOrEmpty(sNumber) && sMemberID == 0) return null;
            
            // sNumber1 is the number sent to the remote lookup. It is cleared once a local ID is
            // resolved, so the remote call then searches by ID alone.
            string sNumber1 = sNumber;
            Int64 sMemberID1 = sMemberID;

            try
            {
                string sKey = (sNumber ?? "").Replace("'", "''");
                string sql = "SELECT VIP_InterID,EndDate from VIP_UserInfo where CardState > 0 ";
                string sql1 = sql + string.Format(@" and (CardNo = '{0}' or Telephone = '{0}' or FWxCardNo = '{0}')", sKey);
                DataTable Dt = new DataTable();
                // The local search runs only when no ID was given and the number is under 50
                // characters. Because && short-circuits, a null number with a nonzero ID never
                // reaches Length.
                if (sMemberID == 0 && sNumber.Length < 50)
                {
                    Dt = DataHelperLocal.GetDataTable(sql1);
                    // Search order: an exact card, telephone or FWxCardNo match, then a substring
                    // match on those columns, then an exact UserName match.
                    if (Dt.Rows.Count == 0)
                    {
                        sql1 = sql + string.Format(@" and (CardNo like '%{0}%' or Telephone like '%{0}%' or FWxCardNo like '%{0}%')", sKey);
                        Dt = DataHelperLocal.GetDataTable(sql1);
                    }
                    // The else-if branch below narrows several hits from the exact or substring
                    // step to this corp, with an exact match on card, telephone or UserName.
                    if(Dt.Rows.Count == 0)
                    {
                        sql1 = sql + string.Format(@" and (UserName='{0}')", sKey);
                        Dt = DataHelperLocal.GetDataTable(sql1);
                    }
                    else if (Dt.Rows.Count > 1)
                    {
                        sql1 = string.Format(@"SELECT VIP_InterID,EndDate from VIP_UserInfo where CardState > 0
                        and (CardNo = '{0}' or Telephone = '{0}' or UserName='{0}') and FCorpID={1}", sKey, SysVar.iCorpID);
                        Dt = DataHelperLocal.GetDataTable(sql1);
                    }
                    // One row supplies the ID and several rows open the picker. With zero rows,
                    // sMemberID stays 0 and the typed number goes to the remote search.
                    if (Dt.Rows.Count == 1)
                    {
                        sMemberID = CommFunc.ConvertDBNullToBtInt(Dt.Rows[0]["VIP_InterID"]);
                        sNumber1 = "";
                    }
                    else if (Dt.Rows.Count > 1)
                    {
                        frmGetVipUser frm = new frmGetVipUser();
                        frm.txtKey.Text = sNumber;
                        frm.BindData();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            sMemberID = CommFunc.ConvertDBNullToInt32(frm.txtResult.Text);
                            sNumber1 = "";
                        }
                        frm.Dispose();
                    }
                }
                // The remote refresh runs when the pool type is not 1, even if a local ID was
                // found, so the cache is overwritten. It also runs whenever no ID is known. In
                // both cases SysVar.mFHostID must not be negative.
                if (SysVar.sMemberPoolType != 1 || sMemberID == 0)
                {
                    if (SysVar.mFHostID >= 0)
                    {
                        DataTable dt1 = SysWcfSevice.GetPosDataTable(sNumber1, 2, sMemberID);
                        // An unreachable server returns null, with a message only when isShowMsg
                        // is set. Callers therefore get null both here and on the empty-input
                        // exit.
                        if (dt1 == null)
                        {
                            if (isShowMsg)  MessageBox.Show("无法访问远程服务器。");
                            return null;
                        }
                        // Remote rows overwrite the local cache and replace sMemberID with the
                        // remote FItemID. An empty remote result leaves sMemberID unchanged,
                        // possibly 0.
                        if (dt1.Rows.Count > 0)
                        {
                            sMemberID = CommFunc.ConvertDBNullToBtInt(dt1.Rows[0]["FItemID"]);
                            int iSourceCorpID = CommFunc.ConvertDBNullToBtInt(dt1.Rows[0]["FCorpID"]);
                            SavePosBase_Member(dt1, sMemberID, iSourceCorpID);
                        }                       
                    }
                }
                
                // The result always comes from the local VIP_UserInfo row, so remote data reaches
                // the caller only through the cache write above. An ID of 0 gives an empty table
                // with these columns.
                string strq = string.Format(@"select a.VIP_InterID,a.VIP_VGID,a.CardNo,a.VIPagio,a.BeginDate,a.EndDate,a.CardType,
                    a.CardMadeBz,a.PutOutBz,a.CardState,a.UserName,a.Birthday,a.Telephone,a.Email,a.Address,a.Password,a.mSpareFs as mSpareFs,
                    a.mSpareJe,a.BeginMoney,a.VIPspace,a.Updata_Fs,a.Updata_Je,a.mSpareFsFlag,a.FTelepho1,a.FPapers,a.FOhterStr,a.FJob,a.FRemark,a.FIntroduce,
                    a.FUser,a.FVIP_Type,a.Update_time,a.Updata_time,a.FAmountStr,a.FAmountFlag,a.FPointFlag,a.FCorpID,a.FQty,a.FSourceCorpID,a.FParentID,a.FSex,a.FFaceUrl
                    from VIP_UserInfo a left outer join (select mVIP_ID,sum(VIP_Integral) as Integral from pr_PosK where mVIP_ID={0} and K_UpBz=0 group by mVIP_ID) b
                    on a.VIP_InterID=b.mVIP_ID
                    where a.VIP_InterID ={0}", sMemberID);
                DataTable dt = DataHelperLocal.GetDataTable(strq);
                if (dt.Rows.Count > 0)
                {
                    DataRow Dr1 = dt.Rows[0];
                }
                return dt;
            }
            catch (Exception ex)
            {
                // On an exception the caller gets an empty table shaped like VIP_UserInfo, not
                // null, so callers must check for null and for zero rows.
                MessageBox.Show(ex.Message);
                string Strq2 = "SELECT * FROM VIP_UserInfo where VIP_InterID = 0";
                DataTable dt = DataHelperLocal.GetDataTable(Strq2);
                return dt;
            }
        }

        public DataSet GetMemberTimeStock(string sNumber, Int64 sMemberID, Int64 sEntryID)
        {
            // Resolves the member the same way as GetMemberInfo, without the corp narrowing or the
            // remote refresh, then loads timed-card stock with data type 3.
            string sNumber1 = sNumber;
            Int64 sMemberID1 = sMemberID;

            try
            {
                string sKey = (sNumber ?? "").Replace("'", "''");
                // Expiry is filtered in SQL here: only cards with CardState above 0 and an EndDate
                // today or later in local time, or before 1901-01-01, are found. GetMemberID
                // instead checks EndDate after the query.
                string sql = string.Format(@"SELECT VIP_InterID from VIP_UserInfo where ((EndDate >= datetime('now','localtime')) or (EndDate < '1901-01-01')) and (CardState > 0) and (CardNo = '{0}' or Telephone = '{0}')", sKey);
                DataTable Dt = new DataTable();
                // A given ID skips the local search, and the original number is passed on
                // unchanged.
                if (sMemberID == 0)
                {
                    Dt = DataHelperLocal.GetDataTable(sql);
                    if (Dt.Rows.Count == 0)
                    {
                        sql = string.Format(@"SELECT VIP_InterID from VIP_UserInfo where ((EndDate >= datetime('now','localtime')) or (EndDate < '1901-01-01')) and (CardState > 0) and (CardNo like '%{0}%' or Telephone like '%{0}%' or UserName = '{0}')", sKey);
                        Dt = DataHelperLocal.GetDataTable(sql);
                    }
                    // One row supplies the ID and clears the number, and several rows open the
                    // picker. With zero rows, the number is passed on with ID 0.
                    if (Dt.Rows.Count == 1)
                    {
                        sMemberID = CommFunc.ConvertDBNullToBtInt(Dt.Rows[0]["VIP_InterID"]);
                        sNumber1 = "";
                    }
                    else if (Dt.Rows.Count > 1)
                    {
                        frmGetVipUser frm = new frmGetVipUser();
                        frm.txtKey.Text = sNumber;
                        frm.BindData();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            sMemberID = CommFunc.ConvertDBNullToInt32(frm.txtResult.Text);
                            sNumber1 = "";
                        }
                        frm.Dispose();
                    }
                }

                // The stock source depends on SysVar.sMemberPoolType, as in
                // GetMemberTimeStockFrom. An exception shows a message and returns null.
                DataSet ds = GetMemberTimeStockFrom(sNumber1, 3, sMemberID, sEntryID);
                
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取会员次卡结存信息
        /// </summary>
        public DataSet GetMemberTimeStockFrom(string mNumber, int mDataType, Int64 mMemberID, Int64 sEntryID)
        {
            // Pool type 1 reads the local stock through SysSqliteSevice. Other values call the
            // remote GetPosDataList, which returns a DataSet for the same arguments.
            if (SysVar.sMemberPoolType == 1)
            {
                SysSqliteSevice sysSqliteSevice = new SysSqliteSevice();
                return sysSqliteSevice.GetMemberTimeStock(mNumber, mDataType, mMemberID, sEntryID);
            }
            else
            {
                DataSet ret = SysWcfSevice.GetPosDataList(mNumber, mDataType, mMemberID, sEntryID);
                return ret;
            }
        }

        /// <summary>
        /// 获取会员基本资料信息表头，表体至少有一行完整数据。
        /// </summary>
        public bool SavePosBase_Member(DataTable dt1, Int64 FItemID, Int32 iSourceCorpID, string sNumber="")
        {
            bool isRet = false;
            // An empty remote table returns true immediately, before any connection is opened.
            if (dt1.Rows.Count == 0) return true;
            
            // All rows are upserted in one transaction. An exception rolls back every row already
            // written and shows the message.
            SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
            con.Open();
            SQLiteTransaction myTrans = con.BeginTransaction();
            try
            {
                // INSERT OR REPLACE replaces a local row that conflicts on a unique key, so a
                // member already cached is refreshed instead of causing an error. Columns with no
                // remote source get constants, for example CardMadeBz and PutOutBz 1, and
                // BeginMoney 0.
                string sql = @"Insert Or Replace into VIP_UserInfo(VIP_InterID, VIP_VGID, CardNo, VIPagio, BeginDate, EndDate, CardType, 
                                  CardMadeBz, PutOutBz, CardState, UserName, Birthday, Telephone, Email, Address, 
                                  Password, mSpareFs, mSpareJe, BeginMoney, VIPspace, Updata_Fs, Updata_Je, 
                                  mSpareFsFlag, FTelepho1, FPapers, FOhterStr, FJob, FRemark, FIntroduce, FUser, 
                                  FVIP_Type, FAmountStr,FAmountFlag,FPointFlag,FCorpID,FQty,FSourceCorpID,FParentID,FSex,FFaceUrl)
	                            values(@VIP_InterID, @VIP_VGID, @CardNo, @VIPagio, @BeginDate, @EndDate, @CardType, 
                                  1, 1, @CardState, @UserName, @FBirthday, @Telephone, @Email, @Address, 
                                  @Password, @mSpareFs, @mSpareJe, 0, '', 0, 0, 1, '', '', '', '', @FRemark, '', '', 
                                  0, @FAmountStr,@FAmountFlag,@FPointFlag,@FCorpID,@FQty,@FSourceCorpID,@FParentID,@FSex,@FFaceUrl)";

                // Member group rows are written with INSERT OR REPLACE in the same way, linking
                // the group to the member through VIP_VGID.
                string sql1 = @"Insert Or Replace into VIP_Group(VGItemID, VG_zdm, VG_mc,VG_salesmc,VG_salesdj,VG_agioval,
                                VIPCardLx,VG_Type,FCorpID,FDeleted,FSourceCorpID)values(@VGItemID,@VG_zdm,@VG_mc,@VG_salesmc,
	                            @VG_salesdj,@VG_agioval,@VIPCardLx,@FCardType,@FCorpID,@FDeleted,@FSourceCorpID)";

                int iRecord = 0;
                int iCardType = 0;

                foreach (DataRow Dr in dt1.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    //事务的设置
                    cmd.Transaction = myTrans;
                    cmd.CommandText = sql;

                    // A positive FItemID in the row overrides the ID passed in. A row with 0 or no
                    // value keeps the previous value, which after the first row is the earlier
                    // row's ID.
                    if (CommFunc.ConvertDBNullToInt32(Dr["FItemID"]) > 0) FItemID = CommFunc.ConvertDBNullToInt32(Dr["FItemID"]);
                    cmd.Parameters.Add("@VIP_InterID", DbType.Int64).Value = FItemID;
                    cmd.Parameters.Add("@VIP_VGID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(Dr["FClassID"]);
                    cmd.Parameters.Add("@CardNo", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FNumber"]);
                    cmd.Parameters.Add("@VIPagio", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(Dr["FDiscount"]);
                    cmd.Parameters.Add("@BeginDate", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(Dr["FStartTime"]);
                    cmd.Parameters.Add("@EndDate", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(Dr["FEndTime"]);
                    // iCardType starts at 0 and is never changed, so CardType is stored as 0.
                    cmd.Parameters.Add("@CardType", DbType.Int64).Value = iCardType;
                    cmd.Parameters.Add("@UserName", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FName"]);
                    cmd.Parameters.Add("@Telephone", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FPhone"]);
                    // Email receives the typed lookup number, not a value from the remote row.
                    // Callers that omit sNumber store an empty string.
                    cmd.Parameters.Add("@Email", DbType.String).Value = sNumber.ToString();
                    cmd.Parameters.Add("@Address", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FAddress"]);
                    cmd.Parameters.Add("@FRemark", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FRemark"]);
                    cmd.Parameters.Add("@Password", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FPassword"]);
                    cmd.Parameters.Add("@mSpareFs", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(Dr["FPoint"]);
                    cmd.Parameters.Add("@mSpareJe", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(Dr["FAmount"]);
                    cmd.Parameters.Add("@FQty", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(Dr["FQty"]);
                    cmd.Parameters.Add("@FAmountStr", DbType.String).Value = "";
                    // CardState is copied from the remote FDeleted. Local lookups require
                    // CardState above 0, so a remote value of 0 or less hides the cached member
                    // from them.
                    cmd.Parameters.Add("@CardState", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(Dr["FDeleted"]);
                    cmd.Parameters.Add("@FAmountFlag", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(Dr["FAmountFlag"]);
                    cmd.Parameters.Add("@FPointFlag", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(Dr["FPointFlag"]);
                    cmd.Parameters.Add("@FBirthday", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(Dr["FBirthday"]);
                    // FCorpID is always this corp, while FSourceCorpID keeps the corp that came
                    // with the remote record.
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.Parameters.Add("@FSourceCorpID", DbType.Int16).Value = iSourceCorpID;
                    cmd.Parameters.Add("@FParentID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt64(Dr["FParentID"]);
                    cmd.Parameters.Add("@FSex", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(Dr["FSex"]);
                    // FFaceUrl is optional in the remote table. When the column is missing an
                    // empty string is bound, so the insert still gets every parameter it names.
                    if (dt1.Columns.Contains("FFaceUrl"))
                        cmd.Parameters.Add("@FFaceUrl", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FFaceUrl"]);
                    else
                        cmd.Parameters.Add("@FFaceUrl", DbType.String).Value = "";

                    cmd.CommandTimeout = 0;
                    iRecord = cmd.ExecuteNonQuery();

                    // Group rows are written only when the remote table carries FPriceNumber.
                    // VGItemID takes the same FClassID that fills the member's VIP_VGID.
                    if (dt1.Columns.Contains("FPriceNumber"))
                    {
                        //插入会员类型
                        SQLiteCommand cmd1 = new SQLiteCommand();
                        cmd1.Connection = con;
                        //事务的设置
                        cmd1.Transaction = myTrans;
                        cmd1.CommandText = sql1;

                        cmd1.Parameters.Add("@VGItemID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(Dr["FClassID"]);
                        cmd1.Parameters.Add("@VG_zdm", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FClassNumber"]);
                        cmd1.Parameters.Add("@VG_mc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FClassName"]);
                        cmd1.Parameters.Add("@VG_salesmc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FPriceName"]);
                        cmd1.Parameters.Add("@VG_salesdj", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(Dr["FPriceNumber"]);
                        cmd1.Parameters.Add("@VIPCardLx", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(Dr["FTypeID"]);
                        cmd1.Parameters.Add("@FCardType", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(Dr["FCardType"]);
                        // The group is stored with FDeleted 1, and both corp columns are set to
                        // this corp.
                        cmd1.Parameters.Add("@FDeleted", DbType.Int16).Value = 1;
                        cmd1.Parameters.Add("@VG_agioval", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(Dr["FDiscount"]);
                        cmd1.Parameters.Add("@FSourceCorpID", DbType.Int16).Value = SysVar.iCorpID;
                        cmd1.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;


                        cmd1.CommandTimeout = 0;
                        iRecord = cmd1.ExecuteNonQuery();
                    }
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
                con = null;
            }
            return isRet;
        }

        /// <summary>
        /// 修改会员金额-仅修改
        /// </summary>
        public bool SavePosBase_MemberAmount(Int64 FMemberID, Decimal FAmount, Decimal FQty, Decimal FPoint)
        {
            bool isRet = false;
            SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
            con.Open();
            SQLiteTransaction myTrans = con.BeginTransaction();
            try
            {
                // Overwrites the balance, count and points with the given values rather than
                // adding to them. An unknown member ID updates nothing and still commits.
                string sql = @"Update VIP_UserInfo Set mSpareJe = @FAmount,FQty = @FQty,mSpareFs = @FPoint where VIP_InterID = @FMemberID";
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = con;
                //事务的设置
                cmd.Transaction = myTrans;
                cmd.CommandText = sql;
                cmd.Parameters.Add("@FMemberID", DbType.Int64).Value = FMemberID;
                cmd.Parameters.Add("@FAmount", DbType.Decimal).Value = FAmount;
                cmd.Parameters.Add("@FQty", DbType.Decimal).Value = FQty;
                cmd.Parameters.Add("@FPoint", DbType.Decimal).Value = FPoint;
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
                con = null;
            }
            return isRet;
        }

        /// <summary>
        /// 上载后，把会员当前状态都改为上载后的状态
        /// </summary>
        public bool SetMemberCurrentState()
        {
            bool isRet = false;
            SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
            con.Open();
            SQLiteTransaction myTrans = con.BeginTransaction();
            try
            {
                // Sets FCurrentStateID to -5 on every VIP_SpareJe row whose FStatus is 90, across
                // all members, in one statement.
                string sql = @"Update VIP_SpareJe Set FCurrentStateID = -5 where FStatus = 90";

                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = con;
                cmd.Transaction = myTrans;
                cmd.CommandText = sql;
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();

                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
                con = null;
            }
            return isRet;
        }

        /// <summary>
        /// 撤销消费，把会员当前状态，回升为当前状态
        /// </summary>
        public bool SetMemberCurrentState1(Int64 sBillOrderID, Int64 sPosKInterID)
        {
            bool isRet = false;
            SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
            con.Open();
            SQLiteTransaction myTrans = con.BeginTransaction();
            try
            {
                string sql = @"Update VIP_SpareJe Set FCurrentStateID = 1,FStatus = 92 where FBillOrderID In 
                    (Select FBillOrderID from Pr_PosPay Where MInterID = {0} and FBillOrderID = {1});";
                // {0} receives sPosKInterID and {1} receives sBillOrderID, the reverse of the
                // parameter order. The subquery matches a bill order only when its payment row
                // belongs to that sale; otherwise nothing changes.
                sql = string.Format(sql, sPosKInterID, sBillOrderID);

                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = con;
                cmd.Transaction = myTrans;
                cmd.CommandText = sql;
                cmd.CommandTimeout = 0;
                // Matching rows get FCurrentStateID 1 and FStatus 92. The number of affected rows
                // is not checked.
                cmd.ExecuteNonQuery();

                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
                con = null;
            }
            return isRet;
        }

        /// <summary>
        /// 获取消费商品明细信息
        /// </summary>
        public DataTable GetPosDataTable(string sNumber, int sDataType, Int64 sFMemberTimeID)
        {
            // The local path passes all three arguments through.
            if (SysVar.sMemberPoolType == 1)
            {
                SysSqliteSevice sysSqliteSevice = new SysSqliteSevice();
                return sysSqliteSevice.GetPosDataTable(sNumber, sDataType, sFMemberTimeID);
            }
            else
            {
                // The remote path ignores sNumber and sDataType and always asks for data type 4
                // with an empty number.
                return SysWcfSevice.GetPosDataTable("", 4, sFMemberTimeID); 
            }
        }
              
        /// <summary>
        /// 取得会员储蓄满送规则
        /// </summary>
        /// <param name="mValues">会员储蓄金额或次卡张数</param>
        /// <param name="dMClassID">会员类别ID</param>
        /// <param name="mDataType">会员金额或次卡张数</param>
        public DataTable GetMemberDepositGive(decimal mValues, Int64 dMClassID, int mDataType)
        {
            // Builds the rule query for t_MemberDepositGive. Pool type 1 uses SQLite date
            // functions; otherwise SQL Server syntax is used, the query is also filtered by this
            // corp, and point columns are returned. An mDataType outside 1 to 4 leaves Strq empty.
            string Strq = "";
            if (SysVar.sMemberPoolType == 1)
            {
                switch (mDataType)
                {
                    case 1:
                        // Case 1, stored amount: a rule applies when it is active today, has
                        // FDataType 0, and either FAddingFlag is 1 and the deposit is an exact
                        // multiple of FAmount, or FAddingFlag is 0 and the deposit equals FAmount.
                        // For example, a deposit of 300 with FAmount 100 and FGiveAmt 20 gives
                        // 300/100*20 = 60. The largest gift comes first.
                        Strq = @"SELECT FItemID,FAmount,{0}/FAmount*FGiveAmt as FGiveAmt FROM t_MemberDepositGive where Date(FBeginTime,'localtime') <= Date('now','localtime') and Date(FEndTime,'localtime') >= Date('now','localtime') and FState = 1 and FDeleted = 1 and (({0}%FAmount = 0 and FAddingFlag = 1) or (FAmount = {0} and FAddingFlag = 0)) and FDataType = 0 and FAmount > 0 and FGiveAmt > 0 and (FClassID = {1} or FClassID=0) order by FGiveAmt desc";
                        Strq = string.Format(Strq, mValues, dMClassID);
                        break;
                    case 2:
                        // Case 2: only rules with FAmount and FGiveAmt both 0 apply, for the given
                        // class or for FClassID 0. Only their IDs are returned.
                        Strq = @"SELECT FItemID FROM t_MemberDepositGive where Date(FBeginTime,'localtime') <= Date('now','localtime') and Date(FEndTime,'localtime') >= Date('now','localtime') and FState = 1 and FDeleted = 1 and FAmount = 0 and FGiveAmt = 0 and FDataType = 0 and (FClassID = {0} or FClassID=0)";
                        Strq = string.Format(Strq, dMClassID);
                        break;
                    case 3:
                        // Case 3 repeats case 1 for FDataType 1, where the value is a card count,
                        // and names the scaled result FGiveQty.
                        Strq = @"SELECT FItemID,FAmount,{0}/FAmount*FGiveAmt as FGiveQty FROM t_MemberDepositGive where Date(FBeginTime,'localtime') <= Date('now','localtime') and Date(FEndTime,'localtime') >= Date('now','localtime') and FState = 1 and FDeleted = 1 and (({0}%FAmount = 0 and FAddingFlag = 1) or (FAmount = {0} and FAddingFlag = 0)) and FDataType = 1 and FAmount > 0 and FGiveAmt > 0 and (FClassID = {1} or FClassID=0) order by FGiveAmt desc";
                        Strq = string.Format(Strq, mValues, dMClassID);
                        break;
                    case 4:
                        // Case 4: FDataType 1 rules with a negative FGiveAmt, for the given class
                        // or for FClassID 0.
                        Strq = @"SELECT FItemID FROM t_MemberDepositGive where Date(FBeginTime,'localtime') <= Date('now','localtime') and Date(FEndTime,'localtime') >= Date('now','localtime') and FState = 1 and FDeleted = 1 and FGiveAmt < 0 and FDataType = 1 and (FClassID = {0} or FClassID=0)"; ;
                        Strq = string.Format(Strq, dMClassID);
                        break;
                }
                SysSqliteSevice sysSqliteSevice = new SysSqliteSevice();
                return sysSqliteSevice.GetPosDataTableBySql(Strq);
            }
            else
            {
                switch (mDataType)
                {
                    case 1:
                        // Unlike the local case 1, a remote rule also qualifies when it gives only
                        // points (FGivePoint, FGivePoint1 or FGivePoint2) and FGiveAmt is 0.
                        Strq = @"SELECT FItemID,FAmount,{0}/FAmount*FGiveAmt as FGiveAmt,FGivePoint,FGivePoint1,FGivePoint2,FAddingFlag FROM t_MemberDepositGive where convert(Date,FBeginTime) <= CONVERT(date,getdate()) and convert(Date,FEndTime) >= CONVERT(date,getdate()) and FState = 1 and FDeleted = 1 and (({0}%FAmount = 0 and FAddingFlag = 1) or (FAmount = {0} and FAddingFlag = 0)) and FDataType = 0 and FAmount > 0 and (FGiveAmt > 0 or FGivePoint > 0 or FGivePoint1 > 0 or FGivePoint2 > 0) and (FClassID = {1} or FClassID=0) and FCorpID = {2} order by FGiveAmt desc";
                        Strq = string.Format(Strq, mValues, dMClassID, SysVar.iCorpID);
                        break;
                    case 2:
                        Strq = @"SELECT FItemID,FGivePoint,FGivePoint1,FGivePoint2,FAddingFlag FROM t_MemberDepositGive where convert(Date,FBeginTime) <= CONVERT(date,getdate()) and convert(Date,FEndTime) >= CONVERT(date,getdate()) and FState = 1 and FDeleted = 1 and FAmount = 0 and FGiveAmt = 0 and FDataType = 0 and (FClassID = {0} or FClassID=0) and FCorpID = {1}";
                        Strq = string.Format(Strq, dMClassID, SysVar.iCorpID);
                        break;
                    case 3:
                        Strq = @"SELECT FItemID,FAmount,{0}/FAmount*FGiveAmt as FGiveQty,FGivePoint,FGivePoint1,FGivePoint2,FAddingFlag FROM t_MemberDepositGive where convert(Date,FBeginTime) <= CONVERT(date,getdate()) and convert(Date,FEndTime) >= CONVERT(date,getdate()) and FState = 1 and FDeleted = 1 and (({0}%FAmount = 0 and FAddingFlag = 1) or (FAmount = {0} and FAddingFlag = 0)) and FDataType = 1 and FAmount > 0 and FGiveAmt > 0 and (FClassID = {1} or FClassID=0) and FCorpID = {2} order by FGiveAmt desc";
                        Strq = string.Format(Strq, mValues, dMClassID, SysVar.iCorpID);
                        break;
                    case 4:
                        Strq = @"SELECT FItemID,FGivePoint,FGivePoint1,FGivePoint2,FAddingFlag FROM t_MemberDepositGive where convert(Date,FBeginTime) <= CONVERT(date,getdate()) and convert(Date,FEndTime) >= CONVERT(date,getdate()) and FState = 1 and FDeleted = 1 and FGiveAmt < 0 and FDataType = 1 and (FClassID = {0} or FClassID=0) and FCorpID = {1}"; ;
                        Strq = string.Format(Strq, dMClassID, SysVar.iCorpID);
                        break;
                }
                // The finished SQL text runs on the server, and its table is returned as is.
                DataTable dt = SysWcfSevice.GetPosDataTableBySql(Strq);
                return dt;
            }
        }

        /// <summary>
        /// 保存消费单据
        /// </summary>
        public Int64 SetPosBillData(string sBillNo, Int64 sFMemberTimeID, decimal mQty, decimal mFSelPrice, Int64 sFMemberID)
        {
            // Returns the new KInterID once the bill is saved and found by the check query.
            // Otherwise it returns 0.
            Int64 iRet = 0;
            DataTable Dt;
            try
            {
                // Loads the goods tied to the timed card with data type 4 and an empty number. A
                // null or empty result stops with a message.
                Dt = GetPosDataTableFrom("", 4, sFMemberTimeID);
                if (Dt == null)
                {
                    MessageBox.Show("获取消费商品明细失败。");
                    return iRet;
                }
                if (Dt.Rows.Count == 0)
                {
                    MessageBox.Show("获取消费商品明细失败。");
                    return iRet;
                }
                // When the card has exactly one goods line, that line gets the whole consumed
                // quantity.
                if (Dt.Rows.Count == 1)
                {
                    Dt.Rows[0]["FSendQty"] = mQty;
                }
                // If the first row's FSendFlag is 0, the cashier picks the goods in
                // frmGetMemberGood, preset with the quantity. OK replaces the table with the
                // edited one, and cancel returns 0. Afterwards at least one row must have
                // FSendFlag 1, or 0 is returned.
                if (CommFunc.ConvertDBNullToInt32(Dt.Rows[0]["FSendFlag"]) == 0)
                {
                    frmGetMemberGood frm = new frmGetMemberGood();
                    frm.nud_FSendQty.Value = mQty;
                    frm.dtGoods = Dt;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Dt = frm.dtGoods;
                    }
                    else
                    {
                        return iRet;
                    }
                    frm.Dispose();
                    DataRow[] Drs = Dt.Select("FSendFlag = 1");
                    if (!(Drs.Length > 0)) return iRet;
                }
                //表头预设设置
                SysFunction sf = new SysFunction();
                // The new header ID is taken before the transaction opens. It keys the header and,
                // as MInterID, every detail and payment row.
                Int64 KInterID = sf.GetMaxID("Pr_PosK", "KInterID");
                // The payment row needs the payment type whose mpayindex is 2. Without it, nothing
                // is written.
                string sql = "select mpayid from PayTypeInfo where mpayindex = 2";
                DataTable dtPay = DataHelperLocal.GetDataTable(sql);
                if (dtPay.Rows.Count == 0)
                {
                    MessageBox.Show("记次卡付款方式不存在，保存单据失败！");
                    return iRet;
                }
                decimal mFSendAmt = mFSelPrice * mQty;//消费总额
                decimal mSSendAmt = 0;//赠送总额
                decimal mSelPrice = 0;
                decimal mSendQty = 0;
                decimal mSendAmt = 0;
                decimal mTotalQty = 0;

                foreach (DataRow Dr in Dt.Rows)
                {
                    if (CommFunc.ConvertDBNullToInt32(Dr["FSendFlag"]) == 1)
                    {
                        // mSSendAmt totals FPosPrice over the selected goods only. It is the
                        // divisor for each line's share below.
                        mSSendAmt += CommFunc.ConvertDBNullToDecimal(Dr["FPosPrice"]);
                    }
                }

                Int64 mpayid = CommFunc.ConvertDBNullToInt64(dtPay.Rows[0]["mpayid"]);
                //数据存储开始
                SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
                con.Open();
                SQLiteTransaction myTrans = con.BeginTransaction();
                try
                {
                    //插入表体
                    sql = @"Insert into Pr_PosMx(MInterID, mEntryNO, mFItemID, mF_Przdm, mFUnitID, mFQty, mFPrice, 
                        mFDiscount, mFDisAmount, mFActualPrice, mFAmount, mFActualAmount, 
                        mFReduceAmount, mFCostPrice, mFDiscount2, mFUnitXS, mFUpload, mFDis_Count, 
                        Mx_UpBz, mFPOSType, mFDataType, mlb_ID, minpfj, mFEmItemID) 
                        values(@MInterID, @mEntryNO, @mFItemID, @mF_Przdm, 0, @mFQty, @mFPrice, 
                        1, 0, @mFActualPrice, @mFAmount, @mFActualAmount, 0, 0, 0, @mFUnitXS, 0, 1, 0, 
                        1, 1, @mlb_ID, 0, 0)";

                    int iRecord = 0;
                    int iNumber = 0;
                    foreach (DataRow Dr in Dt.Rows)
                    {
                        if (CommFunc.ConvertDBNullToInt32(Dr["FSendFlag"]) == 1)
                        {
                            //插入表体
                            iNumber = iNumber + 1;
                            // Only rows with FSendFlag 1 are written. mEntryNO counts these rows
                            // 1, 2, 3 and so on, so unselected rows leave no gaps.
                            mSendQty = CommFunc.ConvertDBNullToDecimal(Dr["FSendQty"]);
                            mSelPrice = CommFunc.ConvertDBNullToDecimal(Dr["FPosPrice"]);
                            mSendAmt = 0;
                            // Splits mFSelPrice by price share. With mFSelPrice 30 and goods
                            // priced 40 and 60, mSSendAmt is 100 and the shares are 12 and 18. A
                            // zero total leaves 0 instead of dividing by zero.
                            if (mSSendAmt != 0) mSendAmt = Math.Round(mFSelPrice * (mSelPrice / mSSendAmt), 2);
                            // mTotalQty adds up FSendQty over the written lines and becomes the
                            // header FQty.
                            mTotalQty = mTotalQty + mSendQty;

                            SQLiteCommand cmd = new SQLiteCommand();
                            cmd.Connection = con;
                            cmd.Transaction = myTrans;
                            cmd.CommandText = sql;
                            cmd.Parameters.Add("@MInterID", DbType.Int64).Value = KInterID;
                            cmd.Parameters.Add("@mEntryNO", DbType.Int64).Value = iNumber;
                            cmd.Parameters.Add("@mFItemID", DbType.Int64).Value = CommFunc.ConvertToBigInt(Dr["FItemID"]);
                            cmd.Parameters.Add("@mF_Przdm", DbType.Int64).Value = CommFunc.ConvertToBigInt(Dr["FSubItemID"]);
                            cmd.Parameters.Add("@mFQty", DbType.Decimal).Value = mSendQty;
                            cmd.Parameters.Add("@mFPrice", DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFActualPrice", DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFAmount", DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFActualAmount", DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFUnitXS", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(Dr["FConvert"]);
                            cmd.Parameters.Add("@mlb_ID", DbType.Int64).Value = CommFunc.ConvertToBigInt(Dr["FClassID"]);
                            cmd.CommandTimeout = 0;
                            iRecord = cmd.ExecuteNonQuery();
                        }
                    }
                    //插入表头
                    sql = @"Insert into Pr_PosK(KInterID, PBillNo, PAmount, PRealAmount, PDiscount, PDisAmount, 
                        PReduceAmount, PPayAmount, PChangeAmount, PPOSDate, PPOSTime, PStID, mczyID, mywyID, mposID, mVIP_ID, 
                        mClassID, mClassInfoID, mPayTypeID,POSreck_Year, POSreck_Month, POSreckon_bz, DayReckon_bz, VIP_Integral, 
                        FHeaQ_InterID, FSourceInterID,K_UpBz,FQty,FCorpID,FTimeStamp) values(@KInterID, @PBillNo, @PAmount, @PRealAmount, 1, 0, 
                        0, @PRealAmount, 0, @PPOSDate, @PPOSTime, @PStID, @mczyID, 0, 0, @mVIP_ID, 
                        @mClassID, 0, 0,@POSreck_Year, @POSreck_Month, 0, 0, 0, 1, 0, 1,@FQty,@FCorpID,@FTimeStamp)";
                    // The header is stored with zero amounts, FHeaQ_InterID 1 and K_UpBz 1;
                    // SetPosBlllSave later resets both to 0. PPOSDate holds the date only, and
                    // PPOSTime holds the full current time.
                    SQLiteCommand cmd1 = new SQLiteCommand();
                    cmd1.Connection = con;
                    cmd1.Transaction = myTrans;
                    cmd1.CommandText = sql;
                    cmd1.Parameters.Add("@KInterID", DbType.Int64).Value = KInterID;
                    cmd1.Parameters.Add("@PBillNo", DbType.String).Value = sBillNo;
                    cmd1.Parameters.Add("@PAmount", DbType.Decimal).Value = 0;
                    cmd1.Parameters.Add("@PRealAmount", DbType.Decimal).Value = 0;
                    cmd1.Parameters.Add("@PPOSDate", DbType.DateTime).Value = DateTime.Now.Date;
                    cmd1.Parameters.Add("@PPOSTime", DbType.DateTime).Value = DateTime.Now;
                    cmd1.Parameters.Add("@PStID", DbType.Int64).Value = SysVar.iStockID;
                    cmd1.Parameters.Add("@mczyID", DbType.Int64).Value = SysVar.iUserID;
                    cmd1.Parameters.Add("@mVIP_ID", DbType.Int64).Value = sFMemberID;
                    cmd1.Parameters.Add("@mClassID", DbType.Int64).Value = SysVar.iClassID;
                    cmd1.Parameters.Add("@POSreck_Year", DbType.Int64).Value = DateTime.Now.Year;
                    cmd1.Parameters.Add("@POSreck_Month", DbType.Int64).Value = DateTime.Now.Month;
                    cmd1.Parameters.Add("@FQty", DbType.Decimal).Value = mTotalQty;
                    cmd1.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd1.Parameters.Add("@FTimeStamp", DbType.Int64).Value = SysFunction.GetTimeStamp2000();
                    cmd1.CommandTimeout = 0;
                    iRecord = cmd1.ExecuteNonQuery();


                    //插入表尾
                    sql = @"Insert into Pr_PosPay(MInterID, POS_PayID, POS_PayJe, FPayAmount, FPayIndex) 
                        values(@MInterID, @POS_PayID, @POS_PayJe, @FPayAmount, @FPayIndex)";
                    // A single payment row with zero amounts and FPayIndex 2 ties the bill to the
                    // payment type found earlier.
                    SQLiteCommand cmd2 = new SQLiteCommand();
                    cmd2.Connection = con;
                    cmd2.Transaction = myTrans;
                    cmd2.CommandText = sql;
                    cmd2.Parameters.Add("@MInterID", DbType.Int64).Value = KInterID;
                    cmd2.Parameters.Add("@POS_PayID", DbType.Int64).Value = mpayid;
                    cmd2.Parameters.Add("@POS_PayJe", DbType.Decimal).Value = 0;
                    cmd2.Parameters.Add("@FPayAmount", DbType.Decimal).Value = 0;
                    cmd2.Parameters.Add("@FPayIndex", DbType.Int64).Value = 2;
                    cmd2.CommandTimeout = 0;
                    iRecord = cmd2.ExecuteNonQuery();

                    // After the commit, the join returns a row only if the header, a detail row
                    // and a payment row all exist. Only then is iRet set to the new ID.
                    myTrans.Commit();

                    //保存成功返回KInterID             
                    sql = string.Format(@"SELECT Pr_PosK.KInterID FROM Pr_PosK INNER JOIN
                          Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID INNER JOIN
                          Pr_PosPay ON Pr_PosMx.MInterID = Pr_PosPay.MInterID Where Pr_PosK.KInterID = {0}", KInterID);
                    DataTable dt = DataHelperLocal.GetDataTable(sql);
                    if (dt.Rows.Count > 0)
                        iRet = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["KInterID"]);
                }
                catch (Exception ex)
                {
                    // A failure in any insert rolls back all three tables and returns 0.
                    myTrans.Rollback();
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    con.Close();
                    con = null;
                }
                return iRet;
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); return iRet; }          
        }

        /// <summary>
        /// 获取会员积分
        /// </summary>
        /// <returns></returns>
        public int GetMemberPoint(string sKinterID)
        {
            long iKInterID;
            // A non-numeric ID gives 0. Parsing to long also means only a number is formatted into
            // the query.
            if (!long.TryParse(sKinterID, out iKInterID)) return 0;
            string strSql = string.Format(@"select mVIP_ID from Pr_PosK where KInterID={0} and mVIP_ID > 0", iKInterID);
            DataTable dt = DataHelperLocal.GetDataTable(strSql);
            if (dt == null || dt.Rows.Count == 0) return 0;
            // The member comes from the sale header. A header without a positive mVIP_ID gives 0.
            int mVIP_ID = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mVIP_ID"]);
            if (mVIP_ID == 0) return 0;
            strSql = string.Format(@"select mSpareFs from VIP_UserInfo where VIP_InterID={0}", mVIP_ID);
            dt = DataHelperLocal.GetDataTable(strSql);
            if (dt == null || dt.Rows.Count == 0) return 0;
            // Points are the stored mSpareFs plus VIP_Integral summed over the member's headers
            // with K_UpBz 0. For example, 120 stored plus bills of 15 and 5 gives 140. Without a
            // sum row, the stored value alone is returned.
            int mSpareFs = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mSpareFs"]);
            strSql = string.Format(@"select sum(ifnull(VIP_Integral,0)) as VIP_Integral from Pr_PosK where mVIP_ID = {0} and K_UpBz=0", mVIP_ID);
            dt = DataHelperLocal.GetDataTable(strSql);
            if (dt == null || dt.Rows.Count == 0) return mSpareFs;
            int iVIP_Integral = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["VIP_Integral"]);
            return mSpareFs + iVIP_Integral; ;
        }

        /// <summary>
        /// 获取会员结存合拼数据
        /// </summary>
        public bool GetMemberTimeStockJoin(Int64 sMemberTimeID, Int64 sMemberID, Int64 sDetailID)
        {         
            // Returns true to mean go on: when pool type is 1, when SysVar.iFMtJoinFlag is 0, when
            // at most one stock batch exists, or when the cashier declines. Returns false only on
            // a server or merge failure.
            if (SysVar.sMemberPoolType == 1) return true;
            if (SysVar.iFMtJoinFlag == 0) return true;
            //先检查是否需要结存合拼
            string myStr = "Select * from t_MemberTimeTotal where FMemberTimeID = {0} and FStockID = {1} and FMemberID = {2} and FCorpID = {3} and FGoodsID = {4}";
            // Counts this member's remote stock batches for the card, this store and this corp,
            // with FGoodsID fixed at 0.
            myStr = string.Format(myStr, sMemberTimeID, SysVar.iStockID, sMemberID, SysVar.iCorpID, 0);
            DataTable dtt = SysWcfSevice.GetPosDataTableBySql(myStr);
            if (dtt == null)
            {
                MessageBox.Show("无法访问远程服务器。");
                return false;
            }
            if (dtt.Rows.Count <=1 ) return true; //不需要合拼
            // A flag of 2 asks the cashier first; any other nonzero value merges without asking.
            if (SysVar.iFMtJoinFlag == 2)
            {
                //询问
                DialogResult DR = MessageBox.Show("次卡结存中有其它有效期的批次，是否要合拼到最新的结存吗？", "提示：",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (DR == DialogResult.No) return true;                
            }

            // The merge runs pr_bi_MemberTimeTotalJoin on the server with the same keys plus
            // sDetailID. A null or empty result is treated as failure.
            myStr = "exec pr_bi_MemberTimeTotalJoin @FMemberTimeID={0},@FStockID={1},@FMemberID={2},@FCorpID={3},@FGoodsID={4},@FDetailID={5}";
            myStr = string.Format(myStr, sMemberTimeID, SysVar.iStockID, sMemberID, SysVar.iCorpID, 0, sDetailID);
            DataTable dt = SysWcfSevice.GetPosDataTableBySql(myStr);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("次卡结存合拼失败!");
                return false;
            }
            return true;
        }
    }
}
