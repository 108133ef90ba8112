/*
 * Keeps a point-of-sale client's local SQLite store in step with a head-office server. A shared
 * one-second timer counts ticks in iTime and, at configured counts, calls A_SynData to pull data
 * and check for new mall orders, or A_UpLoadData to push data; the sync button and the form's
 * first showing run the same download by hand. The SetPosPage_* methods fetch server data page by
 * page and pass each page to a writer, which upserts the rows in one SQLite transaction and then
 * records a progress mark through SysDataService.SetDataExchange. The upload methods send unsent
 * sales bills and shifts, then flag the local rows with the ids the server returns.
 */
namespace POS
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Net.NetworkInformation;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.Collections;
    using System.IO.Compression;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Data.SQLite;
    using QualarexShopWebService;
    using BaseLib;
    using System.Data.OleDb;


    #endregion

    /// <summary>
    /// Description of frmDataExchange.
    /// </summary>
    public partial class frmDataExchange : Form
    {
        /// <summary>
        /// Builds the designer controls first, then starts the background timer. The timer handler
        /// touches progressBar1 and lbFlag, so those controls have to exist before the first tick.
        /// </summary>
        public frmDataExchange()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            // timer1 is static, so only the first instance constructed creates it. Its Elapsed
            // handler and SynchronizingObject stay bound to that first instance, and later
            // instances reuse the running timer without subscribing again.
            if (timer1 == null)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
                // SynchronizingObject is set. Setting it to this form marshals the handlers, which
                // touch form controls such as progressBar1 and lbFlag, onto the UI thread.
                timer1 = new System.Timers.Timer();
                timer1.SynchronizingObject = this;
                // The interval is in milliseconds, so one Elapsed event is one increment of iTime.
                // API.dDownloadTime and API.dUploadTime therefore count seconds since the last
                // download reset iTime.
                timer1.Interval = 1000;
                timer1.Elapsed += new System.Timers.ElapsedEventHandler(Timers_Timer_Elapsed);
                // Enabled = true starts ticking at once. A_SynData and btnSyn_Click switch this
                // same property off and on to pause counting while a sync runs.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Handler signature for sNewBillCount. The string a handler receives is whatever
        /// SysFunction.GetNewBillCount returns when SetNewBillState runs.
        /// </summary>
        public delegate void A_SendNewBill(string str);
        /// <summary>
        /// Raised by SetNewBillState after a download in A_SynData and after mall orders are
        /// inserted in SetPosData_Mall. It is raised only when at least one handler is attached.
        /// </summary>
        public event A_SendNewBill sNewBillCount;  //订单

        /// <summary>
        /// Forwards a message to the owning main window's log. It is the error sink for most
        /// methods here, so failures inside the sync steps end up in that log rather than in a
        /// dialog.
        /// </summary>
        public void A_AddLog(string text)
        {
            // If Owner is null or is not a frmMainWin, the as cast yields null and the call
            // throws. The empty catch swallows that, so the message is dropped silently instead of
            // breaking the caller's own error handling.
            try
            {
                (Owner as frmMainWin).A_SetLog(text);
            }
            catch
            {

            }
        }


        #region 定时器任务
        /// <summary>
        /// Per-instance tick counter that Timers_Timer_Elapsed advances by one each second. Only
        /// the download branch resets it to zero; the upload branch leaves it counting.
        /// </summary>
        int iTime = 0;
        /// <summary>
        /// 定时器任务处理
        /// </summary>
        private static System.Timers.Timer timer1 = null;
        /// <summary>
        /// Decides from the tick count which job to run. Both tests use equality, so a job fires on
        /// the exact tick only. With dUploadTime = 30 and dDownloadTime = 60, upload runs at tick
        /// 30, download at tick 60, and iTime then starts again from 0.
        /// </summary>
        private void Timers_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            iTime++;
            if (iTime == API.dDownloadTime)//同步数据
            {
                // Stops the timer before downloading so no further ticks pile up during a long
                // sync. A_SynData switches it back on in its finally block, so a failed download
                // does not leave the timer stopped.
                timer1.Enabled = false;
                try
                {
                    //下载数据
                    iTime = 0;
                    A_SynData(false);
                }
                finally
                {
                }
            }
            else if (iTime == API.dUploadTime)//上传数据
            {
                // Runs on the tick count alone. Because iTime keeps counting past this point, the
                // upload runs once per download cycle, and only when dUploadTime is smaller than
                // dDownloadTime.
                A_UpLoadData(false);
            }
        }
        #endregion 定时器任务



        /// <summary>
        /// Returns the mall orders not yet announced and marks them as announced, so a later call
        /// returns only orders that came in afterwards. On any exception it logs the message and
        /// returns null, which SetNewBillShow treats the same as an empty table.
        /// </summary>
        private DataTable A_GetNewMaillBill()
        {
            try
            {
                // FTipFlag = 0 is the state that SetPosData_Mall writes for newly downloaded
                // orders, so this query picks up exactly the orders inserted since the last check
                // for this corp.
                string sSql = "Select KInterID,FBillNo from y_Mall_Master where FTipFlag = 0 and FCorpID = {0}";
                sSql = string.Format(sSql, SysVar.iCorpID);
                DataTable dt = DataHelperLocal.GetDataTable(sSql);

                // Moves the flag from 0 to 1 after the read. The rows read are already in dt, so
                // marking them here keeps them from being announced a second time.
                sSql = "Update y_Mall_Master set FTipFlag = 1 where FTipFlag = 0";
                DataHelperLocal.ExecuteSQL(sSql);
                return dt;
            }
            catch (Exception ex)
            {
                A_AddLog(DateTime.Now.ToString() + "SetPosBase_MemberClassCheck出错:" + ex.Message + "\r\n");
                return null;
            }
        }


        #region 数据下载
        /// <summary>
        /// 更新基础数据
        /// </summary>
        /// <returns></returns>
        public void A_SynData(bool showMsgFlag)
        {
            // Download path shared by the timer and the sync button. It pulls data, refreshes the
            // new-order count, and, when mall tips are switched on, pushes new orders to the main
            // window. Any exception is logged, and the finally block restarts the timer and fills
            // the progress bar either way.
            try
            {
                bool nflag = true;
                // nflag starts true and is passed by reference, so GetDataExchange can clear it.
                // While it stays true, SetNewBillState refreshes the new-order count for
                // listeners.
                SysClass.GetDataExchange(false, ref nflag);
                if (nflag)
                    SetNewBillState();

                (Owner as frmMainWin).A_SetLog(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "开始启动检测订单。\r\n");

                // Mall order tips run only when mFMallBillTipFlag is 1 or 2; both values take the
                // same steps here. Any other value skips the order check but still refreshes the
                // timer and the progress bar in finally.
                if (SysVar.mFMallBillTipFlag == 1)
                {
                    // Reads and marks the pending orders in one step, then hands the table to the
                    // main window for display.
                    DataTable dt = A_GetNewMaillBill();
                    SetNewBillShow(dt);
                    (Owner as frmMainWin).A_SetLog(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "检测订单数：" + dt.Rows.Count.ToString() + "\r\n");
                }
                else if (SysVar.mFMallBillTipFlag == 2)
                {
                    DataTable dt = A_GetNewMaillBill();
                    SetNewBillShow(dt);
                    (Owner as frmMainWin).A_SetLog(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "检测订单数：" + dt.Rows.Count.ToString() + "\r\n");
                }
                // The return still passes through finally, so the timer restarts on this path as
                // well.
                return;
            }
            catch (Exception ex)
            {
                A_AddLog(ex.Message);
            }
            finally
            {
                // Re-enabling here balances the Enabled = false set by the timer handler and by
                // btnSyn_Click. Without it the background timer would stop for good after the
                // first download.
                timer1.Enabled = true;
                // Sets the bar to full when the run ends, whether it finished or failed, so the
                // on-screen state reads as complete.
                progressBar1.Value = progressBar1.Maximum;
            }
        }


        /// <summary>
        /// 上传数据
        /// </summary>
        public void B_UpLoadData()
        {
        }

        /// <summary>
        /// ExeSql
        /// </summary>
        private void ExeSql()
        {
            // Reads the progress mark stored under FItemID 24 in t_DataExchange. That mark tells
            // SysClass.AutoExecSQL where to continue.
            string sSql = "select FLastID from t_DataExchange where FItemID=24";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);

            // When no row exists yet for item 24, nothing runs; no default starting point is
            // assumed.
            if (dt != null && dt.Rows.Count > 0)
            {
                SysClass.AutoExecSQL(CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FLastID"]));
            }
        }

        #region 订单上传
        /// <summary>
        ///  上传数据
        /// </summary>

        public void A_UpLoadData(bool showMsgFlag = false)
        {
        }

        //会员预存款分店操作未领取情况下撤消
        private bool A_SetDpOrderUndo(bool showMsgFlag)
        {
            // Shared reentrancy guard with A_UpPosDataOn. If another upload loop holds the flag,
            // this returns false at once without touching it. Otherwise it claims the flag, and
            // the finally block below releases it on every path that got past this point.
            if (SysVar.bUploadFlag) return false;
            SysVar.bUploadFlag = true;

            // The label is updated only when a person asked for the run. Update() forces the
            // repaint now, because the loop below keeps the UI thread busy.
            if (showMsgFlag)
            {
                lbFlag.Text = "正在校验会员消费订单";

            }
            if (showMsgFlag) lbFlag.Update();

            try
            {
                // Rows with status 90 and current state -5 are deposit orders waiting for a refund
                // check. A row leaves this set once its FStatus is overwritten below.
                string sSql = "Select FBillOrderID From VIP_SpareJe where FStatus = 90 and FCurrentStateID = -5";
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                // Returning here inside try still runs finally, so the upload flag is released
                // even when there is nothing to do.
                if (dt.Rows.Count == 0) return false;

                long sBillOrderID = 0;
                long sStatus = 0;

                // Value is set before Maximum and the bar ends up full. With 3 rows, Maximum
                // becomes 4, the value steps 1 to 2 to 3 to 4, and the last row fills the bar.
                if (showMsgFlag) progressBar1.Value = 1;
                if (showMsgFlag) progressBar1.Maximum = dt.Rows.Count + 1;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sBillOrderID = CommFunc.ConvertDBNullToBtInt(dt.Rows[i]["FBillOrderID"]);
                    // Asks the server what happened to this order. The result is 0 when nothing
                    // should change locally, or a status code (98 or 99) to store.
                    sStatus = A_SetDpOrderRefund(sBillOrderID);

                    // A nonzero status overwrites FStatus 90, which drops the row out of the query
                    // above, so it is not checked again. A status of 0 leaves the row in place for
                    // the next run.
                    if (sStatus != 0)
                    {
                        sSql = string.Format("Update VIP_SpareJe Set FStatus = {0} where FBillOrderID = {1} ", sStatus, sBillOrderID);
                        DataHelperLocal.ExecuteSQL(sSql);
                    }

                    if (showMsgFlag) progressBar1.Value = progressBar1.Value + 1;
                }

                return true;
            }
            catch (Exception ex)
            {
                A_AddLog(ex.Message);
                return false;
            }
            finally
            {
                // Releases the guard whatever the outcome, including exceptions, so a later timer
                // tick or button press can upload again.
                SysVar.bUploadFlag = false;
            }
        }

        /// <summary>
        /// 检测会员订单是否退款(在线情况下不返回；未下载情况下返回目前状态码) 业务员多门店
        /// </summary>
        /// <param name="sOrderID"></param>
        /// <returns></returns>
        private int A_SetDpOrderRefund(long sOrderID)
        {
            try
            {
                // The order id goes straight into the SQL text; it is a long, so the formatted
                // value holds only digits and a sign.
                string sSql = string.Format("SELECT FBillOrderID,FStatus,FCurrentStateID FROM t_MemberDepositOrder Where FBillOrderID = {0}", sOrderID);
                DataTable dt = SysWcfSevice.GetPosDataTableBySql(sSql);
                // A null result from the service is reported as 98. The caller stores 98 in
                // FStatus, so an order the server could not answer for stops being retried
                // locally.
                if (dt == null) return 98;

                // Takes the first row without a count check. An empty result throws here, and the
                // outer catch reports it and returns 0, which leaves the local row untouched.
                DataRow dr = dt.Rows[0];

                //判断是否已经退回
                if (CommFunc.ConvertDBNullToInt32(dr["FStatus"]) == 99 || CommFunc.ConvertDBNullToInt32(dr["FStatus"]) == 99) return CommFunc.ConvertDBNullToInt32(dr["FStatus"]);

                try
                {
                    // Status 91 on the server triggers a local refund through PosRechargeRefund,
                    // and then 99 is reported. If the refund throws, the inner catch returns 0, so
                    // the order stays pending and is tried again on the next run.
                    if (CommFunc.ConvertDBNullToInt32(dr["FStatus"]) == 91)
                    {
                        POS.Data.Member.PosRechargeRefund(sOrderID, false);
                        return 99;
                    }
                    else
                    {
                        // Any other server status means no action yet: 0 tells the caller not to
                        // change the local record.
                        return 0;
                    }
                }
                catch
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Writes a form label directly. The timer ticks are marshalled to the UI thread,
                // so this access stays on that thread.
                lbFlag.Text = ex.Message;
                lbFlag.Update();
                return 0;
            }
        }


        /// <summary>
        /// 非运行状态下销售单上传
        /// </summary>
        private bool A_UpPosDataOff()
        {
            try
            {
                //查看是否有需要上传订单
                string sSql = @"SELECT KInterID,PBillNo AS FBillNo,mczyID AS FUserID,PStID AS FStockID 
                            FROM Pr_PosK Where (FUpLoadFlag = 1) and (ifnull(K_UpBz,0) = 0)";
                // Selects bills marked FUpLoadFlag = 1 that are not yet confirmed as uploaded.
                // A_UpPosDataOn sets that mark when a bill was sent without a server id coming
                // back. ifnull lets a K_UpBz that was never set count as 0.
                DataSet ds = DataHelperLocal.GetDataSet(sSql);
                // Nothing pending counts as success, so this returns true, unlike A_UpPosDataOn,
                // which returns false on an empty list.
                if (ds.Tables[0].Rows.Count == 0) return true;

                // The server returns a table that pairs each local id (FSubs_InterID) with its
                // server shift id (FHeaQ_InterID). A null result means the call gave no answer and
                // nothing is written locally.
                DataSet mDs = SysWcfSevice.GetUpPosDataOff(ds);
                if (mDs == null) return false;

                DataTable dt = mDs.Tables[0];

                // A dedicated connection carries one transaction, so all the flag updates either
                // commit together or roll back together.
                SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
                SqlCon.Open();
                SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
                try
                {
                    sSql = "Update Pr_PosK Set K_UpBz = 1,FHeaQ_InterID = @FHeaQ_InterID where KInterID = @FSubs_InterID";
                    string strCmdMain = "";
                    int iRows = 0;
                    bool bResult = true;

                    Hashtable htPara = new Hashtable();
                    foreach (DataRow dr in dt.Rows)
                    {
                        htPara.Clear();
                        htPara.Add("FSubs_InterID", CommFunc.ConvertDBNullToInt32(dr["FSubs_InterID"]));
                        htPara.Add("FHeaQ_InterID", CommFunc.ConvertDBNullToInt32(dr["FHeaQ_InterID"]));
                        // The command below is run with no parameters attached, so the values must
                        // already be in the text that GetSelectParaSQL builds from this template
                        // and the hashtable.
                        strCmdMain = DataHelperLocal.GetSelectParaSQL(sSql, htPara);
                        iRows = new SQLiteCommand
                        {
                            Connection = SqlCon,
                            Transaction = transaction,
                            CommandText = strCmdMain,
                            CommandTimeout = 0
                        }.ExecuteNonQuery();
                        // An id the local table does not hold updates no row. That turns the
                        // result false, but the loop goes on and the other rows are still
                        // committed.
                        if (iRows <= 0) bResult = false;
                    }
                    // Commits even when some updates matched nothing; the false result is the only
                    // sign of that.
                    transaction.Commit();

                    return bResult;
                }
                catch
                {
                    // Any exception during the updates undoes all of them. The finally block then
                    // closes the connection.
                    transaction.Rollback();//回滚事务
                    return false;
                }
                finally
                {
                    SqlCon.Close();
                    SqlCon = null;
                }
            }
            catch (Exception ex)
            {
                lbFlag.Text = ex.Message;
                lbFlag.Update();
                return false;
            }
        }

        /// <summary>
        /// 运行状态下销售单上传
        /// </summary>
        private bool A_UpPosDataOn(bool showMsgFlag)
        {
            // Same guard as A_SetDpOrderUndo. Only one of the two loops can hold
            // SysVar.bUploadFlag at a time, and the finally block releases it.
            if (SysVar.bUploadFlag) return false;
            SysVar.bUploadFlag = true;

            if (showMsgFlag)
            {
                lbFlag.Text = "正在上传零售单";

            }
            if (showMsgFlag) lbFlag.Update();

            try
            {
                //查看是否有需要上传订单
                string sSql = @"SELECT Pr_PosK.KInterID, Pr_PosClass.FHeaQ_InterID AS hClassID
                            FROM Pr_PosK INNER JOIN
                                  Pr_PosClass ON Pr_PosK.mClassID = Pr_PosClass.KInterID
                            WHERE (Pr_PosK.K_UpBz = 0) AND (Pr_PosClass.K_UpBz = 1)";
                // The inner join keeps only bills whose shift has already reached the server
                // (Pr_PosClass.K_UpBz = 1). A bill is sent only after its shift, and it carries
                // that shift's server id as hClassID.
                DataTable dtList = DataHelperLocal.GetDataTable(sSql);
                // Returns false when nothing qualifies. The finally block still releases the
                // upload flag.
                if (dtList.Rows.Count == 0) return false;

                int iSubsID = 0;//单据subs_interid
                int iHeaQID = 0;//班次headq_interid
                int iResult = 0;

                // Progress runs from 1 to rows + 1, so the bar is full after the last bill.
                if (showMsgFlag) progressBar1.Value = 1;
                if (showMsgFlag) progressBar1.Maximum = dtList.Rows.Count + 1;

                for (int i = 0; i < dtList.Rows.Count; i++)
                {
                    iResult = 0;
                    iSubsID = Convert.ToInt32(dtList.Rows[i]["KInterID"]);
                    iHeaQID = Convert.ToInt32(dtList.Rows[i]["hClassID"]);

                    // The result is read as the server's id for the bill's shift. A positive value
                    // marks the bill as done and stores that id in FHeaQ_InterID.
                    iResult = A_UpPosDataOne(iSubsID, iHeaQID);
                    if (iResult > 0)
                    {
                        //上传完成修改本地数据
                        sSql = "Update Pr_PosK Set K_UpBz = 1,FHeaQ_InterID = " + iResult.ToString() + " where KInterID = " + iSubsID.ToString();
                        DataHelperLocal.ExecuteSQL(sSql);
                    }
                    else
                    {
                        //未真正上传完毕,只传了单据过去
                        sSql = "Update Pr_PosK Set FUpLoadFlag = 1 where KInterID = " + iSubsID.ToString();
                        DataHelperLocal.ExecuteSQL(sSql);
                    }

                    if (showMsgFlag) progressBar1.Value = progressBar1.Value + 1;
                }

                // True means the list was processed, not that each bill got a server id.
                return true;
            }
            catch (Exception ex)
            {
                A_AddLog(ex.Message);
                return false;
            }
            finally
            {
                SysVar.bUploadFlag = false;
            }
        }


        /// <summary>
        /// 班次上传
        /// </summary>
        private bool A_UpPosClass()
        {
            try
            {
                // The work is done in SysDataService. This wrapper only turns an exception into a
                // label message and a false result.
                return SysDataService.A_UpPosClass();
            }
            catch (Exception ex)
            {
                lbFlag.Text = ex.Message;
                lbFlag.Update();
                return false;
            }
        }

        /// <summary>
        /// 班次交班上传
        /// </summary>
        private bool A_UpPosClassOffWord()
        {
            try
            {
                // Selects shifts that are closed locally, already uploaded with a server id, and
                // not yet reported closed to the server. The aliases rename local columns to the
                // names the service expects, and the corp id is written in as a constant column on
                // each row.
                string sSql = string.Format(@"SELECT FHeaQ_InterID as KInterID, EndTime AS FEndTime, FBoxEndAmount AS FBoxEndAmt, FVIPSpareAmount AS FMemberAmt, 
                   {0} as FCorpID FROM Pr_PosClass where (K_UpBz = 1) and FHeaQ_InterID > 0 and FOffWorkFlag = 1 and FHeaQ_OffWorkFlag = 0 ", SysVar.iCorpID);

                DataSet ds = DataHelperLocal.GetDataSet(sSql);
                // No closed shifts waiting counts as success.
                if (ds.Tables[0].Rows.Count == 0) return true;

                // Calls the web service directly with the configured URL and timeout. A timeout or
                // a transport error throws and lands in the outer catch, which shows the message
                // on lbFlag.
                QualarexShopWebService.POSWebServiceEx ws = new QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                // The DataSet goes over the wire as a zipped byte buffer signed with
                // SysVar.sSystemSign, and the reply comes back in the same zipped form.
                byte[] ZipBufferData = ws.SetPOSClassOffWord(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                // The rows that come back list the server shift ids (KInterID) the server
                // accepted. Only those shifts are flagged below.
                DataSet aPosClassFlag = UnZipClass.ConvertZipBufferToDataSet(ZipBufferData);
                DataTable dt = aPosClassFlag.Tables[0];

                SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
                SqlCon.Open();
                SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
                try
                {
                    // Sets FHeaQ_OffWorkFlag = 1, which removes the shift from the query above, so
                    // it is not reported twice.
                    sSql = "Update Pr_PosClass Set FHeaQ_OffWorkFlag = 1 where FHeaQ_InterID = @KInterID";
                    string strCmdMain = "";
                    int iRows = 0;
                    bool bResult = true;

                    Hashtable htPara = new Hashtable();
                    foreach (DataRow dr in dt.Rows)
                    {
                        htPara.Clear();
                        htPara.Add("KInterID", CommFunc.ConvertDBNullToInt32(dr["KInterID"]));
                        strCmdMain = DataHelperLocal.GetSelectParaSQL(sSql, htPara);
                        iRows = new SQLiteCommand
                        {
                            Connection = SqlCon,
                            Transaction = transaction,
                            CommandText = strCmdMain,
                            CommandTimeout = 0
                        }.ExecuteNonQuery();
                        // A returned id that matches no local shift makes the result false, but
                        // the other updates still commit.
                        if (iRows <= 0) bResult = false;
                    }
                    transaction.Commit();

                    return bResult;
                }
                catch
                {
                    transaction.Rollback();//回滚事务
                    return false;
                }
                finally
                {
                    SqlCon.Close();
                    SqlCon = null;
                }
            }
            catch (Exception ex)
            {
                lbFlag.Text = ex.Message;
                lbFlag.Update();
                return false;
            }
        }

        /// <summary>
        /// 销售单上传
        /// </summary>
        /// <param name="hInterID"></param>
        /// <param name="hClassID"></param>
        /// <returns></returns>
        private int A_UpPosDataOne(int hInterID, int hClassID)
        {
            return 0;
        }


        #endregion 订单上传


        /// <summary>
        /// Manual sync with on-screen progress. The button is disabled for the duration so a second
        /// click cannot start a second run.
        /// </summary>
        private void btnSyn_Click(object sender, EventArgs e)
        {
            try
            {
                btnSyn.Enabled = false;
                // The timer is paused so a tick cannot start a timed download on top of the manual
                // one.
                timer1.Enabled = false;
                // Clears the upload guard before syncing. A guard left set by an earlier run
                // therefore cannot block the manual sync.
                SysVar.bUploadFlag = false;
                A_SynData(true);
            }
            finally
            {
                btnSyn.Enabled = true;
                // Runs even if A_SynData throws, so the button and the background timer always
                // come back on after a manual sync.
                timer1.Enabled = true;
            }
        }

        private void tsExit_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form; it is reached from the context menu.
            Application.Exit();
        }

        private void tsSyn_Click(object sender, EventArgs e)
        {
            // Brings a hidden instance back on screen. The instance kept running in the background
            // while hidden.
            Show();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so this instance, which owns the timer's Elapsed handler,
            // stays alive and keeps syncing in the background.
            this.Hide();
        }


        /// <summary>
        /// 下载数据(商品)
        /// </summary>
        /// <param name="iType"></param>
        private void SetPosPage_Goods(int iType)
        {
            // Downloads goods in pages. Page 0 is fetched first to learn the page count from table
            // 1, and the remaining pages follow in order. Each page is committed on its own, so if
            // page 2 of 4 fails, pages 0 and 1 stay saved and the error is logged with the type
            // number.
            try
            {
                DataSet ds = SysWcfSevice.GetPosBaseInfoDs(iType, 0);
                DataTable dt = ds.Tables[0];
                DataTable dtPage = ds.Tables[1];
                // An empty first page means there is nothing to download, and no progress is
                // recorded.
                if (dt.Rows.Count == 0) return;

                int iPageCount = CommFunc.ConvertDBNullToInt32(dtPage.Rows[0]["FPageCount"]);
                // isSaveLog is true only for the last page, so the progress mark is written once,
                // after the final page. With FPageCount = 3: page 0 gets false, page 1 gets false,
                // page 2 gets true. With 0 or 1 pages, page 0 is the last one and gets true.
                if (iPageCount <= 1)
                {
                    SysGoodsService.SetPosBase_Goods(ds, iType, true);
                }
                else
                {
                    SysGoodsService.SetPosBase_Goods(ds, iType, false);
                }

                //加载剩下的数据
                for (int i = 1; i < iPageCount; i++)
                {
                    // Pages are fetched one at a time, so only one page is held in memory at once.
                    DataSet ds2 = SysWcfSevice.GetPosBaseInfoDs(iType, i);
                    if (iPageCount == i + 1)
                    {
                        SysGoodsService.SetPosBase_Goods(ds2, iType, true);
                    }
                    else
                    {
                        SysGoodsService.SetPosBase_Goods(ds2, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                A_AddLog(iType.ToString() + ":" + ex.Message);
            }
        }
        /// <summary>
        /// 下载数据(调价)
        /// </summary>
        /// <param name="iType"></param>
        private void SetPosPage_AdjPrice(int iType)
        {
            // Same paging as SetPosPage_Goods, with SetPosBase_AdjPrice as the writer. The
            // progress mark is saved only with the last page.
            try
            {
                DataSet ds = SysWcfSevice.GetPosBaseInfoDs(iType, 0);
                DataTable dt = ds.Tables[0];
                DataTable dtPage = ds.Tables[1];
                if (dt.Rows.Count == 0) return;

                int iPageCount = CommFunc.ConvertDBNullToInt32(dtPage.Rows[0]["FPageCount"]);
                if (iPageCount <= 1)
                {
                    SetPosBase_AdjPrice(ds, iType, true);
                }
                else
                {
                    SetPosBase_AdjPrice(ds, iType, false);
                }

                //加载剩下的数据
                for (int i = 1; i < iPageCount; i++)
                {
                    DataSet ds2 = SysWcfSevice.GetPosBaseInfoDs(iType, i);
                    if (iPageCount == i + 1)
                    {
                        SetPosBase_AdjPrice(ds2, iType, true);
                    }
                    else
                    {
                        SetPosBase_AdjPrice(ds2, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                A_AddLog(iType.ToString() + ":" + ex.Message);
            }
        }
        /// <summary>
        /// 下载数据(积分调整)
        /// </summary>
        /// <param name="iType"></param>
        private void SetPosPage_AdjPoint(int iType)
        {
            // Same paging as SetPosPage_Goods, with SetPosBase_AdjPoint as the writer.
            try
            {
                DataSet ds = SysWcfSevice.GetPosBaseInfoDs(iType, 0);
                DataTable dt = ds.Tables[0];
                DataTable dtPage = ds.Tables[1];
                if (dt.Rows.Count == 0) return;

                int iPageCount = CommFunc.ConvertDBNullToInt32(dtPage.Rows[0]["FPageCount"]);
                if (iPageCount <= 1)
                {
                    SetPosBase_AdjPoint(ds, iType, true);
                }
                else
                {
                    SetPosBase_AdjPoint(ds, iType, false);
                }

                //加载剩下的数据
                for (int i = 1; i < iPageCount; i++)
                {
                    DataSet ds2 = SysWcfSevice.GetPosBaseInfoDs(iType, i);
                    if (iPageCount == i + 1)
                    {
                        SetPosBase_AdjPoint(ds2, iType, true);
                    }
                    else
                    {
                        SetPosBase_AdjPoint(ds2, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                A_AddLog(iType.ToString() + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 下载数据(特价优惠)
        /// </summary>
        /// <param name="iType"></param>
        private void SetPosPage_SalesProm(int iType)
        {
            // Same paging as SetPosPage_Goods, with SetPosBase_SalesProm as the writer, followed
            // by a flag refresh once every page is in.
            try
            {
                DataSet ds = SysWcfSevice.GetPosBaseInfoDs(iType, 0);
                DataTable dt = ds.Tables[0];
                DataTable dtPage = ds.Tables[1];
                if (dt.Rows.Count == 0) return;

                int iPageCount = CommFunc.ConvertDBNullToInt32(dtPage.Rows[0]["FPageCount"]);
                if (iPageCount <= 1)
                {
                    SetPosBase_SalesProm(ds, iType, true);
                }
                else
                {
                    SetPosBase_SalesProm(ds, iType, false);
                }

                //加载剩下的数据
                for (int i = 1; i < iPageCount; i++)
                {
                    DataSet ds2 = SysWcfSevice.GetPosBaseInfoDs(iType, i);
                    if (iPageCount == i + 1)
                    {
                        SetPosBase_SalesProm(ds2, iType, true);
                    }
                    else
                    {
                        SetPosBase_SalesProm(ds2, iType, false);
                    }
                }

                // Runs after the last page, so the promotion flag is set from the complete local
                // table. It is skipped when the first page was empty or a page threw.
                SysClass.SetSalesPromFlag();
            }
            catch (Exception ex)
            {
                A_AddLog(iType.ToString() + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 下载数据(会员)
        /// </summary>
        /// <param name="iType"></param>
        private void SetPosPage_Member(int iType)
        {
            // Same paging as SetPosPage_Goods, with SetPosBase_Member as the writer.
            try
            {
                DataSet ds = SysWcfSevice.GetPosBaseInfoDs(iType, 0);
                DataTable dt = ds.Tables[0];
                DataTable dtPage = ds.Tables[1];
                if (dt.Rows.Count == 0) return;

                int iPageCount = CommFunc.ConvertDBNullToInt32(dtPage.Rows[0]["FPageCount"]);
                if (iPageCount <= 1)
                {
                    SetPosBase_Member(ds, iType, true);
                }
                else
                {
                    SetPosBase_Member(ds, iType, false);
                }

                //加载剩下的数据
                for (int i = 1; i < iPageCount; i++)
                {
                    DataSet ds2 = SysWcfSevice.GetPosBaseInfoDs(iType, i);
                    if (iPageCount == i + 1)
                    {
                        SetPosBase_Member(ds2, iType, true);
                    }
                    else
                    {
                        SetPosBase_Member(ds2, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                A_AddLog(iType.ToString() + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 调价
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_AdjPrice(DataSet ds, int hDataType, bool isSaveLog)
        {
            // The pattern shared by the SetPosBase writers: upsert every row of table 0 in one
            // transaction, then record progress from table 1. It returns true when table 0 is
            // empty, and otherwise true only when the progress mark was saved, so a successful
            // insert can still return false.
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            // Opens a separate connection for this batch so that the transaction covers only these
            // inserts.
            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Insert Or Replace lets a re-sent row overwrite the earlier copy under the same
                // key, so downloading a page twice does not create duplicates.
                string strCmd = @"Insert Or Replace into y_AdjPriceDetail(MEntryID, FStockID, MInterID, FGoodID, FPrice, FStarTime, FEndTime, FState, FDataType, FCorpID) values(@MEntryID, @FStockID, @MInterID, @FGoodID, @FPrice, @FStarTime, @FEndTime, @FState, @FDataType, @FCorpID)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@MEntryID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["MEntryID"]);
                    // Stock and corp come from this terminal's settings, not from the downloaded
                    // row, so the stored rows belong to this shop.
                    cmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    cmd.Parameters.Add("@MInterID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["MInterID"]);
                    cmd.Parameters.Add("@FGoodID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FGoodID"]);
                    cmd.Parameters.Add("@FPrice", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPrice"]);
                    cmd.Parameters.Add("@FPrice", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPrice"]);
                    cmd.Parameters.Add("@FStarTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FStarTime"]);
                    cmd.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FEndTime"]);
                    cmd.Parameters.Add("@FState", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FState"]);
                    cmd.Parameters.Add("@FDataType", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FDataType"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    // A row that reports no change clears the flag. The batch is still committed,
                    // but its progress mark is not written.
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                // Commits the rows before recording progress, so a failure while saving the mark
                // does not lose the downloaded rows.
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                // All three conditions must hold: no row failed, the server sent exchange info in
                // table 1, and this is the last page.
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0 && isSaveLog)
                {
                    // FLastID is the largest MEntryID now in the whole local table, including rows
                    // from earlier downloads, not only this batch's maximum.
                    strCmd = "Select Max(MEntryID) as FLastID from y_AdjPriceDetail";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                // Logs with the type number as prefix, for example "12:message", then rolls back
                // the uncommitted inserts.
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;

        }

        /// <summary>
        /// 商品图片
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_GoodsImg(DataSet ds, int hDataType)
        {
            // Queues image downloads for goods rows and records how far through the items it got.
            // It opens no database transaction; the files are fetched by SysVar.dlf into the
            // GoodsImg folder that frmDataExchange_Load creates.
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            try
            {
                string sUrl = "";
                // The base URL for images is the FUrl of the first t_SystemUrl row with FDataType
                // 7.
                string sSql = "Select * from t_SystemUrl where FDataType = 7";
                DataTable dtCopy = DataHelperLocal.GetDataTable(sSql);
                if (dtCopy.Rows.Count > 0)
                {
                    sUrl = CommFunc.ConvertDBNullToString(dtCopy.Rows[0]["FUrl"]);
                }
                // Without a base URL there is nowhere to fetch from, so it returns true and leaves
                // the progress mark unchanged.
                if (sUrl == "") return true;

                // Loads the current progress row for this data type so it can be raised as items
                // are queued and then saved.
                sSql = string.Format("SELECT FLastID from t_DataExchange where FItemID = {0}", hDataType);
                DataTable dtTemp = DataHelperLocal.GetDataTable(sSql);

                string strfile, hUrl, strfilename;
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows without an image path are skipped, and they do not move the progress
                    // mark either.
                    if (!string.IsNullOrEmpty(CommFunc.ConvertDBNullToString(dr["FProImage"])))
                    {
                        strfile = CommFunc.ConvertDBNullToString(dr["FProImage"]);
                        hUrl = sUrl + strfile;//URL
                        // The file name is the last path segment of the full URL. A path ending in
                        // a slash gives an empty name and is skipped.
                        strfilename = Path.GetFileName(hUrl);
                        if (strfilename != "")
                        {
                            // Queues the file under the GoodsImg folder, keyed by the item id.
                            SysVar.dlf.AddDown(hUrl, "GoodsImg", CommFunc.ConvertDBNullToBtInt(dr["FItemID"]), strfilename);

                            if (dtTemp.Rows.Count > 0)
                            {
                                // Keeps FLastID at the largest item id queued so far, in memory
                                // only. Starting at 100 with items 95, 120 and 110, it ends at
                                // 120.
                                if (CommFunc.ConvertDBNullToBtInt(dtTemp.Rows[0]["FLastID"]) < CommFunc.ConvertDBNullToBtInt(dr["FItemID"]))
                                {
                                    dtTemp.Rows[0]["FLastID"] = CommFunc.ConvertDBNullToBtInt(dr["FItemID"]);
                                }
                            }
                        }
                    }
                }

                // Starts the queued downloads after all rows are queued.
                SysVar.dlf.StartDown(3);

                DataTable dt2 = ds.Tables[1];
                // Progress is saved only when the server sent exchange info and a progress row
                // already existed for this type.
                if (dt2.Rows.Count > 0 && dtTemp.Rows.Count > 0)
                {
                    bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }

            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);
            }

            return bResult;

        }

        /// <summary>
        /// 共享信息基础数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_BaseShare(DataSet ds, int hDataType)
        {
            bool bResult = false;
            // Table 0 lists source corps whose members are shared, table 1 those whose categories
            // are shared, table 2 shared goods, and table 3 the exchange info.
            DataTable dt1 = ds.Tables[0];//会员
            DataTable dt2 = ds.Tables[1];//商品分类
            DataTable dt3 = ds.Tables[2];//商品资料
            // Returns true only when all three lists are empty. If any one has rows, the clean-up
            // below runs.
            if (dt1.Rows.Count == 0 && dt2.Rows.Count == 0 && dt3.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                #region 删除之前资料
                //会员
                string strCmd = @"Delete from VIP_UserInfo where FSourceCorpID = @FSourceCorpID;Delete from VIP_Group where FSourceCorpID = @FSourceCorpID;";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;
                // Rows for this terminal's own corp are skipped; only data copied from other corps
                // is removed.
                foreach (DataRow dr in dt1.Rows)
                {
                    if (CommFunc.ConvertDBNullToInt32(dr["FCorpID"]) != SysVar.iCorpID)
                    {
                        SQLiteCommand cmd = new SQLiteCommand();
                        cmd.Connection = SqlCon;
                        cmd.Transaction = transaction;
                        cmd.CommandText = strCmd;
                        // The command text holds two statements, and both run with this source
                        // corp id, clearing that corp's members and member groups.
                        cmd.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FCorpID"]);
                        cmd.CommandTimeout = 0;
                        iRows = cmd.ExecuteNonQuery();
                    }
                }

                //商品分类
                strCmd = @"Update ProductK Set isuse = -1 where FSourceCorpID = @FSourceCorpID;Update ProductLb Set FDeleted = -1 where FSourceCorpID = @FSourceCorpID;";
                // Categories and goods from the source corp are marked isuse = -1 / FDeleted = -1
                // rather than deleted, so the final step can tell which goods are still
                // referenced.
                foreach (DataRow dr in dt2.Rows)
                {
                    if (CommFunc.ConvertDBNullToInt32(dr["FCorpID"]) != SysVar.iCorpID)
                    {
                        SQLiteCommand cmd = new SQLiteCommand();
                        cmd.Connection = SqlCon;
                        cmd.Transaction = transaction;
                        cmd.CommandText = strCmd;
                        cmd.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FCorpID"]);
                        cmd.CommandTimeout = 0;
                        iRows = cmd.ExecuteNonQuery();
                    }
                }
                //商品资料
                strCmd = @"Update ProductK Set isuse = -1 where FSourceCorpID = @FSourceCorpID and FItemID = @FItemID";
                // Also marks the individual shared goods listed in table 2 for their source corp.
                foreach (DataRow dr in dt3.Rows)
                {
                    if (CommFunc.ConvertDBNullToInt32(dr["FCorpID"]) != SysVar.iCorpID)
                    {
                        SQLiteCommand cmd = new SQLiteCommand();
                        cmd.Connection = SqlCon;
                        cmd.Transaction = transaction;
                        cmd.CommandText = strCmd;
                        cmd.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FCorpID"]);
                        cmd.Parameters.Add("FItemID", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FGoodID"]);
                        cmd.CommandTimeout = 0;
                        iRows = cmd.ExecuteNonQuery();
                    }
                }

                // Removes marked goods that appear in no sales line (pr_PosMx) and are not this
                // corp's own. Goods used in past sales stay as marked rows, so old bills can still
                // find them. It has to come after the marking steps above.
                strCmd = "Delete FROM ProductK WHERE (isuse = -1) and (FItemID not in (Select mFItemID from pr_PosMx Group by mFItemID)) and (FSourceCorpID <> @FCorpID)";
                SQLiteCommand cmd1 = new SQLiteCommand();
                cmd1.Connection = SqlCon;
                cmd1.Transaction = transaction;
                cmd1.CommandText = strCmd;
                cmd1.Parameters.Add("FCorpID", DbType.Int16).Value = SysVar.iCorpID;
                cmd1.CommandTimeout = 0;
                iRows = cmd1.ExecuteNonQuery();

                // Deletes and marks are committed together, so a failure undoes the whole
                // clean-up.
                transaction.Commit();
                #endregion 删除之前资料

                DataTable dt = ds.Tables[3];
                // isNeedToCreateLogFlag is not cleared in this method, so progress depends only on
                // table 3 having rows.
                if (isNeedToCreateLogFlag && dt.Rows.Count > 0)
                {
                    // The progress mark passed is a constant 0, not a maximum key.
                    strCmd = "Select 0 as FLastID";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 下载数据(积分调整)
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_AdjPoint(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Same steps as SetPosBase_AdjPrice, but writes y_AdjPointDetail and also stores
                // FRangeID.
                string strCmd = @"Insert Or Replace into y_AdjPointDetail(MEntryID, FStockID, MInterID, FGoodID, FPrice, FStarTime, FEndTime, FState, FDataType, FCorpID,FRangeID) values(@MEntryID, @FStockID, @MInterID, @FGoodID, @FPrice, @FStarTime, @FEndTime, @FState, @FDataType, @FCorpID,@FRangeID)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@MEntryID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["MEntryID"]);
                    cmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    cmd.Parameters.Add("@MInterID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["MInterID"]);
                    cmd.Parameters.Add("@FGoodID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FGoodID"]);
                    cmd.Parameters.Add("@FPrice", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPrice"]);
                    cmd.Parameters.Add("@FPrice", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPrice"]);
                    cmd.Parameters.Add("@FStarTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FStarTime"]);
                    cmd.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FEndTime"]);
                    cmd.Parameters.Add("@FState", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FState"]);
                    cmd.Parameters.Add("@FDataType", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FDataType"]);
                    cmd.Parameters.Add("@FRangeID", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FRangeID"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                // Commits before recording progress, with the same rule as the price writer: the
                // mark is written for the last page only.
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0 && isSaveLog)
                {
                    strCmd = "Select Max(MEntryID) as FLastID from y_AdjPointDetail";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 下载数据(特价优惠)
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_SalesProm(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores a full promotion row: the schedule, day-of-week switches, range and value
                // fields, plus the terminal's stock and corp.
                string strCmd = @"Insert Or Replace into t_SalesPromotion(FItemID, FStockID, FSchemeID, FRangeID, FJudgeID, FMin, FMax, FTypeID, FValue, FNumber,FName,FStartDate,FEndDate,FStartTime,FEndTime,FMonday,FTuesday,FWednesday,FThursday,FFriday,FSaturday,FSunday,FState,FCorpID,FBuyerID,FRangeExt,FObjectID,FCouponID) values(@FItemID, @FStockID, @FSchemeID, @FRangeID, @FJudgeID, @FMin, @FMax, @FTypeID, @FValue, @FNumber,@FName,@FStartDate,@FEndDate,@FStartTime,@FEndTime,@FMonday,@FTuesday,@FWednesday,@FThursday,@FFriday,@FSaturday,@FSunday,@FState,@FCorpID,@FBuyerID,@FRangeExt,@FObjectID,@FCouponID)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@FItemID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FItemID"]);
                    cmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    cmd.Parameters.Add("@FSchemeID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FSchemeID"]);
                    cmd.Parameters.Add("@FRangeID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FRangeID"]);
                    cmd.Parameters.Add("@FJudgeID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FJudgeID"]);
                    cmd.Parameters.Add("@FMin", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FMin"]);
                    cmd.Parameters.Add("@FMax", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FMax"]);
                    cmd.Parameters.Add("@FTypeID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FTypeID"]);
                    cmd.Parameters.Add("@FValue", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                    cmd.Parameters.Add("@FNumber", DbType.String).Value = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                    cmd.Parameters.Add("@FName", DbType.String).Value = CommFunc.ConvertDBNullToString(dr["FName"]);
                    cmd.Parameters.Add("@FStartDate", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FStartDate"]);
                    cmd.Parameters.Add("@FEndDate", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FEndDate"]);
                    cmd.Parameters.Add("@FStartTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FStartTime"]); ;
                    cmd.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FEndTime"]);
                    cmd.Parameters.Add("@FMonday", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FMonday"]);
                    cmd.Parameters.Add("@FTuesday", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FTuesday"]);
                    cmd.Parameters.Add("@FWednesday", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FWednesday"]);
                    cmd.Parameters.Add("@FThursday", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FThursday"]);
                    cmd.Parameters.Add("@FFriday", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FFriday"]);
                    cmd.Parameters.Add("@FSaturday", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FSaturday"]);
                    cmd.Parameters.Add("@FSunday", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FSunday"]);
                    cmd.Parameters.Add("@FState", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FState"]);
                    cmd.Parameters.Add("@FBuyerID", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FBuyerID"]);
                    cmd.Parameters.Add("@FRangeExt", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FRangeExt"]);
                    cmd.Parameters.Add("@FObjectID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FObjectID"]);
                    cmd.Parameters.Add("@FCouponID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FCouponID"]);
                    // The corp id is this terminal's, not the row's.
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0 && isSaveLog)
                {
                    // Progress is the highest FItemID in the local promotion table.
                    strCmd = "Select Max(FItemID) as FLastID from t_SalesPromotion";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 仓位
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_Stock(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores stores and warehouses (stid) along with their advert URLs. This writer
                // has no isSaveLog parameter, so progress is recorded after every call.
                string strCmd = @"Insert Or Replace into Storage(stid, stbm, stmc,FCorpID,FAdvUrl,FAdvUrlFlag,FAdvUrlShop)
	                        values(@stid,@stbm,@stmc,@FCorpID,@FAdvUrl,@FAdvUrlFlag,@FAdvUrlShop)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@stid", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FItemID"]);
                    // ConvertDBNullToStrValue turns the server's number and name into the local
                    // code and name columns.
                    cmd.Parameters.Add("@stbm", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("@stmc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.Parameters.Add("@FAdvUrl", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FAdvUrl"]);
                    cmd.Parameters.Add("@FAdvUrlFlag", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FAdvUrlFlag"]);
                    cmd.Parameters.Add("@FAdvUrlShop", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FAdvUrlShop"]);
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    // Progress is the highest stid stored locally.
                    strCmd = "Select Max(stid) as FLastID from Storage";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 收银员
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_Employee(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores employees under their server item id. The deleted and state flags are
                // kept as sent, so a removed employee stays as a row with those flags set.
                string strCmd = @"Insert Or Replace into Employee(EmID, emzdm, emmc,FCorpID,FDeleted,emtelepho,FState)
	                        values(@EmID, @emzdm, @emmc,@FCorpID,@FDeleted,@emtelepho,@FState)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@EmID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FItemID"]);
                    cmd.Parameters.Add("@emzdm", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("@emmc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@emtelepho", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FTelephone"]);
                    cmd.Parameters.Add("@FDeleted", DbType.Int16).Value = CommFunc.ConvertDBNullToBtInt(dr["FDeleted"]);
                    cmd.Parameters.Add("@FState", DbType.Int16).Value = CommFunc.ConvertDBNullToBtInt(dr["FState"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    strCmd = "Select Max(EmID) as FLastID from Employee";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 商品品牌
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_GoodsBrand(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores brands keyed by the server item id, with the same commit-then-record
                // steps as the other writers.
                string strCmd = @"Insert Or Replace into ProductBrand(FBrandID, FNumber, FName,FCorpID,FDeleted)
	                        values(@FBrandID, @FNumber, @FName,@FCorpID,@FDeleted)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@FBrandID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FItemID"]);
                    cmd.Parameters.Add("@FNumber", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("@FName", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@FDeleted", DbType.Int16).Value = CommFunc.ConvertDBNullToBtInt(dr["FDeleted"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    strCmd = "Select Max(FBrandID) as FLastID from ProductBrand";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 会员存款余额赠送
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool SetPosBase_MemberDepositGive(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores the deposit bonus rules, that is the amount, bonus, time window and state
                // for each rule, under this terminal's corp.
                string strCmd = @"Insert Or Replace into t_MemberDepositGive(FItemID,FCorpID,FClassID, FDataType,
                            FAmount,FGiveAmt,FBeginTime,FEndTime,FState,FAddingFlag, FDeleted)values(@FItemID,@FCorpID,
	                        @FClassID, @FDataType,@FAmount,@FGiveAmt,@FBeginTime,@FEndTime,@FState,@FAddingFlag, @FDeleted)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@FItemID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FItemID"]);
                    cmd.Parameters.Add("@FClassID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FClassID"]);
                    cmd.Parameters.Add("@FDataType", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FDataType"]);
                    cmd.Parameters.Add("@FAmount", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                    cmd.Parameters.Add("@FGiveAmt", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FGiveAmt"]);
                    cmd.Parameters.Add("@FState", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FState"]);
                    cmd.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FEndTime"]);
                    cmd.Parameters.Add("@FBeginTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FBeginTime"]);
                    cmd.Parameters.Add("@FAddingFlag", DbType.Int16).Value = CommFunc.ConvertDBNullToBtInt(dr["FAddingFlag"]);
                    cmd.Parameters.Add("@FDeleted", DbType.Int16).Value = CommFunc.ConvertDBNullToBtInt(dr["FDeleted"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    strCmd = "Select Max(FItemID) as FLastID from t_MemberDepositGive";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 付款方式
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosBase_Payment(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores payment types. mpayindex takes the server's FClassID.
                string strCmd = @"Insert Or Replace into PayTypeInfo(mpayid, mpayindex, mpayzdm,mpaylbmc,mCaption,mpayname,FCorpID,mKeyWord,mKeyChr,FDeleted) values(@mpayid, @mpayindex, @mpayzdm,@mpaylbmc,@mCaption,@mpayname,@FCorpID,@mKeyWord,@mKeyChr,@FDeleted)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@mpayid", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FItemID"]);
                    cmd.Parameters.Add("@mpayindex", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FClassID"]);
                    cmd.Parameters.Add("@mpayzdm", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("@mpaylbmc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    // The server's FName fills three local columns: the name, the caption and the
                    // display name.
                    cmd.Parameters.Add("@mCaption", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@mpayname", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@mKeyWord", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FKeyWord"]);
                    cmd.Parameters.Add("@mKeyChr", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FKeyChr"]);
                    cmd.Parameters.Add("@FDeleted", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FDeleted"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    // Progress is the highest mpayid stored locally.
                    strCmd = "Select Max(mpayid) as FLastID from PayTypeInfo";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 检测数据是否已经下载
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataTable GetDataExchangeRmo(DataTable dt)
        {
            // Removes from dt the data types that need no download yet, by comparing them with the
            // server's progress list. It also marks the terminal online. On any failure it returns
            // dt; rows already removed stay removed, because dt is changed in place.
            try
            {
                // A single batch returns two results: the exchange list for this corp, and the
                // result of the online-status procedure for this corp, user and system code.
                string strCmd = @"Select * from t_DataExchangeList where FCorpID = {0} Exec pr_Pos_GetUserIsOnLine {0},{1},'{2}'";
                // Single quotes in the system code are doubled so that the value stays inside its
                // SQL string literal.
                strCmd = string.Format(strCmd, SysVar.iCorpID, SysVar.iUserID, (Convert.ToString(SysVar.mSysCode) ?? "").Replace("'", "''"));
                DataSet ds = SysWcfSevice.GetPosDataSetBySql(strCmd);
                // If the server gives no answer, dt is returned untouched and the online flag is
                // not set.
                if (ds == null || ds.Tables.Count == 0) return dt;

                int iType;
                long lastID, lastTime;
                DataRow[] deleteRows;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    iType = CommFunc.ConvertDBNullToInt32(dr["FDataType"]);
                    lastID = CommFunc.ConvertDBNullToInt64(dr["FLastID"]);
                    lastTime = CommFunc.ConvertDBNullToInt64(dr["FLastTime"]);
                    deleteRows = null;

                    // These types are compared by timestamp only; the rest need both the id and
                    // the timestamp to have reached the server's values.
                    switch (CommFunc.ConvertDBNullToInt32(dr["FDataType"]))
                    {
                        case 4:
                        case 13:
                        case 15:
                        case 17:
                        case 19:
                        case 21:
                        case 10:
                            // Example: server type 13 at FLastTime 500, local row type 13 at 520.
                            // The row matches and is removed.
                            deleteRows = dt.Select("FDatatype=" + iType.ToString() + " and FLastTime>=" + lastTime);
                            break;
                        default:
                            // Example: server type 5 at id 200, time 300, local row at id 250,
                            // time 300. Both tests pass and the row is removed; at id 150 it
                            // stays.
                            deleteRows = dt.Select("FDatatype=" + iType.ToString() + " and (FLastID>=" + lastID + " and FLastTime>=" + lastTime + ")");

                            // For type 2 the same filter runs again, and it matches exactly when
                            // deleteRows does, so a type 2 row is kept in dt whatever the marks
                            // say.
                            if (iType == 2)
                            {
                                if (dt.Select("FDatatype=" + iType.ToString() + " and (FLastID>=" + lastID + " and FLastTime>=" + lastTime + ")").Length > 0) deleteRows = null;
                            }
                            break;
                    }

                    // Removes only the first matching row for each server row.
                    if (deleteRows != null && deleteRows.Length > 0) dt.Rows.Remove(deleteRows[0]);
                }

                //设置保存联网时间
                SetUserIsOnLine(ds);

                // The online flag is set only on this path, after the server answered.
                return dt;
            }
            catch
            {
                return dt;
            }
        }

        /// <summary>
        /// 设置在线状态
        /// </summary>
        /// <param name="ds"></param>
        private void SetUserIsOnLine(DataSet ds)
        {
            // Set from GetDataExchangeRmo after a successful server reply.
            SysVar.sIsOnLine = true;
        }

        /// <summary>
        /// 操作员基础资料
        /// </summary>
        /// <param name="ds"></param>
        private bool SetPosBase_User(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores operators with their login code, name and password as sent. FCorpID comes
                // from the row here, not from the terminal's settings.
                string strCmd = @"Insert Or Replace into handlers(haID, hazdm, hamc,password,FCorpID,uses_name)
	                            values(@haID,@hazdm,@hamc,@password,@FCorpID,@uses_name)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("haID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FItemID"]);
                    cmd.Parameters.Add("hazdm", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("hamc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("password", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FPassword"]);
                    cmd.Parameters.Add("FCorpID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(dr["FCorpID"]);
                    cmd.Parameters.Add("uses_name", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FUses_name"]);

                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    // Progress is the highest operator id (haID) stored locally.
                    strCmd = "Select Max(haID) as FLastID from handlers";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 操作员授权
        /// </summary>
        /// <param name="ds"></param>
        private bool SetPosBase_UserRight(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores one rights row per operator: yes/no switches for till actions plus the
                // discount and order-amount limits.
                string strCmd = @"Insert Or Replace into ha_RestrictPos(MPos_haID, FItemID, mChanegelsj, mClearMoney, mReturnPrs, mOpenMoneyBox, 
                    mOnePr_Agio, mCancelOrder, mPrinBjMore, mSystemSetup, mDeleteARow,mHanguppOrder, mPreferential,  
                    mOrderAgio, mPr_Largess, mChangeDjBz,mPrinDataBz, mUserKey_Bz, mPosOrderBz, mField_01, mField_02, 
                    mField_03, mField_04, mField_05, mField_06, mField_07, mField_08, mMaxPr_Agio, mMaxOrderJe,mPurAmount,
                    mDepositRet,mFSeeStc,mDepositeTime)
                    values(@MPos_haID, @FItemID, @mChanegelsj, @mClearMoney, @mReturnPrs, @mOpenMoneyBox, 
                    @mOnePr_Agio, @mCancelOrder, @mPrinBjMore, @mSystemSetup, @mDeleteARow,@mHanguppOrder, @mPreferential,  
                    @mOrderAgio, @mPr_Largess, @mChangeDjBz,@mPrinDataBz, @mUserKey_Bz, @mPosOrderBz, @mField_01, @mField_02, 
                    @mField_03, @mField_04, @mField_05, @mField_06, @mField_07, @mField_08, @mMaxPr_Agio, @mMaxOrderJe,
                    @mPurAmount,@mDepositRet,@mFSeeStc,@mDepositeTime)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    // The operator id fills both key columns.
                    cmd.Parameters.Add("MPos_haID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FUserID"]);
                    cmd.Parameters.Add("FItemID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FUserID"]);
                    // ConvertDBNullToBooten turns each server value into a yes/no right for the
                    // till.
                    cmd.Parameters.Add("mChanegelsj", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mChanegelsj"]);
                    cmd.Parameters.Add("mClearMoney", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mClearMoney"]);
                    cmd.Parameters.Add("mReturnPrs", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mReturnPrs"]);
                    cmd.Parameters.Add("mOpenMoneyBox", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mOpenMoneyBox"]);
                    cmd.Parameters.Add("mOnePr_Agio", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mOnePr_Agio"]);
                    cmd.Parameters.Add("mCancelOrder", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mCancelOrder"]);
                    cmd.Parameters.Add("mPrinBjMore", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mPrinBjMore"]);
                    cmd.Parameters.Add("mSystemSetup", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mSystemSetup"]);
                    cmd.Parameters.Add("mDeleteARow", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mDeleteARow"]);
                    cmd.Parameters.Add("mHanguppOrder", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mHanguppOrder"]);
                    cmd.Parameters.Add("mPreferential", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mPreferential"]);
                    cmd.Parameters.Add("mOrderAgio", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mOrderAgio"]);
                    cmd.Parameters.Add("mPr_Largess", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mPr_Largess"]);
                    cmd.Parameters.Add("mChangeDjBz", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mChangeDjBz"]);
                    cmd.Parameters.Add("mPrinDataBz", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mPrinDataBz"]);
                    cmd.Parameters.Add("mUserKey_Bz", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mUserKey_Bz"]);
                    cmd.Parameters.Add("mPosOrderBz", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mPosOrderBz"]);
                    cmd.Parameters.Add("mField_01", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_01"]);
                    cmd.Parameters.Add("mField_02", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_02"]);
                    cmd.Parameters.Add("mField_03", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_03"]);
                    cmd.Parameters.Add("mField_04", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_04"]);
                    cmd.Parameters.Add("mField_05", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_05"]);
                    cmd.Parameters.Add("mField_06", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_06"]);
                    cmd.Parameters.Add("mField_07", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_07"]);
                    cmd.Parameters.Add("mField_08", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mField_08"]);
                    // The two limits stay decimal values; the other columns are switches.
                    cmd.Parameters.Add("mMaxPr_Agio", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["mMaxPr_Agio"]);
                    cmd.Parameters.Add("mMaxOrderJe", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["mMaxOrderJe"]);
                    cmd.Parameters.Add("mPurAmount", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mPurAmount"]);
                    cmd.Parameters.Add("mDepositRet", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mDepositRet"]);
                    cmd.Parameters.Add("mFSeeStc", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mFSeeStc"]);
                    cmd.Parameters.Add("mDepositeTime", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["mDepositeTime"]);
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    strCmd = "Select Max(MPos_haID) as FLastID from ha_RestrictPos";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 会员等级
        /// </summary>
        /// <param name="ds"></param>
        private bool SetPosBase_MemberClass(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores member levels with their price list and discount. VG_Type is bound to the
                // @FCardType value.
                string strCmd = @"Insert Or Replace into VIP_Group(VGItemID, VG_zdm, VG_mc,VG_salesmc,VG_salesdj,VG_agioval,
                                VIPCardLx,VG_Type,FCorpID,FDeleted,FSourceCorpID)values(@VGItemID,@VG_zdm,@VG_mc,@VG_salesmc,
	                            @VG_salesdj,@VG_agioval,@VIPCardLx,@FCardType,@FCorpID,@FDeleted,@FSourceCorpID)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@VGItemID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FItemID"]);
                    cmd.Parameters.Add("@VG_zdm", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("@VG_mc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@VG_salesmc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FPriceName"]);
                    cmd.Parameters.Add("@VG_salesdj", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FPriceNumber"]);
                    cmd.Parameters.Add("@VIPCardLx", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FTypeID"]);
                    cmd.Parameters.Add("@FCardType", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FCardType"]);
                    cmd.Parameters.Add("@FDeleted", DbType.Int16).Value = CommFunc.ConvertDBNullToBtInt(dr["FDeleted"]);
                    cmd.Parameters.Add("@VG_agioval", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FDiscount"]);
                    // FSourceCorpID keeps the corp that owns the level, while FCorpID is this
                    // terminal's. SetPosBase_BaseShare deletes by FSourceCorpID to clear another
                    // corp's levels.
                    cmd.Parameters.Add("@FSourceCorpID", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FCorpID"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    strCmd = "Select Max(VGItemID) as FLastID from VIP_Group";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 会员时点赠送
        /// </summary>
        /// <param name="ds"></param>
        private bool SetPosBase_MemberTimeGive(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores the member time-based bonus bands: minimum and maximum sale amounts and
                // the bonus for each band.
                string strCmd = @"Insert Or Replace into t_MemberTimeGive(FEntryID, FMemberTimeID, FPosAmtMin,FPosAmtMax,
                            FGiveAmount,FDeleted,FCorpID,FSourceCorpID)values(@FEntryID, @FMemberTimeID, @FPosAmtMin,@FPosAmtMax,
                            @FGiveAmount,@FDeleted,@FCorpID,@FSourceCorpID)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {

                    iRows = 0;
                    iRows = CommFunc.ConvertDBNullToBtInt(dr["FDeleted"]);
                    if (CommFunc.ConvertDBNullToBtInt(dr["FState"]) == 1) iRows = 0;

                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@FEntryID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FEntryID"]);
                    cmd.Parameters.Add("@FMemberTimeID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FMemberTimeID"]);
                    cmd.Parameters.Add("@FPosAmtMin", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPosAmtMin"]);
                    cmd.Parameters.Add("@FPosAmtMax", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPosAmtMax"]);
                    cmd.Parameters.Add("@FGiveAmount", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FGiveAmount"]);
                    cmd.Parameters.Add("@FDeleted", DbType.Int16).Value = CommFunc.ConvertDBNullToBtInt(dr["FDeleted"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.Parameters.Add("@FSourceCorpID", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FCorpID"]);
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    strCmd = "Select Max(FEntryID) as FLastID from t_MemberTimeGive";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }

                // After the commit, SysClass.SetTimeGiveFlag is refreshed from the new bands.
                if (dt.Rows.Count > 0) SysClass.SetTimeGiveFlag();

            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 积分规则
        /// </summary>
        /// <param name="ds"></param>
        private bool SetPosBase_IntRule(DataSet ds, int hDataType)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores the points rules; PRSpace and PR_Mc are written as empty strings.
                string strCmd = @"Insert Or Replace into VIP_PileRule(PRidh, PRG_zdm, P_FitemID,IsPile,SalesJe,PRSpace,PR_Mc)
	                            values(@PRidh,@PRG_zdm,@P_FitemID,@IsPile,@SalesJe,'','')";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@PRidh", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["PRidh"]);
                    cmd.Parameters.Add("@PRG_zdm", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["PRG_zdm"]);
                    cmd.Parameters.Add("@P_FitemID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["P_FitemID"]);
                    cmd.Parameters.Add("@IsPile", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["IsPile"]);
                    cmd.Parameters.Add("@SalesJe", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["SalesJe"]);
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0)
                {
                    strCmd = "Select Max(PRidh) as FLastID from VIP_PileRule";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 会员
        /// </summary>
        /// <param name="ds"></param>
        private bool SetPosBase_Member(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // Stores member cards. Several columns take fixed values, such as CardMadeBz and
                // PutOutBz of 1, BeginMoney of 0, and empty text fields, instead of server data.
                string strCmd = @"Insert Or Replace into VIP_UserInfo(VIP_InterID, VIP_VGID, CardNo, VIPagio, BeginDate, EndDate, CardType, 
                                  CardMadeBz, PutOutBz, CardState, UserName, Birthday, Telephone, Email, Address, 
                                  Password, mSpareFs, mSpareJe, BeginMoney, VIPspace, Updata_Fs, Updata_Je, 
                                  mSpareFsFlag, FTelepho1, FPapers, FOhterStr, FJob, FRemark, FIntroduce, FUser, 
                                  FVIP_Type, FAmountStr,FAmountFlag,FPointFlag,FCorpID,FQty,FSourceCorpID,FWxCardNo,FParentID,FSheFlag)
	                            values(@VIP_InterID, @VIP_VGID, @CardNo, @VIPagio, @BeginDate, @EndDate, @CardType, 
                                  1, 1, @CardState, @UserName, @FBirthday, @Telephone, @Email, @Address, 
                                  @Password, @mSpareFs, @mSpareJe, 0, '', 0, 0, 1, '', '', '', '', @FRemark, '', '', 
                                  0, @FAmountStr,@FAmountFlag,@FPointFlag,@FCorpID,@FQty,@FSourceCorpID,@FWxCardNo,@FParentID,@FSheFlag)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;
                int iCardType = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("@VIP_InterID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FItemID"]);
                    cmd.Parameters.Add("@VIP_VGID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FClassID"]);
                    cmd.Parameters.Add("@CardNo", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("@VIPagio", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FDiscount"]);
                    cmd.Parameters.Add("@BeginDate", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FStartTime"]);
                    cmd.Parameters.Add("@EndDate", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FEndTime"]);
                    // iCardType is set to 0 above and not changed, so CardType is stored as 0 for
                    // every member in this batch.
                    cmd.Parameters.Add("@CardType", DbType.Int64).Value = iCardType;
                    cmd.Parameters.Add("@UserName", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@Telephone", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FPhone"]);
                    cmd.Parameters.Add("@Email", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FEmail"]);
                    cmd.Parameters.Add("@Address", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FAddress"]);
                    cmd.Parameters.Add("@FRemark", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FRemark"]);
                    cmd.Parameters.Add("@Password", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FPassword"]);
                    cmd.Parameters.Add("@mSpareFs", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPoint"]);
                    cmd.Parameters.Add("@mSpareJe", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                    cmd.Parameters.Add("@FQty", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FQty"]);
                    cmd.Parameters.Add("@FAmountStr", DbType.String).Value = "";
                    // The card state takes the server's FDeleted value.
                    cmd.Parameters.Add("@CardState", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FDeleted"]);
                    cmd.Parameters.Add("@FAmountFlag", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["FAmountFlag"]);
                    cmd.Parameters.Add("@FPointFlag", DbType.Boolean).Value = CommFunc.ConvertDBNullToBooten(dr["FPointFlag"]);
                    cmd.Parameters.Add("@FBirthday", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FBirthday"]); ;
                    // Both corp columns take the member's own corp from the row, so shared members
                    // keep their source corp.
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FCorpID"]);
                    cmd.Parameters.Add("@FSourceCorpID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FCorpID"]);
                    cmd.Parameters.Add("@FWxCardNo", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FWxCardNo"]);
                    cmd.Parameters.Add("@FParentID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FParentID"]);
                    cmd.Parameters.Add("@FSheFlag", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FSheFlag"]);
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                transaction.Commit();

                DataTable dt2 = ds.Tables[1];
                // The progress mark is written for the last page only, as with the other paged
                // writers.
                if (isNeedToCreateLogFlag && dt2.Rows.Count > 0 && isSaveLog)
                {
                    strCmd = "Select Max(VIP_InterID) as FLastID from VIP_UserInfo";
                    DataTable dtTemp = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt2, dtTemp, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;
            }

            return bResult;
        }

        /// <summary>
        /// 商城订单(I不下载是否有商城订单，可以提示)
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataType"></param>
        private bool SetPosData_Mall(DataSet ds, int hDataType)
        {
            // Stores downloaded mall orders (masters and detail lines) in one transaction,
            // refreshes the new-order count, records progress, and plays a sound when orders
            // arrived.
            bool bResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return true;

            SQLiteConnection SqlCon = new SQLiteConnection(SysVar.sLocalCon);
            SqlCon.Open();
            SQLiteTransaction transaction = SqlCon.BeginTransaction();//开启事务
            try
            {
                // New masters get FSendFlag 0 and FTipFlag 0. FTipFlag 0 is what A_GetNewMaillBill
                // looks for, so these orders appear on its next check.
                string strCmd = @"Insert Or Replace into y_Mall_Master(KInterID, FBillNo, FDate, FTelephone, FAddress, FConsignee,FSendFlag,FTipFlag)
	                            values(@KInterID, @FBillNo, @FDate, @FTelephone, @FAddress, @FConsignee,0,0)";
                int iRows = 0;
                bool isNeedToCreateLogFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("KInterID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["KInterID"]);
                    cmd.Parameters.Add("FBillNo", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FBillNo"]);
                    cmd.Parameters.Add("FDate", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(dr["FDate"]);
                    cmd.Parameters.Add("FTelephone", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FTelephone"]);
                    cmd.Parameters.Add("FAddress", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FAddress"]);
                    cmd.Parameters.Add("FConsignee", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FConsignee"]);
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }


                // Detail lines come from table 1 and go in under the same transaction as the
                // masters, so an order never lands without its lines.
                strCmd = @"Insert Or Replace into y_Mall_Detail(MEntryID, MInterID, mEntryNo, mFGoodID, mFQty, mFActualPrice, mFRealAmount)
	                        values(@MEntryID, @MInterID, @mEntryNo, @mFGoodID, @mFQty, @mFActualPrice, @mFRealAmount)";
                Hashtable ht = new Hashtable();
                DataTable dtTemp = ds.Tables[1];
                foreach (DataRow dr in dtTemp.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = SqlCon;
                    cmd.Transaction = transaction;
                    cmd.CommandText = strCmd;
                    cmd.Parameters.Add("MEntryID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["MEntryID"]);
                    cmd.Parameters.Add("MInterID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["MInterID"]);
                    cmd.Parameters.Add("mEntryNo", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["mEntryNo"]);
                    cmd.Parameters.Add("mFGoodID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["mFGoodID"]);
                    cmd.Parameters.Add("mFQty", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                    cmd.Parameters.Add("mFActualPrice", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]);
                    cmd.Parameters.Add("mFRealAmount", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["mFRealAmount"]);
                    cmd.CommandTimeout = 0;

                    iRows = cmd.ExecuteNonQuery();
                    if (iRows <= 0) isNeedToCreateLogFlag = false;
                }
                // Masters and details commit together; a failure rolls back both.
                transaction.Commit();

                // Refreshes the count for listeners right after the orders are stored.
                SetNewBillState();

                // A constant FLastTime of 0 goes to SetDataExchange in place of the server's
                // exchange table.
                strCmd = "SELECT 0 as FLastTime";
                DataTable dt1 = DataHelperLocal.GetDataTable(strCmd);

                // Progress depends on the detail table having rows. Orders that arrived with no
                // lines do not move the mark.
                if (isNeedToCreateLogFlag && dtTemp.Rows.Count > 0)
                {
                    strCmd = "Select Max(KInterID) as FLastID from y_Mall_Master";
                    DataTable dtTemp1 = DataHelperLocal.GetDataTable(strCmd);
                    if (dtTemp1.Rows.Count > 0)
                        bResult = SysDataService.SetDataExchange(dt1, dtTemp1, hDataType);
                }
            }
            catch (Exception ex)
            {
                A_AddLog(hDataType.ToString() + ":" + ex.Message);

                transaction.Rollback();//回滚事务
            }
            finally
            {
                SqlCon.Close();
                SqlCon = null;

                // Runs in finally, so the alert plays whenever orders arrived, even if storing
                // them failed.
                if (dt.Rows.Count > 0) SysFunction.sound();
            }

            return bResult;
        }

        #endregion 数据下载

        #region 订单提示

        private void SetNewBillState()
        {
            try
            {
                // Skipped when nobody listens. Otherwise it fetches the current count text and
                // raises the event on the calling thread.
                if (sNewBillCount != null)
                {
                    SysFunction mSysFunction = new SysFunction();
                    // The count string is passed on as returned; errors while building or
                    // delivering it are swallowed.
                    string strTops = mSysFunction.GetNewBillCount();
                    sNewBillCount(strTops);
                }
            }
            catch (Exception)
            {

            }
        }
        //显示新单据信息
        private void SetNewBillShow(DataTable sBillList)
        {
            // A null table (returned by A_GetNewMaillBill on error) and an empty one are both
            // ignored, so no empty pop-up is shown.
            if (sBillList == null || sBillList.Rows.Count == 0)
            {
            }
            else
            {
                // Shows the list in the main window. If Owner is not a frmMainWin, the call throws
                // and is swallowed.
                try
                {
                    (Owner as frmMainWin).A_ShowMallBill(sBillList);
                }
                catch (Exception)
                {

                }
            }
        }

        #endregion 订单提示



        /// <summary>
        /// Wired to button2, which the designer sets to invisible.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                string sSql = @"SELECT c.mFAmount, c.mFActualAmount
                    FROM Pr_PosMx AS c INNER JOIN
                      Pr_PosK AS a ON c.MInterID = a.KInterID INNER JOIN
                      Pr_PosClass AS b ON a.mClassID = b.KInterID
                    Where b.k_Upbz = 1 and a.K_UpBz = 0 and a.KInterID = 76";
                DataTable dt = DataHelperLocal.GetDataTable(sSql);

                DataSet ds = DataHelperLocal.GetDataSet(sSql);

                if (ds.Tables[0].Rows.Count == 0) return;
            }
            catch
            {

            }
        }

        private void frmDataExchange_Shown(object sender, EventArgs e)
        {
            // Shown fires once, on the first display, so opening the form starts a manual sync at
            // once.
            btnSyn_Click(null, null);
        }

        private void frmDataExchange_Load(object sender, EventArgs e)
        {
            // The relative path resolves against the current working directory.
            // SetPosBase_GoodsImg queues files into this same GoodsImg folder, so it must exist
            // before images download.
            if (!Directory.Exists("GoodsImg"))
                Directory.CreateDirectory("GoodsImg");

            (Owner as frmMainWin).A_SetLog(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "开始启动订单检测程序。");

        }


        /// <summary>
        /// Win32 call that sets the machine's local clock from a SystemTime. It returns false on
        /// failure, for example when the process lacks the right to change the time.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SystemTime Time);

        /// <summary>
        /// Matches the Win32 SYSTEMTIME layout: eight 16-bit fields in this order, so it can be
        /// passed by reference to SetLocalTime.
        /// </summary>
        public struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;

            /// <summary>
            /// Copies a DateTime field by field. Each value fits in 16 bits: the year is at most
            /// 9999 and the milliseconds at most 999.
            /// </summary>
            public void FromDateTime(System.DateTime time)
            {
                wYear = (ushort)time.Year;
                wMonth = (ushort)time.Month;
                // DayOfWeek counts Sunday as 0, which is also how SYSTEMTIME counts, so the cast
                // carries the right day.
                wDayOfWeek = (ushort)time.DayOfWeek;
                wDay = (ushort)time.Day;
                wHour = (ushort)time.Hour;
                wMinute = (ushort)time.Minute;
                wSecond = (ushort)time.Second;
                wMilliseconds = (ushort)time.Millisecond;
            }
        } 	
    }
}
