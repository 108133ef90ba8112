/*
 * Builds the summary of a cashier's shift and closes the shift. BindData normalises the shift ID
 * and calls SetPosClassData to rebuild the one summary row in the local t_PosClassData table. It
 * then reads that row, joined with per-payment-method sums, into dt_rpt_Master, writes the
 * on-screen receipt line by line into dtList through binList, and merges sales and top-up amounts
 * per method into dt_rpt_Total. Printing sends dtList to a port printer, or loads a report
 * template whose FetchRecord event pulls detail records from dt_rpt_Master. Handover marks the
 * shift held in SysVar.iClassID as closed inside one SQLite transaction and then clears that ID in
 * memory. A waiting loop on a worker thread and the closing handler share runState, and that
 * thread reaches controls only through Invoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Data.SQLite;  //引入SQLite命名空间
using KSSecurity;
using Loading;

namespace POS
{
    /// <summary>
    /// 收银员交班
    /// </summary>
    public partial class frmSetClass : BaseForm.BaseForm
    {
        /// <summary>
        /// The handler is attached once, here. Each time the main report asks for records, its
        /// detail grid is rebuilt from dt_rpt_Master as that table stands at that moment, so
        /// BindData must have run before printing for the record set to hold real data.
        /// </summary>
        public frmSetClass()
        {
            InitializeComponent();
            Report.FetchRecord += new grproLib._IGridppReportEvents_FetchRecordEventHandler(ReportFetchRecord);
        }

        /// <summary>
        /// Backing table for the receipt lines shown in the grid. It stays null until BindData
        /// finds a summary row, and btnPrint returns at once while it is null.
        /// </summary>
        private DataTable dtList = null;
        /// <summary>
        /// Main handover report. Its FetchRecord handler is wired in the constructor, and its
        /// template is loaded from file only inside btnPrint_Click.
        /// </summary>
        protected grproLib.GridppReport Report = new grproLib.GridppReport();
        /// <summary>
        /// Each of these report objects pairs with the ReportFetchRecord_ method of the same theme,
        /// which copies the matching dt_rpt_ table into the report's detail grid.
        /// </summary>
        protected grproLib.GridppReport rptDepTimeList = new grproLib.GridppReport();
        protected grproLib.GridppReport rptDepositList = new grproLib.GridppReport();
        protected grproLib.GridppReport rptDepTotalList = new grproLib.GridppReport();
        protected grproLib.GridppReport rptTotalList = new grproLib.GridppReport();
        protected grproLib.GridppReport rptGoodsList = new grproLib.GridppReport();
        /// <summary>
        /// ID of the shift whose summary is shown. It starts as "0", and BindData replaces it with
        /// the parsed number as text. It can differ from SysVar.iClassID, which is the shift that
        /// handover closes.
        /// </summary>
        public string iMyClassID = "0";
        private Dictionary<string, string> Fc_Interface = new Dictionary<string, string>();

        #region Report
        /// <summary>
        /// 交班单
        /// </summary>
        private void ReportFetchRecord()
        {
            // Emptying first makes each fetch a fresh copy of dt_rpt_Master, so records from an
            // earlier fetch do not pile up when the report asks for data again.
            Report.DetailGrid.Recordset.Empty();
            // dt_rpt_Master holds one row per payment method used in the shift. Each detail record
            // repeats the shift totals and carries that row's method name and amount.
            foreach (DataRow dr in dt_rpt_Master.Rows)
            {
                // Each record is opened with Append, filled field by field, and committed with
                // Post at the end of the loop body.
                Report.DetailGrid.Recordset.Append();
                Report.FieldByName("交班单号").AsString = CommFunc.ConvertDBNullToString(dr["FClassBillNo"]);
                Report.FieldByName("班次").AsString = CommFunc.ConvertDBNullToString(dr["FClassName"]);
                // Both times go through ConvertDBNullToDateTime. The end time is set in
                // SetPosClassData from the last receipt or, failing that, from the current local
                // time.
                Report.FieldByName("开始时间").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["FDate_Begin"]);
                Report.FieldByName("结束时间").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["FDate_End"]);
                Report.FieldByName("总单数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FBillCount"]);
                Report.FieldByName("收银编码").AsString = CommFunc.ConvertDBNullToString(dr["FHanderNumber"]);
                Report.FieldByName("收银员姓名").AsString = CommFunc.ConvertDBNullToString(dr["FHanderName"]);
                Report.FieldByName("当班钱箱金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["BeginBoxMoney"]);
                Report.FieldByName("应收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmountTotal"]);
                Report.FieldByName("折扣金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FDisAmountTotal"]);
                Report.FieldByName("实收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FRealAmountTotal"]);
                Report.FieldByName("优惠金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FReduceAmount"]);
                // Grand total from the master query: opening box money plus received total plus
                // member top-ups, each null taken as 0. For example, 200.00 + 1500.00 + 300.00
                // gives 2000.00.
                Report.FieldByName("合计总金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAllAmount"]);
                // The already-handed-in amount is written as a fixed 0 and is not read from the
                // row.
                Report.FieldByName("已交款金额").AsFloat = 0;
                Report.FieldByName("会员充值金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FVIPSpareAmount"]);
                Report.FieldByName("付款方式").AsString = CommFunc.ConvertDBNullToString(dr["mpayname"]);
                Report.FieldByName("付款金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mPayAmount"]);
                Report.FieldByName("总商品数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FGoodsCount"]);


                // These two amounts are written as text through AsString, unlike the float fields
                // around them.
                Report.FieldByName("退货金额").AsString = CommFunc.ConvertDBNullToString(dr["FReturnDataTotal"]);
                Report.FieldByName("现金金额").AsString = CommFunc.ConvertDBNullToString(dr["FCashAmount"]);
                // Both credit fields are filled only when the loaded template has the 赊账金额 column.
                // Templates without that column skip the pair.
                if (Report.ColumnByName("赊账金额") != null)
                {
                    Report.FieldByName("赊账金额").AsString = CommFunc.ConvertDBNullToString(dr["FSheAmount"]);
                    Report.FieldByName("还账金额").AsString = CommFunc.ConvertDBNullToString(dr["FSheBakAmount"]);
                }
                // Any exception while setting a times-card field is swallowed, and the record is
                // still posted below with the remaining fields.
                try
                {
                    Report.FieldByName("次卡消费次数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FSetTimeQty"]);
                }
                catch
                {
                }
                try
                {
                    Report.FieldByName("次卡充值金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FGetTimeAmt"]);
                }
                catch
                {
                }

                Report.DetailGrid.Recordset.Post();
            }
        }
        /// <summary>
        /// 充值明细
        /// </summary>
        private void ReportFetchRecord_Deposit()
        {
            // An exception anywhere in this body ends the loop silently, so the report gets only
            // the records posted before the failure.
            try
            {
                rptDepositList.DetailGrid.Recordset.Empty();
                // dt_rpt_Deposit holds top-ups of data types 1 and 6 grouped by payment method,
                // ordered by mpayid, as queried in BindData.
                foreach (DataRow dr in dt_rpt_Deposit.Rows)
                {
                    rptDepositList.DetailGrid.Recordset.Append();
                    rptDepositList.FieldByName("充值方式编码").AsString = CommFunc.ConvertDBNullToString(dr["mpayzdm"]);
                    rptDepositList.FieldByName("充值方式名称").AsString = CommFunc.ConvertDBNullToString(dr["mpayname"]);
                    rptDepositList.FieldByName("充值金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmount"]);
                    rptDepositList.FieldByName("实收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FRealAmount"]);

                    rptDepositList.DetailGrid.Recordset.Post();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 充值统计
        /// </summary>
        private void ReportFetchRecord_DepTotal()
        {
            try
            {
                rptDepTotalList.DetailGrid.Recordset.Empty();
                // dt_rpt_DepTotal covers data types 1, 3 and 6, which is the same set that
                // BindData merges into the combined payment totals.
                foreach (DataRow dr in dt_rpt_DepTotal.Rows)
                {
                    rptDepTotalList.DetailGrid.Recordset.Append();
                    rptDepTotalList.FieldByName("充值方式编码").AsString = CommFunc.ConvertDBNullToString(dr["mpayzdm"]);
                    rptDepTotalList.FieldByName("充值方式名称").AsString = CommFunc.ConvertDBNullToString(dr["mpayname"]);
                    rptDepTotalList.FieldByName("充值金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmount"]);
                    rptDepTotalList.FieldByName("实收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FRealAmount"]);
                    rptDepTotalList.DetailGrid.Recordset.Post();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 收款统计
        /// </summary>
        private void ReportFetchRecord_Total()
        {
            try
            {
                rptTotalList.DetailGrid.Recordset.Empty();
                // dt_rpt_Total is the merged sales and top-up table, sorted by mpayid. BindData
                // gives FAmount and FRealAmount the same value on every row, so both report
                // columns match.
                foreach (DataRow dr in dt_rpt_Total.Rows)
                {
                    rptTotalList.DetailGrid.Recordset.Append();
                    rptTotalList.FieldByName("付款方式编码").AsString = CommFunc.ConvertDBNullToString(dr["mpayzdm"]);
                    rptTotalList.FieldByName("付款方式名称").AsString = CommFunc.ConvertDBNullToString(dr["mpayname"]);
                    rptTotalList.FieldByName("应收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmount"]);
                    rptTotalList.FieldByName("实收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FRealAmount"]);
                    rptTotalList.DetailGrid.Recordset.Post();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 时点收费统计
        /// </summary>
        private void ReportFetchRecord_DepTime()
        {
            // Unlike the neighbouring fetch methods, this one has no try block, so an exception
            // here reaches whoever raised the fetch.
            rptDepTimeList.DetailGrid.Recordset.Empty();
            foreach (DataRow dr in dt_rpt_DepTime.Rows)
            {
                rptDepTimeList.DetailGrid.Recordset.Append();
                rptDepTimeList.FieldByName("充值方式编码").AsString = CommFunc.ConvertDBNullToString(dr["mpayzdm"]);
                rptDepTimeList.FieldByName("充值方式名称").AsString = CommFunc.ConvertDBNullToString(dr["mpayname"]);
                rptDepTimeList.FieldByName("充值金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmount"]);
                rptDepTimeList.FieldByName("实收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FRealAmount"]);
                rptDepTimeList.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 当班商品统计
        /// </summary>
        private void ReportFetchRecord_GoodsList()
        {
            // Same Empty, Append and Post pattern, with one detail record per row of
            // dt_rpt_GoodsList.
            try
            {
                rptGoodsList.DetailGrid.Recordset.Empty();
                foreach (DataRow dr in dt_rpt_GoodsList.Rows)
                {
                    rptGoodsList.DetailGrid.Recordset.Append();
                    rptGoodsList.FieldByName("商品编码").AsString = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                    rptGoodsList.FieldByName("商品名称").AsString = CommFunc.ConvertDBNullToString(dr["FName"]);
                    rptGoodsList.FieldByName("数量").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FQty"]);
                    rptGoodsList.FieldByName("金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmount"]);
                    rptGoodsList.DetailGrid.Recordset.Post();
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// 将数据写入t_PosClassData
        /// </summary>
        private void SetPosClassData(string sClassID)
        {
            // The three blocks of SQL run in sequence. Their error strings are appended, so one
            // failing block does not stop the later ones. All errors are shown at once at the end.
            try
            {
                // The two credit totals are summed before the insert because the insert embeds
                // them as literal values rather than joining VIP_SpareJe.
                decimal iFSheAmount = 0;
                decimal iFSheBakAmount = 0;

                // t_PosClassData holds exactly one shift summary. It is wiped before each rebuild,
                // so only one shift can be summarised at a time.
                SysClass.SetPosClassData(iMyClassID, false);
                string sSql = "delete from t_PosClassData";
                string sErr = DataHelperLocal.ExecuteSQL(sSql);

                // Credit is summed only for payment type 19. Credit repayments below are summed
                // over every payment type.
                sSql = string.Format("select ifnull(sum(FSheAmount),0) as FSheAmount from VIP_SpareJe where mClassID={0} and FPayTypeID=19", sClassID);
                // GetDataTable returns the single aggregate row. Its FSheAmount is read through
                // ConvertDBNullToDecimal, like the other amounts here.
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                // ifnull(sum(...),0) always yields exactly one row, so Rows[0] is safe even when
                // the shift has no records.
                iFSheAmount = CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FSheAmount"]);
                sSql = string.Format("select ifnull(sum(FSheBakAmount),0) as FSheBakAmount from VIP_SpareJe where mClassID={0}", sClassID);
                dt = DataHelperLocal.GetDataTable(sSql);
                iFSheBakAmount = CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FSheBakAmount"]);

                // The two credit totals go into the SQL text as literal numbers. The insert writes
                // nothing if the shift ID matches no Pr_PosClass row. All later updates then
                // change zero rows and the summary stays empty.
                sSql = string.Format(@"Insert into t_PosClassData(FClassBillNo,FClassName,FDate_Begin,FDate_End,FBillCount,
	                    FHanderNumber,FHanderName,FAmountTotal,FRealAmountTotal,FDisAmountTotal,FReduceAmount,
                        FReduceAmountTotal,BeginBoxMoney,FVIPSpareAmount,FClassID,FSheAmount,FSheBakAmount)
	                    SELECT Pr_PosClass.ClassBillNo AS FClassBillNo, 
	                          B_ClassInfo.FClassName AS FClassName, Pr_PosClass.BeginTime AS FDate_Begin, 
	                          Pr_PosClass.EndTime AS FDate_End, IFNULL(COUNT(Pr_PosK.PBillNo), 0) 
	                          AS FBillCount, handlers.hazdm AS FHanderNumber, 
	                          handlers.hamc AS FHanderName, IFNULL(SUM(Pr_PosK.PAmount/1.0000), 0) 
	                          AS FAmountTotal, IFNULL(SUM(Pr_PosK.PRealAmount/1.0000), 0) AS FRealAmountTotal, 
	                          IFNULL(SUM(Pr_PosK.PDisAmount/1.0000), 0) AS FDisAmountTotal, 
	                          IFNULL(SUM(Pr_PosK.PReduceAmount/1.0000), 0) AS FReduceAmount, 
	                          IFNULL(SUM((Pr_PosK.PDisAmount + Pr_PosK.PReduceAmount)/1.0000), 0) 
	                          AS FReduceAmountTotal,IFNULL(Pr_PosClass.FBoxBeginAmount,0) AS BeginBoxMoney,
                              IFNULL(Pr_PosClass.FVIPSpareAmount,0) AS FVIPSpareAmount,{0} as FClassID,
                              {1} as FSheAmount,{2} as FSheBakAmount
	                    FROM Pr_PosClass LEFT OUTER JOIN
	                          B_ClassInfo ON Pr_PosClass.mClassItemID = B_ClassInfo.FItemID LEFT OUTER JOIN
	                          handlers ON Pr_PosClass.CLczyID = handlers.haID LEFT OUTER JOIN
	                          Pr_PosK ON Pr_PosClass.KInterID = Pr_PosK.mClassID
	                    WHERE (Pr_PosClass.KInterID = {0})
	                    GROUP BY Pr_PosClass.ClassBillNo, B_ClassInfo.FClassName, Pr_PosClass.BeginTime, 
	                          Pr_PosClass.EndTime, handlers.hazdm, handlers.hamc,Pr_PosClass.FBoxBeginAmount,FVIPSpareAmount", sClassID, iFSheAmount, iFSheBakAmount);

                // Several columns written by this insert are overwritten by the batch below, which
                // recounts them with stricter filters.
                sErr += DataHelperLocal.ExecuteSQL(sSql);

                //总商品数
                sSql = string.Format(@"Update t_PosClassData Set FGoodsCount = ifnull((SELECT COUNT(Pr_PosMx.MEntryID) FROM Pr_PosK INNER JOIN
	                Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID where Pr_PosK.mClassID = {0} and Pr_PosMx.mFPOSType = 1),0);", sClassID);
                // The second statement reads the FGoodsCount set by the first and subtracts lines
                // of type -1 from lines of type 1. For example, 12 lines of type 1 and 2 of type
                // -1 leave 10. The two must stay in this order.
                sSql += string.Format(@"Update t_PosClassData Set FGoodsCount = FGoodsCount - ifnull((SELECT COUNT(Pr_PosMx.MEntryID) FROM Pr_PosK INNER JOIN
	                Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID where Pr_PosK.mClassID = {0} and Pr_PosMx.mFPOSType = -1),0);", sClassID);
                //会员充值
                sSql += string.Format(@"update t_PosClassData set FVIPSpareAmount = (Select SUM(mActualAmount/1.0000) FROM VIP_SpareJe
                    WHERE mClassID = {0} AND (mDatatype = 1 or mDatatype = 6) and FStockID={1} and ifnull(FEntryID,0)>0 and FStatus=82);
                    update t_PosClassData set FGetTimeAmt = (Select SUM(mActualAmount/1.0000) FROM VIP_SpareJe
                    WHERE mClassID = {0} AND mDatatype = 3 and FEntryID>0 and FStatus=82);", sClassID, SysVar.iStockID);

                //现金总额
                sSql += string.Format(@"update t_PosClassData set FCashAmount = ifnull((SELECT Sum(Pr_PosPay.POS_PayJe/1.0000) FROM Pr_PosK INNER JOIN
	                Pr_PosPay ON Pr_PosK.KInterID = Pr_PosPay.MInterID where Pr_PosK.mClassID = {0} and Pr_PosPay.POS_PayID = 0),0);
                    update t_PosClassData set FCashAmount = FCashAmount + ifnull((SELECT Sum(mActualAmount/1.0000) FROM VIP_SpareJe 
                    where mClassID = {0} and (mDatatype = 1 or mDatatype = 3 or mDatatype = 6) and FPayTypeID = 0 and ifnull(FEntryID,0)>0 and FStatus=82),0);", sClassID);

                //小票总单数
                sSql += string.Format(@"Update t_PosClassData Set FBillCount = ifnull((Select COUNT(KInterID) FROM Pr_PosK WHERE (DayReckon_bz = 0) and (PRealAmount > 0) and (mClassID = {0})),0);", sClassID );

                // Sums mActualAmount of the shift's type -3 rows with FStatus 91 or 92, and ifnull
                // turns no rows into 0. Unlike the top-up updates in the same batch, it has no
                // FEntryID condition.
                sSql += string.Format(@"Update t_PosClassData Set FSetTimeQty = ifnull((Select Sum(mActualAmount/1.0000) FROM VIP_SpareJe WHERE mDatatype = -3  and mClassID = {0} and (FStatus=91 or FStatus=92)),0);", sClassID);

                //最后的结束时间
                sSql += string.Format(@"Update t_PosClassData Set FDate_End = (Select PPOSTime from Pr_PosK where mClassID = {0} order by KInterID desc,rowid limit 0,1);", sClassID);
                // The previous update takes the PPOSTime of the shift's receipt with the highest
                // KInterID. When the shift has no receipts, the subquery yields NULL, and this
                // statement then puts in the current local time.
                sSql += string.Format(@"Update t_PosClassData Set FDate_End = datetime('now','localtime') where FDate_End is null;", sClassID);
                // The whole batch of updates runs as one ExecuteSQL call. Order matters, because
                // the FGoodsCount, FCashAmount and FDate_End statements each read a value that an
                // earlier statement in the batch wrote.
                sErr += DataHelperLocal.ExecuteSQL(sSql);

                // Only non-empty accumulated error text is shown. An exception thrown rather than
                // returned goes to the catch instead and skips the rest of the method.
                if (sErr != "") MessageBox.Show(sErr);
            }
            catch (Exception ex)
            {
                // In this path only the exception's own message is shown. Error text gathered in
                // sErr up to that point is not displayed.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// These tables start empty, so a fetch handler that runs before BindData finds zero rows
        /// instead of a null table. BindData replaces most of them with fresh query results.
        /// </summary>
        DataTable dt_rpt_Master = new DataTable();//主单信息
        DataTable dt_rpt_DepTime = new DataTable();//时点收费统计
        DataTable dt_rpt_Deposit = new DataTable();//充值明细
        DataTable dt_rpt_DepTotal = new DataTable();//充值统计
        DataTable dt_rpt_Total = new DataTable();//收款统计
        DataTable dt_rpt_GoodsList = new DataTable();
        /// <summary>
        /// 填充窗体
        /// </summary>
        /// <param name="sClassID"></param>
        public void BindData(string sClassID)
        {
            // A non-numeric ID parses to 0, so every query below runs for shift 0 rather than
            // failing.
            long lClassID;
            long.TryParse(sClassID, out lClassID);
            // Writing back the parsed value turns the ID into plain integer text. For example, "
            // 0012" becomes "12" before it is formatted into SQL.
            sClassID = lClassID.ToString();
            // The normalised text lets the comparison with SysVar.iClassID.ToString() below match
            // IDs that only differ by padding or leading zeros.
            iMyClassID = sClassID;
            // Only the current shift can be closed from here. Viewing another shift's summary
            // disables the handover button.
            if (this.Owner != null && iMyClassID != SysVar.iClassID.ToString())
            {
                btnOK.Enabled = false;
            }
            // Without the print-data right, the summary grid and the print button are hidden, but
            // the data is still built.
            if (this.Owner != null && !(this.Owner as frmMainWin).A_GetRsPos("mPrinDataBz", true, false ,0))
            {
                gridList.Visible = false;
                btnPrint.Visible = false;
            }
            // This must run before the master query, which reads only t_PosClassData.
            SetPosClassData(sClassID);
            //主表信息
            string sSql = string.Format(@"select a.FIndex,a.FClassBillNo,a.FClassName,a.FDate_Begin,a.FDate_End,a.FBillCount,a.FHanderNumber, 
                        a.FHanderName,a.BeginBoxMoney,a.FAmountTotal,a.FRealAmount_Pay1,a.FRealAmount_Pay2,a.FRealAmount_Pay3,a.FRealAmount_Pay4, 
                        a.FRealAmount_Pay5,a.FRealAmount_Pay6,a.FRealAmountTotal,a.FDisAmountTotal,a.FReduceAmount,a.FReduceAmountTotal,
                        a.FReturnDataTotal,a.FVIPSpareAmount,a.FDatatype,a.FGoodsCount,a.FClassID,a.FSetTimeQty,a.FGetTimeAmt,a.FCashAmount,
                        b.mpayid, b.mpayzdm,b.mpayname,b.mPayAmount, b.mClassID,
                        ifnull(a.BeginBoxMoney,0)+ifnull(a.FRealAmountTotal,0)+ifnull(a.FVIPSpareAmount,0) as FAllAmount,
                        ifnull(a.FSheAmount,0) as FSheAmount,ifnull(a.FSheBakAmount,0) as FSheBakAmount
                       from t_PosClassData as a LEFT OUTER JOIN
                          (SELECT PayTypeInfo.mpayid, PayTypeInfo.mpayzdm,PayTypeInfo.mpayname, 
                               SUM(Pr_PosPay.POS_PayJe/1.0000) AS mPayAmount, Pr_PosK.mClassID
                         FROM Pr_PosPay INNER JOIN
                               PayTypeInfo ON Pr_PosPay.POS_PayID = PayTypeInfo.mpayid INNER JOIN
                               Pr_PosK ON Pr_PosPay.MInterID = Pr_PosK.KInterID
                         WHERE (Pr_PosK.mClassID = {0}) and Pr_PosPay.POS_PayJe <> 0 
                         GROUP BY PayTypeInfo.mpayid, PayTypeInfo.mpayzdm,PayTypeInfo.mpayname, Pr_PosK.mClassID) as b ON a.FClassID = b.mClassID 
                        ", sClassID);
            // The LEFT JOIN gives one master row per payment method used in the shift. When no
            // payment exists it gives one row with null payment columns. The shift totals repeat
            // on every row, so totals are read from the first row only.
            dt_rpt_Master = DataHelperLocal.GetDataTable(sSql);
            // With no master row the shift ID matched no Pr_PosClass row. The grid and dtList then
            // keep their previous state, which is null on a first call, so printing does nothing.
            if (dt_rpt_Master.Rows.Count > 0)
            {
                DataRow drMaster = dt_rpt_Master.Rows[0];

                //主表信息起始行
                sSql = "SELECT MEntryID,mFItemID, mFName, mFAmount,mFName as mFPayName FROM Temp_Pr_PosMx WHERE (1 = 0)";
                // The WHERE 1 = 0 query returns no rows, only the column schema. This gives an
                // empty table with MEntryID, mFItemID, mFName, mFAmount and mFPayName to fill by
                // hand.
                dtList = DataHelperLocal.GetDataTable(sSql);
                //收款统计
                string sSql_FT = @"SELECT b.mpayid,b.mpayzdm, b.mpayname, a.mVIPSpareJe AS FAmount, a.mActualAmount AS FRealAmount
                                FROM VIP_SpareJe AS a INNER JOIN
                                PayTypeInfo AS b ON a.FPayTypeID = b.mpayid
                                WHERE 1 = 0";
                // Same technique: an empty table with mpayid, mpayzdm, mpayname, FAmount and
                // FRealAmount columns, which the payment loops below fill.
                dt_rpt_Total = DataHelperLocal.GetDataTable(sSql_FT);

                // Binding before adding rows lets every AddNew below create a row in dtList. The
                // grid shows it through the mFName column's DataPropertyName.
                binList.DataSource = dtList;

                DataRow dr;
                // Each receipt line follows the same steps. AddNew creates a pending row, mFName
                // is set, and EndEdit commits it, so dtList keeps the lines in the order they were
                // added.
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "        收银员交班单";
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "单    号:" + drMaster["FClassBillNo"].ToString();
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "收 银 员:" + drMaster["FHanderName"].ToString();
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                // DataRow column lookup falls back to a case-insensitive match, so "FDate_begin"
                // finds the FDate_Begin column of the master query.
                dr["mFName"] = "首单时间:" + drMaster["FDate_begin"].ToString();
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "末单时间:" + drMaster["FDate_End"].ToString();
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "总 单 数:" + drMaster["FBillCount"].ToString();
                binList.EndEdit();
                // Running cash figure. It starts at the opening box money, and the combined cash
                // totals are added to it further down for the cash-on-hand line.
                decimal iBeginBoxMoney = CommFunc.ConvertDBNullToDecimal(drMaster["BeginBoxMoney"]);
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "当班时钱箱余额:" + iBeginBoxMoney.ToString("#0.00");
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "-----------------------------";
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "收款方式(消费金额)    收款金额";
                binList.EndEdit();
                // Each master row is one payment method, so this prints one line per method. Only
                // non-zero amounts are copied into the combined payment totals.
                foreach (DataRow dr_Pay1 in dt_rpt_Master.Rows)
                {
                    dr = ((DataRowView)binList.AddNew()).Row;
                    // GetSubName pads the method name to 19 characters before the amount is
                    // appended. For example, a two-character name plus 17 spaces, then "120.50".
                    dr["mFName"] = GetSubName(dr_Pay1["mpayname"].ToString()) + CommFunc.ConvertDBNullToDecimal(dr_Pay1["mPayAmount"]).ToString("#0.00");
                    binList.EndEdit();
                    if (CommFunc.ConvertDBNullToDecimal(dr_Pay1["mPayAmount"]) != 0)
                    {
                        // Rows.Add() with no values adds a row of defaults to the table at once,
                        // so the assignments below edit a row that is already part of
                        // dt_rpt_Total.
                        DataRow drT = dt_rpt_Total.Rows.Add();
                        drT["mpayid"] = dr_Pay1["mpayid"];
                        drT["mpayzdm"] = dr_Pay1["mpayzdm"];
                        drT["mpayname"] = GetSubName(dr_Pay1["mpayname"].ToString());
                        // A sales payment has no separate face value here, so FAmount and
                        // FRealAmount both get the paid amount.
                        drT["FAmount"] = CommFunc.ConvertDBNullToDecimal(dr_Pay1["mPayAmount"]);
                        drT["FRealAmount"] = CommFunc.ConvertDBNullToDecimal(dr_Pay1["mPayAmount"]);
                    }
                }
                dr = ((DataRowView)binList.AddNew()).Row;
                // Receivable, discount and received totals come from the first master row, which
                // repeats the shift totals on every row.
                dr["mFName"] = "应收金额合计:" + CommFunc.ConvertDBNullToDecimal(drMaster["FAmountTotal"]).ToString("#0.00");
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "折扣金额合计:" + CommFunc.ConvertDBNullToDecimal(drMaster["FDisAmountTotal"]).ToString("#0.00");
                binList.EndEdit();
                // The discount line is derived, not read. For example, receivable 100.00, discount
                // 10.00 and received 85.00 show 5.00 here.
                decimal iHeBDiscount = CommFunc.ConvertDBNullToDecimal(drMaster["FAmountTotal"]) - CommFunc.ConvertDBNullToDecimal(drMaster["FDisAmountTotal"]) - CommFunc.ConvertDBNullToDecimal(drMaster["FRealAmountTotal"]);
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "优惠金额合计:" + iHeBDiscount.ToString("#0.00");
                binList.EndEdit();

                // This line uses no "#0.00" format, so its decimal places follow the stored value.
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "会员赊账金额:" + CommFunc.ConvertDBNullToDecimal(drMaster["FSheAmount"]);
                binList.EndEdit();

                // Credit sales are taken out of the received total. For example, received 500.00
                // with 120.00 on credit shows 380.00.
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "实收金额合计:" + (CommFunc.ConvertDBNullToDecimal(drMaster["FRealAmountTotal"]) - CommFunc.ConvertDBNullToDecimal(drMaster["FSheAmount"])).ToString("#0.00");
                binList.EndEdit();

                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "-----------------------------";
                binList.EndEdit();

                //充值方式
                sSql = @"SELECT b.mpayid, b.mpayzdm, b.mpayname, SUM(a.mVIPSpareJe/1.0000) AS FAmount, 
                        SUM(a.mActualAmount/1.0000) AS FRealAmount
                        FROM VIP_SpareJe AS a INNER JOIN
                        PayTypeInfo AS b ON a.FPayTypeID = b.mpayid
                        WHERE ({0}) AND (a.mClassID = {1}) and ifnull(FEntryID,0)>0
                        GROUP BY b.mpayid, b.mpayzdm, b.mpayname Order by b.mpayid";
                // Top-up detail covers data types 1 and 6. This is the same set the
                // FVIPSpareAmount update in SetPosClassData sums.
                sSql = string.Format(sSql, "a.mDatatype = 1 or a.mDatatype = 6", iMyClassID);

                //充值统计
                dt_rpt_Deposit = DataHelperLocal.GetDataTable(sSql);

                //时点收费统计
                sSql = @"SELECT b.mpayid, b.mpayzdm, b.mpayname, SUM(a.mVIPSpareJe/1.0000) AS FAmount, 
                        SUM(a.mActualAmount/1.0000) AS FRealAmount
                        FROM VIP_SpareJe AS a INNER JOIN
                        PayTypeInfo AS b ON a.FPayTypeID = b.mpayid
                        WHERE ({0}) AND (a.mClassID = {1}) and ifnull(FEntryID,0)>0
                        GROUP BY b.mpayid, b.mpayzdm,b.mpayname Order by b.mpayid";
                // Type 3 is charged separately; the same type feeds FGetTimeAmt above.
                sSql = string.Format(sSql, "a.mDatatype = 3", iMyClassID);
                // dt_rpt_DepTime is the table that ReportFetchRecord_DepTime copies into its
                // report.
                dt_rpt_DepTime = DataHelperLocal.GetDataTable(sSql);

                //充值合计
                sSql = @"SELECT b.mpayid, b.mpayzdm, b.mpayname, SUM(a.mVIPSpareJe/1.0000) AS FAmount, 
                        SUM(a.mActualAmount/1.0000) AS FRealAmount
                        FROM VIP_SpareJe AS a INNER JOIN
                        PayTypeInfo AS b ON a.FPayTypeID = b.mpayid
                        WHERE ({0}) AND (a.mClassID = {1}) and ifnull(FEntryID,0)>0
                        GROUP BY b.mpayid, b.mpayzdm,b.mpayname Order by b.mpayid";
                // The combined top-up set is types 1, 3 and 6, matching the cash-total query in
                // SetPosClassData. Only these rows are added to the payment totals below.
                sSql = string.Format(sSql, "a.mDatatype = 1 or a.mDatatype = 3 or a.mDatatype = 6", iMyClassID);
                dt_rpt_DepTotal = DataHelperLocal.GetDataTable(sSql);
                // The section heading is added only when at least one top-up method exists, so a
                // shift without top-ups shows no empty section.
                if (dt_rpt_DepTotal.Rows.Count > 0)
                {
                    dr = ((DataRowView)binList.AddNew()).Row;
                    dr["mFName"] = "收款方式(会员充值)    收款金额";
                    binList.EndEdit();
                }
                foreach (DataRow dr_Pay2 in dt_rpt_DepTotal.Rows)
                {
                    dr = ((DataRowView)binList.AddNew()).Row;
                    // The line shows the top-up's real amount, not its face value, which matches
                    // the amount merged into the totals below.
                    dr["mFName"] = GetSubName(dr_Pay2["mpayname"].ToString()) + CommFunc.ConvertDBNullToDecimal(dr_Pay2["FRealAmount"]).ToString("#0.00");
                    binList.EndEdit();

                    // Top-ups are merged into the sales totals by payment method ID. A method used
                    // for both sales and top-ups ends up as one row with both amounts added.
                    DataRow[] drTotal = dt_rpt_Total.Select("mpayid = " + dr_Pay2["mpayid"].ToString());
                    // Select builds a filter from the ID text. For example, ID 3 gives "mpayid =
                    // 3". Only the first match is updated.
                    if (drTotal.Length > 0)
                    {
                        DataRow drT = drTotal[0];
                        drT.BeginEdit();
                        // FAmount also gets the top-up's real amount, not its face value. This
                        // keeps both columns of the combined total equal.
                        drT["FAmount"] = CommFunc.ConvertDBNullToDecimal(drT["FAmount"]) + CommFunc.ConvertDBNullToDecimal(dr_Pay2["FRealAmount"]);
                        drT["FRealAmount"] = CommFunc.ConvertDBNullToDecimal(drT["FRealAmount"]) + CommFunc.ConvertDBNullToDecimal(dr_Pay2["FRealAmount"]);
                        drT.EndEdit();
                    }
                    else
                    {
                        // A method that took top-ups but no sales in the shift gets a new row,
                        // built the same way as the sales rows.
                        DataRow drT = dt_rpt_Total.Rows.Add();
                        drT["mpayid"] = dr_Pay2["mpayid"];
                        drT["mpayzdm"] = dr_Pay2["mpayzdm"];
                        drT["mpayname"] = GetSubName(dr_Pay2["mpayname"].ToString());
                        drT["FAmount"] = CommFunc.ConvertDBNullToDecimal(dr_Pay2["FRealAmount"]);
                        drT["FRealAmount"] = CommFunc.ConvertDBNullToDecimal(dr_Pay2["FRealAmount"]);
                    }
                }
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "会员充值金额:" + CommFunc.ConvertDBNullToDecimal(drMaster["FVIPSpareAmount"]).ToString("#0.00");
                binList.EndEdit();

                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "会员还账金额:" + CommFunc.ConvertDBNullToDecimal(drMaster["FSheBakAmount"]).ToString("#0.00");
                binList.EndEdit();

                dr = ((DataRowView)binList.AddNew()).Row;
                // For example, top-ups of 300.00 with 100.00 of it repaying credit show 200.00 as
                // actually topped up.
                dr["mFName"] = "实际充值金额:" + (CommFunc.ConvertDBNullToDecimal(drMaster["FVIPSpareAmount"]) - CommFunc.ConvertDBNullToDecimal(drMaster["FSheBakAmount"])).ToString("#0.00");
                binList.EndEdit();

                dr = ((DataRowView)binList.AddNew()).Row;
                // Times-card top-ups come from FGetTimeAmt, the sum over data type 3 written in
                // SetPosClassData.
                dr["mFName"] = "次卡充值金额:" + CommFunc.ConvertDBNullToDecimal(drMaster["FGetTimeAmt"]).ToString("#0.00");
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;

                // No format string is used, so the number prints in the decimal's own scale, which
                // follows the value converted from the summary row.
                dr["mFName"] = "次卡消费次数:" + CommFunc.ConvertDBNullToDecimal(drMaster["FSetTimeQty"]).ToString();
                binList.EndEdit();

                // Sorting through DefaultView and ToTable replaces the table. Nothing may keep a
                // reference to the old dt_rpt_Total after this.
                dt_rpt_Total.DefaultView.Sort = "mpayid";
                dt_rpt_Total = dt_rpt_Total.DefaultView.ToTable();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "-----------------------------";
                binList.EndEdit();
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "收款方式(合计)        收款金额";
                binList.EndEdit();
                // Iterates the sorted copy, so the combined section lists methods in ascending
                // mpayid order.
                foreach (DataRow dr_Pay3 in dt_rpt_Total.Rows)
                {
                    dr = ((DataRowView)binList.AddNew()).Row;
                    dr["mFName"] = GetSubName(dr_Pay3["mpayname"].ToString()) + CommFunc.ConvertDBNullToDecimal(dr_Pay3["FRealAmount"]).ToString("#0.00");
                    binList.EndEdit();
                    // Payment method ID 0 is treated as cash. Its combined sales and top-up amount
                    // is added to the opening box money for the cash-on-hand line.
                    if (CommFunc.ConvertDBNullToInt32(dr_Pay3["mpayid"]) == 0)
                    {
                        // For example, opening box money 200.00 and a combined cash row of 350.00
                        // give 550.00 on the cash-total line.
                        iBeginBoxMoney += CommFunc.ConvertDBNullToDecimal(dr_Pay3["FRealAmount"]);
                    }
                }
                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "-----------------------------";
                binList.EndEdit();

                dr = ((DataRowView)binList.AddNew()).Row;
                dr["mFName"] = "现金总额：" + iBeginBoxMoney.ToString("#0.00") + " (含钱箱余额)";
                binList.EndEdit();

                // Row numbers are assigned only after every line is added, so they follow display
                // order starting at 1.
                int j = 1;
                // binList.DataSource is dtList itself, so numbering here writes into the table
                // that btnPrint later sends to a port printer.
                DataTable dt1 = (DataTable)binList.DataSource;

                foreach (DataRow dr1 in dt1.Rows)
                {
                    dr1["MEntryID"] = j;
                    j++;
                }
            }
        }

        /// <summary>
        /// 获取对齐字符串
        /// </summary>
        private string GetSubName(string mString)
        {
            // Pads with spaces and cuts to 19 characters so the amounts line up in a column. The
            // padding is 24 spaces, so input of any length, even empty, is long enough for
            // Substring(0, 19). Longer names are truncated.
            string Istr = mString + "                        ";
            // Lengths count characters, not printed width. A two-character Chinese name gives
            // those two characters plus 17 spaces.
            Istr = Istr.Substring(0, 19);
            return Istr;
        }

        /// <summary>
        /// 提示上传
        /// </summary>
        private void UpdateData()
        {
            // Finds receipts whose upload flag is null or 0 but whose shift is already flagged as
            // uploaded.
            string mString_1 = @"SELECT Pr_PosK.KInterID, Pr_PosClass.FHeaQ_InterID AS hClassID
                            FROM Pr_PosK INNER JOIN
                                  Pr_PosClass ON Pr_PosK.mClassID = Pr_PosClass.KInterID
                            WHERE (ifnull(Pr_PosK.K_UpBz,0) = 0) AND (Pr_PosClass.K_UpBz = 1)";
            DataTable dt_UpDate = DataHelperLocal.GetDataTable(mString_1);
            if (dt_UpDate.Rows.Count > 0)
            {
                // Answering No continues without uploading. Yes opens the data-exchange form
                // modally and disposes it when it closes.
                if (MessageBox.Show("还有单据未上传是否先上传数据再交班？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    frmDataExchange frmList = new frmDataExchange();
                    frmList.ShowDialog();
                    frmList.Dispose();
                }
            }
        }
        #region 收银员交班
        /// <summary>
        /// 收银员交班
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Handover closes the shift held in SysVar.iClassID, not iMyClassID. That is why
            // BindData disables the button when the two differ.
            if (MessageBox.Show("确定要交班吗?", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // All local changes are done in one transaction: closing the shift, clearing the
            // logged-in class user and optionally resetting the bill number. Either all apply or
            // none do.
            System.Data.SQLite.SQLiteConnection Fsqlcon = new System.Data.SQLite.SQLiteConnection(SysVar.sLocalCon);
            // The connection opens before the try, so a failure to open propagates without
            // reaching the rollback or close logic below.
            Fsqlcon.Open();
            System.Data.SQLite.SQLiteTransaction FsqlTrans = Fsqlcon.BeginTransaction();
            try
            {
                //更新班次表
                string sSql = "Update Pr_PosClass set EndTime = datetime('now','localtime'),FOffWorkFlag = 1,FHeaQ_OffWorkFlag = 0 where KInterID = @KInterID ";
                // iEffect receives each statement's affected-row count. The flow below does not
                // branch on it, so a shift ID that matches no row still commits.
                int iEffect = 0;
                System.Data.SQLite.SQLiteCommand FsqlCmd = new System.Data.SQLite.SQLiteCommand();
                FsqlCmd.Connection = Fsqlcon;
                FsqlCmd.Transaction = FsqlTrans;
                FsqlCmd.CommandText = sSql;
                // The open shift's ID is bound as an Int64 parameter instead of being formatted
                // into the SQL text.
                FsqlCmd.Parameters.Add("@KInterID", DbType.Int64).Value = SysVar.iClassID;
                FsqlCmd.CommandTimeout = 0;
                iEffect = FsqlCmd.ExecuteNonQuery();

                //更新Parameter
                sSql = "Update Parameter set ClassUser =''";
                // The statement has no WHERE, so ClassUser is cleared on every Parameter row.
                iEffect = new System.Data.SQLite.SQLiteCommand() { Connection = Fsqlcon, Transaction = FsqlTrans, CommandText = sSql, CommandTimeout = 0 }.ExecuteNonQuery();

                // Bill number type 2 restarts receipt numbering for each shift.
                if (SysVar.mFPosBillNoType == 2)
                {
                    // Setting FLastID of the PosLastBillNo entry to 0 makes the next receipt
                    // number start again from the beginning.
                    sSql = "Update AutoNumber set FLastID = 0 where FName = 'PosLastBillNo'";
                    iEffect = new System.Data.SQLite.SQLiteCommand() { Connection = Fsqlcon, Transaction = FsqlTrans, CommandText = sSql, CommandTimeout = 0 }.ExecuteNonQuery();
                }

                FsqlTrans.Commit();
                // The shift is marked closed in memory only after the commit succeeds.
                SysVar.iClassID = 0;

                // This T-SQL runs on the server, not in local SQLite. It returns one row only when
                // the company uses reckoning type 1 and the user has the mField_08 right. Only
                // then is a day-end close offered.
                sSql = string.Format(@"if exists(select * from t_SystemPara where FPosReckontype = 1 and FCorpID = {0})
                and exists(Select mField_08 from t_UserPower where mField_08 = 1 and FUserID = {1})
                begin
	                select 1 as FItemID
                end else select 1 as FItemID where 1 = 0", SysVar.iCorpID, SysVar.iUserID);
                // The SQL text is sent to the server. Both a null result and an empty table skip
                // the day-end prompt.
                DataTable dtPower = SysWcfSevice.GetPosDataTableBySql(sSql);
                if (dtPower != null && dtPower.Rows.Count > 0)
                {
                    if (MessageBox.Show("要进行零售日结吗?", "请问：", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        SysClass sysClass = new SysClass();
                        // The day-end close runs only after the user confirms. Its success message
                        // appears only when SetReckoningDay returns without throwing.
                        sysClass.SetReckoningDay();
                        MessageBox.Show("日结成功！");
                    }
                }
                // This sits inside the try, so any error, even in the day-end step after the
                // commit, leaves the form open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Rollback runs only when the failure comes before Commit. After Commit, in the
                // server check or day-end step, the local shift close is already committed.
                if (FsqlTrans.Connection != null) FsqlTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the connection opened above is closed
                // whichever path the try took.
                Fsqlcon.Close();
                Fsqlcon = null;
            }
        }
        #endregion

        #region 线程执行
        /// <summary>
        /// 指示组件外观
        /// </summary>
        /// <param name="_Enabled"></param>
        private void setStateControls(bool _Enabled)
        {
            // Sets Enabled directly, so it must be called on the UI thread. otherSetStateControls
            // is the variant for other threads.
            foreach (Control item in stateControls)
            {
                item.Enabled = _Enabled;
            }
        }
        /// <summary>
        /// 指示组件外观
        /// </summary>
        /// <param name="_Enabled"></param>
        private void otherSetStateControls(bool _Enabled)
        {
            foreach (Control item in stateControls)
            {
                // Invoke marshals the change to each control's UI thread, because this variant is
                // called from the waiting thread.
                item.Invoke((MethodInvoker)delegate()
                {
                    item.Enabled = _Enabled;
                });
            }
        }
        /// <summary>
        /// Controls switched on and off together by both methods. While the list is empty, both
        /// methods do nothing.
        /// </summary>
        private List<Control> stateControls = new List<Control>();
        #endregion

        #region 隐藏遮罩层
        /// <summary>
        /// HideOpaqueLayer forwards to this instance. Waiting calls it through Invoke so that it
        /// runs on the UI thread.
        /// </summary>
        private OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// 隐藏遮罩层
        /// </summary>
        private void HideOpaqueLayer()
        {
            this.cmd.HideOpaqueLayer();
        }
        #endregion

        #region 线程等待
        /// <summary>
        /// Shared between threads: Waiting reads it on a worker thread, and FormClosing reads it on
        /// the UI thread. Running blocks closing, and Finish or Error ends the wait loop.
        /// </summary>
        private sysEnum.enumRunning runState = sysEnum.enumRunning.None;
        /// <summary>
        /// 线程等待
        /// </summary>
        private void Waiting()
        {
            // Polls every 100 ms from a worker thread until the background run ends or the form is
            // disposed. UI work is marshalled through Invoke.
            while (true)
            {
                // Checked before any Invoke, because invoking on a disposed form throws. Returning
                // here ends the thread quietly.
                if (this.IsDisposed)
                    return;
                if (runState == sysEnum.enumRunning.Finish)
                {
                    // Invoke blocks the worker thread until the UI thread has run the delegate, so
                    // the controls are re-enabled only after the layer is hidden.
                    this.Invoke((MethodInvoker)delegate()
                    {
                        HideOpaqueLayer();
                    });
                    // Called from the worker thread, which is why this variant marshals each
                    // control change through Invoke.
                    otherSetStateControls(true);
                    // The server-side shift update is built here but never executed.
                    if (SysVar.sWSStatus)
                    {
                        // Runs only when SysVar.sWSStatus is true, and looks up the server-side
                        // shift ID of the open shift once it has been uploaded.
                        string sSql = "Select KInterID,FHeaQ_InterID from Pr_PosClass where FHeaQ_InterID > 0 and K_UpBz = 1 and KInterID =" + SysVar.iClassID.ToString();
                        DataTable dt1 = DataHelperLocal.GetDataTable(sSql);
                        if (dt1.Rows.Count > 0)
                        {
                            DataRow dr1 = dt1.Rows[0];
                            string FHeaQ_InterID = CommFunc.ConvertDBNullToString(dr1["FHeaQ_InterID"]);
                            sSql = "Update Pr_PosClass set EndTime = datetime('now','localtime'),FOffWorkFlag = 1 where KInterID = " + FHeaQ_InterID.ToString();
                        }
                    }
                    // The open shift is cleared in memory on the Finish path only. The Error path
                    // below leaves SysVar.iClassID unchanged.
                    SysVar.iClassID = 0;
                    this.DialogResult = DialogResult.OK;
                    break;
                }
                if (runState == sysEnum.enumRunning.Error)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        HideOpaqueLayer();
                    });
                    otherSetStateControls(true);
                    // The Error path also sets DialogResult to OK, so from the dialog result alone
                    // a caller cannot tell an error from a finished run.
                    this.DialogResult = DialogResult.OK;
                    break;
                }
                // Polling interval. The loop rechecks disposal and runState every 100 ms until one
                // of the exits above is taken.
                Thread.Sleep(100);
            }
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets btnCancel.DialogResult and makes it the form's CancelButton,
            // so Esc and the button give the same result.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 打印交班单
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // As for receipts (SysPrint.setPrinDataPos): a port printer gets the summary lines of
            // the list, a system printer the ClassData template of the paper width.
            if (dtList == null) return;
            // Printer settings are read from the first row of the local Parameter table. With no
            // row the method returns without printing.
            DataTable dt = DataHelperLocal.GetDataTable("select PrinterSpec,FPrinterPortID,Printer_COM from Parameter");
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow dr = dt.Rows[0];
            if (CommFunc.ConvertDBNullToInt32(dr["PrinterSpec"]) == 1)
            {
                new SysPrint().SetPrinClass(dtList, CommFunc.ConvertDBNullToInt32(dr["FPrinterPortID"]), dr["Printer_COM"].ToString());
                return;
            }
            // Paper spec 1 uses the 80 template; every other spec uses the 58 template.
            string grfFileName = Application.StartupPath + "\\Report\\ClassData_58.grf";
            if (SysVar.iPrinPaperSpec == 1)
                grfFileName = Application.StartupPath + "\\Report\\ClassData_80.grf";
            // LoadFromFile reports failure through its return value. The template path is then
            // shown and printing stops.
            if (!Report.LoadFromFile(grfFileName))
            {
                MessageBox.Show("找不到打印模板：" + grfFileName);
                return;
            }
            // Printing makes the report raise FetchRecord, so the detail records come from
            // ReportFetchRecord and the current dt_rpt_Master.
            Report.Print(false);
        }
        #region 小票预览前事件
        /// <summary>
        /// Hides the template control named PictureBox1 when an export begins. If the lookup or the
        /// assignment throws, the catch ignores it and the export continues.
        /// </summary>
        private void Report_ExportBegin(grproLib.IGRExportOption obj)
        {
            try
            {
                Report.ControlByName("PictureBox1").Visible = false;//隐藏图片
            }
            catch
            {
            }
        }
        #endregion

        private void frmSetClass_Load(object sender, EventArgs e)
        {

        }

        private void frmSetClass_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 honours the button's enabled state, so the key cannot close a shift the button
            // would refuse.
            switch (e.KeyValue)
            {
                // KeyPreview is set in the designer, so the form sees these keys even when the
                // grid or a button has focus. The handlers ignore their null arguments.
                case (int)Keys.F4://打印
                    btnPrint_Click(null, null);
                    break;
                case (int)Keys.F5://交班
                    if (btnOK.Enabled)
                    {
                        btnOK_Click(null, null);
                    }
                    break;
                // Escape sets DialogResult to Cancel, which closes a modal form. FormClosing can
                // still cancel the close while runState is Running.
                case (int)Keys.Escape://取消
                    btnCancel_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Closing is blocked while a background run is active, so the waiting thread never touches
        /// a disposed form mid-run.
        /// </summary>
        private void frmSetClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (runState == sysEnum.enumRunning.Running)
            {
                e.Cancel = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds binList, which InitializeComponent creates with this.components, so
            // disposing it also releases the binding source.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.FClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binList = new System.Windows.Forms.BindingSource(this.components);
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkPrin = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.chkExport = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.White;
            this.gridList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridList.ColumnHeadersHeight = 30;
            this.gridList.ColumnHeadersVisible = false;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FClassName,
            this.mFName});
            this.gridList.DataSource = this.binList;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridList.Location = new System.Drawing.Point(12, 47);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.ReadOnly = true;
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(455, 476);
            this.gridList.TabIndex = 19;
            // 
            // FClassName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FClassName.DefaultCellStyle = dataGridViewCellStyle4;
            this.FClassName.HeaderText = "";
            this.FClassName.Name = "FClassName";
            this.FClassName.ReadOnly = true;
            this.FClassName.Width = 50;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mFName.DefaultCellStyle = dataGridViewCellStyle5;
            this.mFName.HeaderText = "内容";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 350;
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(158, 532);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(95, 43);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "打印(F4)";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(373, 532);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 43);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(259, 532);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 43);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "交班(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkPrin
            // 
            this.chkPrin.AutoSize = true;
            this.chkPrin.Location = new System.Drawing.Point(15, 547);
            this.chkPrin.Name = "chkPrin";
            this.chkPrin.Size = new System.Drawing.Size(84, 16);
            this.chkPrin.TabIndex = 23;
            this.chkPrin.Text = "打印前预览";
            this.chkPrin.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(491, 275);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 46);
            this.button1.TabIndex = 25;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkExport
            // 
            this.chkExport.AutoSize = true;
            this.chkExport.Location = new System.Drawing.Point(15, 569);
            this.chkExport.Name = "chkExport";
            this.chkExport.Size = new System.Drawing.Size(66, 16);
            this.chkExport.TabIndex = 26;
            this.chkExport.Text = "导出pdf";
            this.chkExport.UseVisualStyleBackColor = true;
            this.chkExport.Visible = false;
            // 
            // frmSetClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(479, 588);
            this.Controls.Add(this.chkExport);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkPrin);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSetClass";
            this.ShowInTaskbar = false;
            this.Title = "收银员交班";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetClass_FormClosing);
            this.Load += new System.EventHandler(this.frmSetClass_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSetClass_KeyDown);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPrin, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.gridList, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.chkExport, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Declared public, unlike the other controls. BindData turns it off for a shift other than
        /// the open one, and the F5 key checks its Enabled state.
        /// </summary>
        public System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Bound to gridList in the designer. BindData gives it dtList as its DataSource, and its
        /// AddNew and EndEdit calls build the receipt lines.
        /// </summary>
        private System.Windows.Forms.BindingSource binList;
        private System.Windows.Forms.CheckBox chkPrin;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// This column has no DataPropertyName and AutoGenerateColumns is off, so its cells stay
        /// blank and only the mFName column shows data.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FClassName;
        /// <summary>
        /// Bound to the mFName column of dtList. Its 350-pixel width holds the padded receipt lines
        /// built in BindData.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.CheckBox chkExport;
    }
}
