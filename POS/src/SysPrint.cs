/*
 * Turns a finished sale, a member recharge, a count or points consumption, or a scale-label record
 * from the local database into printed output. The output is Grid++ report records, text drawn on
 * a PrintDocument page, or plain lines sent to an LPT or COM port. setPrinDataPos is the main
 * receipt entry: it may open the cash drawer, reads the printer settings from the first Parameter
 * row, and hands off either to setPrinReport or to setPrinPort. setPrinPort then picks a 58 or 80
 * column port writer, or a Windows printer whose PrintPage handler draws the receipt. Every
 * receipt body comes from GetPOSPrinData, which returns one row per sale line with the bill
 * totals, the GetPosPayList payment summary, member data and the piece count repeated on each row.
 * PrintPage handlers receive only sender and event args, so the bill number, or the query text for
 * member slips, must be placed in sBillNumber before Print is called.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace POS
{
    public partial class SysPrint
    {
        /// <summary>
        /// 打印小票
        /// </summary>

        protected grproLib.GridppReport Report = new grproLib.GridppReport();

        #region "定义变量"
        /// <summary>
        /// Hands a value from setPrinDataPos, setPrinPort99, SetPrinClassDocument and
        /// SetPrinMemberDocument to the PrintPage handlers, which get only sender and event args.
        /// GetPrintDocument58 and GetPrintDocument80 pass it to GetPOSPrinData as a bill number,
        /// while GetPrinMemberDocument runs it as the whole query text. Each of those methods
        /// overwrites it, so two prints started on one instance share the last value set.
        /// </summary>
        protected string sBillNumber = "";
        /// <summary>
        /// Written by GetPOSPrinData with the detail query it last ran, with the bill key, piece
        /// count, payment list and member points already formatted into the text.
        /// </summary>
        protected string report_sql = "";
        /// <summary>
        /// Source rows for ReportFetchRecord; each row becomes one detail record of the sale
        /// receipt report, so it needs the column names that GetPOSPrinData selects, such as
        /// mEntryNO, PBillNo, mPayList and mFPacks.
        /// </summary>
        private DataTable dt_report = new DataTable();
        /// <summary>
        /// Source rows for ReportFetchRecord_Deposit, one report record per recharge row; it needs
        /// CardNo, mVIPSpareJe, mpayname, FQty and the other columns that method reads.
        /// </summary>
        private DataTable dt_Deposit = new DataTable();
        /// <summary>
        /// Source rows for ReportFetchRecord_Consume, one report record per consumption row;
        /// mVIPSpareJe and mTotalAmount are read here as counts, not amounts.
        /// </summary>
        private DataTable dt_Consume = new DataTable();
        /// <summary>
        /// Source rows for ReportFetchRecord_Lable, usually shaped like the table GetScaleLableData
        /// returns, with FBarCode already rewritten for weighed goods.
        /// </summary>
        private DataTable dt_Lable = new DataTable();
        #endregion

        /// <summary>
        /// Fills the Grid++ detail recordset from dt_report: for each row it appends a blank
        /// record, sets the fields and posts it. Assignments outside the inner try blocks are
        /// required, and any exception there reaches the outer catch, which ends the whole loop
        /// without a message and leaves the record just appended unposted. Assignments inside the
        /// inner try blocks are optional groups: a missing column or template field skips only the
        /// rest of that group, and the record is still posted.
        /// </summary>
        private void ReportFetchRecord()
        {
            try
            {
                // Scratch strings for the zero-padded bill row number built further down; declared
                // outside the loop and reused for each row.
                String s14, s15;

                //以下为设置打印数据源

                foreach (DataRow dr in dt_report.Rows)
                {
                    //以下为增加空白记录

                    Report.DetailGrid.Recordset.Append();
                    //设置空白记录的每个字段的值

                    //明细表项目字段
                    Report.FieldByName("序号").AsString = CommFunc.ConvertDBNullToString(dr["mEntryNO"]);
                    // Report field names must match the fields defined in the loaded Grid++
                    // template exactly; a name the template lacks makes the assignment fail and,
                    // at this level, aborts the remaining rows.
                    Report.FieldByName("商品编码").AsString = CommFunc.ConvertDBNullToString(dr["mFNumber"]);
                    Report.FieldByName("商品名称").AsString = CommFunc.ConvertDBNullToString(dr["mFName"]);
                    Report.FieldByName("商品规格").AsString = CommFunc.ConvertDBNullToString(dr["mggxh"]);
                    Report.FieldByName("数量").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFQty"]);
                    Report.FieldByName("原价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFPrice"]);
                    Report.FieldByName("折扣").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFDiscount"]);
                    Report.FieldByName("售价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFActualPrice"]);
                    Report.FieldByName("金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFActualAmount"]);
                    Report.FieldByName("条码").AsString = CommFunc.ConvertDBNullToString(dr["mFCode"]);
                    Report.FieldByName("单号").AsString = CommFunc.ConvertDBNullToString(dr["PBillNo"]);
                    // 日期 and 时间 are both set from date-time columns of the bill header, so every
                    // detail record of one bill carries the same values.
                    Report.FieldByName("日期").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["PPOSDate"]);
                    Report.FieldByName("时间").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["PPOSTime"]);
                    // The bill-level amounts PAmount, PRealAmount, PDisAmount and PPayAmount
                    // repeat on every detail row of the query, so each posted record carries the
                    // same totals and the template can show them in a header or footer.
                    Report.FieldByName("应收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["PAmount"]);
                    Report.FieldByName("实收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["PRealAmount"]);
                    // PDisAmount here is already the sum of the header's PDisAmount and
                    // PReduceAmount, added together in GetPOSPrinData's query.
                    Report.FieldByName("折扣金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["PDisAmount"]);
                    Report.FieldByName("支付金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["PPayAmount"]);
                    // 找零金额 comes from mReturnAmount, which the query computes as PPayAmount minus
                    // PRealAmount; the text receipts print the stored PChangeAmount column
                    // instead.
                    Report.FieldByName("找零金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mReturnAmount"]);
                    // The member columns come from a LEFT OUTER JOIN, so for a sale without a
                    // member they are null and go through the DBNull conversion helpers.
                    Report.FieldByName("会员卡号").AsString = CommFunc.ConvertDBNullToString(dr["CardNo"]);
                    Report.FieldByName("会员姓名").AsString = CommFunc.ConvertDBNullToString(dr["UserName"]);
                    Report.FieldByName("会员电话").AsString = CommFunc.ConvertDBNullToString(dr["Telephone"]);
                    Report.FieldByName("会员地址").AsString = CommFunc.ConvertDBNullToString(dr["Address"]);
                    // 会员积分 reads mSpareFs, which GetPOSPrinData fills with the value from
                    // SysMemberService.GetMemberPoint rather than a VIP_UserInfo column.
                    Report.FieldByName("会员积分").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mSpareFs"]);
                    Report.FieldByName("本单积分").AsFloat = CommFunc.ConvertDBNullToFloat(dr["VIP_Integral"]);
                    Report.FieldByName("收银员名称").AsString = CommFunc.ConvertDBNullToString(dr["hamc"]);
                    Report.FieldByName("收银员编码").AsString = CommFunc.ConvertDBNullToString(dr["hazdm"]);
                    Report.FieldByName("储值卡余额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mSpareJe"]);
                    // 付款方式 holds the semicolon-separated payment summary GetPosPayList built, for
                    // example two entries joined as A:50.00;B:20.00.
                    Report.FieldByName("付款方式").AsString = CommFunc.ConvertDBNullToString(dr["mPayList"]);

                    // First optional group. If any column here is missing, for example
                    // FCreditFlag, the title and 店铺地址 assignments after it are skipped as well,
                    // because they sit in the same try block.
                    try
                    {
                        Report.FieldByName("明细备注").AsString = CommFunc.ConvertDBNullToString(dr["mFRemark"]);
                        Report.FieldByName("营业员编码").AsString = CommFunc.ConvertDBNullToString(dr["emzdm"]);
                        Report.FieldByName("营业员名称").AsString = CommFunc.ConvertDBNullToString(dr["emmc"]);

                        // Title suffix by flags: FCreditFlag 1 with FCancelFlag 0 appends --赊账,
                        // both flags 1 appends --核销, and any other combination, including
                        // FCreditFlag 0, leaves SysVar.mBillTitle unchanged.
                        if (CommFunc.ConvertDBNullToInt32(dr["FCreditFlag"]) == 1 && CommFunc.ConvertDBNullToInt32(dr["FCancelFlag"])==0)
                            Report.FieldByName("小票标题").AsString = SysVar.mBillTitle + "--赊账";
                        else if (CommFunc.ConvertDBNullToInt32(dr["FCreditFlag"]) == 1 && CommFunc.ConvertDBNullToInt32(dr["FCancelFlag"]) == 1)
                            Report.FieldByName("小票标题").AsString = SysVar.mBillTitle + "--核销";
                        else
                            Report.FieldByName("小票标题").AsString = SysVar.mBillTitle;
                        // Shop address comes from SysVar rather than the row, so it is the same on
                        // every record.
                        Report.FieldByName("店铺地址").AsString = SysVar.mStAddress;
                    }
                    catch { }
                    // Second optional group. Fields such as 失效日期, 会员生日 and 会员备注 come from the
                    // member join and are null for non-member sales.
                    try
                    {
                        Report.FieldByName("单位").AsString = CommFunc.ConvertDBNullToString(dr["UnitName"]);
                        Report.FieldByName("失效日期").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["EndDate"]);
                        Report.FieldByName("会员生日").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["Birthday"]);
                        Report.FieldByName("等级").AsString = CommFunc.ConvertDBNullToString(dr["grading"]);
                        Report.FieldByName("会员备注").AsString = CommFunc.ConvertDBNullToString(dr["FRemark"]);
                        Report.FieldByName("产地").AsString = CommFunc.ConvertDBNullToString(dr["mprcd"]);

                    }
                    catch { }
                    // Builds 单据序号 as a fixed ten-character string from FBillRowID, placed in its
                    // own try so a failure here does not affect the other groups.
                    try
                    {
                        // Left-pads by prefixing ten zeros and then keeping the last ten
                        // characters. FBillRowID 123 gives 0000000000123, and the substring keeps
                        // 0000000123. A value longer than ten digits keeps only its last ten, and
                        // an empty value gives ten zeros.
                        s14 = "0000000000" + CommFunc.ConvertDBNullToString(dr["FBillRowID"]);
                        s15 = s14.Substring(s14.Length - 10, 10);
                        Report.FieldByName("单据序号").AsString = s15;
                    }
                    catch { }
                    // 原价金额 sits in its own try so templates without this field still print the
                    // other values.
                    try
                    {
                        Report.FieldByName("原价金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFAmount"]);
                    }
                    catch { }
                    // 进货价 reads FPurPrice, which the query aliases from ProductK.jhj; it is
                    // isolated so templates without it are unaffected.
                    try
                    {
                        Report.FieldByName("进货价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FPurPrice"]);
                    }
                    catch { }
                    try
                    {
                        // For items with FPriceMode above 0, 数量1 and 售价1 print a dash. Otherwise
                        // they print quantity and price with format 0.0#, so 3 becomes 3.0 and
                        // 2.25 stays 2.25. The numeric 数量 and 售价 fields above are set in both
                        // cases.
                        if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) > 0)
                        {
                            Report.FieldByName("数量1").AsString = "-";
                            Report.FieldByName("售价1").AsString = "-";
                        }
                        else
                        {
                            Report.FieldByName("数量1").AsString = CommFunc.ConvertDBNullToFloat(dr["mFQty"]).ToString("0.0#"); ;
                            Report.FieldByName("售价1").AsString = CommFunc.ConvertDBNullToFloat(dr["mFActualPrice"]).ToString("0.0#");
                        }
                    }
                    catch { }
                    try
                    {
                        // 件数 reads mFPacks, the bill-wide piece count GetPOSPrinData computes and
                        // injects as a constant, so it is equal on every row of the bill.
                        Report.FieldByName("件数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFPacks"]);
                    }
                    catch { }
                    //以下为完成完成一个空白记录的数据填充后提交保存

                    Report.DetailGrid.Recordset.Post();
                }
                //以下为所有数据填充完毕，打印报表
            }
            catch { }
        }

        private void ReportFetchField(string FieldByName, DataRow row)
        {
        }

        /// <summary>
        /// 打印充值小票
        /// </summary>
        private void ReportFetchRecord_Deposit()
        {


            // Appends one report record per recharge row. Unlike ReportFetchRecord there is no
            // outer try, so an exception in the unguarded assignments propagates to the caller
            // after Append but before Post.
            foreach (DataRow dr in dt_Deposit.Rows)
            {
                //以下为增加空白记录
                Report.DetailGrid.Recordset.Append();
                
               
                    Report.FieldByName("会员卡号").AsString = CommFunc.ConvertDBNullToString(dr["CardNo"]);
                    Report.FieldByName("剩余积分").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mSpareFs"]);
                    Report.FieldByName("会员姓名").AsString = CommFunc.ConvertDBNullToString(dr["UserName"]);
                    Report.FieldByName("卡值余额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mSpareJe"]);
                    Report.FieldByName("电话").AsString = CommFunc.ConvertDBNullToString(dr["Telephone"]);
                    // 充值金额 comes from mVIPSpareJe and 实收金额 from mActualAmount, so the amount
                    // credited and the amount paid can be shown separately.
                    Report.FieldByName("充值金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mVIPSpareJe"]);
                    Report.FieldByName("充值时间").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["mDate"]);
                    Report.FieldByName("实收金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mActualAmount"]);
                    Report.FieldByName("充值人").AsString = CommFunc.ConvertDBNullToString(dr["hamc"]);
                    Report.FieldByName("小票编号").AsString = CommFunc.ConvertDBNullToString(dr["FBillNO"]);
                    Report.FieldByName("付款方式").AsString = CommFunc.ConvertDBNullToString(dr["mpayname"]);
                    // 剩余次数 is filled from the FQty column of the recharge row.
                    Report.FieldByName("剩余次数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FQty"]);
                    
                // Count fields only exist for count-based recharge data and templates, so they are
                // optional; a missing mFQty also skips FRealQty.
                try
                {
                    Report.FieldByName("充值次数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mFQty"]);
                    Report.FieldByName("实充次数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FRealQty"]);
                }
                catch { }
                // The guide employee columns may be absent from the recharge data or the template,
                // so this group is optional.
                try
                {
                    Report.FieldByName("导购员编码").AsString = CommFunc.ConvertDBNullToString(dr["emzdm"]);
                    Report.FieldByName("导购员名称").AsString = CommFunc.ConvertDBNullToString(dr["emmc"]);
                }
                catch { }
                //以下为完成完成一个空白记录的数据填充后提交保存
                Report.DetailGrid.Recordset.Post();
            }
            //以下为所有数据填充完毕，打印报表
        }

        /// <summary>
        /// 打印标签
        /// </summary>
        private void ReportFetchRecord_Lable()
        {

            // One label record per row. For weighed goods FBarCode already holds the scale code
            // built by GetScaleGoodsCode, and for other goods it holds the plain barcode.
            foreach (DataRow dr in dt_Lable.Rows)
            {
                //以下为增加空白记录
                Report.DetailGrid.Recordset.Append();

                Report.FieldByName("生鲜码").AsString = CommFunc.ConvertDBNullToString(dr["FBarCode"]);
                Report.FieldByName("零售价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FPrice"]);
                Report.FieldByName("商品名称").AsString = CommFunc.ConvertDBNullToString(dr["prmc"]);
                // SaveCyc is converted to an integer and widened into the float field, so
                // fractional day counts are not kept.
                Report.FieldByName("保质天数").AsFloat = CommFunc.ConvertDBNullToInt32(dr["SaveCyc"]);
                Report.FieldByName("商品编码").AsString = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                Report.FieldByName("单位").AsString = CommFunc.ConvertDBNullToString(dr["UnitName"]);
                Report.FieldByName("产地").AsString = CommFunc.ConvertDBNullToString(dr["prcd"]);
                Report.FieldByName("金额").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmount"]);
                Report.FieldByName("规格型号").AsString = CommFunc.ConvertDBNullToString(dr["ggxh"]);
                // 重量 takes FQty, which GetScaleLableData overwrites with the sold quantity from
                // the sale line.
                Report.FieldByName("重量").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FQty"]);
                // FSaveDate is computed in SQL as the current local time plus SaveCyc days when
                // the label data is fetched, not when the item was packed.
                Report.FieldByName("保质期").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["FSaveDate"]);
                // Purchase and member price are optional: label data from another source may not
                // select FPurPrice or FVipPrice.
                try
                {
                    Report.FieldByName("进货价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FPurPrice"]);
                    Report.FieldByName("会员价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FVipPrice"]);
                }
                catch { }
                //以下为完成完成一个空白记录的数据填充后提交保存

                Report.DetailGrid.Recordset.Post();
            }
            //以下为所有数据填充完毕，打印报表
        }

        /// <summary>
        /// 打印积分计次消费记录
        /// </summary>
        private void ReportFetchRecord_Consume()
        {


            // One record per consumption row, with no outer try, so failures in the required
            // fields propagate to the caller.
            foreach (DataRow dr in dt_Consume.Rows)
            {
                //以下为增加空白记录
                Report.DetailGrid.Recordset.Append();
                
                Report.FieldByName("会员卡号").AsString = CommFunc.ConvertDBNullToString(dr["CardNo"]);
                Report.FieldByName("会员姓名").AsString = CommFunc.ConvertDBNullToString(dr["UserName"]);
                Report.FieldByName("消费项目").AsString = CommFunc.ConvertDBNullToString(dr["mSpace"]);
                Report.FieldByName("电话").AsString = CommFunc.ConvertDBNullToString(dr["Telephone"]);
                // 消费次数 reads mVIPSpareJe and 剩余次数 reads mTotalAmount; the consumption data reuses
                // these column names for counts.
                Report.FieldByName("消费次数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mVIPSpareJe"]);
                Report.FieldByName("消费时间").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["mDate"]);
                Report.FieldByName("剩余次数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mTotalAmount"]);
                Report.FieldByName("操作员").AsString = CommFunc.ConvertDBNullToString(dr["hamc"]);
                Report.FieldByName("小票编号").AsString = CommFunc.ConvertDBNullToString(dr["FBillNO"]);
                // 剩余积分 is optional because not every consumption query selects mSpareFs.
                try
                {
                    Report.FieldByName("剩余积分").AsFloat = CommFunc.ConvertDBNullToFloat(dr["mSpareFs"]);

                }
                catch { }
                //以下为完成完成一个空白记录的数据填充后提交保存
                Report.DetailGrid.Recordset.Post();
            }
            //以下为所有数据填充完毕，打印报表
        }

        /// <summary>
        /// Builds the payment summary for one bill: one entry per row of Pr_PosPay joined to
        /// PayTypeInfo, in the order the query returns them, separated by semicolons. A bill with
        /// no payment rows, or with rows whose POS_PayID has no PayTypeInfo match, yields an empty
        /// string.
        /// </summary>
        public string GetPosPayList(string sKinterID)
        {
            string sflag = "";
            // sKinterID is placed into the SQL without quotes, so it must be a numeric key string;
            // GetPOSPrinData passes an int converted to text.
            string csql = string.Format(@"SELECT PayTypeInfo.mpayname, Pr_PosPay.POS_PayJe,Pr_PosPay.FIntegralConvert,
                    Pr_PosPay.FPayIndex,Pr_PosPay.POS_PayID,Pr_PosPay.POS_Space
                    FROM Pr_PosPay INNER JOIN PayTypeInfo ON Pr_PosPay.POS_PayID = PayTypeInfo.mpayid
                    Where Pr_PosPay.MInterID = {0}", sKinterID);
            DataTable dt = DataHelperLocal.GetDataTable(csql);
            foreach (DataRow dr in dt.Rows)
            {
                // Adds the separator before every entry except the first. Rows A and B give A:...,
                // then A:...;B:....
                if (sflag != "")
                    sflag += ";";
                // Payment type 7 with FPayIndex other than 10 prints the POS_Space text after the
                // colon instead of an amount.
                if (CommFunc.ConvertDBNullToInt32(dr["POS_PayID"]) == 7 && CommFunc.ConvertDBNullToInt32(dr["FPayIndex"]) != 10)
                {
                    sflag = sflag + CommFunc.ConvertDBNullToString(dr["mpayname"]) + ":" + CommFunc.ConvertDBNullToString(dr["POS_Space"]);
                }
                else if (CommFunc.ConvertDBNullToInt32(dr["FPayIndex"]) == 10)
                {
                    // FPayIndex 10 prints the amount plus the points deducted. An amount of 20 and
                    // FIntegralConvert 200 give name:20.00(扣200积分). This check comes after the
                    // type-7 test, so it also catches type 7 when FPayIndex is 10.
                    sflag = sflag + CommFunc.ConvertDBNullToString(dr["mpayname"]) + ":" + CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]).ToString("#0.00")
                    + "(扣" + CommFunc.ConvertDBNullToString(dr["FIntegralConvert"]) + "积分)";
                }
                else
                {
                    // Default entry: name and amount with at least one integer digit and two
                    // decimals, so 0.5 prints as 0.50.
                    sflag = sflag + CommFunc.ConvertDBNullToString(dr["mpayname"]) + ":" + CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]).ToString("#0.00");
                }
            }
            return sflag;
        }

        /// <summary>
        /// Returns one row per sale line of the bill hPillNo for the receipt printers. Header
        /// totals, cashier, member data, payment summary and piece count are repeated on every row.
        /// The work runs in order: find the bill key, count pieces, get member points, then run the
        /// detail query with those values formatted in. sPhoneMark masks mobile-style numbers in
        /// Telephone and CardNo.
        /// </summary>
        public DataTable GetPOSPrinData(string hBillNo, bool sPhoneMark)
        {

            int iMarkAmt = 0;
            int iMInterID = 0;
            // Single quotes in the bill number are doubled before it is placed in the literal. If
            // no header matches, iMInterID stays 0, the later queries match nothing, and an empty
            // table is returned.
            string sSql = string.Format("Select KInterID From Pr_PosK where PBillNo = '{0}'", (hBillNo ?? "").Replace("'", "''"));
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            if (dt.Rows.Count > 0)
            {
                iMInterID = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["KInterID"]);
            }
            // Sums quantities of fixed-price items (FPriceMode 0). Because of GROUP BY, a bill
            // without such items returns no row, and iMarkAmt stays 0.
            sSql = string.Format(@"Select Sum(Pr_PosMx.mFQty) as mFQty,Pr_PosMx.MInterID FROM Pr_PosK INNER JOIN
                Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID INNER JOIN
                ProductK ON Pr_PosMx.mFItemID = ProductK.FItemID  
                where Pr_PosK.KInterID = {0} and ProductK.FPriceMode = 0 Group by Pr_PosMx.MInterID", iMInterID);
            // The quantity sum is converted to an integer piece count. For example, lines of 3 and
            // 2 fixed-price units give 5.
            DataTable dtMK = DataHelperLocal.GetDataTable(sSql);
            if (dtMK.Rows.Count > 0)
            {
                iMarkAmt = CommFunc.ConvertDBNullToInt32(dtMK.Rows[0]["mFQty"]);
            }
            //计算本单积分
            int iMemberPoint = new SysMemberService().GetMemberPoint(iMInterID.ToString());

            //增加生鲜商品参与积分
            sSql = string.Format(@"Select Count(Pr_PosMx.mFItemID) as mFQty,Pr_PosMx.MInterID FROM Pr_PosK INNER JOIN
                Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID INNER JOIN
                ProductK ON Pr_PosMx.mFItemID = ProductK.FItemID  
                where Pr_PosK.KInterID = {0} and ProductK.FPriceMode > 0", iMInterID);
            // This counts weighed lines (FPriceMode above 0) rather than summing their weights, so
            // each weighed line adds one piece. The aggregate has no GROUP BY, so it returns one
            // row even when the count is 0.
            DataTable dtWeigh = DataHelperLocal.GetDataTable(sSql);
            if (dtWeigh.Rows.Count > 0)
            {
                // Final count example: fixed-price quantities 3 and 2 plus two weighed lines give
                // iMarkAmt 7. The detail query then selects it as the constant mFPacks on every
                // row.
                iMarkAmt += CommFunc.ConvertDBNullToInt32(dtWeigh.Rows[0]["mFQty"]);
            }
            // 整单共参与计件的商品数量

            report_sql = string.Format(@"SELECT Pr_PosK.rowid as FBillRowID,Pr_PosMx.mEntryNO, ProductK.FNumber AS mFNumber, 
                          ProductK.prmc AS mFName, ProductK.ggxh AS mggxh, Pr_PosMx.mFQty, 
                          Pr_PosMx.mFPrice, Pr_PosMx.mFDiscount, Pr_PosMx.mFActualPrice,Pr_PosMx.mFAmount, 
                          Pr_PosMx.mFActualAmount, ProductK.prtm AS mFCode, ProductK.prcd AS mprcd, ProductK.grading,
                          Pr_PosK.PBillNo, Pr_PosK.PPOSDate, Pr_PosK.PPOSTime, ProductK.FPriceMode,
                          Pr_PosK.PAmount, Pr_PosK.PRealAmount, Pr_PosK.PDisAmount+Pr_PosK.PReduceAmount as PDisAmount, 
                          Pr_PosK.PPayAmount,Pr_PosK.PPayAmount - Pr_PosK.PRealAmount AS mReturnAmount, 
                          Pr_PosK.VIP_Integral, handlers.hazdm, handlers.hamc, '01' as FPosNo, 
                          '' as FPCName, '{2}' AS mPayList,ProductK.UnitName,Pr_PosMx.mFRemark,
                          Pr_PosMx.mFDisAmount+Pr_PosMx.mFReduceAmount as mFAllDisAmt,{0} as mFPacks, Pr_PosK.PChangeAmount,
                          VIP_UserInfo.CardNo,VIP_UserInfo.VIPagio, VIP_UserInfo.UserName, VIP_UserInfo.Telephone, 
                          VIP_UserInfo.Address, {3} as mSpareFs,VIP_UserInfo.mSpareJe,Employee.emzdm,Employee.emmc,
                          VIP_UserInfo.EndDate,VIP_UserInfo.Birthday,VIP_UserInfo.FRemark,VIP_UserInfo.Email,VIP_UserInfo.FQty,
                          Pr_PosK.FCreditFlag, Pr_PosK.FCancelFlag,ProductK.jhj as FPurPrice
                    FROM Pr_PosMx INNER JOIN
                          Pr_PosK ON Pr_PosMx.MInterID = Pr_PosK.KInterID INNER JOIN
                          ProductK ON Pr_PosMx.mFItemID = ProductK.FItemID INNER JOIN
                          handlers ON Pr_PosK.mczyID = handlers.haID LEFT OUTER JOIN
                          VIP_UserInfo ON Pr_PosK.mVIP_ID = VIP_UserInfo.VIP_InterID LEFT OUTER JOIN
                          Employee ON Pr_PosK.mywyID = Employee.EmID
                    Where Pr_PosK.KInterID = {1}
                    ORDER BY Pr_PosMx.mEntryNO", iMarkAmt, iMInterID, GetPosPayList(iMInterID.ToString()).Replace("'", "''"), iMemberPoint);


            // The query uses INNER JOINs to ProductK and handlers, so sale lines whose product or
            // cashier row is missing drop out. The member and employee joins are outer, leaving
            // their columns null when absent. Rows come back ordered by mEntryNO.
            DataTable dt1 = DataHelperLocal.GetDataTable(report_sql);
            // Masking changes only the returned DataTable, not the database. The text receipt
            // paths call this with false, so they print numbers in full whatever FPhoneMark says.
            if (sPhoneMark)
            {
                string sPhoneN;
                foreach (DataRow dr in dt1.Rows)
                {
                    //手机号码隐藏
                    sPhoneN = CommFunc.ConvertDBNullToString(dr["Telephone"]);
                    // Only values exactly 11 characters long whose first character is 1 are
                    // masked; anything else, including an empty value for non-members, is left as
                    // is.
                    if (sPhoneN.Length == 11 && sPhoneN.Substring(0, 1) == "1")
                    {
                        // Keeps the first three and last four digits. 13812345678 becomes
                        // 138****5678. A value of 11 characters that is not all digits does not
                        // match the pattern and is unchanged.
                        sPhoneN = System.Text.RegularExpressions.Regex.Replace(sPhoneN, "(\\d{3})\\d{4}(\\d{4})", "$1****$2");
                        dr["Telephone"] = sPhoneN;
                    }
                    // CardNo gets the same rule, because a card number may be the member's mobile
                    // number.
                    sPhoneN = CommFunc.ConvertDBNullToString(dr["CardNo"]);
                    if (sPhoneN.Length == 11 && sPhoneN.Substring(0, 1) == "1")
                    {
                        sPhoneN = System.Text.RegularExpressions.Regex.Replace(sPhoneN, "(\\d{3})\\d{4}(\\d{4})", "$1****$2");
                        dr["CardNo"] = sPhoneN;
                    }
                }
            }
            return dt1;
        }
        //格式化生鲜码
        public string GetScaleGoodsCode(DataRow dr0, decimal dAmount, decimal dQty)
        {
            // Builds a scale-style barcode by appending a five-digit amount or quantity field and
            // a trailing 0 to the product code. Which code and which field are used depends on
            // SysVar.iBalanceMode.
            string retStr = "";
            // The amount is floored to cents and padded to five digits. 12.34 becomes 1234, then
            // 000001234, and the last five characters give 01234. Amounts of 1000.00 or more keep
            // only the lowest five digits, so 1234.56 gives 23456.
            string strAmount = "00000" + (Math.Floor(dAmount * 100)).ToString();
            strAmount = strAmount.Substring(strAmount.Length - 5, 5);
            // The quantity is floored to thousandths and padded the same way. 0.5 becomes 500,
            // which gives 00500, and 1.2345 becomes 1234, which gives 01234.
            string strQty = "00000" + (Math.Floor(dQty * 1000)).ToString();
            strQty = strQty.Substring(strQty.Length - 5, 5);
            // Modes 0 and 1 start from FNumber, and modes 8 and 9 start from the prtm barcode.
            // Modes 0 and 8 embed the amount, and modes 1 and 9 embed the quantity. For example,
            // FNumber 1001 with amount 12.34 in mode 0 gives 100101234 followed by 0.
            switch (SysVar.iBalanceMode)
            {
                case 0:
                    retStr = CommFunc.ConvertDBNullToString(dr0["FNumber"]) + strAmount + "0";
                    break;
                case 1:
                    retStr = CommFunc.ConvertDBNullToString(dr0["FNumber"]) + strQty + "0";
                    break;
                case 8:
                    retStr = CommFunc.ConvertDBNullToString(dr0["prtm"]) + strAmount + "0";
                    break;
                case 9:
                    retStr = CommFunc.ConvertDBNullToString(dr0["prtm"]) + strQty + "0";
                    break;
                // Any other mode returns a fixed thirteen-character string instead of a
                // product-specific code.
                default:
                    retStr = "9000000000000";
                    break;
            }
            return retStr;
        }
        //生成生鲜码条码标签
        public DataTable GetScaleLableData(DataRow dr)
        {
            // Reads the product row for one sale line. The date expression adds SaveCyc days to
            // the current local time in SQL, and the aliases give the columns the names
            // ReportFetchRecord_Lable reads.
            string sql = "SELECT FNumber,prtm,prmc,ggxh,UnitName,prtm as FBarCode,FPriceMode,lsj as FPrice,datetime('now','localtime','+' || SaveCyc || ' days') AS FSaveDate,SaveCyc,prcd,lsj as FAmount,UnitXs as FQty,jhj as FPurPrice,vipdj as FVipPrice from ProductK where FItemID = {0}";
            // The product key comes from the sale line's mFItemID and is formatted into the SQL as
            // a number.
            sql = string.Format(sql, CommFunc.ConvertDBNullToBtInt(dr["mFItemID"]));
            DataTable dt1 = DataHelperLocal.GetDataTable(sql);
            // FItemID identifies one product, so this loop normally runs once; the sale line
            // values are applied to each returned row.
            foreach (DataRow dr0 in dt1.Rows)
            {
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]);
                decimal dQty = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                // BeginEdit and EndEdit bracket the overwrites so the row's values change
                // together.
                dr0.BeginEdit();
                //生鲜条码组成
                if (CommFunc.ConvertDBNullToInt32(dr0["FPriceMode"]) > 0)
                {
                    // Weighed or priced-by-mode goods get the generated scale code. For example,
                    // in mode 0 a line amount of 12.34 is embedded as 01234.
                    dr0["FBarCode"] = GetScaleGoodsCode(dr0, dAmount, dQty);
                }
                else
                {
                    // Other goods keep the plain product barcode.
                    dr0["FBarCode"] = CommFunc.ConvertDBNullToString(dr0["prtm"]);
                }
                // Price, amount and quantity are replaced with the values actually sold on the
                // line, not the product's list values.
                dr0["FPrice"] = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]);
                dr0["FAmount"] = dAmount;
                dr0["FQty"] = dQty;
                dr0.EndEdit();
            }
            return dt1;
        }

        //==============================小票打印==================
        public void OpenCashbox()
        {
            // Drawer id 0 means no drawer, so nothing is sent.
            if (SysVar.iCashBoxID == 0)
                return;
            // Ids 1 to 12 send the drawer command through POS.Class.Print on the configured
            // SysVar.sCashBoxPort; higher ids send the same bytes as a raw job to the default
            // Windows printer.
            if (SysVar.iCashBoxID < 13)
            {//针打钱箱
                POS.Class.Print Pr = new POS.Class.Print(SysVar.sCashBoxPort);
                Pr.PrintLine((char)27 + "p" + (char)0 + (char)60 + (char)255);
            }
            else
            {//usb钱箱
                PrintDocument pd = new PrintDocument();
                // A new PrintDocument starts with the system default printer, so its PrinterName
                // gives the target for the raw command.
                string sp = pd.PrinterSettings.PrinterName;
                string command = (char)27 + "p" + (char)0 + (char)60 + (char)255;
                RawPrinterHelper.SendStringToPrinter(sp, command);
            }
        }
        public void SetPrinClass(DataTable dt, int iPortID, string sPrinter)
        {
            // Port mapping: iPortID 0, 1 and 2 give LPT1 to LPT3, and 3 or higher gives COM
            // starting at 1, so 4 becomes COM2.
            string sBsaePortName = "LPT1";
            if (iPortID < 3)
            {
                sBsaePortName = "LPT" + (iPortID + 1).ToString().Trim();
            }
            else
            {
                sBsaePortName = "COM" + (iPortID - 2).ToString().Trim();
            }
            // Pause in milliseconds after each line sent; a table of 20 rows plus the 5 trailing
            // lines blocks the calling thread for about 250 ms.
            int SaveCount = 10;
            string SendContent = "";
            POS.Class.Print Pr = new POS.Class.Print(sBsaePortName);
            //把另存到数据库的数据循环取出来
            foreach (DataRow dr in dt.Rows)
            {
                //取小票中的每一行
                SendContent = dr["mFName"].ToString();
                //传到类打印框架中
                Pr.PrintLine(SendContent);
                //给系统暂停保存文件的时间
                System.Threading.Thread.Sleep(SaveCount);
            }
            //最后打印五个不可见的字符结束打印（不需要可以自行修改）
            SendContent = "";
            // Sends five empty lines after the data, each followed by the same pause.
            for (int i = 1; i <= 5; i++)
            {
                Pr.PrintLine(SendContent);
                System.Threading.Thread.Sleep(SaveCount);
            }
        }
        public void openBox(string sBillNo)
        {
            // Looks for a payment row with POS_PayID 0 on the bill; the bill number has its quotes
            // doubled before being placed in the literal.
            string sSql = string.Format(@"select b.POS_PayID from pr_posk a join pr_pospay b on a.kinterid=b.MInterID
                                where a.PBillNo='{0}' and b.POS_PayID = 0", (sBillNo ?? "").Replace("'", "''"));
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            // The drawer opens only when such a payment exists, whatever the amount.
            if (dt.Rows.Count > 0)
                OpenCashbox();
        }

        public void setPrinDataPos(string sBillNo, bool again = false, bool isPrintPreview = false)
        {
            // Reprints pass again as true and skip the drawer. The drawer check runs before the
            // printer settings are read, so it happens even if no print path is chosen below.
            if (!again) //重打不需要再开钱箱
                openBox(sBillNo);

            sBillNumber = sBillNo;
            // Printer settings come from the Parameter table, which must have at least one row;
            // Rows[0] throws otherwise.
            string sSql = @"select PrinterSpec,FPrinterPortID,Printer_COM,PrinterMode,FPhoneMark from Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            DataRow dr = dt.Rows[0];
            int PrinterSpec = CommFunc.ConvertDBNullToInt32(dr["PrinterSpec"]);
            // FPhoneMark is passed on to both paths, but only the report path can use it for
            // masking; the port writers request unmasked data.
            bool phoneMark = CommFunc.ConvertDBNullToBooten(dr["FPhoneMark"]);
            // PrinterSpec 0 goes to the report printer mode logic, and 1 goes to port or
            // Windows-printer text output. Any other value prints nothing.
            switch (PrinterSpec)
            {
                case 0://系统
                    setPrinReport(sBillNo, CommFunc.ConvertDBNullToInt32(dr["PrinterMode"]), CommFunc.ConvertDBNullToInt32(dr["FPrinterPortID"]), phoneMark, isPrintPreview);
                    break;
                // Printer_COM is passed as the Windows printer name, used by setPrinPort only when
                // FPrinterPortID is 8 or higher.
                case 1://系统
                    setPrinPort(sBillNo, CommFunc.ConvertDBNullToInt32(dr["FPrinterPortID"]), dr["Printer_COM"].ToString(), phoneMark);
                    break;
            }
        }

        /// <summary>
        /// 选择USB打印机
        /// </summary>
        /// <param name="sBillNo"></param>
        public void setPrinPort99(string sBillNo, string sPrinter)
        {

            // The bill number must be stored before Print, because the PrintPage handler reads it
            // from this field.
            sBillNumber = sBillNo;
            PrintDocument prntdoc = new PrintDocument();
            // An empty name or 默认打印机 leaves the system default printer selected.
            if (sPrinter != "" && sPrinter != "默认打印机") prntdoc.PrinterSettings.PrinterName = sPrinter;
            // StandardPrintController prints without the status dialog that PrintDocument shows by
            // default.
            StandardPrintController prntController = new StandardPrintController();
            prntdoc.PrintController = prntController;
            // PaperSize uses hundredths of an inch, so this is a 5 inch wide by 30 inch long
            // custom page; the handlers draw everything on this single page.
            prntdoc.DefaultPageSettings.PaperSize = new PaperSize("Custum", 500, 3000);  //设置纸张大小
            // iPrinPaperSpec 0 selects the 58 layout and any other value selects the 80 layout.
            if (SysVar.iPrinPaperSpec == 0)
            {
                prntdoc.PrintPage += new PrintPageEventHandler(GetPrintDocument58);
            }
            else
            {
                prntdoc.PrintPage += new PrintPageEventHandler(GetPrintDocument80);
            }
            // Print runs the attached handler synchronously, so the receipt is drawn before this
            // method returns.
            prntdoc.Print();
        }


        public void SetPrinClassDocument(string sBillNo)
        {
            // Stores the bill number for the PrintPage handler; both paper specs attach
            // GetPrinClassDocument58.
            sBillNumber = sBillNo;
            PrintDocument prntdoc = new PrintDocument();
            StandardPrintController prntController = new StandardPrintController();
            prntdoc.PrintController = prntController;
            prntdoc.DefaultPageSettings.PaperSize = new PaperSize("Custum", 500, 3000);  //设置纸张大小
            if (SysVar.iPrinPaperSpec == 0)
            {
                prntdoc.PrintPage += new PrintPageEventHandler(GetPrinClassDocument58);
            }
            else
            {
                prntdoc.PrintPage += new PrintPageEventHandler(GetPrinClassDocument58);
            }
            prntdoc.Print();
        }
        public void GetPrinClassDocument58(object sender, PrintPageEventArgs e)
        {
        }

        public void GetPrintDocument58(object sender, PrintPageEventArgs e)
        {
            // Runs the receipt query again for the stored bill number with masking off. With no
            // rows, the page is left blank.
            DataTable dtPay = GetPOSPrinData(sBillNumber, false);
            if (dtPay.Rows.Count == 0)
                return;
            DataRow dr = dtPay.Rows[0];

            #region "打印各种信息"
            // Character width used to lay out each item's amounts line in the 58 layout.
            int LineLength = 30;
            // Milliseconds slept after each drawn line, so a receipt of 30 lines blocks the print
            // thread for about 300 ms.
            int sTime = 10;

            //2016-11-12 取得打印标题
            string sSql = @"Select PrinTitle1,PrinUserInfo,PrinTitle2,PrinYwyInfo,PrinCodeMode,PrinVIPInfo,PrinFooter1,
                PrinFooter2,PrinNullRows from Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            DataRow drt = dt.Rows[0];
            //2016-11-12 取得打印标题

            string strRow = "";
            string Str1 = "";
            string Str2 = "";
            string Str3 = "";
            string Str4 = "";
            //打印起始位置
            int x0 = 0; //打印起始位置
            // Text is drawn in 宋体 at size 9, and the first title at size 12.
            int f0 = 9; //打印字体大小
            int y0 = 0;
            // Each draw first adds y1 to y0, so lines sit 20 units apart and the first one lands
            // at y 20.
            int y1 = 20;

            // Receipt titles, footers and blank-row count come from the first Parameter row, which
            // must exist.
            strRow = drt["PrinTitle1"].ToString();
            if (strRow != "")
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
                // Extra 10 units of space below the larger title. With both titles set, title 1 is
                // at 20, title 2 at 50 and the bill number at 70.
                y0 += 10;
            }

            strRow = drt["PrinTitle2"].ToString();
            if (strRow != "")
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
            }

            //小票的开头
            strRow = "单号：" + dr["PBillNo"].ToString();
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1); //字体的大小（9），x0为打印的x坐标（相当于y、z坐标）
            System.Threading.Thread.Sleep(sTime);

            strRow = "";
            // PrinUserInfo 0 omits the cashier, 1 prints the cashier code hazdm, and any other
            // value prints the name hamc. PrinYwyInfo below follows the same rule for the guide.
            if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) == 1)
                {
                    strRow = strRow + "收银:" + dr["hazdm"].ToString() + "  ";
                }
                else
                {
                    strRow = strRow + "收银:" + dr["hamc"].ToString() + "  ";
                }
            }
            if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) == 1)
                {
                    strRow = strRow + "导购员:" + dr["emzdm"].ToString();
                }
                else
                {
                    strRow = strRow + "导购员:" + dr["emmc"].ToString();
                }
            }
            // The cashier and guide line is drawn only if at least one of them was enabled.
            if (strRow != "")
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
            }
            // PPOSTime is converted from its string form; a null or unparsable value makes
            // Convert.ToDateTime throw, and the rest of the page is not drawn.
            strRow = "时间:" + Convert.ToDateTime(dr["PPOSTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);
            strRow = "===============================";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);
            strRow = "品名/条码    数量*单价  总价";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);
            // Each sale line prints a name line, then an amounts line, then an optional discount
            // line.
            foreach (DataRow drt0 in dtPay.Rows)
            {
                strRow = drt0["mEntryNO"].ToString() + " " + drt0["mFName"].ToString() + "/" + drt0["UnitName"].ToString();
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
                Str1 = "";
                // PrinCodeMode 0 prints no code, 1 prints the barcode mFCode, and any other value
                // prints the item number mFNumber, each followed by a space.
                if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) != 0)
                {
                    if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) == 1)
                    {
                        Str1 = drt0["mFCode"].ToString() + " ";
                    }
                    else
                    {
                        Str1 = drt0["mFNumber"].ToString() + " ";
                    }
                }
                // A code of more than 14 characters leaves quantity times price unpadded after it.
                if (Str1.Length > 14)
                {
                    Str2 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                }
                else
                {
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                    // Otherwise the quantity times price text is padded to 30 minus the code
                    // length minus 9. With a 13-digit code plus space (14), the width is 7, so
                    // 2*3.50 becomes a space then 2*3.50. With no code, the width is 21.
                    Str2 = Str4.PadLeft(LineLength - Str1.Length - 9, ' ');
                }

                // If fewer than 8 columns remain, the total follows after one space; otherwise it
                // is padded to 7. In the 14-character example 30-14-7 leaves 9, so 7.00 becomes
                // three spaces then 7.00.
                if (LineLength - Str1.Length - Str2.Length < 8)
                {
                    Str3 = " " + CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                }
                else
                {
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                    Str3 = Str4.PadLeft(7, ' ');
                }
                strRow = Str1 + Str2 + Str3;
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
                // A discount line is drawn only when the list price exceeds the selling price and
                // the selling price is above 0. It shows mFAllDisAmt, the line discount plus
                // reduction amount from the query.
                if (CommFunc.ConvertDBNullToDecimal(drt0["mFPrice"]) > CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"])
                    && CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) > 0)
                {

                    if (CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) == 0)
                    {
                        strRow = "赠送商品";
                    }
                    else
                    {
                        strRow = "已优惠:" + CommFunc.ConvertDBNullToDecimal(drt0["mFAllDisAmt"]).ToString("#0.00");
                    }
                    e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                    System.Threading.Thread.Sleep(sTime);
                }
            }
            //===========================20160301=20160301=20160301======================
            strRow = "件数:" + dr["mFPacks"].ToString() + "件; 合计:" + CommFunc.ConvertDBNullToDecimal(dr["PRealAmount"]).ToString("#0.00");
            // 件数 is the bill-wide mFPacks count, and 合计 shows PRealAmount, the same value as the
            // 实收金额 line below.
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);
            // The discount line appears only for a positive PDisAmount, which already includes
            // PReduceAmount.
            if (CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]) > 0)
            {
                strRow = "折扣金额:" + CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]).ToString("#0.00");
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
            }

            strRow = "实收金额:" + CommFunc.ConvertDBNullToDecimal(dr["PRealAmount"]).ToString("#0.00");
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            strRow = "支付金额:" + CommFunc.ConvertDBNullToDecimal(dr["PPayAmount"]).ToString("#0.00");
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            // Change printed here is the stored PChangeAmount column, not the computed
            // mReturnAmount.
            strRow = "找零金额:" + CommFunc.ConvertDBNullToDecimal(dr["PChangeAmount"]).ToString("#0.00");
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            strRow = "===============================";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            strRow = "付款方式:" + dr["mPayList"].ToString();
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);
            // The member block needs a non-blank card number and PrinVIPInfo other than 0. 当前积分
            // shows the points value GetPOSPrinData injected as mSpareFs.
            if (dr["CardNo"].ToString().Trim() != "" && CommFunc.ConvertDBNullToInt32(drt["PrinVIPInfo"].ToString()) != 0)
            {
                strRow = "会员卡号:" + dr["CardNo"].ToString();
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
                strRow = "本单积分:" + CommFunc.ConvertDBNullToDecimal(dr["VIP_Integral"]).ToString("#0.00");
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
                strRow = "当前积分:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"]).ToString("#0.00");
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
                // The stored-value balance is shown only when it is above 0.
                if (CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]) > 0)
                {
                    strRow = "当前余额:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00");
                    e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                    System.Threading.Thread.Sleep(sTime);
                }
            }
            //2016-11-12 打印尾部
            strRow = drt["PrinFooter1"].ToString();
            if (strRow != "")
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
            }
            strRow = drt["PrinFooter2"].ToString();
            if (strRow != "")
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
            }
            //2016-11-12 打印尾部

            strRow = " ";
            // Adds PrinNullRows lines containing one space at the end. A value of 0 or less adds
            // none.
            int PrinNullRows = CommFunc.ConvertDBNullToInt32(drt["PrinNullRows"].ToString());
            //小票的结尾
            for (int i = 1; i <= PrinNullRows; i++)
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
            }
            #endregion
        }

        public void setPrinReport(string sBillNo, int iPrinterMode, int iPortID, bool sPhoneMark, bool isPrintPreview = false)
        {
            // Mode 0 prints nothing, mode 1 calls setPrinReport2 with the masking and preview
            // flags, and every other mode calls setPrinReport1 with the mode number. iPortID is
            // not used by this method.
            switch (iPrinterMode)
            {
                case 0:
                    break;
                case 1://系统

                    setPrinReport2(sBillNo, sPhoneMark, isPrintPreview);
                    break;
                default:
                    setPrinReport1(sBillNo, iPrinterMode, sPhoneMark);
                    break;
            }
        }

        public void setPrinPort(string sBillNo, int iPortID, string sPrinter, bool sPhoneMark)
        {
            string sBsaePortName = "LPT1";
            // Ids 0 to 2 map to LPT1 to LPT3, written with the 58 or 80 column port layout chosen
            // by iPrinPaperSpec. A negative id also takes this branch and gives names such as
            // LPT0.
            if (iPortID < 3)
            {
                sBsaePortName = "LPT" + (iPortID + 1).ToString().Trim();
                if (SysVar.iPrinPaperSpec == 0)
                {
                    setPrinPort58(sBillNo, sBsaePortName);
                }
                else
                {
                    setPrinPort80(sBillNo, sBsaePortName);
                }
            }
            else
            {
                // Ids 3 to 7 map to COM1 to COM5 with the same layout choice; for example, id 5
                // gives COM3.
                if (iPortID > 2 && iPortID < 8)
                {
                    sBsaePortName = "COM" + (iPortID - 2).ToString().Trim();
                    if (SysVar.iPrinPaperSpec == 0)
                    {
                        setPrinPort58(sBillNo, sBsaePortName);
                    }
                    else
                    {
                        setPrinPort80(sBillNo, sBsaePortName);
                    }
                }
                else
                {
                    // Ids 8 and above use sPrinter as a Windows printer name, drawn through
                    // PrintDocument by setPrinPort99.
                    sBsaePortName = sPrinter;
                    setPrinPort99(sBillNo, sBsaePortName);
                }
            }

        }

        public void setPrinPort58(string sBillNo, string sPortName)
        {
            string sSql = ""; //SQL语句
            string strRow = ""; //字符串的缓冲
            string Str1 = "";
            string Str2 = "";
            string Str3 = "";
            string Str4 = "";
            // Gets the unmasked receipt rows; an unknown bill returns before the port is opened.
            DataTable dtPay = GetPOSPrinData(sBillNo, false);
            if (dtPay.Rows.Count == 0)
                return;
            DataRow dr = dtPay.Rows[0];

            #region "打印各种信息"
            // The 58 port layout is 32 characters wide, with a 10 ms pause after each line sent.
            int LineLength = 32;
            int sTime = 10;
            POS.Class.Print Pr = new POS.Class.Print(sPortName);

            //2016-11-12 取得打印标题
            sSql = @"Select PrinTitle1,PrinUserInfo,PrinTitle2,PrinYwyInfo,PrinCodeMode,PrinVIPInfo,PrinFooter1,
                PrinFooter2,PrinNullRows from Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            DataRow drt = dt.Rows[0];
            //2016-11-12 取得打印标题

            // ===========2016-11-12 增加以下内容========

            strRow = drt["PrinTitle1"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }

            strRow = drt["PrinTitle2"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }

            //小票的开头
            strRow = "单号：" + dr["PBillNo"].ToString();
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            strRow = "";
            // Cashier and guide go on their own line after the bill number, following the same 0,
            // 1 or other rules as the drawn receipt.
            if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) == 1)
                {
                    strRow = strRow + " 收银:" + dr["hazdm"].ToString();
                }
                else
                {
                    strRow = strRow + " 收银:" + dr["hamc"].ToString();
                }
            }
            if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) == 1)
                {
                    strRow = strRow + "  导购员:" + dr["emzdm"].ToString();
                }
                else
                {
                    strRow = strRow + "  导购员:" + dr["emmc"].ToString();
                }
            }
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }
            strRow = "时间:" + Convert.ToDateTime(dr["PPOSTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            //小票类的区分线
            strRow = "-------------------------------";
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            strRow = "品名/条码     数量*单价    总价";
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            foreach (DataRow drt0 in dtPay.Rows)
            {
                strRow = drt0["mEntryNO"].ToString() + " " + drt0["mFName"].ToString() + "/" + drt0["UnitName"].ToString();
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                Str1 = "";
                if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) != 0)
                {
                    if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) == 1)
                    {
                        Str1 = drt0["mFCode"].ToString() + " ";
                    }
                    else
                    {
                        Str1 = drt0["mFNumber"].ToString() + " ";
                    }
                }
                //商品条码或者商品编码范围为13位或者不足13位

                if (Str1.Length > 14)
                {
                    Str2 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                }
                else
                {
                    //在商品编码后面加N个空格
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                    // Padding example at width 32: a 14-character code gives 32-14-8 = 10 columns
                    // for quantity times price. The 8 columns left then keep the padded-total
                    // branch, so the total is right-aligned in 8, making a full 32-character line.
                    Str2 = Str4.PadLeft(LineLength - Str1.Length - 8, ' ');

                }
                //金额与数量中*的距离
                if (LineLength - Str1.Length - Str2.Length < 8)
                {
                    // When the code is longer than 14 characters, Str2 is unpadded, and the total
                    // follows after a single space whenever fewer than 8 columns remain.
                    Str3 = " " + CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                }
                else
                {
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                    Str3 = Str4.PadLeft(8, ' ');
                }
                strRow = Str1 + Str2 + Str3;
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                //优惠的金额
                if (CommFunc.ConvertDBNullToDecimal(drt0["mFPrice"]) > CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"])
                    && CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) > 0)
                {

                    if (CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) == 0)
                    {
                        strRow = "赠送商品";
                    }
                    else
                    {
                        strRow = "已优惠:" + CommFunc.ConvertDBNullToDecimal(drt0["mFAllDisAmt"]).ToString("#0.00");
                    }

                    Pr.PrintLine(strRow);
                    System.Threading.Thread.Sleep(sTime);
                }
            }
            //===========================20160301=20160301=20160301======================
            strRow = "件数:" + dr["mFPacks"].ToString() + "件; 合计:" + CommFunc.ConvertDBNullToDecimal(dr["PRealAmount"]).ToString("#0.00");
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            if (CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]) > 0)
            {
                strRow = "折扣金额:" + CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]).ToString("#0.00");
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }

            strRow = "实收金额:" + CommFunc.ConvertDBNullToDecimal(dr["PRealAmount"]).ToString("#0.00");
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            strRow = "支付金额:" + CommFunc.ConvertDBNullToDecimal(dr["PPayAmount"]).ToString("#0.00");
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            strRow = "找零金额:" + CommFunc.ConvertDBNullToDecimal(dr["PChangeAmount"]).ToString("#0.00");
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            strRow = "-------------------------------";
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            strRow = "付款方式:" + dr["mPayList"].ToString();
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            // The member block prints card, points for this bill and current points on separate
            // lines; the card number is unmasked because masking is off for this path.
            if (dr["CardNo"].ToString().Trim() != "" && CommFunc.ConvertDBNullToInt32(drt["PrinVIPInfo"].ToString()) != 0)
            {
                strRow = "会员卡号:" + dr["CardNo"].ToString();
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                strRow = "本单积分:" + CommFunc.ConvertDBNullToDecimal(dr["VIP_Integral"]).ToString("#0.00");
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                strRow = "当前积分:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"]).ToString("#0.00");
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                if (CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]) > 0)
                {
                    strRow = "当前余额:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00");
                    Pr.PrintLine(strRow);
                    System.Threading.Thread.Sleep(sTime);
                }
            }
            // ===========2016-11-12 增加以下内容========
            strRow = drt["PrinFooter1"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }
            strRow = drt["PrinFooter2"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }
            //小票的结尾
            strRow = " ";
            int PrinNullRows = CommFunc.ConvertDBNullToInt32(drt["PrinNullRows"].ToString());

            for (int i = 1; i <= PrinNullRows; i++)
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }
            #endregion
        }

        public void setPrinPort80(string sBillNo, string sPortName)
        {
            string sSql = ""; //SQL语句
            string strRow = ""; //字符串的缓冲
            string Str1 = "";
            string Str2 = "";
            string Str3 = "";
            string Str4 = "";
            // Same data source as the 58 layout; an unknown bill returns without touching the
            // port.
            DataTable dtPay = GetPOSPrinData(sBillNo, false);
            if (dtPay.Rows.Count == 0)
                return;
            DataRow dr = dtPay.Rows[0];

            #region "打印各种信息"
            // The 80 port layout is 45 characters wide.
            int LineLength = 45;
            int sTime = 10;
            POS.Class.Print Pr = new POS.Class.Print(sPortName);

            //2016-11-12 取得打印标题
            sSql = @"Select PrinTitle1,PrinUserInfo,PrinTitle2,PrinYwyInfo,PrinCodeMode,PrinVIPInfo,PrinFooter1,
                PrinFooter2,PrinNullRows from Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            DataRow drt = dt.Rows[0];
            //2016-11-12 取得打印标题

            // ===========2016-11-12 增加以下内容========
            strRow = drt["PrinTitle1"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }

            strRow = drt["PrinTitle2"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }

            //小票的开头
            strRow = "单号：" + dr["PBillNo"].ToString();
            // The bill number, cashier and guide share one line here, and that line is printed
            // even when both options are 0.
            if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) == 1)
                {
                    strRow = strRow + " 收银:" + dr["hazdm"].ToString();
                }
                else
                {
                    strRow = strRow + " 收银:" + dr["hamc"].ToString();
                }
            }
            if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) == 1)
                {
                    strRow = strRow + " 导购员:" + dr["emzdm"].ToString();
                }
                else
                {
                    strRow = strRow + " 导购员:" + dr["emmc"].ToString();
                }

            }

            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            strRow = "时间:" + Convert.ToDateTime(dr["PPOSTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            //小票类的区分线
            strRow = "---------------------------------------------";
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            strRow = "品名/条码           数量*单价           总价";
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            foreach (DataRow drt0 in dtPay.Rows)
            {
                // The 80 column name line also includes the specification mggxh between the name
                // and the unit.
                strRow = drt0["mEntryNO"].ToString() + " " + drt0["mFName"].ToString() + " " + drt0["mggxh"].ToString() + "/" + drt0["UnitName"].ToString();
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                Str1 = "";
                if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) != 0)
                {
                    if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) == 1)
                    {
                        Str1 = drt0["mFCode"].ToString() + " ";
                    }
                    else
                    {
                        Str1 = drt0["mFNumber"].ToString() + " ";
                    }
                }
                //商品条码或者商品编码范围为13位或者不足13位

                if (Str1.Length > 18)
                {
                    Str2 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                }
                else
                {
                    //在商品编码后面加N个空格
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                    // Padding example at width 45: a 14-character code gives 45-14-18 = 13 columns
                    // for quantity times price. Exactly 18 columns then remain, so the total is
                    // padded to 18 and the line fills 45 characters. Codes longer than 18
                    // characters skip the padding.
                    Str2 = Str4.PadLeft(LineLength - Str1.Length - 18, ' ');

                }
                //金额与数量中*的距离
                if (LineLength - Str1.Length - Str2.Length < 18)
                {
                    Str3 = " " + CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                }
                else
                {
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                    Str3 = Str4.PadLeft(18, ' ');
                }
                strRow = Str1 + Str2 + Str3;
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                //优惠的金额
                if (CommFunc.ConvertDBNullToDecimal(drt0["mFPrice"]) > CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"])
                    && CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) > 0)
                {
                    if (CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) == 0)
                    {
                        strRow = "赠送商品";
                    }
                    else
                    {
                        strRow = "已优惠:" + CommFunc.ConvertDBNullToDecimal(drt0["mFAllDisAmt"]).ToString("#0.00");
                    }
                    Pr.PrintLine(strRow);
                    System.Threading.Thread.Sleep(sTime);
                }
            }
            strRow = "---------------------------------------------";
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            // Pieces and paid amount share a line: 件数:7件 is padded right to 18, and 支付金额:100.00 is
            // padded left to 17.
            Str1 = "件数:" + dr["mFPacks"].ToString() + "件";
            Str1 = Str1.PadRight(18, ' ');
            Str2 = "支付金额:" + CommFunc.ConvertDBNullToDecimal(dr["PPayAmount"]).ToString("#0.00");
            Str2 = Str2.PadLeft(17, ' ');
            strRow = Str1 + Str2;

            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);
            //===========================20160301=20160301=20160301======================
            strRow = "";
            if (CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]) > 0)
            {
                strRow = "折扣金额:" + CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]).ToString("#0.00");
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);

            }

            // Received and change share the next line, each padded to 17; this layout has no
            // separate 合计 line.
            Str1 = "实收金额:" + CommFunc.ConvertDBNullToDecimal(dr["PRealAmount"]).ToString("#0.00");
            Str1 = Str1.PadRight(17, ' ');

            Str2 = "找零金额:" + CommFunc.ConvertDBNullToDecimal(dr["PChangeAmount"]).ToString("#0.00");
            Str2 = Str2.PadLeft(17, ' ');

            strRow = Str1 + Str2;
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            strRow = "---------------------------------------------";
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            strRow = "付款方式:" + dr["mPayList"].ToString();
            Pr.PrintLine(strRow);
            System.Threading.Thread.Sleep(sTime);

            if (dr["CardNo"].ToString().Trim() != "" && CommFunc.ConvertDBNullToInt32(drt["PrinVIPInfo"].ToString()) != 0)
            {
                strRow = "会员卡号:" + dr["CardNo"].ToString();
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                // Bill points and current points share one line in the 80 layout, with the card on
                // the line before it.
                strRow = " 本单积分:" + CommFunc.ConvertDBNullToDecimal(dr["VIP_Integral"]).ToString("#0.00");
                strRow = strRow + "  当前积分:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"]).ToString("#0.00");
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
                if (CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]) > 0)
                {
                    strRow = "当前余额:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00");
                    Pr.PrintLine(strRow);
                    System.Threading.Thread.Sleep(sTime);
                }
            }
            // ===========2016-11-12 增加以下内容========
            strRow = drt["PrinFooter1"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }
            strRow = drt["PrinFooter2"].ToString();
            if (strRow != "")
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }
            //小票的结尾
            strRow = " ";
            int PrinNullRows = CommFunc.ConvertDBNullToInt32(drt["PrinNullRows"].ToString());

            for (int i = 1; i <= PrinNullRows; i++)
            {
                Pr.PrintLine(strRow);
                System.Threading.Thread.Sleep(sTime);
            }
            #endregion
        }

        public void GetPrintDocument80(object sender, PrintPageEventArgs e)
        {
            string sSql = ""; //SQL语句
            string strRow = ""; //字符串的缓冲
            string Str1 = "";
            string Str2 = "";
            string Str3 = "";
            string Str4 = "";
            // Drawn 80 layout for Windows printers: same data and order as setPrinPort80, but it
            // draws on the page instead of writing to a port.
            DataTable dtPay = GetPOSPrinData(sBillNumber, false);
            if (dtPay.Rows.Count == 0)
                return;
            DataRow dr = dtPay.Rows[0];

            #region "打印各种信息"
            // Width 42 drives the item-line padding below.
            int LineLength = 42;
            int sTime = 10;


            //2016-11-12 取得打印标题
            sSql = @"Select PrinTitle1,PrinUserInfo,PrinTitle2,PrinYwyInfo,PrinCodeMode,PrinVIPInfo,PrinFooter1,
                PrinFooter2,PrinNullRows from Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            DataRow drt = dt.Rows[0];
            //2016-11-12 取得打印标题

            // ===========2016-11-12 增加以下内容========
            //打印起始位置
            int x0 = 0; //打印起始位置
            // Text is size 10 here, and this handler has no pause between lines.
            int f0 = 10; //打印字体大小
            int y0 = 0;
            int y1 = 20;


            strRow = drt["PrinTitle1"].ToString();
            if (strRow != "")
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
                y0 += 10;
            }

            strRow = drt["PrinTitle2"].ToString();
            if (strRow != "")
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            //小票的开头
            strRow = "单号：" + dr["PBillNo"].ToString();
            // As in the port version, the bill number, cashier and guide are drawn on one line.
            if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinUserInfo"].ToString()) == 1)
                {
                    strRow = strRow + " 收银:" + dr["hazdm"].ToString();
                }
                else
                {
                    strRow = strRow + " 收银:" + dr["hamc"].ToString();
                }
            }
            if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) != 0)
            {
                if (CommFunc.ConvertDBNullToInt32(drt["PrinYwyInfo"].ToString()) == 1)
                {
                    strRow = strRow + " 导购员:" + dr["emzdm"].ToString();
                }
                else
                {
                    strRow = strRow + " 导购员:" + dr["emmc"].ToString();
                }
            }
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            strRow = "时间:" + Convert.ToDateTime(dr["PPOSTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            //小票类的区分线
            strRow = "------------------------------------------";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            strRow = "品名/条码         数量*单价        总价";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            foreach (DataRow drt0 in dtPay.Rows)
            {
                strRow = drt0["mEntryNO"].ToString() + " " + drt0["mFName"].ToString() + " " + drt0["mggxh"].ToString() + "/" + drt0["UnitName"].ToString();
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                Str1 = "";
                if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) != 0)
                {
                    if (CommFunc.ConvertDBNullToInt32(drt["PrinCodeMode"].ToString()) == 1)
                    {
                        Str1 = drt0["mFCode"].ToString() + " ";
                    }
                    else
                    {
                        Str1 = drt0["mFNumber"].ToString() + " ";
                    }
                }
                //商品条码或者商品编码范围为13位或者不足13位

                if (Str1.Length > 15)
                {
                    Str2 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                }
                else
                {
                    //在商品编码后面加N个空格
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFQty"]).ToString("#0.##") + "*" + CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]).ToString("#0.00");
                    // Padding example at width 42: a 14-character code gives 42-14-15 = 13 columns
                    // for quantity times price. 15 columns remain, which is not fewer than 12, so
                    // the total is padded to 12 and the line is 39 characters. Codes longer than
                    // 15 characters skip the padding.
                    Str2 = Str4.PadLeft(LineLength - Str1.Length - 15, ' ');
                }
                //金额与数量中*的距离
                if (LineLength - Str1.Length - Str2.Length < 12)
                {
                    Str3 = " " + CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                }
                else
                {
                    Str4 = CommFunc.ConvertDBNullToDecimal(drt0["mFActualAmount"]).ToString("#0.00");
                    Str3 = Str4.PadLeft(12, ' ');
                }
                strRow = Str1 + Str2 + Str3;
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                //优惠的金额
                if (CommFunc.ConvertDBNullToDecimal(drt0["mFPrice"]) > CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"])
                    && CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) > 0)
                {
                    if (CommFunc.ConvertDBNullToDecimal(drt0["mFActualPrice"]) == 0)
                    {
                        strRow = "赠送商品";
                    }
                    else
                    {
                        strRow = "已优惠:" + CommFunc.ConvertDBNullToDecimal(drt0["mFAllDisAmt"]).ToString("#0.00");
                    }
                    e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                }
            }
            strRow = "------------------------------------------";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            // 件数 is padded to 16 and 支付金额 to 15 on one line, followed later by 实收金额 and 找零金额
            // padded to 15 each.
            Str1 = "件数:" + dr["mFPacks"].ToString() + "件";
            Str1 = Str1.PadRight(16, ' ');
            Str2 = "支付金额:" + CommFunc.ConvertDBNullToDecimal(dr["PPayAmount"]).ToString("#0.00");
            Str2 = Str2.PadLeft(15, ' ');
            strRow = Str1 + Str2;
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            strRow = "";
            if (CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]) > 0)
            {
                strRow = "折扣金额:" + CommFunc.ConvertDBNullToDecimal(dr["PDisAmount"]).ToString("#0.00");
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            }
            Str1 = "实收金额:" + CommFunc.ConvertDBNullToDecimal(dr["PRealAmount"]).ToString("#0.00");
            Str1 = Str1.PadRight(15, ' ');
            Str2 = "找零金额:" + CommFunc.ConvertDBNullToDecimal(dr["PChangeAmount"]).ToString("#0.00");
            Str2 = Str2.PadLeft(15, ' ');

            strRow = Str1 + Str2;
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            strRow = "---------------------------------------------";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            strRow = "付款方式:" + dr["mPayList"].ToString();
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            if (dr["CardNo"].ToString().Trim() != "" && CommFunc.ConvertDBNullToInt32(drt["PrinVIPInfo"].ToString()) != 0)
            {
                strRow = "会员卡号:" + dr["CardNo"].ToString();
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                strRow = " 本单积分:" + CommFunc.ConvertDBNullToDecimal(dr["VIP_Integral"]).ToString("#0.00");
                strRow = strRow + "  当前积分:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"]).ToString("#0.00");
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                if (CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]) > 0)
                {
                    strRow = "当前余额:" + CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00");
                    e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                }
            }
            // ===========2016-11-12 增加以下内容========
            strRow = drt["PrinFooter1"].ToString();
            if (strRow != "")
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            strRow = drt["PrinFooter2"].ToString();
            if (strRow != "")
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);

            //小票的结尾
            strRow = " ";
            int PrinNullRows = CommFunc.ConvertDBNullToInt32(drt["PrinNullRows"].ToString());
            for (int i = 1; i <= PrinNullRows; i++)
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
            #endregion
        }

        /// <summary>
        /// 打印会员二维码
        /// </summary>
        private void setMemberWXCode()
        {
            // Any exception while loading the picture is swallowed, so the report still prints
            // without it.
            try
            {
                // mFMemberGRCode 0 turns the member picture off.
                if (SysVar.mFMemberGRCode == 0)
                    return;
                // The image path is built from the process's current directory, which can differ
                // from the application folder, plus the corporation id, as Images\<iCorpID>.png.
                string strpath = Environment.CurrentDirectory + "\\Images\\"
                                        + SysVar.iCorpID.ToString() + ".png";
                if (!File.Exists(strpath))
                    return;
                // Returns when the loaded template has no control named PictureBox1.
                if (Report.ControlByName("PictureBox1") == null)
                    return;

                grproLib.IGRControl rptPicturebox = Report.ControlByName("PictureBox1");
                rptPicturebox.AsPictureBox.LoadFromFile(strpath);
                // StaticBox19 is made visible only after the picture loads; if it is missing, the
                // exception is caught and the picture stays loaded.
                Report.ControlByName("StaticBox19").AsStaticBox.Visible = true;
            }
            catch { }
        }

        public void SetPrintDataTxt(string sBillNo, DataTable dataDt)
        {
            string sTitle = "";
            string sFooter = "";
            // Title and footer come from the first Parameter row, which must exist; the footer is
            // written after 地址:.
            string strSQL = "select  PrinTitle1 as PrinTitle, PrinFooter1 as PrinFooter from parameter";
            DataTable dt = DataHelperLocal.GetDataTable(strSQL);
            sTitle = CommFunc.ConvertDBNullToString(dt.Rows[0]["PrinTitle"]);
            sFooter = CommFunc.ConvertDBNullToString(dt.Rows[0]["PrinFooter"]);
            string path = System.Windows.Forms.Application.StartupPath + "\\Report\\PrinData_Pr.txt";
            // FileMode.Create replaces any earlier Report\PrinData_Pr.txt under the startup
            // folder, and the Report folder must already exist.
            FileStream fs = new FileStream(path, FileMode.Create);
            StreamWriter sw0 = new StreamWriter(fs);

            sw0.WriteLine(sTitle);
            sw0.WriteLine(("地址:" + sFooter));
            sw0.WriteLine(("单号:" + sBillNo));
            // dataDt must have at least one row, since the date and paid amount are read from its
            // first row.
            sw0.WriteLine(("日期:" + CommFunc.ConvertDBNullToString(dataDt.Rows[0]["PPOSTime"])));
            sw0.WriteLine("品名/条码   数量*单价  金额");
            int i = 0;
            decimal m = 0;
            decimal n = 0;
            // PPayAmount is a bill header value repeated on each row, so it is read once.
            decimal p = CommFunc.ConvertDBNullToDecimal(dataDt.Rows[0]["PPayAmount"]);
            foreach (DataRow ddr in dataDt.Rows)
            {
                sw0.WriteLine(CommFunc.ConvertDBNullToString(ddr["mFName"]));
                // Quantity is printed as an integer, and the price shown is the list price
                // mFPrice, while the amount is the actual line amount.
                sw0.WriteLine(CommFunc.ConvertDBNullToString(ddr["mFCode"]) + "      " + CommFunc.ConvertDBNullToInt32(ddr["mFQty"]).ToString()
                    + "*" + CommFunc.ConvertDBNullToDecimal(ddr["mFPrice"]).ToString("N") + "   " + CommFunc.ConvertDBNullToDecimal(ddr["mFActualAmount"]).ToString("N"));
                // Pieces, amount and discount are summed here from the rows instead of using the
                // header totals.
                i += CommFunc.ConvertDBNullToInt32(ddr["mFQty"]);
                m += CommFunc.ConvertDBNullToDecimal(ddr["mFActualAmount"]);
                n += CommFunc.ConvertDBNullToDecimal(ddr["mFAllDisAmt"]);
            }
            sw0.WriteLine("件数：" + i.ToString() + "   件; 合计:" + m.ToString("N"));
            sw0.WriteLine("折扣金额：" + n.ToString("N"));
            sw0.WriteLine("实收金额：" + m.ToString("N"));
            sw0.WriteLine("支付金额：" + p.ToString("N"));
            // Change is the paid amount minus the summed amounts: paid 100 with lines of 30.00 and
            // 45.50 gives 24.50.
            sw0.WriteLine("找零金额：" + (p - m).ToString("N"));
            sw0.WriteLine("感谢惠顾，欢迎光临！");

            sw0.Flush();
            sw0.Close();
            fs.Close();
        }
        public List<string> GetPrintDataTxt()
        {
            List<string> list1 = new List<string>();
            // Reads Report\PrinDataPOS.txt under the startup folder. FileMode.Open throws if the
            // file does not exist.
            FileStream fs = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Report\\PrinDataPOS.txt", FileMode.Open);
            // Decoded with Encoding.Default, the platform's default text encoding.
            StreamReader rd = new StreamReader(fs, System.Text.Encoding.Default);
            string text1 = rd.ReadToEnd();
            rd.Close();
            rd.Dispose();
            fs.Close();
            fs.Dispose();
            // Splitting on \r and \n separately leaves empty pieces between the two characters of
            // each line break; the trim check below drops those and any whitespace-only lines,
            // while kept lines stay untrimmed.
            string[] linesArray = text1.Split(new char[2] { '\r', '\n' });
            foreach (string sline in linesArray)
            {
                if (sline.Trim() != "")
                    list1.Add(sline);
            }
            return list1;
        }
        /// <summary>
        /// 打印会员充值凭条
        /// </summary>
        /// <param name="sBillNo"></param>

        public void SetPrinMemberDocument(string sBillNo)
        {
            // The caller passes the complete query for the recharge slip, not a bill number;
            // GetPrinMemberDocument executes it as is. Both paper specs attach the same handler.
            sBillNumber = sBillNo;
            PrintDocument prntdoc = new PrintDocument();
            StandardPrintController prntController = new StandardPrintController();
            prntdoc.PrintController = prntController;
            prntdoc.DefaultPageSettings.PaperSize = new PaperSize("Custum", 500, 3000);  //设置纸张大小
            if (SysVar.iPrinPaperSpec == 0)
            {
                prntdoc.PrintPage += new PrintPageEventHandler(GetPrinMemberDocument);
            }
            else
            {
                prntdoc.PrintPage += new PrintPageEventHandler(GetPrinMemberDocument);
            }
            prntdoc.Print();
        }
        public void GetPrinMemberDocument(object sender, PrintPageEventArgs e)
        {

            // sBillNumber is run as the query, so it must select CardNo, mVIPSpareJe, mpayname,
            // mSpareJe, hamc and mDate. Only the first returned row is printed.
            string sSql = sBillNumber; //SQL语句
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            if (dt.Rows.Count <= 0)
                return;
            DataRow dr = dt.Rows[0];

            #region "打印各种信息"
            int sTime = 10;

            string strRow = "";
            //打印起始位置
            int x0 = 0; //打印起始位置
            int f0 = 9; //打印字体大小
            int y0 = 0;
            int y1 = 20;

            // Slip text is drawn at size 12 and starts at y 20, with 10 extra units after the
            // heading.
            strRow = "       会员充值小票";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);
            y0 += 10;

            strRow = "*****************************";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            //小票的开头
            strRow = "会员卡号：" + dr["CardNo"].ToString();
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1); //字体的大小（9），x0为打印的x坐标（相当于y、z坐标）
            System.Threading.Thread.Sleep(sTime);

            strRow = "充值金额：" + CommFunc.ConvertDBNullToDecimal(dr["mVIPSpareJe"]).ToString("#0.00");
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            strRow = "付款方式：" + dr["mpayname"].ToString();
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            strRow = "充值后余额：" + CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00");
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            // hamc and mDate are concatenated as objects, so mDate prints in the default date-time
            // text format.
            strRow = "收 银 员：" + dr["hamc"];
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            strRow = "充值时间：" + dr["mDate"];
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);


            strRow = "******************************";
            e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0 + 3), Brushes.Black, x0, y0 = y0 + y1);
            System.Threading.Thread.Sleep(sTime);

            sSql = @"Select PrinTitle1,PrinUserInfo,PrinTitle2,PrinYwyInfo,PrinCodeMode,PrinVIPInfo,PrinFooter1,
                PrinFooter2,PrinNullRows from Parameter";
            DataTable dt2 = DataHelperLocal.GetDataTable(sSql);
            DataRow drt2 = dt2.Rows[0];

            strRow = " ";
            // Trailing blank lines use the Parameter row's PrinNullRows, drawn at size 9 rather
            // than the slip's size 12.
            int PrinNullRows = CommFunc.ConvertDBNullToInt32(drt2["PrinNullRows"].ToString());

            for (int i = 1; i <= PrinNullRows; i++)
            {
                e.Graphics.DrawString(strRow, new Font(new FontFamily("宋体"), f0), Brushes.Black, x0, y0 = y0 + y1);
                System.Threading.Thread.Sleep(sTime);
            }
            #endregion

        }

    }
}
