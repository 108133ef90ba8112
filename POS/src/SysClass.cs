using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// System services of the till: loads the settings of the local database into SysVar, keeps
    /// the sale switches (promotions, price adjustments, timed-card gifts) in step with the data
    /// the data console (NorlaDor) downloads, talks to the console, drives the LED pole display
    /// and keeps the shift and day-end figures.
    /// </summary>
    public class SysClass
    {
        #region 系统参数

        /// <summary>
        /// Reads the Parameter row (this till's settings, written by frmParaSetup) and the
        /// t_SystemPara row (shop-wide settings) into SysVar.
        /// </summary>
        public void GetSysPara()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT * FROM Parameter");
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                SysVar.iStockID = CommFunc.ConvertDBNullToInt32(Col(dr, "DefaultStBm"));
                SysVar.sPosNumber = CommFunc.ConvertDBNullToString(Col(dr, "mFPosNumber"));

                // Printing: spec 0 takes the bill title and the shop address from title 1 and
                // footer 1 (frmParaSetup writes them there).
                SysVar.mBillTitle = CommFunc.ConvertDBNullToString(Col(dr, "PrinTitle1"));
                SysVar.mStAddress = CommFunc.ConvertDBNullToString(Col(dr, "PrinFooter1"));
                SysVar.iPrinMode = CommFunc.ConvertDBNullToInt32(Col(dr, "PrinMode"));
                SysVar.iPrinPaperSpec = CommFunc.ConvertDBNullToInt32(Col(dr, "PrinPaperSpec"));
                SysVar.iPrDecimal = CommFunc.ConvertDBNullToInt32(Col(dr, "mFPrDecimal"));
                SysVar.bMergedRowFlag = Flag(Col(dr, "mFMergedRowFlag"));

                // Cash drawer: 0 none, 1-3 LPT1-3, 4-12 COM1-9 (kicked through that port),
                // 13 and up the USB drawer of the default printer.
                SysVar.iCashBoxID = CommFunc.ConvertDBNullToInt32(Col(dr, "MoneyBoxOut"));
                if (SysVar.iCashBoxID > 0 && SysVar.iCashBoxID < 4)
                    SysVar.sCashBoxPort = "LPT" + SysVar.iCashBoxID.ToString();
                else if (SysVar.iCashBoxID >= 4 && SysVar.iCashBoxID < 13)
                    SysVar.sCashBoxPort = "COM" + (SysVar.iCashBoxID - 3).ToString();
                else
                    SysVar.sCashBoxPort = "";

                SysVar.iCardReaderID = CommFunc.ConvertDBNullToInt32(Col(dr, "mFCardReaderID"));
                SysVar.iCustShowSpec = CommFunc.ConvertDBNullToInt32(Col(dr, "CustShowSpec"));
                SysVar.mFSysStyle = CommFunc.ConvertDBNullToInt32(Col(dr, "mFSysStyle"));
                SysVar.mClearMemory = Flag(Col(dr, "FClearMemory"));
                SysVar.mAdvertiseID = CommFunc.ConvertDBNullToInt32(Col(dr, "mFAdvertiseID"));

                // Sale and member options.
                SysVar.bGetCouponID = CommFunc.ConvertDBNullToInt32(Col(dr, "mFiled_05"));
                SysVar.iCodeBarVerify = CommFunc.ConvertDBNullToInt32(Col(dr, "mFCodeBarVerify"));
                SysVar.bCreditFlag = Flag(Col(dr, "mFCreditFlag"));
                SysVar.bRebateCvtFlag = Flag(Col(dr, "mFRebateCvtFlag"));
                SysVar.mFUnMinPriceVIP = Flag(Col(dr, "FUnMinPriceVIP"));
                SysVar.iDcPointQty = CommFunc.ConvertDBNullToInt32(Col(dr, "mFDcPointQty"));
                SysVar.iDcPointQtyUn = CommFunc.ConvertDBNullToInt32(Col(dr, "mFDcPointQtyUn"));
                SysVar.iFEmpHintFlag = CommFunc.ConvertDBNullToInt32(Col(dr, "mFEmpHintFlag"));
                SysVar.iFMtJoinFlag = CommFunc.ConvertDBNullToInt32(Col(dr, "mFMtJoinFlag"));
                SysVar.mFMemberGRCode = CommFunc.ConvertDBNullToInt32(Col(dr, "mFMemberGRCode"));
                SysVar.sMemberPoolType = CommFunc.ConvertDBNullToInt32(Col(dr, "mFMemberNetType"));
                SysVar.mFTradeType = CommFunc.ConvertDBNullToInt32(Col(dr, "mFTradeType"));

                // Scale.
                SysVar.iBalanceInfo = CommFunc.ConvertDBNullToString(Col(dr, "BalanceInfo"));
                SysVar.iBalanceMode = CommFunc.ConvertDBNullToInt32(Col(dr, "BalanceMode"));
                SysVar.mFScaleSpPrice = CommFunc.ConvertDBNullToInt32(Col(dr, "mFScaleSpPrice"));

                // Payment: the gateway, its keys and the bank terminal (0 none, 1 or 2 a terminal
                // on COM port index + 1).
                SysVar.mbPay_type = CommFunc.ConvertDBNullToInt32(Col(dr, "mFPay_type"));
                SysVar.iMbPayShowFlag = CommFunc.ConvertDBNullToInt32(Col(dr, "mFMbPayShowFlag"));
                SysVar.mbPay_storeid = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_storeid"));
                SysVar.mbPay_appid = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_appid"));
                SysVar.mbPay_appkey = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_appkey"));
                SysVar.mbPay_shopid = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_shopid"));
                SysVar.mbPay_endor_sn = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_endor_sn"));
                SysVar.mbPay_vendor_key = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_vendor_key"));
                SysVar.mbPay_activate_code = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_activate_code"));
                SysVar.mFPay_XJL_Code = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_XJL_Code"));
                SysVar.mFPay_XJL_Key = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_XJL_Key"));
                SysVar.mFPay_CaiBo_App = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_CaiBo_App"));
                SysVar.mFPay_CaiBo_Key = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_CaiBo_Key"));
                SysVar.mFPay_CaiBo_OperatorID = CommFunc.ConvertDBNullToString(Col(dr, "mFPay_CaiBo_OperatorId"));
                SysVar.mHttpPostType = CommFunc.ConvertDBNullToInt32(Col(dr, "FHttpPostType"));
                // Types 6 and 7 are the same web API on two hosts, as frmParaSetup activates them.
                if (SysVar.mbPay_type == 6) SysVar.mbPay_WebAPI_Http = "https://api.shouqianba.com";
                if (SysVar.mbPay_type == 7) SysVar.mbPay_WebAPI_Http = "https://api.hemayun.com";
                SysVar.POSTypeID = CommFunc.ConvertDBNullToInt32(Col(dr, "mFUPOS_Type"));
                SysVar.IPComPort = CommFunc.ConvertDBNullToInt32(Col(dr, "mFUPOSComPort")) + 1;
                SysVar.POSID = CommFunc.ConvertDBNullToString(Col(dr, "mFUPOSNumber"));
            }
            GetHostPara();

            dt = DataHelperLocal.GetDataTable("SELECT * FROM t_SystemPara");
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                SysVar.mFPosBillNoType = CommFunc.ConvertDBNullToInt32(Col(dr, "FPosBillNoType"));
                SysVar.mFPosBillNoLeft = CommFunc.ConvertDBNullToString(Col(dr, "FPosBillNoLeft"));
                SysVar.mFPosBillNoLen = CommFunc.ConvertDBNullToInt32(Col(dr, "FPosBillNoLen"));
                SysVar.mFAI_Type = CommFunc.ConvertDBNullToInt32(Col(dr, "FAI_Type"));
                SysVar.mFAIGoodsListType = CommFunc.ConvertDBNullToInt32(Col(dr, "FAIGoodsListType"));
                SysVar.mFGoodsAIShowType = CommFunc.ConvertDBNullToInt32(Col(dr, "FGoodsAIShowType"));
                SysVar.mFGoodsBtnType = CommFunc.ConvertDBNullToInt32(Col(dr, "FGoodsBtnType"));
                SysVar.mFGoodsImgType = CommFunc.ConvertDBNullToInt32(Col(dr, "FGoodsImgType"));
                SysVar.mFGetScaleQtyType = CommFunc.ConvertDBNullToInt32(Col(dr, "FGetScaleQtyType"));
                SysVar.mFClearBillType = CommFunc.ConvertDBNullToInt32(Col(dr, "FClearBillType"));
                SysVar.mFMallBillTipFlag = CommFunc.ConvertDBNullToInt32(Col(dr, "FMallBillTipFlag"));
                SysVar.mFWeightConvert = CommFunc.ConvertDBNullToInt32(Col(dr, "FWeightConvert"));
                SysVar.mFPriceHint = CommFunc.ConvertDBNullToInt32(Col(dr, "FPriceHint"));
                SysVar.mCouponCount = CommFunc.ConvertDBNullToInt32(Col(dr, "FCouponCount"));
                SysVar.mScaleSpeech = CommFunc.ConvertDBNullToInt32(Col(dr, "FScaleSpeech"));
                SysVar.mLableTmplID = CommFunc.ConvertDBNullToInt32(Col(dr, "FLableTmplID"));
                SysVar.mLablePrintType = CommFunc.ConvertDBNullToInt32(Col(dr, "FLablePrintType"));
                SysVar.mFMemberPsdType = CommFunc.ConvertDBNullToInt32(Col(dr, "FMemberPsdType"));
                SysVar.mFScaleMore = CommFunc.ConvertDBNullToInt32(Col(dr, "FScaleMore"));
                SysVar.mFScaleQtyShow = CommFunc.ConvertDBNullToInt32(Col(dr, "FScaleQtyShow"));
                SysVar.mFCashMaxValue = CommFunc.ConvertDBNullToInt32(Col(dr, "FCashMaxValue"));
            }
        }

        /// <summary>
        /// Reads the host columns that the login writes into Parameter (the shop's main till and
        /// whether members are looked up online) into SysVar.
        /// </summary>
        public void GetHostPara()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT * FROM Parameter");
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow dr = dt.Rows[0];
            SysVar.mFHostID = CommFunc.ConvertDBNullToInt32(Col(dr, "mFHostID"));
            SysVar.mFMemberOnLine = CommFunc.ConvertDBNullToInt32(Col(dr, "FMemberOnLine"));
        }

        /// <summary>
        /// Reads the service addresses of t_SystemUrl: FDataType 2 is the head office base URL
        /// (its POS web service and the CaiBo payment notice hang below it), 8 the member service.
        /// </summary>
        public void GetSystemUrl()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT FDataType, FUrl FROM t_SystemUrl");
            if (dt == null) return;
            foreach (DataRow dr in dt.Rows)
            {
                string sUrl = CommFunc.ConvertDBNullToString(dr["FUrl"]).Trim();
                if (sUrl == "") continue;
                switch (CommFunc.ConvertDBNullToInt32(dr["FDataType"]))
                {
                    case 2:
                        if (!sUrl.EndsWith("/")) sUrl += "/";
                        SysVar.webServiceUrl = sUrl + "Interfaces/POSWebServiceEx.asmx";
                        SysVar.caibao_NofityUrl = sUrl + "Caibao/PayResult";
                        break;
                    case 8:
                        SysVar.FMemberUrl = sUrl;
                        break;
                }
            }
        }

        /// <summary>
        /// The till's face-recognition camera, as frmParaSetup writes it to Set.Ini.
        /// </summary>
        public void SetFaceCamera()
        {
            string sCamera = API.IniReadValue("Local", "FaceCamera", API.sIniFile);
            SysVar.faceCamera = string.IsNullOrEmpty(sCamera) ? "不连接" : sCamera;
        }

        /// <summary>
        /// Turns the new-order alert off for this session, or back to the shop setting.
        /// </summary>
        public void SetMallBillTip(bool bUnTip)
        {
            if (bUnTip)
            {
                SysVar.mFMallBillTipFlag = 0;
                return;
            }
            DataTable dt = DataHelperLocal.GetDataTable("SELECT FMallBillTipFlag FROM t_SystemPara");
            if (dt != null && dt.Rows.Count > 0)
                SysVar.mFMallBillTipFlag = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FMallBillTipFlag"]);
        }

        private static object Col(DataRow dr, string sColumn)
        {
            return dr.Table.Columns.Contains(sColumn) ? dr[sColumn] : DBNull.Value;
        }

        private static bool Flag(object value)
        {
            if (value is bool) return (bool)value;
            return CommFunc.ConvertDBNullToInt32(value) != 0;
        }

        private static DataTable Query(string sSql, params SQLiteParameter[] parameters)
        {
            return SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(), sSql, CommandType.Text, parameters).Tables[0];
        }
        #endregion

        #region 数据交换

        /// <summary>
        /// The data console (NorlaDor) downloads the base data into the local database. This call
        /// refreshes what the sale keeps in memory from those tables (active promotions, timed-card
        /// gifts, price adjustments). With bSynData it also asks the console to download now.
        /// bNewData comes back true when t_DataExchange moved since the last call.
        /// </summary>
        public static void GetDataExchange(bool bSynData, ref bool bNewData)
        {
            try
            {
                if (bSynData) setNorlaDor(true, 33009);

                DataTable dt = DataHelperLocal.GetDataTable("SELECT FItemID, FLastID, FLastTime FROM t_DataExchange ORDER BY FItemID");
                StringBuilder sb = new StringBuilder();
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                        sb.Append(dr["FItemID"]).Append(':').Append(dr["FLastID"]).Append(':').Append(dr["FLastTime"]).Append(';');
                }
                bNewData = sb.ToString() != sExchangeState;
                sExchangeState = sb.ToString();

                SetSalesPromFlag();
                SetTimeGiveFlag();
                SysGetGoodsPrice.CheckAdjustPrice();
            }
            catch (Exception ex)
            {
                HandlerErr("GetDataExchange:" + ex.Message);
            }
        }

        /// <summary>
        /// t_DataExchange as last seen by GetDataExchange.
        /// </summary>
        private static string sExchangeState = "";

        /// <summary>
        /// Called after the download marks were reset: the next GetDataExchange re-reads every
        /// switch, and a running console is asked to download again.
        /// </summary>
        public void SetDataExchange()
        {
            sExchangeState = "";
            SysVar.mAdjPriceMaxID = 0;
            SysVar.bAdjustPriceFlag = false;
            setNorlaDor(false, 33009);
        }

        /// <summary>
        /// Marks the goods download to restart from what ProductK really holds: when the goods
        /// table holds older data than the mark says (it was cleared or copied), the mark goes
        /// back to its newest modify time.
        /// </summary>
        public void GetGoodsMaxModifyTime()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT ifnull(Max(FModifyTime),0) AS FModifyTime FROM ProductK WHERE FItemID > 1");
            if (dt == null || dt.Rows.Count == 0) return;
            long lMaxTime = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FModifyTime"]);
            DataHelperLocal.ExecuteSQL("UPDATE t_DataExchange SET FLastTime = @FLastTime WHERE FItemID = 1 AND FLastTime > @FLastTime",
                new SQLiteParameter[] { new SQLiteParameter("@FLastTime", lMaxTime) });
        }

        /// <summary>
        /// Clears the download marks so that every data type is downloaded again (after the shop
        /// of the till changed). The picture mark keeps the user id the login puts in it.
        /// </summary>
        public void RestoreUpdateTime()
        {
            DataHelperLocal.ExecuteSQL("UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 WHERE FTableName <> 'GoodLocaImg'");
            sExchangeState = "";
        }

        /// <summary>
        /// Removes rows left over without their bill (lines and payments of deleted sales, held
        /// bills and mall orders) and service logs older than 90 days.
        /// </summary>
        public void ClearSurplusData()
        {
            DataHelperLocal.ExecuteSQL("DELETE FROM Pr_PosMx WHERE MInterID NOT IN (SELECT KInterID FROM Pr_PosK)");
            DataHelperLocal.ExecuteSQL("DELETE FROM Pr_PosPay WHERE MInterID NOT IN (SELECT KInterID FROM Pr_PosK)");
            DataHelperLocal.ExecuteSQL("DELETE FROM Temp_Pr_PosMx WHERE MInterID NOT IN (SELECT KInterID FROM Temp_Pr_PosK)");
            DataHelperLocal.ExecuteSQL("DELETE FROM y_Mall_Detail WHERE MInterID NOT IN (SELECT KInterID FROM y_Mall_Master)");
            DataHelperLocal.ExecuteSQL("DELETE FROM t_WebServiceLog WHERE FDateTime < @FDateTime",
                new SQLiteParameter[] { new SQLiteParameter("@FDateTime", DateTime.Now.AddDays(-90).ToString("yyyy-MM-dd")) });
        }

        /// <summary>
        /// Runs the SQL scripts the head office publishes (data type 24) that are newer than
        /// lLastID, in order, and moves the mark of type 24 past each one.
        /// </summary>
        public static void AutoExecSQL(long lLastID)
        {
            try
            {
                SysWcfSevice.GetWSStatus();
                DataSet ds = SysWcfSevice.GetPosBaseInfoDs(24, 0);
                if (ds == null || ds.Tables.Count == 0) return;
                foreach (DataRow dr in ds.Tables[0].Select("FItemID > " + lLastID.ToString(), "FItemID"))
                {
                    string sSql = CommFunc.ConvertDBNullToString(dr["FSqlStr1"]) + CommFunc.ConvertDBNullToString(dr["FSqlStr2"])
                        + CommFunc.ConvertDBNullToString(dr["FSqlStr3"]) + CommFunc.ConvertDBNullToString(dr["FSqlStr4"]);
                    string sErr = DataHelperLocal.ExecuteSQL(sSql);
                    if (sErr != "") HandlerErr("AutoExecSQL " + dr["FItemID"].ToString() + ":" + sErr);
                    DataHelperLocal.ExecuteSQL("UPDATE t_DataExchange SET FLastID = @FLastID WHERE FItemID = 24",
                        new SQLiteParameter[] { new SQLiteParameter("@FLastID", CommFunc.ConvertDBNullToInt64(dr["FItemID"])) });
                }
            }
            catch (Exception ex)
            {
                HandlerErr("AutoExecSQL:" + ex.Message);
            }
        }
        #endregion

        #region 销售开关

        /// <summary>
        /// Sets aType_Range[type, range, buyer] for each promotion of this shop that is active
        /// today; the pricing reads it before it looks for a promotion of that kind.
        /// </summary>
        public static void SetSalesPromFlag()
        {
            int[,,] aRange = SysVar.aType_Range;
            Array.Clear(aRange, 0, aRange.Length);
            DataTable dt = Query(@"SELECT DISTINCT FTypeID, FRangeID, FBuyerID FROM t_SalesPromotion
                    WHERE Date(FStartDate,'localtime') <= Date('now','localtime') AND Date(FEndDate,'localtime') >= Date('now','localtime')
                    AND FState = 1 AND FStockID = @FStockID",
                new SQLiteParameter("@FStockID", SysVar.iStockID));
            foreach (DataRow dr in dt.Rows)
            {
                int iType = CommFunc.ConvertDBNullToInt32(dr["FTypeID"]);
                int iRange = CommFunc.ConvertDBNullToInt32(dr["FRangeID"]);
                int iBuyer = CommFunc.ConvertDBNullToInt32(dr["FBuyerID"]);
                if (iType >= 0 && iType < aRange.GetLength(0) && iRange >= 0 && iRange < aRange.GetLength(1)
                    && iBuyer >= 0 && iBuyer < aRange.GetLength(2))
                    aRange[iType, iRange, iBuyer] = 1;
            }
        }

        /// <summary>
        /// A price adjustment newer than the last one seen has arrived.
        /// </summary>
        public static void SetAdjustPriceFlag()
        {
            SysVar.bAdjustPriceFlag = true;
        }

        /// <summary>
        /// Timed-card gifts on spending apply while t_MemberTimeGive holds a live rule.
        /// </summary>
        public static void SetTimeGiveFlag()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT FEntryID FROM t_MemberTimeGive WHERE FDeleted = 1 LIMIT 1");
            SysVar.bType_TimeGive = dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Clears the result of the previous card or mobile payment before a new one starts.
        /// </summary>
        public static void SetPayResultNull()
        {
            SysVar.mPOS_CardType = "";
            SysVar.mPOS_POSID = "";
            SysVar.mPOS_Refno = "";
            SysVar.mPOS_Trace = "";
            SysVar.mPOS_State = 0;
        }

        /// <summary>
        /// Speaks the name of the goods just added.
        /// </summary>
        public static void SetSpeechGoods(string sGoodsName)
        {
            SoundHelper.SetSpeechGoods(sGoodsName);
        }

        /// <summary>
        /// Writes the lines of a Miya payment to GoodsRequest.xml beside the program, where the
        /// gateway client reads the goods of the order (the request then says GoodInfo 1).
        /// </summary>
        public bool WriteGoodsRequest(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) return false;
            try
            {
                DataTable dtGoods = dt.Copy();
                dtGoods.TableName = "GoodsRequest";
                dtGoods.WriteXml(Application.StartupPath + "\\GoodsRequest.xml", XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ex)
            {
                HandlerErr("WriteGoodsRequest:" + ex.Message);
                return false;
            }
        }
        #endregion

        #region 班次和日结

        /// <summary>
        /// Recomputes the member top-ups of a shift (Pr_PosClass.FVIPSpareAmount) from its
        /// confirmed deposits; with bUpload the total also goes to the head office shift.
        /// </summary>
        public static void SetPosClassData(string sClassID, bool bUpload)
        {
            try
            {
                long lClassID = CommFunc.ConvertDBNullToInt64(sClassID);
                DataHelperLocal.ExecuteSQL(@"UPDATE Pr_PosClass SET FVIPSpareAmount = ifnull((SELECT SUM(mActualAmount/1.0000) FROM VIP_SpareJe
                        WHERE mClassID = @KInterID AND (mDatatype = 1 OR mDatatype = 6) AND ifnull(FEntryID,0) > 0 AND FStatus = 82),0)
                        WHERE KInterID = @KInterID",
                    new SQLiteParameter[] { new SQLiteParameter("@KInterID", lClassID) });
                if (!bUpload || SysVar.sMemberPoolType == 1) return;

                DataTable dt = Query("SELECT FHeaQ_InterID, FVIPSpareAmount FROM Pr_PosClass WHERE KInterID = @KInterID AND FHeaQ_InterID > 0",
                    new SQLiteParameter("@KInterID", lClassID));
                if (dt.Rows.Count == 0) return;
                string sSql = string.Format("Update y_Pos_Class set FMemberAmt = {0} where KInterID = {1} and FSubs_InterID = {2} and FUserID = {3} Select 1 as FResule",
                    CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FVIPSpareAmount"]), CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FHeaQ_InterID"]), lClassID, SysVar.iUserID);
                SysWcfSevice.GetPosDataTableBySql(sSql);
            }
            catch (Exception ex)
            {
                HandlerErr("SetPosClassData:" + ex.Message);
            }
        }

        /// <summary>
        /// Day-end (日结): the sales of this shop not yet reckoned are marked reckoned.
        /// </summary>
        public void SetReckoningDay()
        {
            DataHelperLocal.ExecuteSQL("UPDATE Pr_PosK SET DayReckon_bz = 1 WHERE ifnull(DayReckon_bz,0) = 0 AND PStID = @PStID",
                new SQLiteParameter[] { new SQLiteParameter("@PStID", SysVar.iStockID) });
        }
        #endregion

        #region 注册

        /// <summary>
        /// Asks the head office for the shop's registration when the local service end date has
        /// passed; a valid end date is stored locally and lets the login go on.
        /// </summary>
        public bool CheckCorpInfo(string sSysCode)
        {
            DataTable dt = SysWcfSevice.GetCorpInfo(SysVar.iCorpID, SysVar.iUserID, sSysCode);
            if (dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains("FEndTime"))
            {
                MessageBox.Show("无法取得门店的注册信息，请检查网络后重新登录！");
                return false;
            }
            DateTime dEndTime = CommFunc.ConvertDBNullToDateTime(dt.Rows[0]["FEndTime"]);
            if (dEndTime.Date < DateTime.Today)
            {
                MessageBox.Show("门店的服务已于" + dEndTime.ToString("yyyy-MM-dd") + "到期，请续费后再使用！");
                return false;
            }
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemPara SET FEndTime = @FEndTime, FCheckDate = date()",
                new SQLiteParameter[] { new SQLiteParameter("@FEndTime", dEndTime.ToString("yyyy-MM-dd")) });
            return true;
        }

        /// <summary>
        /// Tells the cashier how many days of service are left.
        /// </summary>
        public void GotoTerminal(int iDays)
        {
            MessageBox.Show("门店的服务还有" + iDays.ToString() + "天到期，请及时续费！", "提示");
        }
        #endregion

        #region 顾显

        /// <summary>
        /// Reads the LED pole display settings (port index 0 = COM1, baud rate index into
        /// LedBaudRates, type 0 = no display) and opens its port.
        /// </summary>
        public void SetLedPara()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT * FROM Parameter");
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow dr = dt.Rows[0];
            int iBaud = CommFunc.ConvertDBNullToInt32(Col(dr, "LED_ComMode"));
            SysVar.sLedPortName = "COM" + (CommFunc.ConvertDBNullToInt32(Col(dr, "LED_ComNeber")) + 1).ToString();
            SysVar.sLedBaudRate = (iBaud >= 0 && iBaud < LedBaudRates.Length) ? LedBaudRates[iBaud] : LedBaudRates[0];

            try
            {
                if (SysVar.serialPort != null && SysVar.serialPort.IsOpen) SysVar.serialPort.Close();
            }
            catch (Exception ex)
            {
                HandlerErr("SetLedPara:" + ex.Message);
            }
            if (CommFunc.ConvertDBNullToInt32(Col(dr, "LED_Type")) > 0) CustomerDisplay.OpenPort();
        }

        /// <summary>
        /// The baud rates of the LED settings, in the order of its list.
        /// </summary>
        public static readonly string[] LedBaudRates = { "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

        /// <summary>
        /// Shows a figure on the LED pole display; iType is a CustomerDispiayType (2 total,
        /// 4 change).
        /// </summary>
        public void SetLedShow(string sData, int iType)
        {
            if (SysVar.serialPort == null || !SysVar.serialPort.IsOpen) return;
            CustomerDisplay.DisplayData(sData, iType);
        }
        #endregion

        #region 数据控制台

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The console this till started, so that it is not started twice where its process
        /// cannot be found by name (under Mono every program is named mono-sgen).
        /// </summary>
        private static Process pNorlaDor = null;

        /// <summary>
        /// Sends a request to the data console NorlaDor: 33009 (0x80F1) re-read the parameters
        /// and download, 33010 (0x80F2) download the upgrade, 33011 (0x80F3) upload the bills.
        /// The console's message filter takes these as 0x8011-0x8013. With bStart a console that
        /// does not run is started from the program folder (it downloads and uploads on start).
        /// Where no window messages exist (Mono) the request is dropped.
        /// </summary>
        public static bool setNorlaDor(bool bStart, uint iMsg)
        {
            try
            {
                bool bRunning = Process.GetProcessesByName("NorlaDor").Length > 0
                    || (pNorlaDor != null && !pNorlaDor.HasExited);
                if (!bRunning)
                {
                    string sFile = Path.Combine(Application.StartupPath, "NorlaDor.exe");
                    if (!bStart || !File.Exists(sFile)) return false;
                    ProcessStartInfo psi = new ProcessStartInfo(sFile);
                    psi.WorkingDirectory = Application.StartupPath;
                    psi.UseShellExecute = false;
                    pNorlaDor = Process.Start(psi);
                    return pNorlaDor != null;
                }
                IntPtr hWnd = FindWindow(null, "数据控制台");
                if (hWnd == IntPtr.Zero) return false;
                return PostMessage(hWnd, iMsg - 0xE0, IntPtr.Zero, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                HandlerErr("setNorlaDor " + iMsg.ToString() + ":" + ex.Message);
                return false;
            }
        }
        #endregion

        #region 公用

        /// <summary>
        /// Appends an error line to Log\yyyyMMdd.txt beside the program.
        /// </summary>
        public static void HandlerErr(string sMsg)
        {
            try
            {
                string sPath = Application.StartupPath + "\\Log";
                if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);
                File.AppendAllText(sPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + sMsg + "\r\n", Encoding.UTF8);
            }
            catch
            {
            }
        }

        /// <summary>
        /// An amount in Chinese capitals, e.g. 1234.5 -> 壹仟贰佰叁拾肆元伍角.
        /// </summary>
        public static string CmycurD(decimal num)
        {
            const string sDigits = "零壹贰叁肆伍陆柒捌玖";
            string[] sUnits = { "", "拾", "佰", "仟" };
            string[] sGroups = { "", "万", "亿", "万亿" };

            string sSign = num < 0 ? "负" : "";
            num = Math.Round(Math.Abs(num), 2, MidpointRounding.AwayFromZero);
            long lYuan = (long)Math.Floor(num);
            int iCents = (int)((num - lYuan) * 100);

            // Groups of four digits from the highest: 壹万零伍拾, 壹仟零伍, 壹佰万零叁.
            int[] iGroups = new int[4];
            for (int g = 0; g < 4 && lYuan > 0; g++, lYuan /= 10000) iGroups[g] = (int)(lYuan % 10000);
            string sYuan = "";
            bool bZero = false;
            for (int g = 3; g >= 0; g--)
            {
                int iPart = iGroups[g];
                if (iPart == 0)
                {
                    bZero = sYuan != "";
                    continue;
                }
                if (sYuan != "" && (bZero || iPart < 1000)) sYuan += "零";
                bZero = false;
                bool bPartZero = false;
                for (int i = 3, iDiv = 1000; i >= 0; i--, iDiv /= 10)
                {
                    int d = iPart / iDiv % 10;
                    if (d == 0)
                    {
                        if (iPart / iDiv > 0) bPartZero = true;
                        continue;
                    }
                    if (bPartZero) sYuan += "零";
                    sYuan += sDigits[d] + sUnits[i];
                    bPartZero = false;
                }
                sYuan += sGroups[g];
            }

            string sResult = sYuan == "" ? "" : sYuan + "元";
            int iJiao = iCents / 10, iFen = iCents % 10;
            if (iCents == 0) return sSign + (sResult == "" ? "零元" : sResult) + "整";
            if (iJiao > 0) sResult += sDigits[iJiao] + "角";
            else if (sResult != "") sResult += "零";
            if (iFen > 0) sResult += sDigits[iFen] + "分";
            return sSign + sResult;
        }
        #endregion
    }
}
