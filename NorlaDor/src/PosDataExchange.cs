/*
 * Moves data between the terminal's local SQLite store and a remote web service in both
 * directions, and reports progress and log text through the events declared below. A_SynData sends
 * the checkpoints held in t_DataExchange in one zipped batch call. It gets back a DataSet whose
 * tables come in consecutive pairs and hands each pair to a Set method, which writes the rows
 * inside one transaction and then, for most types, records a new checkpoint through
 * SysDataService.SetDataExchange. A_UpLoadData, A_UpLoadDataBill and A_UpLoadDeposite push shifts,
 * sales and deposit orders upward and write the server's ids and flags back into local rows.
 * Shared state lives in SysVar: connection strings, station and corp ids, and busy flags
 * (SynDataFlag, FUpPosData, bUploadFlag, UpLoadDepositeFlag) that are cleared in finally blocks,
 * while deposit uploads are also serialized through the static mutex mut_pos.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Data.SQLite;
using NorlaDor.QualarexWebService;
using System.IO;
using MTScale;

namespace NorlaDor
{
    /// <summary>
    /// POS数据交换类
    /// </summary>
    partial class PosDataExchange
    {
        #region 自定义委托

        /// <summary>
        /// Signatures for the progress and log events below. Every raise site in this class checks
        /// the event for null first, so a host that subscribes to none of them still runs the sync
        /// and upload methods, only without any visible progress or log output.
        /// </summary>
        public delegate void setProgress(int value);
        public delegate void setProgressMax(int MaxValue);
        public delegate void clearProgress();
        public delegate void setLog(string msg);

        /// <summary>
        /// A_SynData raises SetProgressMax with 28 and then SetProgress with the current hDataType
        /// after each step. The bar therefore reaches its maximum only because the final step
        /// happens to use type code 28; adding a later step with a higher code needs the maximum
        /// raised too.
        /// </summary>
        public event setProgress SetProgress;
        public event setProgressMax SetProgressMax;
        public event clearProgress ClearProgress;
        public event setLog SetLog;

        #endregion

        /// <summary>
        /// Report object that ReportFetchRecord fills from dt_report. Its field names are the
        /// Chinese labels used in FieldByName, so a report template must define fields with exactly
        /// those names or the lookups fail.
        /// </summary>
        protected grproLib.GridppReport Report = new grproLib.GridppReport();
        /// <summary>
        /// Source rows for ReportFetchRecord. Every column read there (FBillNo, FDate, FConsignee,
        /// FNumber, prmc, ggxh, UnitName, mFQty, mFActualPrice, mFRealAmount, FTelephone, FAddress,
        /// prtm) must exist in this table, otherwise the DataRow indexer throws on the first row.
        /// </summary>
        private DataTable dt_report = new DataTable();
        /// <summary>
        /// Rebuilds the report's detail recordset from dt_report: one report record per table row,
        /// each opened with Append, filled field by field through the CommonFun converters, and
        /// committed with Post. Values pass through ConvertToString, ConvertToDateTime or
        /// ConvertToDouble, so the report gets typed values rather than raw objects.
        /// </summary>
        private void ReportFetchRecord()
        {
            // Clearing first means a second fetch replaces the earlier records instead of
            // appending a duplicate set after them.
            Report.DetailGrid.Recordset.Empty();
            foreach (DataRow dr in dt_report.Rows)
            {
                Report.DetailGrid.Recordset.Append();
                Report.FieldByName("单号").AsString = CommonFun.ConvertToString(dr["FBillNo"]);
                Report.FieldByName("开单日期").AsDateTime = CommonFun.ConvertToDateTime(dr["FDate"]);
                Report.FieldByName("收件人").AsString = CommonFun.ConvertToString(dr["FConsignee"]);
                Report.FieldByName("商品编码").AsString = CommonFun.ConvertToString(dr["FNumber"]);
                Report.FieldByName("商品名称").AsString = CommonFun.ConvertToString(dr["prmc"]);
                Report.FieldByName("规格型号").AsString = CommonFun.ConvertToString(dr["ggxh"]);
                Report.FieldByName("单位").AsString = CommonFun.ConvertToString(dr["UnitName"]);
                // Quantity, unit price and amount are written as floats through ConvertToDouble,
                // while the other fields stay strings or a date, so numeric formatting and totals
                // are left to the report template.
                Report.FieldByName("数量").AsFloat = CommonFun.ConvertToDouble(dr["mFQty"]);
                Report.FieldByName("单价").AsFloat = CommonFun.ConvertToDouble(dr["mFActualPrice"]);
                Report.FieldByName("金额").AsFloat = CommonFun.ConvertToDouble(dr["mFRealAmount"]);
                Report.FieldByName("联系电话").AsString = CommonFun.ConvertToString(dr["FTelephone"]);
                Report.FieldByName("收货地址").AsString = CommonFun.ConvertToString(dr["FAddress"]);
                Report.FieldByName("商品条码").AsString = CommonFun.ConvertToString(dr["prtm"]);
                // Post commits the record opened by Append above; assigning fields without this
                // call would leave the record unsaved when the next Append starts a new one.
                Report.DetailGrid.Recordset.Post();
            }
        }
        #region 数据同步到后台：按日期和交换标识
        /// <summary>
        /// 数据同步到后台
        /// </summary>
        public void A_SynData()
        {
            // The whole sync runs inside one try, so the finally below clears SysVar.SynDataFlag
            // on every exit path, including the early return when the service is unreachable and
            // any exception that escapes a step.
            try
            {
                // 28 is the highest hDataType used below; SetProgress receives type codes rather
                // than step counts, so the bar jumps (for example from 6 to 8, and from 22 to 24).
                if (SetProgressMax != null)
                    SetProgressMax(28);
                if (ClearProgress != null)
                    ClearProgress();

                // GetWSStatus refreshes SysVar.sWSStatus as a side effect; the check that follows
                // reads that flag, so the two calls must stay in this order.
                SysWcfService.GetWSStatus();
                if (!SysVar.sWSStatus)
                {
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  远程无法访问\r\n");
                    return;
                }
                // Started before the till's first login, the console has no user id; the till's
                // request to read it again (0x8011) does not reach it under Mono, so read it here.
                if (SysVar.sSystemAppID == "")
                    SysClass.GetSysPara(null);

                // Builds one request row per local t_DataExchange entry, carrying that type's
                // FLastID and FLastTime plus the station, application id and corp id formatted
                // straight into the text. FPageIndex is fixed at 0, so the batch call asks only
                // for the first page of each type; later pages are fetched by the paging methods.
                // For stock 3 and corp 5 each row reads as 0, FLastID, 3, the app id, FLastTime,
                // FItemID, 5.
                string strSQL = string.Format(@"SELECT {3} as FPageIndex, FLastID,{0} as FStockID, '{1}' AS FSystemAppID,FLastTime, FItemID AS FDatatype, 
                    {2} as FCorpID FROM t_DataExchange Order by FItemID", SysVar.iStockID, SysVar.sSystemAppID, SysVar.iCorpID,0);
                // The rows are ordered by FItemID, which fixes the order of the request rows that
                // GetPosBaseInfoEx_Batch zips and sends.
                DataSet ds2 = DataHelperLocal.GetDataSet(strSQL);
                string sLog = "";
                // On any failure GetPosBaseInfoEx_Batch returns null and puts the reason in sLog.
                // That reason is logged here, and the first ds.Tables access below then throws, so
                // the outer catch ends the whole sync without running any step.
                DataSet ds = GetPosBaseInfoEx_Batch(ds2, ref sLog);       //提取数据站点
                if (SetLog != null && sLog != "")
                    SetLog(System.DateTime.Now.ToString() + sLog + "\r\n");

                // hDataType serves twice: as the type code handed to each Set method, which passes
                // it on to SetDataExchange, and as the value reported to SetProgress.
                int hDataType = 0;
                DataSet ds1 = new DataSet();

                hDataType = 1;
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载商品资料\r\n");
                // The response holds tables in pairs: the data rows at an even index and a paging
                // or checkpoint row right after it. Goods uses tables 0 and 1, goods classes 2 and
                // 3, and so on. Each Count test skips a step when the server returned fewer tables
                // than that step needs.
                if (ds.Tables.Count > 1)
                {
                    // Copy is required because a DataTable can belong to only one DataSet; adding
                    // ds.Tables[0] itself to ds1 would throw, since it is still owned by ds.
                    ds1.Tables.Add(ds.Tables[0].Copy());
                    ds1.Tables.Add(ds.Tables[1].Copy());
                    // Goods are paged: SetPosPage_Goods fetches any further pages itself and
                    // afterwards pushes changed goods to the scales.
                    SetPosPage_Goods(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载商品资料:共" + ds.Tables[0].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 2;
                // A new DataSet for every step keeps each Set method's Tables[0] and Tables[1]
                // pointing at its own pair; reusing ds1 would shift the indexes.
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载商品分类\r\n");
                if (ds.Tables.Count > 3)
                {
                    ds1.Tables.Add(ds.Tables[2].Copy());
                    ds1.Tables.Add(ds.Tables[3].Copy());
                    // The result of SetPosBase_GoodsClass is ignored here; a failed write shows up
                    // only as a log line raised from inside that method.
                    SetPosBase_GoodsClass(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载商品分类:共" + ds.Tables[2].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 3;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载用户资料\r\n");
                if (ds.Tables.Count > 5)
                {
                    ds1.Tables.Add(ds.Tables[4].Copy());
                    ds1.Tables.Add(ds.Tables[5].Copy());
                    // User rows are written with the corp id carried in each row, unlike most
                    // other steps, which stamp SysVar.iCorpID.
                    SetPosBase_User(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载用户资料:共" + ds.Tables[4].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 4;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载用户权限\r\n");
                if (ds.Tables.Count > 7)
                {
                    ds1.Tables.Add(ds.Tables[6].Copy());
                    ds1.Tables.Add(ds.Tables[7].Copy());
                    SetPosBase_UserRight(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载用户权限:共" + ds.Tables[6].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 5;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载分店资料\r\n");
                if (ds.Tables.Count > 9)
                {
                    ds1.Tables.Add(ds.Tables[8].Copy());
                    ds1.Tables.Add(ds.Tables[9].Copy());
                    // Shop data in Storage is stamped with this station's corp id, whatever corp
                    // the server row came from.
                    SetPosBase_Stock(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载分店资料:共" + ds.Tables[8].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 6;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载付款方式\r\n");
                if (ds.Tables.Count > 11)
                {
                    ds1.Tables.Add(ds.Tables[10].Copy());
                    ds1.Tables.Add(ds.Tables[11].Copy());
                    SetPosBase_Payment(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载付款方式:共" + ds.Tables[10].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 


                // The type code skips 7 while the table indexes continue at 12 and 13. The
                // position of a pair is fixed by this method's order of steps, not derived from
                // hDataType, so inserting a type on the server side means renumbering every later
                // index here.
                hDataType = 8;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载会员分类\r\n");
                if (ds.Tables.Count > 13)
                {
                    ds1.Tables.Add(ds.Tables[12].Copy());
                    ds1.Tables.Add(ds.Tables[13].Copy());
                    SetPosBase_MemberClass(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载会员分类:共" + ds.Tables[12].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 9;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载会员资料\r\n");
                if (ds.Tables.Count > 15)
                {
                    ds1.Tables.Add(ds.Tables[14].Copy());
                    ds1.Tables.Add(ds.Tables[15].Copy());
                    // Member rows are paged like goods; SetPosPage_Member requests further pages
                    // with type code 9.
                    SetPosPage_Member(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载会员资料:共" + ds.Tables[14].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 10;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载商城订单\r\n");
                if (ds.Tables.Count > 17)
                {
                    ds1.Tables.Add(ds.Tables[16].Copy());
                    ds1.Tables.Add(ds.Tables[17].Copy());
                    // Mall orders use their second table for order detail lines, not for a
                    // checkpoint row; SetPosData_Mall builds its own checkpoint row locally.
                    SetPosData_Mall(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载商城订单:共" + ds.Tables[16].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 11;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载积分规则\r\n");
                if (ds.Tables.Count > 19)
                {
                    ds1.Tables.Add(ds.Tables[18].Copy());
                    ds1.Tables.Add(ds.Tables[19].Copy());
                    SetPosBase_IntRule(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载积分规则:共" + ds.Tables[18].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 12;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载导购员资料\r\n");
                if (ds.Tables.Count > 21)
                {
                    ds1.Tables.Add(ds.Tables[20].Copy());
                    ds1.Tables.Add(ds.Tables[21].Copy());
                    SetPosBase_Employee(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载导购员资料:共" + ds.Tables[20].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 13;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载商品调价单\r\n");
                if (ds.Tables.Count > 23)
                {
                    ds1.Tables.Add(ds.Tables[22].Copy());
                    ds1.Tables.Add(ds.Tables[23].Copy());
                    // Price adjustments are paged; only the last page records the checkpoint.
                    SetPosPage_AdjPrice(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载商品调价单:共" + ds.Tables[22].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 14;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载会员充值规则\r\n");
                if (ds.Tables.Count > 25)
                {
                    ds1.Tables.Add(ds.Tables[24].Copy());
                    ds1.Tables.Add(ds.Tables[25].Copy());
                    SetPosBase_MemberDepositGive(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载会员充值规则:共" + ds.Tables[24].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 15;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载促销单\r\n");
                if (ds.Tables.Count > 27)
                {
                    ds1.Tables.Add(ds.Tables[26].Copy());
                    ds1.Tables.Add(ds.Tables[27].Copy());
                    // Promotions are paged; on failure of the paging itself the message goes to
                    // the text log rather than to SetLog.
                    SetPosPage_SalesProm(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载促销单:共" + ds.Tables[26].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 16;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载商品品牌资料\r\n");
                if (ds.Tables.Count > 29)
                {
                    ds1.Tables.Add(ds.Tables[28].Copy());
                    ds1.Tables.Add(ds.Tables[29].Copy());
                    SetPosBase_GoodsBrand(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载商品品牌资料:共" + ds.Tables[28].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 17;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载积分调整单\r\n");
                if (ds.Tables.Count > 31)
                {
                    ds1.Tables.Add(ds.Tables[30].Copy());
                    ds1.Tables.Add(ds.Tables[31].Copy());
                    SetPosPage_AdjPoint(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载商品品牌资料:共" + ds.Tables[30].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 18;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载商品图片\r\n");
                if (ds.Tables.Count > 33)
                {
                    ds1.Tables.Add(ds.Tables[32].Copy());
                    ds1.Tables.Add(ds.Tables[33].Copy());
                    // Image rows are not stored in the database; SetPosBase_GoodsImg queues file
                    // downloads and moves the checkpoint in memory.
                    SetPosBase_GoodsImg(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载商品图片:共" + ds.Tables[32].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 19;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  正在下载共享资料\r\n");
                // Shared data is the one step that takes four tables (34 to 37): three lists of
                // corps or goods to remove or mark, then the checkpoint row, so the test is Count
                // > 37 rather than > 35.
                if (ds.Tables.Count > 37)
                {
                    ds1.Tables.Add(ds.Tables[34].Copy());
                    ds1.Tables.Add(ds.Tables[35].Copy());
                    ds1.Tables.Add(ds.Tables[36].Copy());
                    ds1.Tables.Add(ds.Tables[37].Copy());
                    SetPosBase_BaseShare(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  正在下载共享资料:共" + ds.Tables[34].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 20;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  消费赠送次卡设置\r\n");
                if (ds.Tables.Count > 39)
                {
                    ds1.Tables.Add(ds.Tables[38].Copy());
                    ds1.Tables.Add(ds.Tables[39].Copy());
                    SetPosBase_MemberTimeGive(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  消费赠送次卡设置:共" + ds.Tables[38].Rows.Count.ToString() + "条记录;\r\n");
                }                
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 21;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  会员共享设置\r\n");
                if (ds.Tables.Count > 41)
                {
                    ds1.Tables.Add(ds.Tables[40].Copy());
                    ds1.Tables.Add(ds.Tables[41].Copy());
                    // Member sharing deletes local members that came from other corps;
                    // SetMemberGroup keeps rows whose FCorpID equals this station's corp.
                    SetMemberGroup(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  会员共享设置:共" + ds.Tables[40].Rows.Count.ToString() + "条记录;\r\n");
                }                
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 22;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  商品共享设置\r\n");
                if (ds.Tables.Count > 43)
                {
                    ds1.Tables.Add(ds.Tables[42].Copy());
                    ds1.Tables.Add(ds.Tables[43].Copy());
                    SetGoodsGroup(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  商品共享设置:共" + ds.Tables[42].Rows.Count.ToString() + "条记录;\r\n");
                }                
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 24;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  下载SQL语句\r\n");
                if (ds.Tables.Count > 45)
                {
                    ds1.Tables.Add(ds.Tables[44].Copy());
                    ds1.Tables.Add(ds.Tables[45].Copy());
                    // Type 24 carries SQL text that SetPosBase_Sql executes against the local
                    // store row by row, updating the type 24 checkpoint with each statement.
                    SetPosBase_Sql(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  下载SQL语句:共" + ds.Tables[44].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 


                hDataType = 25;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  下载次卡方案\r\n");
                // Times-card schemes are applied only when SysVar.sMemberPoolType is 1; otherwise
                // tables 46 and 47 are left unread even when present.
                if (ds.Tables.Count > 47 && SysVar.sMemberPoolType == 1)
                {
                    ds1.Tables.Add(ds.Tables[46].Copy());
                    ds1.Tables.Add(ds.Tables[47].Copy());
                    SetPosBase_Time(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  下载次卡方案:共" + ds.Tables[46].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 27;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  下载次卡商品\r\n");
                // Tables 50 and 51 hold the times-card goods; tables 48 and 49 are not read
                // anywhere in this method. This step is also gated on sMemberPoolType 1.
                if (ds.Tables.Count > 51 && SysVar.sMemberPoolType == 1)
                {
                    ds1.Tables.Add(ds.Tables[50].Copy());
                    ds1.Tables.Add(ds.Tables[51].Copy());
                    SetPosBase_TimeGoods(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  下载次卡商品:共" + ds.Tables[50].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                hDataType = 28;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  下载工具各项运行周期时间\r\n");
                if (ds.Tables.Count > 53)
                {
                    ds1.Tables.Add(ds.Tables[52].Copy());
                    ds1.Tables.Add(ds.Tables[53].Copy());
                    // Type 28 carries the run-interval parameters; SetPosBase_Parameter applies
                    // them only when the server's FPosVerUpgrade is higher than the one already
                    // held in SysVar.
                    SetPosBase_Parameter(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  下载工具各项运行周期时间:共" + ds.Tables[52].Rows.Count.ToString() + "条记录;\r\n");
                }
                if (SetProgress != null)
                    SetProgress(hDataType); //更新进度条 

                // These three run after all downloads: the validity date refresh, and then the two
                // checks that fetch member and goods classes still referenced locally but missing.
                // They must follow the member and goods steps so that classes referenced by
                // freshly downloaded rows are found.
                UpdateEndTime();
                SetPosBase_MemberClassCheck();
                SetPosBase_GoodsClassCheck();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  数据同步完毕\r\n");
            }
            catch (Exception ex)
            {
                CommonFun.WriteTxtLog(ex.Message);
                if (SetLog != null)
                    SetLog(ex.Message + "  数据同步出错\r\n");
            }
            finally
            {
                // Cleared on every exit path so that the caller's busy flag cannot stay set and
                // block later syncs.
                SysVar.SynDataFlag = false;
            }
        }


        /// <summary>
        /// 检索前台数据
        /// </summary>
        /// <param name="ds">检索参数集合</param>
        /// <param name="sLog">返回日志信息</param>
        /// <returns></returns>
        private DataSet  GetPosBaseInfoEx_Batch(DataSet ds,ref string sLog)
        {
            try
            {

                // Re-checks the service flag because this method can be reached without the caller
                // having just called GetWSStatus; the null return lets the caller log sLog.
                if (!SysVar.sWSStatus)
                {
                    sLog = "无法访问服务器.";
                    return null;
                }
                // No local checkpoint rows means there is nothing to send; returning null here
                // makes A_SynData end through its catch after logging this message.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    sLog = "无法打开远程数据交换信息表。.";
                    return null;
                }

                // A fresh proxy per call, pointed at SysVar.webServiceUrl so that a URL changed at
                // run time takes effect on the next sync.
                POSWebServiceEx PosWebService = new POSWebServiceEx();
                PosWebService.Url = SysVar.webServiceUrl;
                // The whole checkpoint DataSet is zipped by UnZipClass and sent with
                // SysVar.sSystemSign; the reply is another zipped buffer that holds every table
                // pair A_SynData reads by index.
                byte[] buf = PosWebService.GetPosBaseInfoEx_Batch20(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);

                DataSet ds1 = UnZipClass.ConvertZipBufferToDataSet(buf);
                PosWebService.Dispose();


                return ds1;
            }
            catch (Exception ex)
            {
                // Any failure, from the proxy, the network or unzipping, comes back as a null
                // DataSet with the exception message in sLog, never as a thrown exception.
                sLog = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// 保存会员余额和剩余次数
        /// </summary>
        /// <param name="ds">操作数据集</param>
        /// <param name="hDataType">操作类型码</param>
        private bool SetPosBase_MemberAmt(DataSet ds, int hDataType)
        {
            // Returns true for an empty download and false unless the checkpoint was recorded;
            // A_SynData_MemberAmt ignores the result.
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            // With no rows there is nothing to write, and the checkpoint is left untouched.
            if (dt.Rows.Count == 0)
                return true;

            // One connection and one transaction for the whole batch, so all balances are
            // committed together, or none of them when an exception hits before Commit.
            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // INSERT OR REPLACE lets a re-downloaded member overwrite its previous balance row
                // instead of adding a second one, as long as t_MemberAccount has a unique key on
                // FMemberID.
                string strSQL = @"Insert Or Replace into t_MemberAccount(FMemberID,FQty,FAmount)values(@FMemberID,@FQty,@FAmount)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FMemberID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@FQty", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FQty"]);
                    comm.Parameters.Add("@FAmount", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FAmount"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    // blnFlag only records whether every row reported an affected row; a single
                    // miss does not stop the loop or the commit, it only stops the checkpoint from
                    // advancing.
                    if (results <= 0) blnFlag = false;
                }
                // Commit comes before the checkpoint query, so the Max below already sees the rows
                // written in this batch.
                trans.Commit();

                DataTable dti = ds.Tables[1];
                // The checkpoint moves only when the server sent its checkpoint row and every
                // write affected a row.
                if (dti.Rows.Count > 0 & blnFlag == true)
                {
                    // FLastID is the largest member id now stored locally, not the largest id in
                    // this download: with local ids up to 120 and a batch of 100 to 110, 120 is
                    // recorded.
                    strSQL = @"Select Max(FMemberID) as FLastID from t_MemberAccount";
                    DataTable dt1 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt1.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dti, dt1, hDataType);
                }
            }
            catch (Exception ex)
            {
                // Rollback runs only while the transaction still reports a connection, that is
                // when the exception came before Commit; rows committed earlier stay in place.
                if (trans.Connection != null)
                    trans.Rollback();

                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载会员余额剩余次数:" + ex.Message + "\r\n");
            }
            finally
            {
                // The connection is closed on every path; setting the local to null has no further
                // effect.
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }




        /// <summary>
        /// 更新有效期日期
        /// </summary>
        private void UpdateEndTime()
        {
            try
            {
                // Runs at most once per calendar day: only t_SystemPara rows whose FCheckDate is
                // before SQLite's date() qualify, and the update below sets FCheckDate to today,
                // so a later call on the same day returns here.
                string strSQL = "select FItemID from t_SystemPara where FCheckDate<date()";
                DataTable dt1 = DataHelperLocal.GetDataTable(strSQL);
                if (dt1 == null || dt1.Rows.Count == 0)
                    return;

                // GetEndTime returns a zipped buffer; a null buffer or an unreadable DataSet ends
                // the method quietly, leaving FCheckDate unchanged so the next sync tries again.
                byte[] buf = SysWcfService.GetEndTime();
                if (buf == null)
                    return;

                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(buf);
                if (ds == null)
                    return;
                // The update has no WHERE clause, so every row of t_SystemPara gets the new
                // FEndTime and today's check date.
                strSQL = "update t_SystemPara set FEndTime=@FEndTime,FCheckDate=date()";
                SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
                cnnnn.Open();
                try
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.CommandText = strSQL;
                    // FEndTime is read from the first row of the first table and stored as a
                    // string; an empty table throws here and ends in the outer catch, which only
                    // logs.
                    comm.Parameters.Add("@FEndTime", DbType.String).Value = CommonFun.ConvertToString(ds.Tables[0].Rows[0]["FEndTime"]);
                    comm.ExecuteNonQuery();
                }
                finally
                {
                    cnnnn.Close();
                    cnnnn = null;
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "更新有效期exception:" + ex.Message + "\r\n");
            }
        }



        /// <summary>
        /// 下传秤
        /// </summary>
        /// <param name="sFModifyTime">整体商品变动码</param>
        private void SendToScales(long  sFModifyTime)
        {
            try
            {
                // Selects the scales of type 7 with automatic download enabled whose FLastTime is
                // older than the new goods stamp sFModifyTime, which is formatted straight into
                // the query as a number.
                string strSQL = string.Format(@"select * from t_BS_ScaleInfo where (FTypeID = 7) and FAutoDownFlag = 1 and FLastTime < {0}", sFModifyTime);
                DataTable dt = DataHelperLocal.GetDataTable(strSQL);
                if (dt == null || dt.Rows.Count == 0)
                    return;

                string strIP = "";
                long mLastTime = 0;
                // 4 is only the starting value; every scale row replaces it with its own FUnitID
                // before it is used.
                int mFUnitID = 4;
                foreach (DataRow dr in dt.Rows)
                {
                    strIP = CommonFun.ConvertToString(dr["FNumber"]);
                    mLastTime = CommonFun.ConvertToInt64(dr["FLastTime"]);
                    mFUnitID = CommonFun.ConvertToInt(dr["FUnitID"]);

                    // On success the scale's FLastTime becomes sFModifyTime, so the next sync
                    // skips this scale until goods change again. On failure the old stamp stays,
                    // and the next run resends everything modified since then.
                    if (SendToScales_TLD(strIP, mLastTime, mFUnitID))
                    {
                        strSQL = string.Format(@"Update t_BS_ScaleInfo Set FLastTime = {0} where FItemID = {1}",sFModifyTime, CommonFun.ConvertToInt(dr["FItemID"]));
                        DataHelperLocal.ExecuteSQL(strSQL);
                    }
                }

            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下传电子秤exception:" + ex.Message + "\r\n");
            }

        }


        private bool SendToScales_TLD(string strIP, long mLastTime, int FUnitID)
        {
            try
            {
                // Only goods modified after this scale's last stamp are sent; an empty list counts
                // as success, so the caller still advances the scale's stamp.
                DataTable dtGoods = GetGoodsScale(mLastTime, FUnitID);
                if (dtGoods == null || dtGoods.Rows.Count == 0)
                    return true;

                // The task, device, command and data descriptions are built in this order before
                // SendScale sends them; the device call receives the scale's IP together with
                // fixed port and option values.
                MTScale.BillXml.CreateTaskXml();
                MTScale.BillXml.CreateDeviceXml(strIP, "3001", "bCom", "1", "1");
                MTScale.BillXml.CreateCommandXml();
                MTScale.BillXml.CreateDataXml(dtGoods);
                MTScale.MTscale.SendScale();

                // Only a result of "1" counts as success; any other result, or an exception,
                // returns false.
                string results = MTScale.BillXml.CheckResult();
                if (results.Equals("1"))
                    return true;
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "SendToScales_TLD出错:" + ex.Message + "\r\n");
            }
            return false;

        }

        private DataTable GetGoodsScale(long  mLastTime, int FUnitID)
        {
            //plu  commodity_name standard_price flag Hide IsPound SaveCyc labelType
            try
            {
                // Picks goods with a price mode above 0 and an isuse of 1 or 2 (integer values
                // above 0 and below 3), modified after mLastTime, in FNumber order. FPlu starts at
                // 0, IsStorage is a constant 1, and FUnitType repeats the scale's FUnitID on every
                // row.
                string strSQL = @"SELECT 0 as FPlu,ProductK.FItemID, ProductK.FNumber, ProductK.prmc, ProductK.ggxh, ProductK.FPriceMode,
                        ProductK.lsj, ProductK.vipdj, ProductK.prtm,ProductK.UnitName,ProductK.isuse,1 as IsStorage,ProductK.SaveCyc, {0} as FUnitType
                        FROM ProductK INNER JOIN  ProductLb ON ProductK.prlbID = ProductLb.LB_ID 
                        where (ProductK.FPriceMode > 0) and (ProductK.isuse > 0) and (ProductK.isuse < 3) 
                        and ProductK.FModifyTime > {1} order by ProductK.FNumber";
                strSQL = string.Format(strSQL, FUnitID, mLastTime);
                DataTable dtGoods = DataHelperLocal.GetDataTable(strSQL);

                // The first Parameter row holds the prefix BalanceInfo and the numbering mode
                // BalanceMode; an empty Parameter table throws here, and the catch returns null.
                strSQL = "SELECT BalanceInfo,BalanceMode FROM Parameter";
                DataTable dt1 = DataHelperLocal.GetDataTable(strSQL);

                DataRow drr = dt1.Rows[0];
                string sBalanceInfo = CommonFun.ConvertToString(drr["BalanceInfo"]);
                int sBalanceMode = CommonFun.ConvertToInt(drr["BalanceMode"]);
                string tem_zdm = "";
                string sFNumber = "";
                // Iplu numbers the goods 1, 2, 3 in FNumber order and is written to FPlu for every
                // row.
                int Iplu = 1;
                foreach (DataRow dr1 in dtGoods.Rows)
                {
                    dr1["FPlu"] = Iplu;
                    // BalanceMode decides how FNumber is rewritten and what goes into isuse, which
                    // is reused as the sort key for the rows sent to the scale.
                    switch (sBalanceMode)
                    {
                        case 7:
                            // Mode 7 builds the code from the item id: zeros are prepended and the
                            // last five digits kept, behind the prefix. FItemID 123 with prefix
                            // "22" gives "0000000123", then "00123", then "2200123"; isuse becomes
                            // the running number.
                            tem_zdm = "0000000" + CommonFun.ConvertToString(dr1["FItemID"]);
                            sFNumber = CommonFun.ConvertToString(sBalanceInfo + tem_zdm.Substring(tem_zdm.Length - 5, 5));
                            dr1["FNumber"] = sFNumber;
                            dr1["isuse"] = Iplu;
                            break;
                        case 8:
                        case 9:
                            // Modes 8 and 9 take the last three characters of the barcode as isuse
                            // when the barcode is longer than five characters; "6901234567890"
                            // gives 890. Shorter barcodes keep their original isuse of 1 or 2.
                            tem_zdm = dr1["prtm"].ToString();
                            if (tem_zdm.Length > 5)
                            {
                                sFNumber = tem_zdm.Substring(tem_zdm.Length - 3, 3);
                                dr1["isuse"] = CommonFun.ConvertToInt(sFNumber);
                            }
                            break;
                        case 10:
                            // Mode 10 works like mode 7 but starts from the goods code: FNumber
                            // "1234567" becomes "00000001234567", then "34567", then prefix plus
                            // "34567".
                            tem_zdm = "0000000" + CommonFun.ConvertToString(dr1["FNumber"]);
                            sFNumber = CommonFun.ConvertToString(sBalanceInfo + tem_zdm.Substring(tem_zdm.Length - 5, 5));
                            dr1["FNumber"] = sFNumber;
                            dr1["isuse"] = Iplu;
                            break;
                        default:
                            // Any other mode keeps FNumber and takes its last three characters as
                            // isuse when it is longer than five; code "100345" gives 345.
                            tem_zdm = dr1["FNumber"].ToString();
                            if (tem_zdm.Length > 5)
                            {
                                sFNumber = tem_zdm.Substring(tem_zdm.Length - 3, 3);
                                dr1["isuse"] = CommonFun.ConvertToInt(sFNumber);
                            }
                            break;
                    }
                    Iplu++;
                }

                // ToTable on the sorted view returns a new table ordered by isuse ascending, so
                // the scale receives rows in key order rather than in FNumber order.
                DataView dtView = dtGoods.DefaultView;
                dtView.Sort = "isuse";
                dtGoods = dtView.ToTable();

                return dtGoods;
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "GetGoodsScale出错:" + ex.Message + "\r\n");
                return null;
            }
        }


        #endregion

        #region 同步会员分类和商品分类
        /// <summary>
        /// 同步会员分类
        /// </summary>
        private void SetPosBase_MemberClassCheck()
        {
            try
            {
                // Finds class ids used by members but absent from VIP_Group (the LEFT JOIN yields
                // a null group). LIMIT 0,20 caps one pass at 20 ids; any further orphans are found
                // on later syncs.
                string strSQL = @"SELECT VIP_UserInfo.VIP_VGID FROM VIP_UserInfo LEFT OUTER JOIN
                        VIP_Group ON VIP_UserInfo.VIP_VGID = VIP_Group.VGItemID where VIP_Group.VGItemID is null
                        Group by VIP_UserInfo.VIP_VGID LIMIT 0,20";
                DataTable dt = DataHelperLocal.GetDataTable(strSQL);
                if (dt == null || dt.Rows.Count == 0)
                    return;

                // Builds a comma list of ids for the IN clause, for example "12,15,40"; the ids
                // pass through ConvertToInt64, so only numbers reach the query text.
                string classid = "";
                foreach (DataRow dr in dt.Rows)
                {
                    if (classid != "") classid += ",";
                    classid += CommonFun.ConvertToInt64(dr["VIP_VGID"]).ToString();
                }
                // This query runs on the server side (dbo tables) through GetPosDataSetBySql,
                // joining each class to its price type to fill the columns SetPosBase_MemberClass
                // reads.
                strSQL = @"SELECT a.FItemID,a.FNumber, a.FName, a.FDeleted,b.FNumber as FPriceNumber,a.FTypeID,a.FCardType,
                        b.FName as FPriceName,a.FDiscount,a.FCorpID FROM dbo.t_MemberClass as a INNER JOIN
                        dbo.t_MemberClassPrice as b ON a.FTypeID = b.FItemID where a.FItemID in (" + classid + ")";
                
                // The second SELECT returns no rows but gives the result a second table with
                // FLastTime and FPageCount columns. SetPosBase_MemberClass can therefore read
                // Tables[1], and because that table is empty, this repair pass never moves the
                // member class checkpoint.
                strSQL += " Select 0 as FLastTime,1 as FPageCount where 1 = 0";
                DataSet ds = SysWcfService.GetPosDataSetBySql(strSQL);
                // Type 8 matches the member class step of A_SynData, though with the empty second
                // table only the rows are written.
                SetPosBase_MemberClass(ds, 8);

            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "SetPosBase_MemberClassCheck出错:" + ex.Message + "\r\n");
            }

        }

        /// <summary>
        /// 同步商品分类
        /// </summary>
        private void SetPosBase_GoodsClassCheck()
        {

            try
            {
                // Same repair as for member classes: goods whose class id has no ProductLb row,
                // grouped so each missing id appears once, at most 20 per pass.
                string strSQL = @"SELECT ProductK.prlbID FROM ProductK LEFT OUTER JOIN
                        ProductLb ON ProductK.prlbID = ProductLb.LB_ID where ProductLb.LB_ID is null
                        Group by ProductK.prlbID  LIMIT 0,20";
                DataTable dt = DataHelperLocal.GetDataTable(strSQL);
                if (dt == null || dt.Rows.Count == 0)
                    return;

                string classid = "";
                foreach (DataRow dr in dt.Rows)
                {
                    if (classid != "") classid += ",";
                    classid += CommonFun.ConvertToInt64(dr["prlbID"]).ToString();
                }
                // Fetches the missing classes from the server with the columns
                // SetPosBase_GoodsClass reads; FFreshType is selected as well but not stored by
                // that method.
                strSQL = @"SELECT a.FItemID,a.FParentID,a.FNumber, a.FName, a.FDeleted, a.FCorpID, a.FFreshType
		                FROM dbo.t_GoodsClass a where a.FItemID in (" + classid + ")";
                
                // Adds the empty second table so that SetPosBase_GoodsClass finds Tables[1] and,
                // finding no row in it, leaves the goods class checkpoint as it was.
                strSQL += " Select 0 as FLastTime,1 as FPageCount where 1 = 0";
                DataSet ds = SysWcfService.GetPosDataSetBySql(strSQL);

                SetPosBase_GoodsClass(ds, 2);


            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "SetPosBase_GoodsClassCheck出错:" + ex.Message + "\r\n");
            }

        }
        #endregion
        #region 保存到本地数据库：按日期
        /// <summary>
        /// 设置商品共享设置
        /// </summary>
        /// <param name="hDataType">22=商品共享设置</param>
        private void SetGoodsGroup(DataSet ds, int hDataType)
        {
            // Each row is a sharing setting for one sub corp, identified by FSubCorpID.
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Both deletes run in a single command: goods and goods classes that came from the
                // sub corp are removed, except rows whose FCorpID equals this station's corp.
                string strSQL = @"delete from ProductK where FSourceCorpID=@FSourceCorpID and FCorpID <> @FCorpID;
                                delete from ProductLb where FSourceCorpID=@FSourceCorpID and FCorpID <> @FCorpID;";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    // Rows flagged as deleted cause no deletion at all; the local goods of that
                    // sub corp are kept.
                    if (CommonFun.ConvertToInt(dr["FDeleted"]) > 0)
                    {
                        continue;
                    }
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;

                    comm.Parameters.Add("FSourceCorpID", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FSubCorpID"]);
                    comm.Parameters.Add("FCorpID", DbType.Int32).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    // A sharing row whose deletes remove nothing, for example because no goods
                    // from that corp are stored locally, clears blnFlag, and the checkpoint below
                    // is then not recorded for this batch.
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // This type has no id high-water mark, so a constant FLastID of 0 is passed
                    // together with the server's checkpoint row.
                    SysDataService.SetDataExchange(dt1, DataHelperLocal.GetDataTable("Select 0 as FLastID"), hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载会员共享设置异常:" + ex.Message + "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
        }



        /// <summary>
        /// 设置会员共享设置
        /// </summary>
        /// <param name="hDataType">21=会员共享设置</param>
        private void SetMemberGroup(DataSet ds, int hDataType)
        {
            DataTable dt = ds.Tables[0];
            // An empty settings table returns before any connection is opened, leaving the
            // checkpoint as it is.
            if (dt.Rows.Count == 0) return;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Removes members that came from the given sub corp, keeping any whose FCorpID is
                // this station's corp.
                string strSQL = @"delete from VIP_UserInfo where FSourceCorpID=@FSubCorpID and FCorpID <> @FCorpID";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    // Deleted settings are skipped, so members from that corp remain stored
                    // locally.
                    if (CommonFun.ConvertToInt(dr["FDeleted"]) > 0)
                    {
                        continue;
                    }
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;

                    comm.Parameters.Add("FSubCorpID", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FSubCorpID"]);
                    comm.Parameters.Add("FCorpID", DbType.Int32).Value = SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    // As in SetGoodsGroup, a setting that deletes no member clears blnFlag and
                    // holds the checkpoint back.
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint with a constant FLastID of 0, type 21.
                    SysDataService.SetDataExchange(dt1, DataHelperLocal.GetDataTable("Select 0 as FLastID"), hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载会员共享设置异常:" + ex.Message + "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
        }


        /// <summary>
        /// 设置商品资料
        /// </summary>
        /// <param name="iType">1=商品资料</param>
        private void SetPosPage_Goods(DataSet ds1, int iType)
        {
            try
            {
                DataTable dtDetail = ds1.Tables[0];
                DataTable dt2 = ds1.Tables[1];
                // An empty first page ends here without saving anything, without fetching later
                // pages and without the scale push.
                if (dtDetail.Rows.Count == 0)
                    return;

                // FPageCount comes from the server's paging row; a missing or zero value leads to
                // the single-page path.
                int page_count = CommonFun.ConvertToInt(dt2.Rows[0]["FPageCount"]);

                // Only the last page may record the checkpoint. With FPageCount 3, page 0 is saved
                // with false, page 1 with false and page 2 with true; with one page, that page is
                // saved with true.
                if (page_count <= 1)
                {
                    SysGoodsService.SetPosBase_Goods(ds1, iType, true);
                }
                else
                {
                    SysGoodsService.SetPosBase_Goods(ds1, iType, false);
                }

                for (int i = 1; i < page_count; i++)
                {
                    // Pages 1 to FPageCount - 1 are requested one by one with the same type code;
                    // page 0 is the one that came with the batch call.
                    DataSet ds = SysWcfService.GetPosBaseInfoDs(iType, i);
                    if (page_count == i + 1)
                    {
                        SysGoodsService.SetPosBase_Goods(ds, iType, true);
                    }
                    else
                    {
                        SysGoodsService.SetPosBase_Goods(ds, iType, false);
                    }
                }

                // FLastTime from the first page's paging row becomes the new scale stamp;
                // SendToScales pushes goods changed since each scale's own stamp.
                long mtemp = CommonFun.ConvertToInt64(dt2.Rows[0]["FLastTime"]);
                SendToScales(mtemp);
            }
            catch(Exception ex)
            {
                // The type code is put in the log line; an exception in any page stops the
                // remaining pages and the scale push.
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + iType.ToString() + ":SetPosPage_Goods-》" + ex.Message + "\r\n");
            }
        }

        /// <summary>
        /// 设置商品分类
        /// </summary>
        /// <param name="hDataType">2=商品分类</param>
        private bool SetPosBase_GoodsClass(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // lb_jb is always written as 1. FCorpID is this station's corp, while
                // FSourceCorpID keeps the corp the class came from; SetGoodsGroup and
                // SetPosBase_BaseShare delete or mark classes by that source value.
                string strSQL = @"Insert Or Replace into ProductLb(LB_ID, lb_zdm, lb_mc, ParentID,lb_jb,FDeleted,FCorpID,FSourceCorpID)
	                            values(@FItemID,@FNumber,@FName,@FParentID,1,@FDeleted,@FCorpID,@FSourceCorpID)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    // Ids pass through ConvertToInt and are bound under an Int64 type, so values
                    // outside the int range do not survive the conversion unchanged.
                    comm.Parameters.Add("FItemID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FItemID"]);
                    comm.Parameters.Add("FNumber", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("FName", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("FParentID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FParentID"]);
                    comm.Parameters.Add("FDeleted", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FDeleted"]);
                    comm.Parameters.Add("FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                // The classes are committed before the Max query so that the checkpoint reflects
                // them.
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // The checkpoint is the highest local LB_ID after this write, which can be
                    // higher than any id in the download.
                    strSQL = @"Select Max(LB_ID) as FLastID from ProductLb";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载保存商品分类异常:" + ex.Message+ "\r\n");
                // Here the log comes before the rollback; the rollback only runs when the
                // exception came before Commit.
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }


        /// <summary>
        /// 读取用户资料
        /// </summary>
        /// <param name="hDataType">3=用户资料</param>
        private bool SetPosBase_User(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // One row per user in handlers, replaced by key on re-download; the password
                // column takes the server value as it arrives.
                string strSQL = @"Insert Or Replace into handlers(haID, hazdm, hamc,password,FCorpID,uses_name)
	                            values(@haID,@hazdm,@hamc,@password,@FCorpID,@uses_name)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("haID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FItemID"]);
                    comm.Parameters.Add("hazdm", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("hamc", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("password", DbType.String).Value = CommonFun.ConvertToString(dr["FPassword"]);
                    // The corp id comes from the server row here rather than from SysVar.iCorpID.
                    comm.Parameters.Add("FCorpID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.Parameters.Add("uses_name", DbType.String).Value = CommonFun.ConvertToString(dr["FUses_name"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local haID.
                    strSQL = @"Select Max(haID) as FLastID from handlers";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载用户资料异常:" + ex.Message + "\r\n");
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }



        /// <summary>
        /// 读取用户权限
        /// </summary>
        /// <param name="hDataType">4=用户权限</param>
        private bool SetPosBase_UserRight(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Writes one permission row per user: a list of yes/no switches plus two decimal
                // limits, mMaxPr_Agio and mMaxOrderJe.
                string strSQL = @"Insert Or Replace into ha_RestrictPos(MPos_haID, FItemID, mChanegelsj, mClearMoney, mReturnPrs, mOpenMoneyBox, 
                    mOnePr_Agio, mCancelOrder, mPrinBjMore, mSystemSetup, mDeleteARow,mHanguppOrder, mPreferential,  
                    mOrderAgio, mPr_Largess, mChangeDjBz,mPrinDataBz, mUserKey_Bz, mPosOrderBz, mField_01, mField_02, 
                    mField_03, mField_04, mField_05, mField_06, mField_07, mField_08, mMaxPr_Agio, mMaxOrderJe,mPurAmount,
                    mDepositRet,mFSeeStc,mDepositeTime)
                    values(@MPos_haID, @FItemID, @mChanegelsj, @mClearMoney, @mReturnPrs, @mOpenMoneyBox, 
                    @mOnePr_Agio, @mCancelOrder, @mPrinBjMore, @mSystemSetup, @mDeleteARow,@mHanguppOrder, @mPreferential,  
                    @mOrderAgio, @mPr_Largess, @mChangeDjBz,@mPrinDataBz, @mUserKey_Bz, @mPosOrderBz, @mField_01, @mField_02, 
                    @mField_03, @mField_04, @mField_05, @mField_06, @mField_07, @mField_08, @mMaxPr_Agio, @mMaxOrderJe,
                    @mPurAmount,@mDepositRet,@mFSeeStc,@mDepositeTime)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    // Both MPos_haID and FItemID take the user id, so a user has one permission
                    // row, replaced on every download.
                    comm.Parameters.Add("MPos_haID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FUserID"]);
                    comm.Parameters.Add("FItemID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FUserID"]);
                    comm.Parameters.Add("mChanegelsj", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mChanegelsj"]);
                    comm.Parameters.Add("mClearMoney", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mClearMoney"]);
                    comm.Parameters.Add("mReturnPrs", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mReturnPrs"]);
                    comm.Parameters.Add("mOpenMoneyBox", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mOpenMoneyBox"]);
                    comm.Parameters.Add("mOnePr_Agio", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mOnePr_Agio"]);
                    comm.Parameters.Add("mCancelOrder", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mCancelOrder"]);
                    comm.Parameters.Add("mPrinBjMore", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mPrinBjMore"]);
                    comm.Parameters.Add("mSystemSetup", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mSystemSetup"]);
                    comm.Parameters.Add("mDeleteARow", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mDeleteARow"]);
                    comm.Parameters.Add("mHanguppOrder", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mHanguppOrder"]);
                    comm.Parameters.Add("mPreferential", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mPreferential"]);
                    comm.Parameters.Add("mOrderAgio", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mOrderAgio"]);
                    comm.Parameters.Add("mPr_Largess", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mPr_Largess"]);
                    comm.Parameters.Add("mChangeDjBz", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mChangeDjBz"]);
                    comm.Parameters.Add("mPrinDataBz", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mPrinDataBz"]);
                    comm.Parameters.Add("mUserKey_Bz", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mUserKey_Bz"]);
                    comm.Parameters.Add("mPosOrderBz", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mPosOrderBz"]);
                    comm.Parameters.Add("mField_01", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_01"]);
                    comm.Parameters.Add("mField_02", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_02"]);
                    comm.Parameters.Add("mField_03", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_03"]);
                    comm.Parameters.Add("mField_04", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_04"]);
                    comm.Parameters.Add("mField_05", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_05"]);
                    comm.Parameters.Add("mField_06", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_06"]);
                    comm.Parameters.Add("mField_07", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_07"]);
                    comm.Parameters.Add("mField_08", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mField_08"]);
                    // The two limits are decimals; every other switch goes through
                    // ConvertToBoolean.
                    comm.Parameters.Add("mMaxPr_Agio", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["mMaxPr_Agio"]);
                    comm.Parameters.Add("mMaxOrderJe", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["mMaxOrderJe"]);
                    comm.Parameters.Add("mPurAmount", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mPurAmount"]);
                    comm.Parameters.Add("mDepositRet", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mDepositRet"]);
                    comm.Parameters.Add("mFSeeStc", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mFSeeStc"]);
                    comm.Parameters.Add("mDepositeTime", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["mDepositeTime"]);



                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // The checkpoint is the highest user id in ha_RestrictPos, the same key that
                    // MPos_haID holds.
                    strSQL = @"Select Max(MPos_haID) as FLastID from ha_RestrictPos";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载用户权限异常:" + ex.Message + "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }


        /// <summary>
        /// 保存仓库信息
        /// </summary>
        /// <param name="hDataType">5=仓库信息</param>
        private bool SetPosBase_Stock(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Shop rows also carry three advertising fields, copied as delivered.
                string strSQL = @"Insert Or Replace into Storage(stid, stbm, stmc,FCorpID,FAdvUrl,FAdvUrlFlag,FAdvUrlShop)
	                        values(@stid,@stbm,@stmc,@FCorpID,@FAdvUrl,@FAdvUrlFlag,@FAdvUrlShop)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@stid", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FItemID"]);
                    comm.Parameters.Add("@stbm", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@stmc", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    // The corp id is this station's, not the row's.
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.Parameters.Add("@FAdvUrl", DbType.String).Value = CommonFun.ConvertToString(dr["FAdvUrl"]);
                    comm.Parameters.Add("@FAdvUrlFlag", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FAdvUrlFlag"]);
                    comm.Parameters.Add("@FAdvUrlShop", DbType.String).Value = CommonFun.ConvertToString(dr["FAdvUrlShop"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local stid.
                    strSQL = @"Select Max(stid) as FLastID from Storage";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载仓库异常:" + ex.Message+ "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }

        /// <summary>
        /// 下载付款方式
        /// </summary>
        /// <param name="hDataType">6=付款方式</param>
        private bool SetPosBase_Payment(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Payment types are keyed by mpayid; FDeleted is stored as delivered rather than
                // removing the row.
                string strSQL = @"Insert Or Replace into PayTypeInfo(mpayid, mpayindex, mpayzdm,mpaylbmc,mCaption,mpayname,FCorpID,mKeyWord,mKeyChr,FDeleted) values(@mpayid, @mpayindex, @mpayzdm,@mpaylbmc,@mCaption,@mpayname,@FCorpID,@mKeyWord,@mKeyChr,@FDeleted)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@mpayid", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@mpayindex", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FClassID"]);
                    comm.Parameters.Add("@mpayzdm", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@mpaylbmc", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    // The server's FName fills three columns: mpaylbmc, mCaption and mpayname.
                    comm.Parameters.Add("@mCaption", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@mpayname", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@mKeyWord", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FKeyWord"]);
                    comm.Parameters.Add("@mKeyChr", DbType.String).Value = CommonFun.ConvertToString(dr["FKeyChr"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FDeleted"]);
                    // Stamped with this station's corp id.
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    strSQL = @"Select Max(mpayid) as FLastID from PayTypeInfo";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载支付方式异常:" + ex.Message + "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }


        /// <summary>
        /// Writes member classes into VIP_Group and records a checkpoint; called from A_SynData
        /// with type 8, and from SetPosBase_MemberClassCheck with an empty second table, which
        /// leaves the checkpoint alone.
        /// </summary>
        private bool SetPosBase_MemberClass(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // The server's FCardType is bound to VG_Type and FTypeID to VIPCardLx; the price
                // type name and number fill VG_salesmc and VG_salesdj.
                string strSQL = @"Insert Or Replace into VIP_Group(VGItemID, VG_zdm, VG_mc,VG_salesmc,VG_salesdj,VG_agioval,
                                VIPCardLx,VG_Type,FCorpID,FDeleted,FSourceCorpID)values(@VGItemID,@VG_zdm,@VG_mc,@VG_salesmc,
	                            @VG_salesdj,@VG_agioval,@VIPCardLx,@FCardType,@FCorpID,@FDeleted,@FSourceCorpID)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@VGItemID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FItemID"]);
                    comm.Parameters.Add("@VG_zdm", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@VG_mc", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@VG_salesmc", DbType.String).Value = CommonFun.ConvertToString(dr["FPriceName"]);
                    comm.Parameters.Add("@VG_salesdj", DbType.String).Value = CommonFun.ConvertToString(dr["FPriceNumber"]);
                    comm.Parameters.Add("@VIPCardLx", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FTypeID"]);
                    comm.Parameters.Add("@FCardType", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FCardType"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int16).Value = CommonFun.ConvertToInt64(dr["FDeleted"]);
                    comm.Parameters.Add("@VG_agioval", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FDiscount"]);
                    // FSourceCorpID keeps the class's originating corp, which SetPosBase_BaseShare
                    // uses to delete classes of a corp that stopped sharing.
                    comm.Parameters.Add("@FSourceCorpID", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;

                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local VGItemID.
                    strSQL = @"Select Max(VGItemID) as FLastID from VIP_Group";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载会员分类异常:" + ex.Message + "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }



        /// <summary>
        /// 设置会员基础信息
        /// </summary>
        /// <param name="iType">9=会员信息</param>
        private void SetPosPage_Member(DataSet ds1, int iType)
        {
            try
            {
                DataTable dtDetail = ds1.Tables[0];
                DataTable dt2 = ds1.Tables[1];
                // Same paging rule as for goods: an empty first page stops here, otherwise the
                // remaining pages are fetched with type 9 and only the last one records the
                // checkpoint.
                if (dtDetail.Rows.Count == 0)
                    return;

                // With FPageCount 1 or less, the batch page is treated as the last one.
                int page_count = CommonFun.ConvertToInt(dt2.Rows[0]["FPageCount"]);

                if (page_count <= 1)
                {
                    SetPosBase_Member(ds1, iType, true);
                }
                else
                {
                    SetPosBase_Member(ds1, iType, false);
                }

                for (int i = 1; i < page_count; i++)
                {
                    // Each later page is a separate service call; an exception ends the loop, and
                    // pages already saved stay saved without a checkpoint.
                    DataSet ds = SysWcfService.GetPosBaseInfoDs(iType, i);
                    if (page_count == i + 1)
                    {
                        SetPosBase_Member(ds, iType, true);
                    }
                    else
                    {
                        SetPosBase_Member(ds, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载会员异常:" + ex.Message + "\r\n");
            }
        }


        /// <summary>
        /// 保存会员信息
        /// </summary>
        /// <param name="ds">读取数据</param>
        /// <param name="hDataType">9=会员信息</param>
        private bool SetPosBase_Member(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Several columns get fixed values on every download: CardMadeBz and PutOutBz 1,
                // BeginMoney and the update counters 0, and a set of text columns empty strings.
                string strSQL = @"Insert Or Replace into VIP_UserInfo(VIP_InterID, VIP_VGID, CardNo, VIPagio, BeginDate, EndDate, CardType, 
                                  CardMadeBz, PutOutBz, CardState, UserName, Birthday, Telephone, Email, Address, 
                                  Password, mSpareFs, mSpareJe, BeginMoney, VIPspace, Updata_Fs, Updata_Je, 
                                  mSpareFsFlag, FTelepho1, FPapers, FOhterStr, FJob, FRemark, FIntroduce, FUser, 
                                  FVIP_Type, FAmountStr,FAmountFlag,FPointFlag,FCorpID,FQty,FSourceCorpID,FWxCardNo,FParentID,FSheFlag)
	                            values(@VIP_InterID, @VIP_VGID, @CardNo, @VIPagio, @BeginDate, @EndDate, @CardType, 
                                  1, 1, @CardState, @UserName, @FBirthday, @Telephone, @Email, @Address, 
                                  @Password, @mSpareFs, @mSpareJe, 0, '', 0, 0, 1, '', '', '', '', @FRemark, '', '', 
                                  0, @FAmountStr,@FAmountFlag,@FPointFlag,@FCorpID,@FQty,@FSourceCorpID,@FWxCardNo,@FParentID,@FSheFlag)";

                int results = 0;
                int results2 = 0;
                string strSQL1 = "";
                bool blnFlag = true;
                // iCardType stays 0, so CardType is stored as 0 for every member.
                int iCardType = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@VIP_InterID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@VIP_VGID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FClassID"]);
                    comm.Parameters.Add("@CardNo", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@VIPagio", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FDiscount"]);
                    comm.Parameters.Add("@BeginDate", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FStartTime"]);
                    comm.Parameters.Add("@EndDate", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FEndTime"]);
                    comm.Parameters.Add("@CardType", DbType.Int64).Value = iCardType;
                    comm.Parameters.Add("@UserName", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@Telephone", DbType.String).Value = CommonFun.ConvertToString(dr["FPhone"]);
                    comm.Parameters.Add("@Email", DbType.String).Value = CommonFun.ConvertToString(dr["FEmail"]);
                    comm.Parameters.Add("@Address", DbType.String).Value = CommonFun.ConvertToString(dr["FAddress"]);
                    comm.Parameters.Add("@FRemark", DbType.String).Value = CommonFun.ConvertToString(dr["FRemark"]);
                    comm.Parameters.Add("@Password", DbType.String).Value = CommonFun.ConvertToString(dr["FPassword"]);
                    comm.Parameters.Add("@mSpareFs", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPoint"]);
                    comm.Parameters.Add("@mSpareJe", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FAmount"]);
                    comm.Parameters.Add("@FQty", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FQty"]);
                    comm.Parameters.Add("@FAmountStr", DbType.String).Value = "";
                    // CardState takes the server's FDeleted value.
                    comm.Parameters.Add("@CardState", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FDeleted"]);
                    comm.Parameters.Add("@FAmountFlag", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["FAmountFlag"]);
                    comm.Parameters.Add("@FPointFlag", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["FPointFlag"]);
                    comm.Parameters.Add("@FBirthday", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FBirthday"]);
                    // Unlike the class and group methods, both FCorpID and FSourceCorpID come from
                    // the row's own FCorpID.
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FCorpID"]);
                    comm.Parameters.Add("@FSourceCorpID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FCorpID"]);
                    comm.Parameters.Add("@FWxCardNo", DbType.String).Value = CommonFun.ConvertToString(dr["FWxCardNo"]);
                    comm.Parameters.Add("@FParentID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FParentID"]);
                    comm.Parameters.Add("@FSheFlag", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FSheFlag"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();

                    // The balance row in t_MemberAccount is overwritten only when the member has
                    // no local deposit order with FUploadFlag 0 and status 82 or 92; otherwise the
                    // local balance stays as it is.
                    if (CheckMemberDepositOrder(CommonFun.ConvertToInt64(dr["FItemID"])))
                    {
                        strSQL1 = @"Insert Or Replace into t_MemberAccount(FMemberID,FQty,FAmount)values(@FMemberID,@FQty,@FAmount)";
                        SQLiteCommand comm1 = new SQLiteCommand();
                        comm1.Connection = cnnnn;
                        comm1.Transaction = trans;
                        comm1.CommandText = strSQL1;
                        comm1.Parameters.Add("@FMemberID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                        comm1.Parameters.Add("@FQty", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FQty"]);
                        comm1.Parameters.Add("@FAmount", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FAmount"]);
                        comm1.CommandTimeout = 0;
                        results2 = comm1.ExecuteNonQuery();
                    }

                    // blnFlag stays true only if both the member insert and the most recent
                    // account insert reported affected rows.
                    if (results <= 0 || results2 <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                // The checkpoint is written only on the last page (isSaveLog) and only when all
                // writes succeeded.
                if (blnFlag == true & dt1.Rows.Count > 0 & isSaveLog)
                {
                    // Checkpoint on the highest local VIP_InterID.
                    strSQL = @"Select Max(VIP_InterID) as FLastID from VIP_UserInfo";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载会员异常1:" + ex.Message +"\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }





        /// <summary>
        /// 保存商城数据
        /// </summary>
        /// <param name="hDataType">10=商城订单</param>
        private bool SetPosData_Mall(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // New orders start with FSendFlag and FTipFlag at 0; a replaced order is reset to
                // 0 as well.
                string strSQL = @"Insert Or Replace into y_Mall_Master(KInterID, FBillNo, FDate, FTelephone, FAddress, FConsignee,FSendFlag,FTipFlag,FCorpID,FDelivery)
	                            values(@KInterID, @FBillNo, @FDate, @FTelephone, @FAddress, @FConsignee,0,0,@FCorpID,@FDelivery)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("KInterID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["KInterID"]);
                    comm.Parameters.Add("FBillNo", DbType.String).Value = CommonFun.ConvertToString(dr["FBillNo"]);
                    comm.Parameters.Add("FDate", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FDate"]);
                    comm.Parameters.Add("FTelephone", DbType.String).Value = CommonFun.ConvertToString(dr["FTelephone"]);
                    comm.Parameters.Add("FAddress", DbType.String).Value = CommonFun.ConvertToString(dr["FAddress"]);
                    comm.Parameters.Add("FConsignee", DbType.String).Value = CommonFun.ConvertToString(dr["FConsignee"]);
                    comm.Parameters.Add("FCorpID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FCorpID"]);
                    comm.Parameters.Add("FDelivery", DbType.String).Value = CommonFun.ConvertToString(dr["FDelivery"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }

                // Detail lines come from Tables[1] of this pair, so this type has no server
                // checkpoint row.
                strSQL = @"Insert Or Replace into y_Mall_Detail(MEntryID, MInterID, mEntryNo, mFGoodID, mFQty, mFActualPrice, mFRealAmount,mFUnitName,mFConvert)
	                        values(@MEntryID, @MInterID, @mEntryNo, @mFGoodID, @mFQty, @mFActualPrice, @mFRealAmount,@mFUnitName,@mFConvert)";
                Hashtable ht = new Hashtable();
                DataTable dt1 = ds.Tables[1];
                foreach (DataRow dr in dt1.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("MEntryID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["MEntryID"]);
                    comm.Parameters.Add("MInterID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["MInterID"]);
                    comm.Parameters.Add("mEntryNo", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["mEntryNo"]);
                    comm.Parameters.Add("mFGoodID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["mFGoodID"]);
                    comm.Parameters.Add("mFQty", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["mFQty"]);
                    comm.Parameters.Add("mFActualPrice", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["mFActualPrice"]);
                    comm.Parameters.Add("mFRealAmount", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["mFRealAmount"]);
                    comm.Parameters.Add("mFUnitName", DbType.String).Value = CommonFun.ConvertToString(dr["mFUnitName"]);
                    comm.Parameters.Add("mFConvert", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["mFConvert"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                // Master and detail rows are committed together.
                trans.Commit();

                // A local one-row table with FLastTime 0 stands in as the first argument to
                // SetDataExchange.
                strSQL = "SELECT 0 as FLastTime";
                DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                // The test is on the detail table's row count; dt1 is then reused to hold the
                // highest local KInterID.
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    strSQL = @"Select Max(KInterID) as FLastID from y_Mall_Master";
                    dt1 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt1.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt2, dt1, hDataType);
                }

                // Every downloaded order is printed after the commit, whether or not the
                // checkpoint was recorded; a print failure lands in the catch below, after the
                // rows are already committed.
                SetPosData_MallPrin(dt);
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载商城数据异常:" + ex.Message+ "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }


        /// <summary>
        /// Prints each master order in table order by its KInterID through PrintMallBill.
        /// </summary>
        private void SetPosData_MallPrin(DataTable dt1)
        {
            foreach (DataRow dr in dt1.Rows)
            {
                PrintMallBill(CommonFun.ConvertToInt64(dr["KInterID"]));
            }
        }


        /// <summary>
        /// 设置积分规则
        /// </summary>
        /// <param name="hDataType">11=积分规则</param>
        private bool SetPosBase_IntRule(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // PRSpace and PR_Mc are always stored as empty strings.
                string strSQL = @"Insert Or Replace into VIP_PileRule(PRidh, PRG_zdm, P_FitemID,IsPile,SalesJe,PRSpace,PR_Mc)
	                            values(@PRidh,@PRG_zdm,@P_FitemID,@IsPile,@SalesJe,'','')";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    // The server's rule ids are taken directly, PRidh as the key.
                    comm.Parameters.Add("@PRidh", DbType.Int64).Value = CommonFun.ConvertToInt(dr["PRidh"]);
                    comm.Parameters.Add("@PRG_zdm", DbType.Int64).Value = CommonFun.ConvertToInt(dr["PRG_zdm"]);
                    comm.Parameters.Add("@P_FitemID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["P_FitemID"]);
                    comm.Parameters.Add("@IsPile", DbType.Boolean).Value = CommonFun.ConvertToBoolean(dr["IsPile"]);
                    comm.Parameters.Add("@SalesJe", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["SalesJe"]);

                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local PRidh.
                    strSQL = @"Select Max(PRidh) as FLastID from VIP_PileRule";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载积分规则异常:" + ex.Message+ "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }

        /// <summary>
        /// 保存导购员资料()
        /// </summary>
        /// <param name="hDataType">12=导购员资料</param>
        private bool SetPosBase_Employee(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Sales assistants keep their deleted flag and state as delivered.
                string strSQL = @"Insert Or Replace into Employee(EmID, emzdm, emmc,FCorpID,FDeleted,emtelepho,FState)
	                        values(@EmID, @emzdm, @emmc,@FCorpID,@FDeleted,@emtelepho,@FState)";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@EmID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FItemID"]);
                    comm.Parameters.Add("@emzdm", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@emmc", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@emtelepho", DbType.String).Value = CommonFun.ConvertToString(dr["FTelephone"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FDeleted"]);
                    comm.Parameters.Add("@FState", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FState"]);
                    // Stamped with this station's corp id.
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local EmID.
                    strSQL = @"Select Max(EmID) as FLastID from Employee";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (trans.Connection != null)
                    trans.Rollback();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载导购员异常:" + ex.Message+ "\r\n");
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }



        /// <summary>
        /// 设置商品调价资料
        /// </summary>
        /// <param name="iType">13=商品调价</param>
        private void SetPosPage_AdjPrice(DataSet ds1, int iType)
        {
            try
            {
                DataTable dtDetail = ds1.Tables[0];
                DataTable dt2 = ds1.Tables[1];
                // Same paging pattern as goods: an empty first page stops, later pages are fetched
                // with type 13, and only the last page records the checkpoint.
                if (dtDetail.Rows.Count == 0)
                    return;

                int page_count = CommonFun.ConvertToInt(dt2.Rows[0]["FPageCount"]);

                if (page_count <= 1)
                {
                    SetPosBase_AdjPrice(ds1, iType, true);
                }
                else
                {
                    SetPosBase_AdjPrice(ds1, iType, false);
                }

                for (int i = 1; i < page_count; i++)
                {
                    // Each extra page is a separate service call; an exception here leaves the
                    // earlier pages saved.
                    DataSet ds = SysWcfService.GetPosBaseInfoDs(iType, i);
                    if (page_count == i + 1)
                    {
                        SetPosBase_AdjPrice(ds, iType, true);
                    }
                    else
                    {
                        SetPosBase_AdjPrice(ds, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载调价异常:" + ex.Message + "\r\n");
            }
        }


        /// <summary>
        /// 保存商品调价资料
        /// </summary>
        /// <param name="hDataType">13=商品调价</param>
        /// <param name="isSaveLog">是否保存日期</param>
        private bool SetPosBase_AdjPrice(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Price adjustment lines keyed by MEntryID, stamped with this station's stock and
                // corp ids.
                string strSQL = @"Insert Or Replace into y_AdjPriceDetail(MEntryID, FStockID, MInterID, FGoodID, FPrice, FStarTime, FEndTime, FState, FDataType, FCorpID) values(@MEntryID, @FStockID, @MInterID, @FGoodID, @FPrice, @FStarTime, @FEndTime, @FState, @FDataType, @FCorpID)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@MEntryID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["MEntryID"]);
                    // FStockID is this station's stock, not a value from the server row.
                    comm.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    comm.Parameters.Add("@MInterID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["MInterID"]);
                    comm.Parameters.Add("@FGoodID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FGoodID"]);
                    comm.Parameters.Add("@FPrice", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPrice"]);
                    comm.Parameters.Add("@FPrice", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPrice"]);
                    comm.Parameters.Add("@FStarTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FStarTime"]);
                    comm.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FEndTime"]);
                    comm.Parameters.Add("@FState", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FState"]);
                    comm.Parameters.Add("@FDataType", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FDataType"]);
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                // isSaveLog holds back the checkpoint until the last page.
                if (blnFlag == true & dt1.Rows.Count > 0 & isSaveLog)
                {
                    // Checkpoint on the highest local MEntryID.
                    strSQL = @"Select Max(MEntryID) as FLastID from y_AdjPriceDetail";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载调价异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }


        /// <summary>
        /// 下载会员充值规则
        /// </summary>
        /// <param name="hDataType">14=会员充值规则</param>
        private bool SetPosBase_MemberDepositGive(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Recharge bonus rules keyed by FItemID; the begin and end times and the deleted
                // flag are stored as delivered.
                string strSQL = @"Insert Or Replace into t_MemberDepositGive(FItemID,FCorpID,FClassID, FDataType,
                            FAmount,FGiveAmt,FBeginTime,FEndTime,FState,FAddingFlag, FDeleted)values(@FItemID,@FCorpID,
	                        @FClassID, @FDataType,@FAmount,@FGiveAmt,@FBeginTime,@FEndTime,@FState,@FAddingFlag, @FDeleted)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FItemID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@FClassID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FClassID"]);
                    comm.Parameters.Add("@FDataType", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FDataType"]);
                    comm.Parameters.Add("@FAmount", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FAmount"]);
                    comm.Parameters.Add("@FGiveAmt", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FGiveAmt"]);
                    comm.Parameters.Add("@FState", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FState"]);
                    comm.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FEndTime"]);
                    comm.Parameters.Add("@FBeginTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FBeginTime"]);
                    comm.Parameters.Add("@FAddingFlag", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FAddingFlag"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FDeleted"]);
                    // Stamped with this station's corp id.
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local FItemID.
                    strSQL = @"Select Max(FItemID) as FLastID from t_MemberDepositGive";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载充值规则异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }


        /// <summary>
        /// 设置商品促销资料
        /// </summary>
        /// <param name="iType">15=促销单</param>
        private void SetPosPage_SalesProm(DataSet ds1, int iType)
        {
            try
            {
                DataTable dtDetail = ds1.Tables[0];
                DataTable dt2 = ds1.Tables[1];
                // Same paging pattern as goods: an empty first page stops, later pages are fetched
                // with type 15, and only the last page records the checkpoint.
                if (dtDetail.Rows.Count == 0)
                    return;

                int page_count = CommonFun.ConvertToInt(dt2.Rows[0]["FPageCount"]);

                if (page_count <= 1)
                {
                    SetPosBase_SalesProm(ds1, iType, true);
                }
                else
                {
                    SetPosBase_SalesProm(ds1, iType, false);
                }

                for (int i = 1; i < page_count; i++)
                {
                    DataSet ds = SysWcfService.GetPosBaseInfoDs(iType, i);
                    if (page_count == i + 1)
                    {
                        SetPosBase_SalesProm(ds, iType, true);
                    }
                    else
                    {
                        SetPosBase_SalesProm(ds, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other paging methods, a failure here goes to the text log through
                // WriteTxtLog, not to SetLog.
                CommonFun.WriteTxtLog(iType.ToString() + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 保存商品促销资料
        /// </summary>
        /// <param name="hDataType">15=促销单</param>
        /// <param name="isSaveLog">是否保存日期</param>
        private bool SetPosBase_SalesProm(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // One promotion row holds the scheme, the range and the judge, a min/max window, a
                // value, dates and times, and one flag per weekday.
                string strSQL = @"Insert Or Replace into t_SalesPromotion(FItemID, FStockID, FSchemeID, FRangeID, FJudgeID, FMin, FMax, FTypeID, FValue, FNumber,FName,FStartDate,FEndDate,FStartTime,FEndTime,FMonday,FTuesday,FWednesday,FThursday,FFriday,FSaturday,FSunday,FState,FCorpID,FBuyerID,FRangeExt,FObjectID,FCouponID) values(@FItemID, @FStockID, @FSchemeID, @FRangeID, @FJudgeID, @FMin, @FMax, @FTypeID, @FValue, @FNumber,@FName,@FStartDate,@FEndDate,@FStartTime,@FEndTime,@FMonday,@FTuesday,@FWednesday,@FThursday,@FFriday,@FSaturday,@FSunday,@FState,@FCorpID,@FBuyerID,@FRangeExt,@FObjectID,@FCouponID)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FItemID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    // The stock id is this station's, so the promotions are stored for this shop.
                    comm.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    comm.Parameters.Add("@FSchemeID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FSchemeID"]);
                    comm.Parameters.Add("@FRangeID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FRangeID"]);
                    comm.Parameters.Add("@FJudgeID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FJudgeID"]);
                    comm.Parameters.Add("@FMin", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FMin"]);
                    comm.Parameters.Add("@FMax", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FMax"]);
                    comm.Parameters.Add("@FTypeID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FTypeID"]);
                    comm.Parameters.Add("@FValue", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FValue"]);
                    comm.Parameters.Add("@FNumber", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@FName", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@FStartDate", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FStartDate"]);
                    comm.Parameters.Add("@FEndDate", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FEndDate"]);
                    comm.Parameters.Add("@FStartTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FStartTime"]);
                    comm.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FEndTime"]);
                    comm.Parameters.Add("@FMonday", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FMonday"]);
                    comm.Parameters.Add("@FTuesday", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FTuesday"]);
                    comm.Parameters.Add("@FWednesday", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FWednesday"]);
                    comm.Parameters.Add("@FThursday", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FThursday"]);
                    comm.Parameters.Add("@FFriday", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FFriday"]);
                    comm.Parameters.Add("@FSaturday", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FSaturday"]);
                    comm.Parameters.Add("@FSunday", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FSunday"]);
                    comm.Parameters.Add("@FState", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FState"]);
                    comm.Parameters.Add("@FBuyerID", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FBuyerID"]);
                    comm.Parameters.Add("@FRangeExt", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FRangeExt"]);
                    comm.Parameters.Add("@FObjectID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FObjectID"]);
                    comm.Parameters.Add("@FCouponID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FCouponID"]);                    
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                // Only the last page records the checkpoint.
                if (blnFlag == true & dt1.Rows.Count > 0 & isSaveLog)
                {
                    // Checkpoint on the highest local FItemID.
                    strSQL = @"Select Max(FItemID) as FLastID from t_SalesPromotion";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载促销异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }



        /// <summary>
        /// 保存商品品牌资料
        /// </summary>
        /// <param name="hDataType">16=商品品牌</param>
        private bool SetPosBase_GoodsBrand(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Brands are keyed by FBrandID, which takes the server's FItemID.
                string strSQL = @"Insert Or Replace into ProductBrand(FBrandID, FNumber, FName,FCorpID,FDeleted)
	                        values(@FBrandID, @FNumber, @FName,@FCorpID,@FDeleted)";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FBrandID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@FNumber", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@FName", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FDeleted"]);
                    // Stamped with this station's corp id.
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local FBrandID.
                    strSQL = @"Select Max(FBrandID) as FLastID from ProductBrand";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载品牌异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }




        /// <summary>
        /// 设置积分调整单
        /// </summary>
        /// <param name="iType">17=积分调整单</param>
        private void SetPosPage_AdjPoint(DataSet ds1, int iType)
        {
            try
            {
                DataTable dtDetail = ds1.Tables[0];
                DataTable dt2 = ds1.Tables[1];
                // Same paging pattern as goods: an empty first page stops, later pages are fetched
                // with type 17, and only the last page records the checkpoint.
                if (dtDetail.Rows.Count == 0)
                    return;

                int page_count = CommonFun.ConvertToInt(dt2.Rows[0]["FPageCount"]);

                if (page_count <= 1)
                {
                    SetPosBase_AdjPoint(ds1, iType, true);
                }
                else
                {
                    SetPosBase_AdjPoint(ds1, iType, false);
                }

                for (int i = 1; i < page_count; i++)
                {
                    DataSet ds = SysWcfService.GetPosBaseInfoDs(iType, i);
                    if (page_count == i + 1)
                    {
                        SetPosBase_AdjPoint(ds, iType, true);
                    }
                    else
                    {
                        SetPosBase_AdjPoint(ds, iType, false);
                    }
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载积分调整异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 保存积分调整单
        /// </summary>
        /// <param name="hDataType">17=积分调整单</param>
        /// <param name="isSaveLog">是否保存日期</param>
        private bool SetPosBase_AdjPoint(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Point adjustment lines have the same layout as price adjustments, plus FRangeID.
                string strSQL = @"Insert Or Replace into y_AdjPointDetail(MEntryID, FStockID, MInterID, FGoodID, FPrice, FStarTime, FEndTime, FState, FDataType, FCorpID,FRangeID) values(@MEntryID, @FStockID, @MInterID, @FGoodID, @FPrice, @FStarTime, @FEndTime, @FState, @FDataType, @FCorpID,@FRangeID)";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@MEntryID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["MEntryID"]);
                    // FStockID is this station's stock.
                    comm.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    comm.Parameters.Add("@MInterID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["MInterID"]);
                    comm.Parameters.Add("@FGoodID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FGoodID"]);
                    comm.Parameters.Add("@FPrice", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPrice"]);
                    comm.Parameters.Add("@FPrice", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPrice"]);
                    comm.Parameters.Add("@FStarTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FStarTime"]);
                    comm.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FEndTime"]);
                    comm.Parameters.Add("@FState", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FState"]);
                    comm.Parameters.Add("@FDataType", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FDataType"]);
                    comm.Parameters.Add("@FRangeID", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FRangeID"]);
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                // The checkpoint waits for the last page.
                if (blnFlag == true & dt1.Rows.Count > 0 & isSaveLog)
                {
                    // Checkpoint on the highest local MEntryID.
                    strSQL = @"Select Max(MEntryID) as FLastID from y_AdjPointDetail";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载积分调整异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }




        /// <summary>
        /// 下载商品图片
        /// </summary>
        /// <param name="ds">读取数据</param>
        /// <param name="hDataType">18=商品图片</param>
        private bool SetPosBase_GoodsImg(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];
            // An empty download returns true without reading the base URL.
            if (dt.Rows.Count == 0)
                return true;

            try
            {
                //获取下载地址
                string strUrl = "";
                // The download base comes from the t_SystemUrl row with FDataType 7; without such
                // a row or with an empty URL the method returns true, queues nothing and records
                // no checkpoint.
                string strSQL = "Select * from t_SystemUrl where FDataType = 7";
                DataTable dt1 = DataHelperLocal.GetDataTable(strSQL);
                if (dt1.Rows.Count > 0)
                {
                    strUrl = CommonFun.ConvertToString(dt1.Rows[0]["FUrl"]);
                }
                if (strUrl == "") return true;

                // The current checkpoint row for this type is read up front and updated in memory
                // while the images are queued.
                strSQL = string.Format("SELECT FLastID from t_DataExchange where FItemID = {0}", hDataType);
                DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                foreach (DataRow dr in dt.Rows)
                {
                    if (!string.IsNullOrEmpty(CommonFun.ConvertToString(dr["FProImage"])))
                    {
                        string strFileName = CommonFun.ConvertToString(dr["FProImage"]);
                        // The file path is appended to the base as it stands; Path.GetFileName
                        // then keeps only the part after the last slash, so "p/42.jpg" becomes
                        // "42.jpg".
                        string sUrl = strUrl + strFileName;
                        string sFileName = Path.GetFileName(sUrl);
                        if (sFileName != "")
                        {
                            // Queues the download into SysVar.GoodsImgPath under the goods id and
                            // file name; rows without an image name are skipped.
                            SysVar.dlf.AddDown(sUrl, SysVar.GoodsImgPath, CommonFun.ConvertToInt(dr["FItemID"]), sFileName);
                            if (dt2.Rows.Count > 0)
                            {
                                // Keeps the highest queued goods id as the new FLastID. With a
                                // stored 50 and queued rows 48, 60 and 55, the value becomes 60.
                                if (CommonFun.ConvertToInt64(dt2.Rows[0]["FLastID"]) < CommonFun.ConvertToInt64(dr["FItemID"]))
                                {
                                    dt2.Rows[0]["FLastID"] = CommonFun.ConvertToInt64(dr["FItemID"]);
                                }
                            }
                        }
                    }
                }
                //启动下载线程
                SysVar.dlf.StartDown(3);

                DataTable dt3 = ds.Tables[1];
                // The checkpoint is saved from the in-memory dt2 only when the server sent its
                // checkpoint row and the local t_DataExchange holds a row for this type.
                if (dt3.Rows.Count > 0 && dt2.Rows.Count > 0)
                {                    
                    blnResult = SysDataService.SetDataExchange(dt3, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载商品图像异常:" + ex.Message);
            }
            return blnResult;
        }



        /// <summary>
        /// 保存共享资料
        /// </summary>
        /// <param name="hDataType">19=共享资料</param>
        private bool SetPosBase_BaseShare(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt1 = ds.Tables[0];
            DataTable dt2 = ds.Tables[1];
            DataTable dt3 = ds.Tables[2];

            // The first table lists corps whose members are no longer shared, the second corps
            // whose goods are no longer shared, and the third single goods; only when all three
            // are empty does the method return early.
            if (dt1.Rows.Count == 0 && dt2.Rows.Count == 0 && dt3.Rows.Count == 0)
            {
                return true;
            }

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Deletes members and member classes that came from the given corp.
                string strSQL = @"Delete from VIP_UserInfo where FSourceCorpID = @FSourceCorpID;Delete from VIP_Group where FSourceCorpID = @FSourceCorpID;";
                int results = 0;
                foreach (DataRow dr in dt1.Rows)
                {
                    // Rows naming this station's own corp are skipped in every list, so its own
                    // data is never deleted or marked.
                    if (CommonFun.ConvertToInt(dr["FCorpID"]) == SysVar.iCorpID) continue;
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                }

                // Goods of a corp that stopped sharing are marked with isuse -1 and their classes
                // with FDeleted -1 rather than being deleted at once.
                strSQL = @"Update ProductK Set isuse = -1 where FSourceCorpID = @FSourceCorpID;Update ProductLb Set FDeleted = -1 where FSourceCorpID = @FSourceCorpID;";
                foreach (DataRow dr in dt2.Rows)
                {
                    if (CommonFun.ConvertToInt(dr["FCorpID"]) == SysVar.iCorpID) continue;
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                }

                // Marks a single shared goods item of another corp with isuse -1, matched by corp
                // and goods id.
                strSQL = @"Update ProductK Set isuse = -1 where FSourceCorpID = @FSourceCorpID and FItemID = @FItemID";
                foreach (DataRow dr in dt3.Rows)
                {
                    if (CommonFun.ConvertToInt(dr["FCorpID"]) == SysVar.iCorpID) continue;
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.Parameters.Add("FItemID", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FGoodID"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                }

                // Then removes the marked goods that appear in no sales line in pr_PosMx and do
                // not belong to this corp; goods that still appear in sales stay stored with isuse
                // -1.
                strSQL = @"Delete FROM ProductK WHERE (isuse = -1) and (FItemID not in (Select mFItemID from pr_PosMx Group by mFItemID)) and (FSourceCorpID <> @FCorpID)";
                SQLiteCommand comm1 = new SQLiteCommand();
                comm1.Connection = cnnnn;
                comm1.Transaction = trans;
                comm1.CommandText = strSQL;
                comm1.Parameters.Add("FCorpID", DbType.Int16).Value = SysVar.iCorpID;
                comm1.CommandTimeout = 0;
                results = comm1.ExecuteNonQuery();
                // All four phases are committed in one transaction.
                trans.Commit();

                // The fourth table is the checkpoint row, saved with a constant FLastID of 0.
                DataTable dt4 = ds.Tables[3];
                if (dt4.Rows.Count > 0)
                {
                    strSQL = @"Select 0 as FLastID";
                    DataTable dt5 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt5.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt4, dt5, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载共享资料异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }





        /// <summary>
        /// 下载消费赠送次卡设置
        /// </summary>
        /// <param name="hDataType">20=消费赠送次卡设置</param>
        private bool SetPosBase_MemberTimeGive(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                string strSQL = @"Insert Or Replace into t_MemberTimeGive(FEntryID, FMemberTimeID, FPosAmtMin,FPosAmtMax,
                            FGiveAmount,FDeleted,FCorpID,FSourceCorpID)values(@FEntryID, @FMemberTimeID, @FPosAmtMin,@FPosAmtMax,
                            @FGiveAmount,@FDeleted,@FCorpID,@FSourceCorpID)";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    // A row in state 1 is stored as not deleted whatever its FDeleted says:
                    // FDeleted 1 with FState 1 is written as 0.
                    int Deleted = 0;
                    Deleted = CommonFun.ConvertToInt(dr["FDeleted"]);
                    if (CommonFun.ConvertToInt(dr["FState"]) == 1) Deleted = 0;
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FEntryID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FEntryID"]);
                    comm.Parameters.Add("@FMemberTimeID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FMemberTimeID"]);
                    comm.Parameters.Add("@FPosAmtMin", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPosAmtMin"]);
                    comm.Parameters.Add("@FPosAmtMax", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPosAmtMax"]);
                    comm.Parameters.Add("@FGiveAmount", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FGiveAmount"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int16).Value = Deleted;
                    comm.Parameters.Add("@FCorpID", DbType.Int64).Value =SysVar.iCorpID;
                    // FSourceCorpID keeps the originating corp, while FCorpID is this station's.
                    comm.Parameters.Add("@FSourceCorpID", DbType.Int16).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local FEntryID.
                    strSQL = @"Select Max(FEntryID) as FLastID from t_MemberTimeGive";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载次卡充值赠送异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }
        /// <summary>
        /// 保存数据更新SQL语句
        /// </summary>
        /// <param name="hDataType">24=SQL语句</param>
        private bool SetPosBase_Sql(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            try
            {
                string strSql = "";
                foreach (DataRow dr in dt.Rows)
                {
                    // Each statement arrives split across four columns, which are joined and
                    // closed with a semicolon.
                    strSql = CommonFun.ConvertToString(dr["FSqlStr1"]) +
                                      CommonFun.ConvertToString(dr["FSqlStr2"]) +
                                      CommonFun.ConvertToString(dr["FSqlStr3"]) +
                                      CommonFun.ConvertToString(dr["FSqlStr4"]) + ";";
                    // The type 24 checkpoint update is appended to the same text, so each
                    // statement and the move of FLastID to that row's FItemID run in one call.
                    strSql = strSql + string.Format(" update t_DataExchange set FLastID={0} where FItemID=24", CommonFun.ConvertToInt64(dr["FItemID"]));
                    
                    // Each row is executed on its own; an exception ends the loop, leaving earlier
                    // statements applied and their checkpoint moved.
                    DataHelperLocal.ExecuteSQL(strSql);
                }

            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载SQL执行异常:" + ex.Message);
            }
            return blnResult;
        }
        /// <summary>
        /// 下载次卡方案
        /// </summary>
        /// <param name="hDataType">25=次卡方案</param>
        private bool SetPosBase_Time(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Times-card schemes keyed by FItemID; the corp and stock ids are taken from the
                // row, and the dates are stored as strings.
                string strSQL = @"Insert Or Replace into t_MemberTime(FItemID,FCorpID,FClassID,FNumber,FName,FCardType,FStockID,
                                    FAmount,FTime,FEffectDays,FStartDate,FEndDate,FState,FDeleted,FModifyTime,FRemark,FType,FGoodCount,
                                    FGoodSend,FSendType,FIntegral,FIntType)
	                        values(@FItemID,@FCorpID,@FClassID,@FNumber,@FName,@FCardType,@FStockID,@FAmount,@FTime,@FEffectDays,@FStartDate,
                                    @FEndDate,@FState,@FDeleted,@FModifyTime,@FRemark,@FType,@FGoodCount,@FGoodSend,@FSendType,@FIntegral,@FIntType)";

                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FItemID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@FCorpID", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.Parameters.Add("@FClassID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FClassID"]);
                    comm.Parameters.Add("@FNumber", DbType.String).Value = CommonFun.ConvertToString(dr["FNumber"]);
                    comm.Parameters.Add("@FName", DbType.String).Value = CommonFun.ConvertToString(dr["FName"]);
                    comm.Parameters.Add("@FCardType", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FCardType"]);
                    comm.Parameters.Add("@FStockID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FStockID"]);
                    comm.Parameters.Add("@FAmount", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FAmount"]);
                    comm.Parameters.Add("@FTime", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FTime"]);
                    comm.Parameters.Add("@FEffectDays", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FEffectDays"]);
                    comm.Parameters.Add("@FStartDate", DbType.String).Value = CommonFun.ConvertToString(dr["FStartDate"]);
                    comm.Parameters.Add("@FEndDate", DbType.String).Value = CommonFun.ConvertToString(dr["FEndDate"]);
                    comm.Parameters.Add("@FState", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FState"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FDeleted"]);
                    comm.Parameters.Add("@FModifyTime", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FModifyTime"]);
                    comm.Parameters.Add("@FRemark", DbType.String).Value = CommonFun.ConvertToString(dr["FRemark"]);
                    comm.Parameters.Add("@FType", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FType"]);
                    comm.Parameters.Add("@FGoodCount", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FGoodCount"]);
                    comm.Parameters.Add("@FGoodSend", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FGoodSend"]);
                    comm.Parameters.Add("@FSendType", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FSendType"]);
                    comm.Parameters.Add("@FIntegral", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FIntegral"]);
                    comm.Parameters.Add("@FIntType", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FIntType"]);

                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local FItemID.
                    strSQL = @"Select Max(FItemID) as FLastID from t_MemberTime";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载次卡方案异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }


        /// <summary>
        /// 判断会员是否没有未上传的充值单据
        /// </summary>
        /// <param name="sMemberID">会员内码</param>
        /// <returns></returns>
        private bool CheckMemberDepositOrder(long sMemberID)
        {
            // Looks for local deposit orders of the member with FUploadFlag 0 and status 82 or 92;
            // the member id is formatted straight into the query as a number.
            string strSQL = "select FEntryID from t_MemberDepositOrder where FUploadFlag = 0 and (FStatus = 82 or FStatus = 92) and FMemberID={0}";
            strSQL = string.Format(strSQL, sMemberID);
            DataTable dt = DataHelperLocal.GetDataTable(strSQL);
            // Returns false when such an order exists, true when there is none; SetPosBase_Member
            // and SetPosBase_TimeTotal then leave local balances or stock alone for members with
            // pending orders.
            if (dt.Rows.Count > 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// 保存会员次卡库存
        /// </summary>
        /// <param name="hDataType">26=会员次卡库存</param>
        private bool SetPosBase_TimeTotal(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            try
            {
                string strSQL = "";
                int results = 0;
                bool blnFlag = true;
                long currentID=0;
                foreach (DataRow dr in dt.Rows)
                {
                    // Members with pending deposit orders are skipped entirely, so their local
                    // times-card stock is not overwritten.
                    if (!CheckMemberDepositOrder(CommonFun.ConvertToInt64(dr["FMemberID"]))) continue;
                    // Looks up the local row by corp, stock, member, times-card and detail id;
                    // these five values, not the server's entry id, identify a stock row locally.
                    strSQL = string.Format(@"select FEntryID from t_MemberTimeTotal where FCorpID={0} and FStockID={1} 
                                and FMemberID={2} and FMemberTimeID={3} and FDetailID={4}", CommonFun.ConvertToInt(dr["FCorpID"]),
                                CommonFun.ConvertToInt64(dr["FStockID"]), CommonFun.ConvertToInt64(dr["FMemberID"]),
                                CommonFun.ConvertToInt64(dr["FMemberTimeID"]), CommonFun.ConvertToInt64(dr["FDetailID"]));
                    DataTable dtStock = DataHelperLocal.GetDataTable(strSQL);
                    if (dtStock.Rows.Count>0)
                    {
                        // An existing row gets only the server's entry id and the new quantity;
                        // its dates and price stay as they were.
                        strSQL = @"update t_MemberTimeTotal set FHeaQ_EntryID= @FHeaQ_EntryID,FQty=@FQty where FEntryID=@FEntryID";
                        currentID = CommonFun.ConvertToInt64(dtStock.Rows[0]["FEntryID"]);
                    }
                    else
                    {
                        // A new row takes every field from the server row, with the server's entry
                        // id in FHeaQ_EntryID.
                        strSQL = @"Insert into t_MemberTimeTotal(FCorpID,FStockID,FGoodsID,FMemberID,FMemberTimeID,FDetailID,
                                FStartDate,FEndDate,FQty,FPrice,FHeaQ_EntryID) values (@FCorpID,@FStockID,@FGoodsID,@FMemberID,
                                @FMemberTimeID,@FDetailID,@FStartDate,@FEndDate,@FQty,@FPrice,@FHeaQ_EntryID)";
                        currentID = 0;
                    }
                    // Each row gets its own connection and transaction, so a failure is rolled
                    // back and logged for that row only, and the loop goes on.
                    SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
                    cnnnn.Open();
                    SQLiteTransaction trans = cnnnn.BeginTransaction();
                    try
                    {
                        SQLiteCommand comm = new SQLiteCommand();
                        comm.Connection = cnnnn;
                        comm.Transaction = trans;
                        comm.CommandText = strSQL;
                        comm.Parameters.Add("@FEntryID", DbType.Int64).Value = currentID;
                        comm.Parameters.Add("@FCorpID", DbType.Int64).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                        comm.Parameters.Add("@FStockID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FStockID"]);
                        comm.Parameters.Add("@FGoodsID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FGoodsID"]);
                        comm.Parameters.Add("@FMemberID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FMemberID"]);
                        comm.Parameters.Add("@FMemberTimeID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FMemberTimeID"]);
                        comm.Parameters.Add("@FDetailID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FDetailID"]);
                        comm.Parameters.Add("@FStartDate", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FStartDate"]);
                        comm.Parameters.Add("@FEndDate", DbType.DateTime).Value = CommonFun.ConvertToDateTime(dr["FEndDate"]);
                        comm.Parameters.Add("@FQty", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FQty"]);
                        comm.Parameters.Add("@FPrice", DbType.Decimal).Value = CommonFun.ConvertToDecimal(dr["FPrice"]);
                        // FHeaQ_EntryID links the local stock row to the server's row.
                        comm.Parameters.Add("@FHeaQ_EntryID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FEntryID"]);
                        comm.CommandTimeout = 0;
                        results = comm.ExecuteNonQuery();
                        if (results <= 0) blnFlag = false;
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (SetLog != null)
                            SetLog(System.DateTime.Now.ToString() + "下载次卡库存异常:" + ex.Message);
                        trans.Rollback();
                    }
                    finally
                    {
                        cnnnn.Close();
                        cnnnn = null;
                    }

                }



                DataTable dt1 = ds.Tables[1];
                // The checkpoint moves only if every written row reported an affected row; rows
                // skipped for pending orders do not count.
                if (dt1.Rows.Count > 0 & blnFlag == true)
                {
                    // Checkpoint on the highest local FEntryID, which is a local id, not a server
                    // one.
                    strSQL = @"Select Max(FEntryID) as FLastID from t_MemberTimeTotal";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载次卡库存异常:" + ex.Message);
            }
            return blnResult;
        }

        /// <summary>
        /// 保存次卡商品
        /// </summary>
        /// <param name="hDataType">27=次卡商品</param>
        private bool SetPosBase_TimeGoods(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // Times-card goods keyed by FItemID; the corp id and send flag come from the row.
                string strSQL = @"Insert Or Replace into t_MemberTimeGoods(FItemID,FCorpID,FTimeClassID,FGoodsID,FCount,FType,FModifyTime,FSendFlag,FDeleted)
	                        values(@FItemID,@FCorpID,@FTimeClassID,@FGoodsID,@FCount,@FType,@FModifyTime,@FSendFlag,@FDeleted)";
                int results = 0;
                bool blnFlag = true;

                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FItemID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@FCorpID", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FCorpID"]);
                    comm.Parameters.Add("@FTimeClassID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FTimeClassID"]);
                    comm.Parameters.Add("@FGoodsID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FGoodsID"]);
                    comm.Parameters.Add("@FCount", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FCount"]);
                    comm.Parameters.Add("@FType", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FType"]);
                    comm.Parameters.Add("@FModifyTime", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FModifyTime"]);
                    comm.Parameters.Add("@FSendFlag", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FSendFlag"]);
                    comm.Parameters.Add("@FDeleted", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FDeleted"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnFlag = false;
                }
                trans.Commit();

                DataTable dt1 = ds.Tables[1];
                if (blnFlag == true & dt1.Rows.Count > 0)
                {
                    // Checkpoint on the highest local FItemID.
                    strSQL = @"Select Max(FItemID) as FLastID from t_MemberTimeGoods";
                    DataTable dt2 = DataHelperLocal.GetDataTable(strSQL);
                    if (dt2.Rows.Count > 0)
                        blnResult = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载次卡商品异常:" + ex.Message);
                if (trans.Connection != null)
                    trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }




        /// <summary>
        /// 保存交换日期设置参数
        /// </summary>
        /// <param name="hDataType">28=运行周期参数</param>
        private bool SetPosBase_Parameter(DataSet ds, int hDataType)
        {
            bool blnResult = false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
                return true;
            // Applies the parameters only when the server's FPosVerUpgrade is higher than the one
            // in SysVar. SysVar is updated before the database write, so another call with the
            // same version returns early whatever the outcome of that write.
            if (CommonFun.ConvertToInt64(dt.Rows[0]["FPosVerUpgrade"]) <= SysVar.FPosVerUpgrade) return true;
            SysVar.FPosVerUpgrade = CommonFun.ConvertToInt64(dt.Rows[0]["FPosVerUpgrade"]);
            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                // The update has no WHERE clause, so the intervals are written to every
                // t_SystemPara row.
                string strSQL = @"update t_SystemPara set FDownBaseTime=@FDownBaseTime,FUpPosDataTime=@FUpPosDataTime,
                                FUpDepositTime=@FUpDepositTime,FDownFileTime=@FDownFileTime";

                int results = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = strSQL;
                    comm.Parameters.Add("@FItemID", DbType.Int64).Value = CommonFun.ConvertToInt64(dr["FItemID"]);
                    comm.Parameters.Add("@FDownBaseTime", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FDownBaseTime"]);
                    comm.Parameters.Add("@FUpPosDataTime", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FUpPosDataTime"]);
                    comm.Parameters.Add("@FUpDepositTime", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FUpDepositTime"]);
                    comm.Parameters.Add("@FDownFileTime", DbType.Int32).Value = CommonFun.ConvertToInt(dr["FDownFileTime"]);
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    // The server's values are multiplied by 60 before they go into SysVar, while
                    // the table keeps them as delivered: 5 is stored as 5 and held in memory as
                    // 300.
                    SysVar.FDownBaseTime = CommonFun.ConvertToInt(dr["FDownBaseTime"])*60;
                    SysVar.FUpPosDataTime = CommonFun.ConvertToInt(dr["FUpPosDataTime"]) * 60;
                    SysVar.FUpDepositTime = CommonFun.ConvertToInt(dr["FUpDepositTime"]) * 60;
                    SysVar.FDownFileTime = CommonFun.ConvertToInt(dr["FDownFileTime"]) * 60;
                }
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "下载交换设置参数异常:" + ex.Message);
                trans.Rollback();
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
            return blnResult;
        }
        #endregion




        #region 上传消费数据 --跨年度上传
        /// <summary>
        /// 上传消费数据
        /// </summary>
        public void A_UpLoadDataBill()
        {
            try
            {
                // Refreshes SysVar.sWSStatus and returns quietly while the service is unreachable;
                // the finally still clears FUpPosData.
                SysWcfService.GetWSStatus();
                if (!SysVar.sWSStatus) return;


                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  上传前台零售数据开始\r\n");

                // Shifts go first, because A_UpPosDataOn only picks up bills whose shift is
                // already marked as uploaded.
                A_UpPosClass();                         //上传班次
                A_UpPosDataOn(false);                   //上传消费数据

                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  上传前台零售数据完成\r\n");
            }
            catch
            {
            }
            finally
            {
                SysVar.FUpPosData = false;
            }
        }
        #endregion

        #region 上传消费数据-标准
        /// <summary>
        /// 上传消费数据
        /// </summary>
        public void A_UpLoadData()
        {
            try
            {
                // Returns quietly when the service is unreachable; the finally clears FUpPosData
                // on that path too.
                SysWcfService.GetWSStatus();
                if (!SysVar.sWSStatus) return;


                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  上传零售数据\r\n");

                // Shifts are uploaded first so that their server ids exist before the bills that
                // refer to them are sent.
                A_UpPosClass();                         //上传班次
                // The first pass reconciles bills tried earlier whose confirmation never arrived;
                // the second catches the bills that A_UpPosDataOn marked as tried without getting
                // a server id.
                A_UpPosDataOff();                       //上传联网交易状态
                A_UpPosDataOn(false);                   //上传消费数据
                A_UpPosDataOff();                       //上传联网交易状态
                // Shift-end records go after the bills, and the pending deduction reversals come
                // last.
                A_UpPosClassOffWord();                  //上传交班结束
                A_SetDpOrderUndo(false);                //撤消消费扣款

                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  上传零售数据完成\r\n");
            }
            catch
            {
            }
            finally
            {
                SysVar.FUpPosData = false;
            }
        }



        /// <summary>
        /// 上传班次
        /// </summary>
        /// <returns></returns>
        private bool A_UpPosClass()
        {
            try
            {
                // Delegates to SysDataService; an exception is logged and reported as false.
                return SysDataService.A_UpPosClass();
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n 上传班次异常:" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 修改上传标识
        /// </summary>
        /// <returns></returns>
        private bool A_UpPosDataOff()
        {
            try
            {
                // Bills with FUpLoadFlag 1 but K_UpBz still 0 or null have been tried but never
                // confirmed; the server is asked which of them it already holds.
                string strSql = @"SELECT KInterID,PBillNo AS FBillNo,mczyID AS FUserID,PStID AS FStockID,FTimeStamp
                            FROM Pr_PosK Where (FUpLoadFlag = 1) and (ifnull(K_UpBz,0) = 0)";
                DataSet ds = DataHelperLocal.GetDataSet(strSql);
                if (ds.Tables[0].Rows.Count == 0)
                    return true;

                // The reply maps each local KInterID (FSubs_InterID) to the server's id
                // (FHeaQ_InterID); a null reply returns false and leaves the bills unconfirmed.
                DataSet ds1 = SysWcfService.GetUpPosDataOff(ds);
                if (ds1 == null)
                    return false;
                DataTable dt = ds1.Tables[0];

                SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
                cnnnn.Open();
                SQLiteTransaction trans = cnnnn.BeginTransaction();

                try
                {
                    string strSubSQL = @"Update Pr_PosK Set K_UpBz = 1,FHeaQ_InterID = @FHeaQ_InterID where KInterID = @FSubs_InterID";
                    string sCommandSQL = "";
                    int results = 0;
                    bool blnResult = true;
                    Hashtable htData = new Hashtable();
                    foreach (DataRow dr in dt.Rows)
                    {
                        htData.Clear();
                        htData.Add("FSubs_InterID", CommonFun.ConvertToInt(dr["FSubs_InterID"]));
                        htData.Add("FHeaQ_InterID", CommonFun.ConvertToInt(dr["FHeaQ_InterID"]));
                        // GetSelectParaSQL builds the final command text from strSubSQL and
                        // htData, so the command below carries no SQLite parameters.
                        sCommandSQL = DataHelperLocal.GetSelectParaSQL(strSubSQL, htData);

                        SQLiteCommand comm = new SQLiteCommand();
                        comm.Connection = cnnnn;
                        comm.Transaction = trans;
                        comm.CommandText = sCommandSQL;
                        comm.CommandTimeout = 0;
                        results = comm.ExecuteNonQuery();
                        // A confirmation that matches no local bill makes the result false, but
                        // the other updates are still committed.
                        if (results <= 0) blnResult = false;
                    }
                    trans.Commit();
                    return blnResult;
                }
                catch
                {
                    trans.Rollback();
                    return false;
                }
                finally
                {
                    cnnnn.Close();
                    cnnnn = null;
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n 上传零售A_UpPosDataOff异常:" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 上传消费数据-跨年度
        /// </summary>
        /// <returns></returns>
        private bool A_UpPosDataOn(bool showMsgFlag)
        {
            // bUploadFlag is shared with A_SetDpOrderUndo. If another run holds it, this returns
            // false before the try, so the finally does not clear a flag this call never set.
            if (SysVar.bUploadFlag) return false;
            SysVar.bUploadFlag = true;
            try
            {
                // Picks bills not yet uploaded whose shift has been uploaded; hClassID is the
                // shift's server id, which A_UpPosDataOne sends in place of the local one.
                string strSql = @"SELECT Pr_PosK.KInterID, Pr_PosClass.FHeaQ_InterID AS hClassID
                            FROM Pr_PosK INNER JOIN
                                  Pr_PosClass ON Pr_PosK.mClassID = Pr_PosClass.KInterID
                            WHERE (Pr_PosK.K_UpBz = 0) AND (Pr_PosClass.K_UpBz = 1)";
                DataTable dt = DataHelperLocal.GetDataTable(strSql);
                if (dt.Rows.Count == 0)
                    return false;

                int hInterID = 0;
                int hClassID = 0;
                int FHeaQInterID = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    FHeaQInterID = 0;
                    hInterID = System.Convert.ToInt32(dt.Rows[i]["KInterID"]);
                    hClassID = System.Convert.ToInt32(dt.Rows[i]["hClassID"]);
                    FHeaQInterID = A_UpPosDataOne(hInterID, hClassID);
                    // A positive server id confirms the bill: both flags are set and the id is
                    // stored. A 0 or -1 marks the bill only as tried, and A_UpPosDataOff later
                    // asks the server whether it arrived.
                    if (FHeaQInterID > 0)
                    {
                        strSql = "Update Pr_PosK Set FUpLoadFlag = 1,K_UpBz = 1,FHeaQ_InterID = " + FHeaQInterID.ToString() + " where KInterID = " + hInterID.ToString();
                        DataHelperLocal.ExecuteSQL(strSql);
                    }
                    else
                    {
                        strSql = "Update Pr_PosK Set FUpLoadFlag = 1 where KInterID = " + hInterID.ToString();
                        DataHelperLocal.ExecuteSQL(strSql);
                    }
                }
                // true means bills were processed, not that all of them were accepted; an empty
                // list returns false.
                return true;
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n上传零售数据异常:" + ex.Message);
                return false;
            }
            finally
            {
                SysVar.bUploadFlag = false;
            }
        }



        /// <summary>
        /// 上传消费数据
        /// </summary>
        /// <param name="hInterID">销售机表内码</param>
        /// <param name="hClassID">班次表内码</param>
        /// <returns></returns>
        private int A_UpPosDataOne(int hInterID, int hClassID)
        {
            try
            {
                // Header of one bill: the shift's server id, the host id and system sign from
                // SysVar, and the member number read from the member's Email column through a left
                // join, empty when there is no member.
                string strSQL = string.Format(@"SELECT a.KInterID, a.PBillNo AS FBillNo, a.PPOSTime AS FDate, b.FHeaQ_InterID AS FClassID, 
                    a.mczyID AS FUserID,a.FCorpID, a.PStID AS FStockID, a.mVIP_ID AS FMemberID, a.FQty,a.PAmount AS FAmount, 
                    a.PRealAmount AS FRealAmount,a.VIP_Integral as FPoint,a.mywyID as FEmpID,b.FVIPSpareAmount as FDepositAmt,b.FDepositFlag,
                    {2} as FHostID,ifnull(c.Email,'') as FMemberNumber, '' as mSystemAppID,'{3}' as mSystemSign,a.FTimeStamp
                    FROM Pr_PosK AS a INNER JOIN
                    Pr_PosClass AS b ON a.mClassID = b.KInterID left outer join 
                    VIP_UserInfo c on a.mVIP_ID=c.VIP_InterID
                    Where b.k_Upbz = 1 and ifnull(a.K_UpBz,0) = 0 and a.KInterID = {0}", hInterID, SysVar.iCorpID,SysVar.mFHostID,
                    SysVar.sSystemSign);

                DataTable dtK = DataHelperLocal.GetDataTable(strSQL);

                // Detail lines of the same bill under the same shift and upload conditions; the
                // unit factor, sub item and assistant are renamed for the server.
                strSQL = string.Format(@"SELECT c.MInterID, c.mFItemID AS FGoodsID, c.mFQty, c.mFPrice,c.mFActualPrice, c.mFAmount, 
                    c.mFActualAmount, c.mFDataType,c.mFUnitXS as mFConvert,c.mF_Przdm as mFSubItemID,c.mFEmItemID as mFEmpID
                    FROM Pr_PosMx AS c INNER JOIN
                      Pr_PosK AS a ON c.MInterID = a.KInterID INNER JOIN
                      Pr_PosClass AS b ON a.mClassID = b.KInterID
                    Where b.k_Upbz = 1 and ifnull(a.K_UpBz,0) = 0 and a.KInterID = {0}", hInterID, SysVar.iCorpID);
                DataTable dtD = DataHelperLocal.GetDataTable(strSQL);

                // Payment lines of the same bill, including the member deposit id of each payment.
                strSQL = string.Format(@"SELECT c.MInterID, c.POS_PayID AS FPayID, c.POS_PayJe AS mFAmount, c.FPayAmount AS mFPayAmount,c.FMemberDepositID as FMemberDepositID
                    FROM Pr_PosK AS a INNER JOIN
                      Pr_PosClass AS b ON a.mClassID = b.KInterID INNER JOIN
                      Pr_PosPay AS c ON a.KInterID = c.MInterID
                    Where b.k_Upbz = 1 and ifnull(a.K_UpBz,0) = 0 and a.KInterID = {0}", hInterID, SysVar.iCorpID);
                DataTable dtP = DataHelperLocal.GetDataTable(strSQL);

                DataSet ds = new DataSet();
                // Copies renamed Table1, Table2 and Table3 are packed in this order: header,
                // details, payments.
                DataTable dt1 = dtK.Copy();
                dt1.TableName = "Table1";
                DataTable dt2 = dtD.Copy();
                dt2.TableName = "Table2";
                DataTable dt3 = dtP.Copy();
                dt3.TableName = "Table3";

                ds.Tables.Add(dt1);
                ds.Tables.Add(dt2);
                ds.Tables.Add(dt3);
                // No header means the bill no longer matches, for example because it was already
                // uploaded, and 0 is returned without a call.
                if (ds.Tables[0].Rows.Count == 0)
                    return 0;

                POSWebServiceEx PosWebService = new POSWebServiceEx();
                PosWebService.Url = SysVar.webServiceUrl;
                // The server returns the new bill's id, which A_UpPosDataOn stores; an exception
                // returns -1.
                int FHeaQInterID = PosWebService.SetPOSBillData(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                return FHeaQInterID;
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n 上传零售数据异常:" + ex.Message);
                return -1;
            }
        }



        /// <summary>
        /// 保存交班信息
        /// </summary>
        /// <returns></returns>
        private bool A_UpPosClassOffWord()
        {
            try
            {
                // Shifts already uploaded (K_UpBz 1, server id above 0) that are closed locally
                // but whose close the server has not yet confirmed.
                string sSql = string.Format(@"SELECT FHeaQ_InterID as KInterID, EndTime AS FEndTime, FBoxEndAmount AS FBoxEndAmt, FVIPSpareAmount AS FMemberAmt, 
                   {0} as FCorpID FROM Pr_PosClass where (K_UpBz = 1) and FHeaQ_InterID > 0 and FOffWorkFlag = 1 and FHeaQ_OffWorkFlag = 0 ", SysVar.iCorpID);

                DataSet ds = DataHelperLocal.GetDataSet(sSql);
                if (ds.Tables[0].Rows.Count == 0)
                    return true;

                POSWebServiceEx PosWebService = new POSWebServiceEx();
                PosWebService.Url = SysVar.webServiceUrl;
                // The reply lists the server ids of the shifts whose close was accepted.
                byte[] buf = PosWebService.SetPOSClassOffWord(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                DataSet ds1 = UnZipClass.ConvertZipBufferToDataSet(buf); //得到解密后的数据集
                DataTable dt = ds1.Tables[0];

                SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
                cnnnn.Open();
                SQLiteTransaction trans = cnnnn.BeginTransaction();

                try
                {
                    // Matched on FHeaQ_InterID, because the reply carries server ids and not local
                    // KInterID values.
                    string strSubSQL = @"Update Pr_PosClass Set FHeaQ_OffWorkFlag = 1 where FHeaQ_InterID = @KInterID";
                    string sCommandSQL = "";
                    int results = 0;
                    bool blnResult = true;
                    Hashtable htData = new Hashtable();
                    foreach (DataRow dr in dt.Rows)
                    {
                        htData.Clear();
                        htData.Add("KInterID", CommonFun.ConvertToInt(dr["KInterID"]));
                        sCommandSQL = DataHelperLocal.GetSelectParaSQL(strSubSQL, htData);

                        SQLiteCommand comm = new SQLiteCommand();
                        comm.Connection = cnnnn;
                        comm.Transaction = trans;
                        comm.CommandText = sCommandSQL;
                        comm.CommandTimeout = 0;
                        results = comm.ExecuteNonQuery();
                        if (results <= 0) blnResult = false;
                    }
                    trans.Commit();
                    return blnResult;
                }
                catch
                {
                    trans.Rollback();
                    return false;
                }
                finally
                {
                    cnnnn.Close();
                    cnnnn = null;
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n上传交班结束异常:" + ex.Message);
                return false;
            }
        }




        /// <summary>
        ///撤消消费扣款
        /// </summary>
        /// <returns></returns>
        private bool A_SetDpOrderUndo(bool showMsgFlag)
        {
            // Shares the bUploadFlag guard with A_UpPosDataOn; when it is already held, the method
            // returns false and touches nothing.
            if (SysVar.bUploadFlag) return false;
            SysVar.bUploadFlag = true;
            try
            {
                // Picks local records with status 90 and FCurrentStateID -5 as candidates.
                string strSql = @"Select FBillOrderID From VIP_SpareJe where FStatus = 90 and FCurrentStateID = -5";
                DataTable dt = DataHelperLocal.GetDataTable(strSql);
                if (dt.Rows.Count == 0)
                    return false;

                long hBillOrderID = 0;
                long FStatusID = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    hBillOrderID = CommonFun.ConvertToInt(dt.Rows[i]["FBillOrderID"]);
                    FStatusID = A_SetDpOrderRefund(hBillOrderID);
                    // A non-zero status from the server check is written back; 0 leaves the row
                    // for the next run.
                    if (FStatusID != 0)
                    {
                        strSql = string.Format("Update VIP_SpareJe Set FStatus = {0} where FBillOrderID = {1} ", FStatusID,hBillOrderID);
                        DataHelperLocal.ExecuteSQL(strSql);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n撤消消费扣款:" + ex.Message);
                return false;
            }
            finally
            {
                SysVar.bUploadFlag = false;
            }
        }
        /// <summary>
        /// 退款-消费调用删除消费数据
        /// </summary>
        /// <param name="sOrderID">存取款单据内码</param>
        /// <returns></returns>
        private int A_SetDpOrderRefund(long sOrderID)
        {
            try
            {
                string strSQL = string.Format("SELECT FBillOrderID,FStatus,FCurrentStateID FROM t_MemberDepositOrder Where FBillOrderID = {0}", sOrderID);
                // Reads the order's current state from the server by SQL; no row or a null table
                // returns 98.
                DataTable dt = SysWcfService.GetPosDataTableBySql(strSQL);
                if (dt == null || dt.Rows.Count == 0)return 98 ;
                
                DataRow dr = dt.Rows[0];
                // Status 99 is returned as it is, without a further call.
                if (CommonFun.ConvertToInt(dr["FStatus"]) == 99 || CommonFun.ConvertToInt(dr["FStatus"]) == 99)
                    return CommonFun.ConvertToInt(dr["FStatus"]);

                try
                {
                    // Status 91 triggers the refund through POS.Data.Member.PosRechargeRefund,
                    // after which 99 is reported; any other status returns 0.
                    if (CommonFun.ConvertToInt(dr["FStatus"]) == 91)
                    {
                        POS.Data.Member.PosRechargeRefund(sOrderID, false);
                        return 99;
                    }
                    return 0;
                }
                catch 
                {
                    // An exception during the refund returns 0, so the local row keeps its status
                    // and is tried again on the next run.
                    return 0;
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n A_SetDpOrderRefund异常:" + ex.Message);
                return 0;
            }
        }
        #endregion

        #region 充值数据上传
        /// <summary>
        /// 下载消费详单
        /// </summary>
        private bool A_GetTimeDetail()
        {
            //下载次卡消费总账记录

            //FGoodsID              商品内码
            //FMemberID             会员内码
            //FMemberTimeID         会员类别内码
            //FPrice                单价
            //FQty                  库存数量
            //FDetailID             交易明细内码
            //FEntryID              行表内码
            string strSQL = @"select FDetailID,FStartDate,FEndDate,FEntryID from t_MemberTimeTotal where FDetailID=0 order by FEntryID";
            // Collects times-card stock rows still without a detail id; when there are none, the
            // method returns without calling the service.
            DataSet ds = DataHelperLocal.GetDataSet(strSQL);
            if (ds.Tables[0].Rows.Count == 0)
                return true;
            NorlaDor.QualarexWebService.POSWebServiceEx PosWebService = new NorlaDor.QualarexWebService.POSWebServiceEx();
            // Uses the member service URL SysVar.FMemberUrl, not webServiceUrl. There is no try
            // around the call, so an exception here goes to A_UpLoadDeposite's catch, which skips
            // the remaining steps.
            PosWebService.Url = SysVar.FMemberUrl;
            byte[] buf = PosWebService.GetTimeDetail(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
            DataSet ds1 = UnZipClass.ConvertZipBufferToDataSet(buf); //得到解密后的数据集
            if (ds1 == null)
                return false;
            DataTable dt = ds1.Tables[0];

            SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
            cnnnn.Open();
            SQLiteTransaction trans = cnnnn.BeginTransaction();

            try
            {
                //FDetailID             交易明细内码
                //FEntryID              行表内码
                string strSubSQL = @"Update t_MemberTimeTotal Set FDetailID = @FDetailID where FEntryID = @FEntryID";
                string sCommandSQL = "";
                int results = 0;
                bool blnResult = true;
                Hashtable htData = new Hashtable();
                // Writes each returned detail id to the stock row with the matching FEntryID.
                foreach (DataRow dr in dt.Rows)
                {
                    htData.Clear();
                    htData.Add("FEntryID", CommonFun.ConvertToInt64(dr["FEntryID"]));
                    htData.Add("FDetailID", CommonFun.ConvertToInt64(dr["FDetailID"]));
                    sCommandSQL = DataHelperLocal.GetSelectParaSQL(strSubSQL, htData);

                    SQLiteCommand comm = new SQLiteCommand();
                    comm.Connection = cnnnn;
                    comm.Transaction = trans;
                    comm.CommandText = sCommandSQL;
                    comm.CommandTimeout = 0;
                    results = comm.ExecuteNonQuery();
                    if (results <= 0) blnResult = false;
                }
                trans.Commit();
                return blnResult;
            }
            catch (Exception)
            {
                // An exception leaves the transaction uncommitted and returns false; the finally
                // still closes the connection.
                return false;
            }
            finally
            {
                cnnnn.Close();
                cnnnn = null;
            }
        }

        /// <summary>
        /// 上传充值数据
        /// </summary>
        public static System.Threading.Mutex mut_pos = new System.Threading.Mutex(); 
        /// <summary>
        /// Runs the deposit upload steps under the static mutex mut_pos. WaitOne blocks until no
        /// other thread holds it, and the finally releases it on every path, including the early
        /// return when the service is down.
        /// </summary>
        public void A_UpLoadDeposite()
        {
            // The mutex is static, so calls made through different instances of this class are
            // serialized as well.
            mut_pos.WaitOne();
            try
            {
                SysWcfService.GetWSStatus();
                if (!SysVar.sWSStatus)
                    return;

                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  上传充值数据\r\n");

                // Detail ids come first, because A_UpDepositeOrderData picks times-card orders
                // (data type 3 or -3) only once their stock row has a detail id above 0.
                A_GetTimeDetail();                                //先下载消费详单
                A_UpDepositeUploadOff();                          //上传联网交易状态
                // Reconciliation runs before and after the upload, so orders accepted in this run
                // get their server ids in the same run.
                A_UpDepositeOrderData();                          //上传充值数据
                A_UpDepositeUploadOff();                          //上传联网交易状态
                // Balances and remaining counts are reloaded last, after the local orders have
                // been sent.
                A_SynData_MemberAmt();                            //余额和剩余次数
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  上传充值数据完成\r\n");
            }
            catch
            {
            }
            finally
            {
                // Clears the caller's busy flag before the mutex is released.
                SysVar.UpLoadDepositeFlag = false;
                mut_pos.ReleaseMutex();
            }
        }

        /// <summary>
        /// 上传充值订单
        /// </summary>
        /// <returns></returns>
        private bool A_UpDepositeOrderData()
        {
            try
            {
                // AND binds tighter than OR, so the condition reads: (detail id above 0 and data
                // type 3 or -3) or data type 1 or -1, together with FUploadFlag 0 and status 82 or
                // 92. Orders of data type 1 or -1 need no stock row.
                string strSQL = string.Format(@"select a.FEntryID, a.FPosOrderNo, a.FCorpID, a.FStockID, a.FUserID, a.FMemberID, a.FPayItemID, a.FTimeID, 
                        a.FGoodID, a.FAmount, a.FGiveAmt, a.FQty, a.FGiveQty, a.FRemark, a.FDataType, a.FEmplID, a.FClassID, b.FHeaQ_EntryID as FObjectID, 
                        a.FIsReturn, a.FBillOrderID, a.FStatus, a.FCreateTime, 0 as FCurrentStateID, a.KInterID, a.FUploadFlag, a.FStEntryID, 
                        ifnull(b.FDetailID,0) as FDetailID, a.FBillOrderID as FBillID,'{0}' as FSystemAppID,0 as FPayID from t_MemberDepositOrder a 
                        left outer join t_MemberTimeTotal b on a.FStEntryID = b.FEntryID 
                        where ((b.FDetailID > 0) and (a.FDataType = 3 or a.FDataType = -3) or (a.FDataType = 1 or a.FDataType = -1)) 
                        and a.FUploadFlag = 0 and (a.FStatus = 82 or a.FStatus = 92)", SysVar.sSystemAppID);

                DataSet ds = DataHelperLocal.GetDataSet(strSQL);
                if (ds.Tables[0].Rows.Count == 0)
                    return true;


                NorlaDor.QualarexWebService.POSWebServiceEx PosWebService = new NorlaDor.QualarexWebService.POSWebServiceEx();
                PosWebService.Url = SysVar.FMemberUrl;
                // A result of 1 counts as success. Local flags are not changed here;
                // A_UpDepositeUploadOff writes them from the server's reply.
                int results = PosWebService.SetBatchDepositeOrder(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                if (results == 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n上传充值订单异常:" + ex.Message);
                return false;
            }
        }





        /// <summary>
        /// 修改充值上传标识
        /// </summary>
        /// <returns></returns>
        private bool A_UpDepositeUploadOff()
        {
            try
            {
                // Asks about every order that has no server id yet (FHeaQ_OrderID 0).
                string strSql = string.Format(@"SELECT FPosOrderNo,FUpLoadFlag,FCorpID,FClassID,FStockID, 
                        FHeaQ_OrderID as FBillOrderID,'{0}' as FSystemAppID,FBillOrderID as FBillID 
                        FROM t_MemberDepositOrder Where FHeaQ_OrderID = 0", SysVar.sSystemAppID);

                DataSet ds = DataHelperLocal.GetDataSet(strSql);
                if (ds.Tables[0].Rows.Count == 0)
                    return true;

                NorlaDor.QualarexWebService.POSWebServiceEx PosWebService = new NorlaDor.QualarexWebService.POSWebServiceEx();
                PosWebService.Url = SysVar.FMemberUrl;
                byte[] buf = PosWebService.GetDepositeOff(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                DataSet ds1 = UnZipClass.ConvertZipBufferToDataSet(buf); //得到解密后的数据集
                if (ds1 == null)
                    return false;
                DataTable dt = ds1.Tables[0];

                // An empty reply counts as a failure here, unlike an empty local query, which
                // returns true.
                if (dt.Rows.Count == 0)
                    return false;

                SQLiteConnection cnnnn = new SQLiteConnection(SysVar.sLocalCon);
                cnnnn.Open();
                SQLiteTransaction trans = cnnnn.BeginTransaction();

                try
                {
                    string strSubSQL = @"Update t_MemberDepositOrder Set FUpLoadFlag = @FUpLoadFlag,
                                    FHeaQ_OrderID=@FBillOrderID where FPosOrderNo = '@FPosOrderNo'";
                    string sCommandSQL = "";
                    int results = 0;
                    bool blnResult = true;
                    Hashtable htData = new Hashtable();
                    foreach (DataRow dr in dt.Rows)
                    {
                        htData.Clear();
                        // Writes back the server's upload flag and order id for each order named
                        // in the reply.
                        htData.Add("FUpLoadFlag", CommonFun.ConvertToInt(dr["FUpLoadFlag"]));
                        htData.Add("FBillOrderID", CommonFun.ConvertToInt(dr["FBillOrderID"]));
                        htData.Add("FPosOrderNo", CommonFun.ConvertToString(dr["FPosOrderNo"]));
                        sCommandSQL = DataHelperLocal.GetSelectParaSQL(strSubSQL, htData);

                        SQLiteCommand comm = new SQLiteCommand();
                        comm.Connection = cnnnn;
                        comm.Transaction = trans;
                        comm.CommandText = sCommandSQL;
                        comm.CommandTimeout = 0;
                        results = comm.ExecuteNonQuery();
                        if (results <= 0) blnResult = false;
                    }
                    trans.Commit();
                    return blnResult;
                }
                catch
                {
                    trans.Rollback();
                    return false;
                }
                finally
                {
                    cnnnn.Close();
                    cnnnn = null;
                }
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "\r\n 上传充值订单A_UpDepositeDataOff异常:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 读入会员余额、次卡剩余次数
        /// </summary>
        private bool A_SynData_MemberAmt()
        {
            try
            {
                // Runs only with pool type 1; otherwise it does nothing and reports success.
                if (SysVar.sMemberPoolType != 1) return true;
                // Requests only the checkpoints of types 26 and 29, ordered so that the stock pair
                // comes back as tables 0 and 1 and the balance pair as tables 2 and 3.
                string strSQL = string.Format(@"SELECT {3} as FPageIndex, FLastID,{0} as FStockID, '{1}' AS FSystemAppID,FLastTime, 
                    FItemID AS FDatatype, {2} as FCorpID FROM t_DataExchange where FItemID = 26 or FItemID = 29 Order by FItemID", SysVar.iStockID,
                    SysVar.sSystemAppID, SysVar.iCorpID,0);

                DataSet ds2 = DataHelperLocal.GetDataSet(strSQL);
                // A null reply makes the Tables access below throw, and the catch logs it and
                // returns false.
                DataSet ds = SysWcfService.GetPosBaseInfoEx_MemberAmt(ds2);       //提取数据站点

                int hDataType = 26;
                DataSet ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  下载会员次卡库存开始\r\n");

                if (ds.Tables.Count > 1)
                {
                    ds1.Tables.Add(ds.Tables[0].Copy());
                    ds1.Tables.Add(ds.Tables[1].Copy());
                    // Times-card stock (type 26) is written before the balances; rows of members
                    // with pending deposit orders are skipped.
                    SetPosBase_TimeTotal(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  下载会员次卡库存完成:共" + ds.Tables[0].Rows.Count.ToString() + "条记录;\r\n");
                }   

                hDataType = 29;
                ds1 = new DataSet();
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  下载会员余额开始\r\n");
                if (ds.Tables.Count > 3)
                {
                    ds1.Tables.Add(ds.Tables[2].Copy());
                    ds1.Tables.Add(ds.Tables[3].Copy());
                    // Balances (type 29) overwrite t_MemberAccount row by row, without the
                    // pending-order check that SetPosBase_Member applies.
                    SetPosBase_MemberAmt(ds1, hDataType);
                    if (SetLog != null)
                        SetLog(System.DateTime.Now.ToString() + "  下载会员余额完成:共" + ds.Tables[2].Rows.Count.ToString() + "条记录;\r\n");
                }  
                return true;
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "  下载会员余额和剩余次数出错：" + ex.Message + "\r\n");
                return false;
            }
        }
        #endregion
    }
}
