/*
 * Turns a scanned or typed code into a line of the current sale, held in the table bound through
 * binDetail. AddDataRow is the entry point. It first lets A_SetAutoPayType claim long mobile
 * payment codes. It then sends 13-character weighed-goods barcodes to AddDataRow_Bl. Otherwise it
 * finds the product in the local ProductK table and applies adjusted prices, then hands off to the
 * second-item discount, the pack item, a merge into an existing row, or a new row. The methods
 * share state: iPosMemberID drives member pricing, sMobilePayCode and SysVar.mPOS_PayIndex feed
 * checkout, SysVar.sGetPriceLog collects a price trace, and googsScale holds the weighing totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using AForge.Video.DirectShow;
using ControlLib;
using BaseLib;
using TPaySDK;
using System.Net.Sockets;
using System.Management;


using MTScale;
using POS.Common;
using POS.Models;
using LitJson;
using RestSharp.Serializers;

namespace POS
{
    public partial class frmMainWin : BaseLib.BaseForm
    {
        #region 成员变量定义

        //记录会员ID
        public Int64 iPosMemberID = 0;

        /// <summary>
        /// Sending also needs SysVar.mFAI_Type == 1 and a product with a positive FPriceMode;
        /// AddDataRow checks all three before calling AI_SendMsg.
        /// </summary>
        public bool bSendAiFlag = false;//是否发送AI数据

        /// <summary>
        /// A_SetAutoPayType sets this to the scanned code just before it triggers checkout, and
        /// clears it at the start of every call.
        /// </summary>
        public string sMobilePayCode = "";
        #endregion

        #region 生鲜扫描商品

        /// <summary>
        /// Decodes a weighed-goods barcode in two passes, both chosen by SysVar.iBalanceMode. The
        /// first pass takes the product code segment and finds the product. The second pass reads
        /// the amount or quantity segment. The method then appends one row and runs GetConvertBuy
        /// on the bound table.
        /// </summary>
        private void AddDataRow_Bl(string sNumber, int iTag)
        {
            try
            {
                SysFunction MySysFunc = new SysFunction();


                // Later steps read up to character index 11 with Substring(7,5) and
                // Substring(6,6), so shorter input is rejected here.
                if (sNumber.Length < 13)
                {
                    MessageBox.Show("生鲜商品条码错误！");
                    return;
                }

                //校验码
                if (SysVar.iCodeBarVerify == 1)
                {
                    // The check-digit test runs only when SysVar.iCodeBarVerify is 1.
                    if (!SysFunction.GetCodeBarVerify(sNumber))
                    {
                        MessageBox.Show("生鲜商品条码有误！");
                        return;
                    }
                }

                // Only products with isuse strictly between 0 and 3 and a positive FPriceMode are
                // eligible for this path.
                string sSql = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FPriceMode > 0)";
                string sCode = "";
                // Picks how the product code is matched. Mode 2 matches the first 6 characters
                // against FNumber. Modes 7 and 10 match A_GetBalanceCode's result against FNumber.
                // Modes 8 and 9 match the first 7 characters against prtm. Every other mode
                // matches the first 7 characters against FNumber. Single quotes are doubled so the
                // value stays one SQL literal.
                switch (SysVar.iBalanceMode)
                {
                    case 2:
                        sCode = sNumber.Substring(0, 6);
                        sSql = sSql + " and (FNumber = '" + sCode.Replace("'", "''") + "')";
                        break;
                    case 7:
                        sCode = A_GetBalanceCode(sNumber);
                        sSql = sSql + " and (FNumber = '" + sCode.Replace("'", "''") + "')";
                        break;
                    case 8:
                    case 9:
                        sCode = sNumber.Substring(0, 7);
                        sSql = sSql + " and (prtm = '" + sCode.Replace("'", "''") + "')";
                        break;
                    case 10:
                        sCode = A_GetBalanceCode(sNumber);
                        sSql = sSql + " and (FNumber = '" + sCode.Replace("'", "''") + "')";
                        break;
                    default:
                        sCode = sNumber.Substring(0, 7);
                        sSql = sSql + " and (FNumber = '" + sCode.Replace("'", "''") + "')";
                        break;
                }


                DataTable Mytable = DataHelperLocal.GetDataTable(sSql);

                // With no match, the input text is selected so the cashier can rescan over it.
                if (Mytable.Rows.Count == 0)
                {
                    MessageBox.Show("没有商编码为[" + sCode + "]的生鲜商品,请检查!", "提示");
                    txtSendKey.SelectAll();
                    txtSendKey.Focus();
                    return;
                }
                // If several products match, only the first returned row is used.
                DataRow dr = Mytable.Rows[0];
                //价格log
                SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n商品档案价格：" + dr["lsj"].ToString();
                decimal mPrice = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);

                // Rows are built on a copy of the bound table with NewRow, which leaves the row
                // detached. The grid is untouched; the row only carries the fields GetActualPrice
                // needs to work out the member or actual price.
                DataTable mPromTable = (DataTable)binDetail.DataSource;
                DataTable jPromTable = mPromTable.Copy();
                DataRow drDetail = jPromTable.NewRow();
                drDetail["mFItemID"] = dr["FItemID"];
                drDetail["mF_Przdm"] = dr["Przdm"];
                drDetail["mFPrice"] = mPrice;
                drDetail["mFActualPrice"] = mPrice;
                drDetail["mFDiscount"] = 1;
                drDetail["mFQty"] = 1;
                drDetail["mFLastQty"] = 1;
                drDetail["mFAmount"] = mPrice;
                drDetail["mFActualAmount"] = mPrice;
                drDetail["mlb_ID"] = CommFunc.ConvertDBNullToInt64(dr["prlbID"]);
                drDetail["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
                drDetail["minpfj"] = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                // With SysVar.mFUnMinPriceVIP on and a member present, minpfj is zeroed before
                // pricing.
                if (SysVar.mFUnMinPriceVIP && iPosMemberID > 0) drDetail["minpfj"] = 0;
                //按商品档案模式，查询商品售价
                mPrice = SysGetGoodsPrice.GetActualPrice(drDetail, iPosMemberID, 0);


                string sXScode = "";
                decimal mQty = 0;
                decimal mAmount = 0;
                decimal mMoney = 0;
                // The second switch reads the value segment. Modes 0, 7, 8 and 10 read an amount
                // from characters 7–11. Modes 1 and 9 read a quantity from the same characters.
                // Mode 2 reads an amount from characters 6–11. Any other mode is rejected here,
                // even though a product was already found.
                switch (SysVar.iBalanceMode)
                {
                    case 0:   //7+5 通用 货号7位+金额5位（2位小数）
                    case 7:
                    case 8:
                    case 10:
                        // Example: the segment "01250" becomes 12.50, since the amount carries two
                        // implied decimals.
                        sXScode = sNumber.Substring(7, 5);
                        // TryParse only validates the segment; the value is recomputed on the next
                        // line.
                        if (!decimal.TryParse(sXScode, out mAmount))
                        {
                            MessageBox.Show("生鲜条码金额段有问题");
                            return;
                        }
                        mAmount = CommFunc.ConvertDBNullToDecimal(sXScode) / 100;

                        // When SysVar.mFScaleSpPrice is 0, the barcode amount is the charge and
                        // quantity = amount / actual price. Example: 12.50 / 5.00 gives 2.5, with
                        // money 12.50. Otherwise quantity comes from the retail price lsj and
                        // money = quantity × actual price. Example: lsj 5, actual 4, amount 12.50
                        // gives quantity 2.5 and money 10.00.
                        if (SysVar.mFScaleSpPrice == 0)
                        {
                            if (mPrice == 0)
                            {
                                MessageBox.Show("生鲜商品选择金额时价格不能为0");
                                return;
                            }
                            // Quantity is rounded to SysVar.iDcPointQty decimal places.
                            mQty = Math.Round(mAmount / mPrice, SysVar.iDcPointQty);
                            mMoney = mAmount;
                        }
                        else
                        {
                            if (CommFunc.ConvertDBNullToDecimal(dr["lsj"]) == 0)
                            {
                                MessageBox.Show("生鲜商品选择金额时零售价不能为0");
                                return;
                            }
                            mQty = Math.Round(mAmount / CommFunc.ConvertDBNullToDecimal(dr["lsj"]), SysVar.iDcPointQty);
                            mMoney = mQty * mPrice;
                        }

                        break;
                    case 1:     //7+5 7位码，5位数量(3位小数）
                    case 9:
                        sXScode = sNumber.Substring(7, 5);
                        if (!decimal.TryParse(sXScode, out mQty))
                        {
                            MessageBox.Show("生鲜条码数量段有问题");
                            return;
                        }
                        // With FPriceMode 2 the segment is a whole count, so "01500" means 1500.
                        // Otherwise it has three implied decimals, so "01500" means 1.5.
                        if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) == 2)
                            mQty = CommFunc.ConvertDBNullToDecimal(sXScode);
                        else
                            mQty = CommFunc.ConvertDBNullToDecimal(sXScode) / 1000;
                        // Money is not rounded here; GetRealAmountRow handles rounding when the
                        // row is filled.
                        mAmount = mQty * mPrice;
                        mMoney = mAmount;

                        break;
                    case 2:     //6+6 货号6位+金额6位（2位小数）
                        // Mode 2 uses a 6+6 layout, so the amount segment starts one character
                        // earlier than in the 7+5 modes.
                        sXScode = sNumber.Substring(6, 6);
                        if (!decimal.TryParse(sXScode, out mAmount))
                        {
                            MessageBox.Show("生鲜条码金额段有问题");
                            return;
                        }
                        mAmount = CommFunc.ConvertDBNullToDecimal(sXScode) / 100;

                        if (SysVar.mFScaleSpPrice == 0)
                        {
                            if (mPrice == 0)
                            {
                                MessageBox.Show("生鲜商品选择金额时价格不能为0");
                                return;
                            }
                            mQty = Math.Round(mAmount / mPrice, SysVar.iDcPointQty);
                            mMoney = mAmount;
                        }
                        else
                        {
                            if (CommFunc.ConvertDBNullToDecimal(dr["lsj"]) == 0)
                            {
                                MessageBox.Show("生鲜商品选择金额时零售价不能为0");
                                return;
                            }
                            mQty = Math.Round(mAmount / CommFunc.ConvertDBNullToDecimal(dr["lsj"]), SysVar.iDcPointQty);
                            mMoney = mQty * mPrice;
                        }
                        break;


                    default:
                        MessageBox.Show("生鲜条码错误！");
                        return;

                }


                SoundHelper.SetSpeechGoods(CommFunc.ConvertDBNullToString(dr["prmc"]));


                //把取价的数据填入表中.
                DataRow kRow = ((DataRowView)binDetail.AddNew()).Row;
                // AddNew has already added the row, so Count includes it and mEntryNO becomes the
                // row's 1-based position.
                kRow["mEntryNO"] = binDetail.Count;
                kRow["mFItemID"] = dr["FItemID"];

                kRow["mFNumber"] = dr["FNumber"];
                // This path stores the whole scanned barcode in mFCode. The normal path stores the
                // product's prtm instead.
                kRow["mFCode"] = sNumber;
                kRow["mFName"] = dr["prmc"];
                kRow["ggxh"] = dr["ggxh"];

                kRow["mFUnitID"] = 0;
                kRow["mFUnitXS"] = dr["UnitXS"];
                kRow["mF_Przdm"] = dr["Przdm"];
                kRow["mUnitName"] = dr["UnitName"];


                // mFPrice keeps the retail price, and the discount is actual / retail. Example: 4
                // / 5 gives 0.8. It stays 1 when retail is 0, which avoids dividing by zero.
                kRow["mFPrice"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
                kRow["mFActualPrice"] = mPrice;
                kRow["mFDiscount"] = 1;
                if (CommFunc.ConvertDBNullToDecimal(dr["lsj"]) != 0)
                    kRow["mFDiscount"] = mPrice / CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
                kRow["mFQty"] = mQty;
                kRow["mFLastQty"] = mQty;
                // Example: retail 5 × quantity 2.5 gives mFAmount 12.50. If GetRealAmountRow
                // returns 10.00 for the money, mFDisAmount becomes 2.50.
                kRow["mFAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["lsj"]) * mQty, 2);
                kRow["mFActualAmount"] = MySysFunc.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(mMoney));
                kRow["mFDisAmount"] = CommFunc.ConvertDBNullToDecimal(kRow["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(kRow["mFActualAmount"]);
                kRow["mFReduceAmount"] = 0;
                kRow["mlb_ID"] = dr["prlbID"];
                kRow["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
                // mFPOSType takes whatever text is in txtGetQty.
                kRow["mFPOSType"] = txtGetQty.Text;
                kRow["mFDataType"] = 1;
                kRow["minpfj"] = dr["minpfj"];

                // All promotion fields start at zero, so GetConvertBuy sees an item with no
                // promotion.
                kRow["Mx_UpBz"] = false;
                kRow["mFPromType"] = 0;
                kRow["mFPromMaxQty"] = 0;
                kRow["mFSchemeID"] = 0;
                kRow["mFPromAmount"] = 0;
                kRow["mFEmItemID"] = 0;
                kRow["FProImage"] = CommFunc.ConvertDBNullToString(dr["FProImage"]);
                kRow["FPriceMode"] = CommFunc.ConvertDBNullToString(dr["FPriceMode"]);

                // The row is committed before GetConvertBuy. GetConvertBuy receives the bound
                // table mPromTable, not the copy used for pricing.
                binDetail.EndEdit();


                //计价中心
                SysGetGoodsPrice.GetConvertBuy(mPromTable, kRow, iPosMemberID);
                gridPos.Refresh();

                txtSendKey.Text = "";
                txtSendKey.Focus();

            }
            catch (Exception ee)
            {
                // Any exception in the flow ends it with a message box.
                MessageBox.Show(ee.Message);
            }
        }

        #endregion

        //自动支付处理-移动支付.
        private bool A_SetAutoPayType(string mPayCode)
        {
            // Payment index and code are reset on every call, so a code from an earlier scan
            // cannot reach checkout.
            try
            {
                SysVar.mPOS_PayIndex = 0;
                sMobilePayCode = "";

                // Codes shorter than 18 characters, such as 13-digit product barcodes, are never
                // treated as payments and fall through to goods lookup.
                if (mPayCode.Length < 18) return false;

                // The prefix picks the payment index: "1" gives 9, "2" (but not "21") gives 8, and
                // "6" gives 18. Each branch clears the input and calls btnBalance_Click directly.
                // It then returns true so AddDataRow stops.
                string mFlag = mPayCode.Substring(0, 1);
                string mFlag2 = mPayCode.Substring(0, 2);

                if (mFlag == "1")
                {
                    sMobilePayCode = mPayCode;
                    txtSendKey.Text = "";
                    SysVar.mPOS_PayIndex = 9;
                    btnBalance_Click(null, null);
                    return true;
                }
                if (mFlag == "2" && mFlag2 != "21")
                {
                    sMobilePayCode = mPayCode;
                    txtSendKey.Text = "";
                    SysVar.mPOS_PayIndex = 8;
                    btnBalance_Click(null, null);
                    return true;
                }
                if (mFlag == "6")
                {
                    sMobilePayCode = mPayCode;
                    txtSendKey.Text = "";
                    SysVar.mPOS_PayIndex = 18;
                    btnBalance_Click(null, null);
                    return true;
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }



            // Any other prefix, or an exception, returns false and lets AddDataRow treat the input
            // as goods.
            return false;
        }

        #region 扫描条码
        //获取商品ID
        private string A_GetGoodsID(ref int iTag, string sNumber)
        {
            // Looks for exactly one active product of the current company whose FNumber or prtm
            // equals the input. On success it sets iTag to 1 through the ref parameter and returns
            // the FItemID, so the caller then queries by item ID.
            try
            {
                // Placeholder {0} appears twice, so the same escaped input is compared with both
                // FNumber and prtm. The company is matched on either FCorpID or FSourceCorpID.
                string mSql = "SELECT FItemID FROM ProductK where (isuse > 0) and (isuse < 3) and (FNumber = '{0}' or prtm = '{0}') and (FCorpID = {1} or FSourceCorpID= {1})";
                mSql = string.Format(mSql, sNumber.Replace("'", "''"), SysVar.iCorpID);


                DataTable mTable = DataHelperLocal.GetDataTable(mSql);

                if (mTable.Rows.Count == 1)
                {
                    iTag = 1;
                    return CommFunc.ConvertDBNullToBtInt(mTable.Rows[0]["FItemID"]).ToString();
                }
            }
            catch (Exception adfs)
            {
                MessageBox.Show(adfs.Message);
            }

            // With zero or several matches, or after an error, the input comes back unchanged and
            // iTag keeps its value.
            return sNumber;
        }

        /// <summary>
        /// 电子称多量模式处理
        /// </summary>
        private void A_SetScaleMoreQty()
        {
            // Does nothing unless SysVar.mFScaleMore is 1. Otherwise it adds the current weighing
            // to the running total and clears it. Example: current 0.5 with total 1.2 gives total
            // 1.7 and current 0.
            if (SysVar.mFScaleMore != 1) return;

            decimal m_FCurrentQty = googsScale.FCurrentQty;
            googsScale.FAllWeighQty += m_FCurrentQty;
            googsScale.FCurrentQty = 0;
        }

        /// <summary>
        /// 扫描录入、搜索录入
        /// </summary>
        /// <param name="iTag">1=扫描条码录入 0＝ 对话框录入 2=快捷键</param>
        private void AddDataRow(string sNumber, int iTag, decimal hQty)
        {

            // The payment check runs on the untrimmed input, before any bill handling.
            if (A_SetAutoPayType(sNumber))
            {
                return;
            }

            try
            {
                DataTable mPromTable = (DataTable)binDetail.DataSource;

                bool kUpBuyFlag;
                //变量初始化.
                if (mPromTable.Rows.Count == 0)
                {
                    // An empty bill counts as a new sale: data exchange runs with false, and both
                    // scale totals are reset.
                    kUpBuyFlag = false;
                    SysClass.GetDataExchange(false, ref kUpBuyFlag);
                    googsScale.FAllWeighQty = 0;
                    googsScale.FCurrentQty = 0;
                }


                sNumber = sNumber.Trim();
                // If the change panel is still showing, a new bill is started. The DataSource is
                // read again so later steps use the table now bound.
                if (pnlChange.Visible)
                {
                    A_SetNewBill();
                    mPromTable = (DataTable)binDetail.DataSource;
                }

                // Whitespace-only input stops here, after the new-bill handling has already run.
                if (sNumber.Length == 0) return;

                // The price trace restarts with each scan; later steps append lines to it.
                SysVar.sGetPriceLog = "商品扫描：" + sNumber;

                string mSql = "";
                string mSql2 = "";
                // A 13-character code whose first two characters equal SysVar.iBalanceInfo goes to
                // the weighed path, but only if A_GetBalanceCode yields a non-empty code.
                // Otherwise it is handled as normal goods.
                if (sNumber.Length == 13 && sNumber.Substring(0, 2) == SysVar.iBalanceInfo)
                {
                    if (A_GetBalanceCode(sNumber) != "")
                    {
                        AddDataRow_Bl(sNumber, iTag);
                        return;
                    }
                }


                // Only dialog input (iTag 0) tries the exact match first; scans and hotkeys are
                // already item IDs.
                if (iTag == 0) sNumber = A_GetGoodsID(ref iTag, sNumber);

                // Still 0 means no unique exact match, so a fuzzy search runs. It matches FNumber
                // exactly, or prtm, prpym or prmc by substring. mSql limits results to the source
                // company; mSql2 is the same search without that limit, kept as a fallback.
                if (iTag == 0)
                {
                    string sKey = sNumber.Replace("'", "''");
                    mSql2 = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FNumber = '" + sKey + "' or prtm like '%" + sKey + "%' or  prpym like '%" + sKey + "%' or prmc like '%" + sKey + "%') ";
                    mSql = mSql2 + " and FSourceCorpID= " + SysVar.iCorpID.ToString();
                }
                else
                {
                    // On this branch the input is taken as an FItemID. Numeric values go into the
                    // SQL unquoted; anything else is quoted with single quotes doubled.
                    Int64 mItemID;
                    if (Int64.TryParse(sNumber, out mItemID))
                        mSql = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FItemID = " + mItemID.ToString() + ")";
                    else
                        mSql = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FItemID = '" + sNumber.Replace("'", "''") + "')";
                }

                DataTable mTable = DataHelperLocal.GetDataTable(mSql);

                // GetProGoods may set mMsg21 and mPromPrice through ref. When it does, the row
                // later gets that price and promotion type 12.
                bool mMsg21 = false;
                decimal mPromPrice = 0;

                // The current weighing is cleared before A_GetScaleQty reads a fresh quantity.
                googsScale.FCurrentQty = 0;

                // Fallback order: the unrestricted search (only if one was built), then
                // GetProGoods, then an offer to create the product with A_AddGoods.
                if (mTable.Rows.Count == 0)//如果没有记录,重新查询
                {
                    if (mSql2 != "") mTable = DataHelperLocal.GetDataTable(mSql2);

                    if (mTable.Rows.Count == 0) mTable = SysGetGoodsPrice.GetProGoods(mTable, sNumber, ref mMsg21, ref mPromPrice);

                    if (mTable.Rows.Count == 0)
                    {
                        if (MessageBox.Show("此商品不存在，要新增吗?", "请问：", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            A_AddGoods(sNumber);
                        }
                        txtSendKey.SelectAll();
                        txtSendKey.Focus();
                        return;
                    }
                }

                // When several products match, the choice goes to A_GetGoods and this call ends.
                if (mTable.Rows.Count > 1)
                {
                    A_GetGoods(sNumber);
                    return;
                }


                //调价
                SysGetGoodsPrice.CheckAdjustPrice();



                //调价
                DataRow drData = mTable.Rows[0];
                // lsj and vipdj in the fetched row are replaced with adjusted prices (types 13 and
                // 14). Every later step reads these adjusted values.
                drData.BeginEdit();
                drData["lsj"] = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(drData["FItemID"]), CommFunc.ConvertDBNullToDecimal(drData["lsj"]), 13);
                drData["vipdj"] = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(drData["FItemID"]), CommFunc.ConvertDBNullToDecimal(drData["vipdj"]), 14);
                drData.EndEdit();

                // FPriceMode 1 takes its quantity from A_GetScaleQty. FPriceMode 0 must pass
                // VerifyQtyScale with 0 allowed decimals.
                int iPriceMode = CommFunc.ConvertDBNullToInt32(drData["FPriceMode"]);

                if (iPriceMode == 1)
                {
                    hQty = A_GetScaleQty(CommFunc.ConvertDBNullToInt32(drData["FPriceMode"]), hQty);
                }

                if (iPriceMode == 0)
                {
                    if (!SysFunction.VerifyQtyScale(CommFunc.ConvertDBNullToDouble(hQty), 0))
                    {
                        MessageBox.Show("非生鲜商品数量小数位不匹配.");
                        return;
                    }
                }

                //第2件打折
                if (AddDataRow_Qty2(drData, hQty)) return;

                // Products with Fcompagesflag 1 are added as a pack, but only if the pack price
                // can still be obtained. The pack row is always added with quantity 1.
                if (CommFunc.ConvertDBNullToInt32(drData["Fcompagesflag"]) == 1)
                {
                    //获取组合商品销售单价
                    if (!SysGetGoodsPrice.GetGoodPackBuy(CommFunc.ConvertDBNullToInt64(drData["FItemID"]), iPosMemberID))
                    {
                        MessageBox.Show("组合商品已失效,或网络不通畅.");
                        return;
                    };
                    AddDataRow_Pack(drData, CommFunc.ConvertDBNullToInt64(drData["FItemID"]));
                    return;
                }




                //商品销售播报声音
                SoundHelper.SetSpeechGoods(CommFunc.ConvertDBNullToString(drData["prmc"]));
                SysFunction mFunction = new SysFunction();


                // AI data is sent only for priced goods, and only when both the global type and
                // bSendAiFlag allow it.
                if (SysVar.mFAI_Type == 1 && CommFunc.ConvertDBNullToInt32(drData["FPriceMode"]) > 0 && bSendAiFlag)
                {
                    A_SetLog("标记AI数据商品：" + CommFunc.ConvertDBNullToString(drData["FNumber"]));
                    mFrmGoodsAIList.AI_SendMsg("12", CommFunc.ConvertDBNullToString(drData["FNumber"]), CommFunc.ConvertDBNullToString(drData["prmc"]));
                }





                Int64 mmFItemID = CommFunc.ConvertDBNullToBtInt(drData["FItemID"]);

                // Merge candidates are rows of the same item that are not promotion type 3, 5 or
                // 12 and not FPriceMode 1, so weighed goods always get their own row. For a
                // type-12 price, candidates are type-12 rows of the item at exactly that actual
                // price.
                DataRow[] rows = mPromTable.Select("mFItemID = " + mmFItemID.ToString()
                    + " and mFPromType <> 3 and mFPromType <> 5 and mFPromType <> 12 and FPriceMode <> 1");
                if (mMsg21)
                {
                    rows = mPromTable.Select("mFItemID = " + mmFItemID.ToString()
                        + " and mFPromType = 12 and mFActualPrice = " + CommFunc.ConvertDBNullToString(mPromPrice));
                }

                // Merging needs SysVar.bMergedRowFlag and an item ID above 1. It adds hQty to the
                // first candidate, reprices it with mode 3 and reruns GetConvertBuy, instead of
                // adding a row.
                if (rows.Length > 0 && SysVar.bMergedRowFlag && mmFItemID > 1)
                {
                    DataRow drData1 = rows[0];
                    drData1.BeginEdit();
                    drData1["mFQty"] = CommFunc.ConvertDBNullToDecimal(drData1["mFQty"]) + hQty;
                    SysGetGoodsPrice.GetActualPrice(drData1, iPosMemberID, 3);
                    SysGetGoodsPrice.GetConvertBuy(mPromTable, drData1, iPosMemberID);
                    drData1.EndEdit();

                    A_SetScaleMoreQty();

                    txtSendKey.Text = "";
                    txtSendKey.Focus();
                    return;
                }




                // No merge happened, so a fresh row is added through the binding.
                DataRow drDetail = ((DataRowView)binDetail.AddNew()).Row;
                drDetail["mEntryNO"] = binDetail.Count;


                drDetail["mFItemID"] = CommFunc.ConvertDBNullToInt64(drData["FItemID"]);
                drDetail["mFNumber"] = CommFunc.ConvertDBNullToString(drData["FNumber"]);
                // mFCode here is the product's prtm, not the scanned text.
                drDetail["mFCode"] = CommFunc.ConvertDBNullToString(drData["prtm"]);
                drDetail["mFName"] = CommFunc.ConvertDBNullToString(drData["prmc"]);
                drDetail["ggxh"] = CommFunc.ConvertDBNullToString(drData["ggxh"]);

                drDetail["mFUnitID"] = 0;
                drDetail["mUnitName"] = CommFunc.ConvertDBNullToString(drData["UnitName"]);
                drDetail["mFUnitXS"] = CommFunc.ConvertDBNullToDecimal(drData["UnitXS"]);
                drDetail["mF_Przdm"] = CommFunc.ConvertDBNullToInt64(drData["Przdm"]);

                drDetail["mFPOSType"] = txtGetQty.Text;
                drDetail["mFDataType"] = 1;


                // Both prices start at retail; the steps below may replace the actual price.
                drDetail["mFPrice"] = CommFunc.ConvertDBNullToDecimal(drData["lsj"]);     //零售价格
                drDetail["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(drData["lsj"]);
                drDetail["minpfj"] = CommFunc.ConvertDBNullToDecimal(drData["minpfj"]);//最低批发价
                if (SysVar.mFUnMinPriceVIP && iPosMemberID > 0) drDetail["minpfj"] = 0;
                drDetail["mFDiscount"] = 1;
                drDetail["mFQty"] = hQty;
                drDetail["mFLastQty"] = hQty;

                drDetail["Mx_UpBz"] = false;
                drDetail["mlb_ID"] = CommFunc.ConvertDBNullToInt64(drData["prlbID"]);
                drDetail["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(drData["mPrB_ID"]);

                drDetail["mFPromType"] = 0;
                drDetail["mFPromMaxQty"] = 0;
                drDetail["mFSchemeID"] = 0;
                drDetail["mFPromAmount"] = 0;
                drDetail["mFEmItemID"] = 0;
                drDetail["FProImage"] = CommFunc.ConvertDBNullToString(drData["FProImage"]);
                drDetail["FPriceMode"] = CommFunc.ConvertDBNullToInt32(drData["FPriceMode"]);

                SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n商品取价：" + drData["lsj"].ToString();

                //消价码处理
                if (mMsg21)
                {
                    // With a type-12 price, GetActualPrice and GetConvertBuy are skipped, so that
                    // price stays on the row.
                    drDetail["mFActualPrice"] = mPromPrice;
                    drDetail["mFPromType"] = 12;
                    SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n消价码单价：" + mPromPrice.ToString();
                }
                else
                {
                    // A zero retail price with SysVar.mFPriceHint 1 asks the cashier for a price.
                    // On cancel the row keeps 0.
                    if (CommFunc.ConvertDBNullToDecimal(drData["lsj"]) == 0 && SysVar.mFPriceHint == 1)//如果0时提示
                    {
                        frmInputNumber xFormNumber = new frmInputNumber(0);

                        xFormNumber.lbFlag.Text = "请输入单价：";
                        if (xFormNumber.ShowDialog() == DialogResult.OK)
                        {
                            drDetail["mFPrice"] = CommFunc.ConvertDBNullToDecimal(xFormNumber.txtSendKey.Text);     //零售价格
                            drDetail["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(xFormNumber.txtSendKey.Text);//会员价格
                            SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n输入单价：" + drDetail["mFActualPrice"].ToString();
                        }
                    }

                    // Normal rows are priced with mode 0, then passed to GetConvertBuy.
                    SysGetGoodsPrice.GetActualPrice(drDetail, iPosMemberID, 0);
                    SysGetGoodsPrice.GetConvertBuy(mPromTable, drDetail, iPosMemberID);
                }


                // On this path the row is committed after pricing. The weighed path commits it
                // before GetConvertBuy.
                binDetail.EndEdit();


                A_SetScaleMoreQty();


                gridPos.Refresh();

                // The row totals are recalculated with mode 2 after each add; the merge path
                // returns earlier without this call.
                A_SetCaltRow(2);

                txtSendKey.Focus();
                txtSendKey.Text = "";

                // && binds tighter than ||, so both tests apply only to FPriceMode 1. The first
                // test compares the quantity × 1000 with SysVar.mScaleSpeech; for example, 0.15
                // becomes 150. The second test is SysVar.mFScaleQtyShow being 1.
                if (iPriceMode == 1 && hQty * 1000 < SysVar.mScaleSpeech
                    || iPriceMode == 1 && SysVar.mFScaleQtyShow == 1)
                {
                    A_SetScaleQty();
                }



            }
            catch (Exception ee)
            {
                // Errors anywhere in the add flow end up in this message box.
                MessageBox.Show("应用程序异常！" + ee.Message, "系统消息");
            }
        }
        #endregion



        #region   第2件打折
        /// <summary>
        /// 扫描录入、搜索录入－－第2件打折
        /// </summary>
        private bool AddDataRow_Qty2(DataRow dr, decimal hQty)
        {

            // Buyer type is 1 without a member and 2 with one. It is used both as the aType_Range
            // index and as the FBuyerID filter.
            Int64 mPOS_Type = 1;
            if (iPosMemberID > 0) mPOS_Type = 2;

            // Returning false here tells AddDataRow to carry on with the normal add.
            if (SysVar.aType_Range[3, 3, 0] != 1 &&
                SysVar.aType_Range[3, 3, mPOS_Type] != 1) return false;

            try
            {
                Int64 mFItemID = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                DataTable mPromTable = (DataTable)binDetail.DataSource;
                string sql = "mFItemID = " + mFItemID.ToString();
                // Total quantity of this item across all bill rows plus the new quantity. Example:
                // 1 already in the bill + 1 scanned gives 2.
                decimal mtgQty = CommFunc.ConvertDBNullToDecimal(mPromTable.Compute("sum(mFQty)", sql)) + hQty;

                // Below 2 units no second-item promotion can apply.
                if (mtgQty < 2) return false;

                decimal lsj = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);       //零售价格

                // The base price is the member price for members, or the adjusted retail price
                // otherwise; the discount multiplies it.
                decimal mhyjg = 0;
                Int64 mprlbid = 0, mprbid = 0;
                if (iPosMemberID > 0)
                {
                    mprlbid = CommFunc.ConvertDBNullToInt64(dr["prlbID"]);
                    mprbid = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
                    mhyjg = SysGetGoodsPrice.GetVipPrice(iPosMemberID, mprlbid, mprbid, mFItemID, lsj);
                }
                else
                {
                    mhyjg = SysGetGoodsPrice.GetAdjustPrice(mFItemID, lsj, 13);
                }

                // Matches a type-3 promotion that covers today's date and the current time, and
                // this store, buyer type and item (FRangeExt). Placeholder {0} names a weekday
                // column tested for 1; FDateDays can instead contain the day name. (qty % FMax) =
                // 0 means it fires only on exact multiples: with FMax 2, on the 2nd and 4th unit.
                // Only the promotion with the highest FItemID is taken.
                string mSql = "SELECT FItemID,FValue,FNumber,FTypeID,FMax/{4} as FCount FROM t_SalesPromotion where Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime') and strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) and strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) and ({0} = 1 or FDateDays like '%{5}%') and (FStockID = {1}) and (FState = 1) and (FRangeID = 3) and (FBuyerID = {2} or FBuyerID = 0) and (FTypeID = 3) and (FRangeExt = {3}) and (({4} % FMax) = 0) Order by FItemID Desc LIMIT 0,1";

                string mYX = string.Format(mSql,
                    SysFunction.GetWeekFieldName(), SysVar.iStockID, mPOS_Type,
                    mFItemID, mtgQty, SysFunction.GetDateDayName());

                DataTable mTable = DataHelperLocal.GetDataTable(mYX);

                if (mTable.Rows.Count == 0) return false;


                DataRow mdrData = mTable.Rows[0];
                // FValue multiplies the price. Example: base 10 with FValue 0.5 gives 5.
                decimal mdiscount = CommFunc.ConvertDBNullToDecimal(mdrData["FValue"]);
                Int64 msFItemID = CommFunc.ConvertDBNullToInt64(mdrData["FItemID"]);

                mhyjg = mhyjg * mdiscount;


                //把取价的数据填入表中.
                DataRow drDetail = ((DataRowView)binDetail.AddNew()).Row;
                // As in the other adds, the entry number is the new row's 1-based position.
                drDetail["mEntryNO"] = binDetail.Count;
                drDetail["mFItemID"] = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                drDetail["mFNumber"] = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                drDetail["mFCode"] = CommFunc.ConvertDBNullToString(dr["prtm"]);
                drDetail["mFName"] = CommFunc.ConvertDBNullToString(dr["prmc"]);
                drDetail["ggxh"] = CommFunc.ConvertDBNullToString(dr["ggxh"]);

                drDetail["mFUnitID"] = 0;
                drDetail["mUnitName"] = CommFunc.ConvertDBNullToString(dr["UnitName"]);
                drDetail["mFUnitXS"] = CommFunc.ConvertDBNullToDecimal(dr["UnitXS"]);
                drDetail["mF_Przdm"] = CommFunc.ConvertDBNullToInt64(dr["Przdm"]);

                drDetail["mFPOSType"] = txtGetQty.Text;
                // mFDataType 3 marks this row as a discounted second item; the other adds here use
                // 1.
                drDetail["mFDataType"] = 3;


                drDetail["mFPrice"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);     //零售价格
                drDetail["mFActualPrice"] = mhyjg;//会员价格
                drDetail["minpfj"] = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);//最低批发价
                if (SysVar.mFUnMinPriceVIP && iPosMemberID > 0) drDetail["minpfj"] = 0;
                drDetail["mFDiscount"] = mdiscount;
                drDetail["mFQty"] = hQty;
                drDetail["mFLastQty"] = hQty;

                drDetail["Mx_UpBz"] = false;
                drDetail["mlb_ID"] = CommFunc.ConvertDBNullToInt64(dr["prlbID"]);
                drDetail["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);

                // The row carries promotion type 3, with the promotion's FItemID as its scheme.
                drDetail["mFPromType"] = 3;
                drDetail["mFPromMaxQty"] = 0;
                drDetail["mFSchemeID"] = msFItemID;
                drDetail["mFPromAmount"] = 0;
                drDetail["mFMessage"] = "第二件打折";
                drDetail["mFEmItemID"] = 0;
                drDetail["FProImage"] = CommFunc.ConvertDBNullToString(dr["FProImage"]);
                drDetail["FPriceMode"] = CommFunc.ConvertDBNullToString(dr["FPriceMode"]);

                SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n商品取价，第二件折扣：[" + mdiscount.ToString() + "]" + mhyjg.ToString();


                binDetail.EndEdit();

                // The row totals are recalculated with mode 2 before the earlier rows are
                // re-tagged.
                A_SetCaltRow(2);

                //修改促销方式
                foreach (DataRow SDR in mPromTable.Rows)
                {
                    // Earlier plain rows of the same item (type 0, scheme 0) join the same scheme
                    // as type 3, with mFPromMaxQty set to their quantity. This ties the full-price
                    // units to the discounted one.
                    if (CommFunc.ConvertDBNullToInt32(SDR["mFItemID"]) == mFItemID &&
                        CommFunc.ConvertDBNullToInt32(SDR["mFPromType"]) == 0 &&
                        CommFunc.ConvertDBNullToInt32(SDR["mFSchemeID"]) == 0)
                    {
                        SDR["mFSchemeID"] = msFItemID;
                        SDR["mFPromType"] = 3;
                        SDR["mFPromMaxQty"] = CommFunc.ConvertDBNullToDecimal(SDR["mFQty"]);
                    }

                }
                binDetail.EndEdit();

                txtSendKey.Focus();
                txtSendKey.Text = "";
                // true tells AddDataRow the item was handled and no further row is needed.
                return true;

            }
            catch (Exception ee)
            {
                MessageBox.Show("应用程序异常！" + ee.Message, "系统消息");
                // false after an error makes AddDataRow continue with its normal add.
                return false;
            }

        }
        #endregion



        #region  添加组合商品 mFPromType=6 加组合商品单品的组合编码
        /// <summary>
        ///  添加组合商品 mFPromType=6 加组合商品单品的组合编码
        /// </summary>
        private bool AddDataRow_Pack(DataRow dr, Int64 iPackGoodID)
        {
            // Adds one main row for a pack product, after AddDataRow has confirmed the pack price
            // is available.
            try
            {

                //取得组合编码.
                SysFunction mFunc = new SysFunction();
                // The number from GetMaxID becomes the row's mFSchemeID, marking the pack group.
                Int64 mPackID = mFunc.GetMaxID("GoodPackID", "mFSchemeID");

                DataRow drDetail = ((DataRowView)binDetail.AddNew()).Row;
                // AddData_RowNew fills the product fields from the fetched row; the fixed fields
                // below are then set over them.
                AddData_RowNew(drDetail, dr);

                // Quantity is fixed at 1 whatever the caller's quantity was.
                drDetail["mFPOSType"] = 1;
                drDetail["mFDataType"] = 1;
                drDetail["mFDiscount"] = 1;
                drDetail["mFQty"] = 1;
                drDetail["mFLastQty"] = 1;

                // Type 6 marks the main pack row, with the message "主商品组合".
                drDetail["mFPromType"] = 6;
                drDetail["mFPromMaxQty"] = 0;
                drDetail["mFSchemeID"] = mPackID;
                drDetail["mFPromAmount"] = 0;
                drDetail["mFMessage"] = "主商品组合";


                // The row is committed before GetActualPrice runs, and no GetConvertBuy call
                // follows.
                binDetail.EndEdit();
                SysGetGoodsPrice.GetActualPrice(drDetail, iPosMemberID, 0);

                A_SetCaltRow(2);
                txtSendKey.Focus();
                txtSendKey.Text = "";
                // AddDataRow ignores this return value and stops after the call either way.
                return true;


            }
            catch (Exception ee)
            {
                MessageBox.Show("应用程序异常！" + ee.Message, "系统消息");
                return false;
            }
        }
        #endregion

    }
}
