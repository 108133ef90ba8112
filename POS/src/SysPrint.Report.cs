using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Receipts printed through the Grid++ templates of the Report folder (receipt templates
    /// PrinData_58/80.grf or Parameter.mFBillFileName, MemberDeposit(Time).grf, MemberConsume.grf,
    /// ScaleLable_1/2.grf),
    /// or as text on the receipt printer's port when the receipt spec is 1 (端口打印); spec 2 prints
    /// no member slips.
    /// </summary>
    public partial class SysPrint
    {
        /// <summary>
        /// Prints the sale receipt on the custom template of the settings (Parameter.mFBillFileName,
        /// printer mode 2).
        /// </summary>
        public void setPrinReport1(string sBillNo, int iPrinterMode, bool sPhoneMark)
        {
            dt_report = GetPOSPrinData(sBillNo, sPhoneMark);
            if (dt_report.Rows.Count == 0 || !LoadBillReport(false)) return;
            setMemberWXCode();
            Report.FetchRecord += ReportFetchRecord;
            try
            {
                Report.Print(false);
            }
            finally
            {
                Report.FetchRecord -= ReportFetchRecord;
            }
        }

        /// <summary>
        /// Prints the sale receipt on the default template of the paper width (PrinData_58.grf or
        /// PrinData_80.grf, printer mode 1), or shows it on screen.
        /// </summary>
        public void setPrinReport2(string sBillNo, bool sPhoneMark, bool isPrintPreview)
        {
            dt_report = GetPOSPrinData(sBillNo, sPhoneMark);
            if (dt_report.Rows.Count == 0 || !LoadBillReport(true)) return;
            setMemberWXCode();
            Report.FetchRecord += ReportFetchRecord;
            try
            {
                if (isPrintPreview)
                    Report.PrintPreview(true);
                else
                    Report.Print(false);
            }
            finally
            {
                Report.FetchRecord -= ReportFetchRecord;
            }
        }

        /// <summary>
        /// Prints the label of one sale line (weighed goods carry their scale barcode) on the
        /// label template chosen in the settings, on the label printer.
        /// </summary>
        public void setPrinLable(DataRow dr)
        {
            if (SysVar.mLableTmplID == 0)
            {
                MessageBox.Show("未选择标签模板");
                return;
            }
            string sFile = Application.StartupPath + "\\Report\\" + (SysVar.mLableTmplID == 2 ? "ScaleLable_2.grf" : "ScaleLable_1.grf");
            if (!LoadReport(sFile)) return;
            dt_Lable = GetScaleLableData(dr);
            if (dt_Lable == null || dt_Lable.Rows.Count == 0) return;

            DataTable dt = DataHelperLocal.GetDataTable("SELECT FLablePrinter FROM t_SystemPara");
            string sPrinter = (dt != null && dt.Rows.Count > 0) ? CommFunc.ConvertDBNullToString(dt.Rows[0]["FLablePrinter"]) : "";
            if (sPrinter != "" && sPrinter != "默认打印机") Report.Printer.PrinterName = sPrinter;
            Report.FetchRecord += ReportFetchRecord_Lable;
            try
            {
                Report.Print(false);
            }
            finally
            {
                Report.FetchRecord -= ReportFetchRecord_Lable;
            }
        }

        /// <summary>
        /// Prints the slip of a member deposit (VIP_SpareJe.KInterID): a top-up on
        /// MemberDeposit.grf, a timed-card purchase on MemberDepositTime.grf when it exists.
        /// </summary>
        public void SetPrinMemberDeposit(string sKInterID)
        {
            dt_Deposit = GetSpareJeData(@"SELECT a.KInterID, a.mDatatype, b.CardNo, b.UserName, b.Telephone, b.mSpareFs, b.mSpareJe, b.FQty,
                    a.mVIPSpareJe, a.mActualAmount, a.mDate, a.FBillNo AS FBillNO, a.FQty AS mFQty, a.FRealQty, c.hamc, d.mpayname, e.emzdm, e.emmc
                    FROM VIP_SpareJe a LEFT JOIN VIP_UserInfo b ON a.mVIPID = b.VIP_InterID LEFT JOIN handlers c ON a.mHandlersID = c.haID
                    LEFT JOIN PayTypeInfo d ON a.FPayTypeID = d.mpayid LEFT JOIN Employee e ON a.FEmplID = e.EmID
                    WHERE a.KInterID = @KInterID", sKInterID);
            if (dt_Deposit.Rows.Count == 0) return;
            DataRow dr = dt_Deposit.Rows[0];
            bool bTimes = CommFunc.ConvertDBNullToInt32(dr["mDatatype"]) == (int)SysVar.EM_VIPDeposit.AddTimes;
            int iSpec = GetPrinterSpec();
            if (iSpec == 2) return;

            if (iSpec == 1)
            {
                List<string> lines = new List<string>();
                lines.Add(bTimes ? "       会员充次小票" : "       会员充值小票");
                lines.Add("******************************");
                lines.Add("小票编号：" + CommFunc.ConvertDBNullToString(dr["FBillNO"]));
                lines.Add("会员卡号：" + CommFunc.ConvertDBNullToString(dr["CardNo"]));
                lines.Add("会员姓名：" + CommFunc.ConvertDBNullToString(dr["UserName"]));
                lines.Add("充值金额：" + CommFunc.ConvertDBNullToDecimal(dr["mVIPSpareJe"]).ToString("#0.00"));
                lines.Add("实收金额：" + CommFunc.ConvertDBNullToDecimal(dr["mActualAmount"]).ToString("#0.00"));
                if (bTimes) lines.Add("充值次数：" + CommFunc.ConvertDBNullToDecimal(dr["mFQty"]).ToString("#0"));
                lines.Add("付款方式：" + CommFunc.ConvertDBNullToString(dr["mpayname"]));
                lines.Add("卡值余额：" + CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00"));
                lines.Add("剩余次数：" + CommFunc.ConvertDBNullToDecimal(dr["FQty"]).ToString("#0"));
                lines.Add("收 银 员：" + CommFunc.ConvertDBNullToString(dr["hamc"]));
                lines.Add("充值时间：" + CommFunc.ConvertDBNullToDateTime(dr["mDate"]).ToString("yyyy-MM-dd HH:mm:ss"));
                lines.Add("******************************");
                PrintTextLines(lines);
                return;
            }

            string sFile = Application.StartupPath + "\\Report\\MemberDeposit.grf";
            if (bTimes && File.Exists(Application.StartupPath + "\\Report\\MemberDepositTime.grf"))
                sFile = Application.StartupPath + "\\Report\\MemberDepositTime.grf";
            if (!LoadReport(sFile)) return;
            Report.FetchRecord += ReportFetchRecord_Deposit;
            try
            {
                Report.Print(false);
            }
            finally
            {
                Report.FetchRecord -= ReportFetchRecord_Deposit;
            }
        }

        /// <summary>
        /// Prints the slip of a timed-card or points consumption (VIP_SpareJe.KInterID) on
        /// MemberConsume.grf.
        /// </summary>
        public void SetPrinMemberConsume(string sKInterID)
        {
            dt_Consume = GetSpareJeData(@"SELECT a.KInterID, a.mspace AS mSpace, a.mVIPSpareJe, a.mTotalAmount, a.mDate, a.FBillNo AS FBillNO,
                    b.CardNo, b.UserName, b.Telephone, b.mSpareFs, c.hamc
                    FROM VIP_SpareJe a LEFT JOIN VIP_UserInfo b ON a.mVIPID = b.VIP_InterID LEFT JOIN handlers c ON a.mHandlersID = c.haID
                    WHERE a.KInterID = @KInterID", sKInterID);
            if (dt_Consume.Rows.Count == 0) return;
            DataRow dr = dt_Consume.Rows[0];
            int iSpec = GetPrinterSpec();
            if (iSpec == 2) return;

            if (iSpec == 1)
            {
                List<string> lines = new List<string>();
                lines.Add("       会员消费小票");
                lines.Add("******************************");
                lines.Add("小票编号：" + CommFunc.ConvertDBNullToString(dr["FBillNO"]));
                lines.Add("会员卡号：" + CommFunc.ConvertDBNullToString(dr["CardNo"]));
                lines.Add("会员姓名：" + CommFunc.ConvertDBNullToString(dr["UserName"]));
                lines.Add("消费项目：" + CommFunc.ConvertDBNullToString(dr["mSpace"]));
                lines.Add("消费次数：" + CommFunc.ConvertDBNullToDecimal(dr["mVIPSpareJe"]).ToString("#0.##"));
                lines.Add("剩余次数：" + CommFunc.ConvertDBNullToDecimal(dr["mTotalAmount"]).ToString("#0.##"));
                lines.Add("剩余积分：" + CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"]).ToString("#0.00"));
                lines.Add("操 作 员：" + CommFunc.ConvertDBNullToString(dr["hamc"]));
                lines.Add("消费时间：" + CommFunc.ConvertDBNullToDateTime(dr["mDate"]).ToString("yyyy-MM-dd HH:mm:ss"));
                lines.Add("******************************");
                PrintTextLines(lines);
                return;
            }

            if (!LoadReport(Application.StartupPath + "\\Report\\MemberConsume.grf")) return;
            Report.FetchRecord += ReportFetchRecord_Consume;
            try
            {
                Report.Print(false);
            }
            finally
            {
                Report.FetchRecord -= ReportFetchRecord_Consume;
            }
        }

        /// <summary>
        /// Loads the receipt template: the default one of the paper width, or the one named in the
        /// settings (Parameter.mFBillFileName).
        /// </summary>
        private bool LoadBillReport(bool bDefault)
        {
            string sName = SysVar.iPrinPaperSpec == 1 ? "PrinData_80.grf" : "PrinData_58.grf";
            DataTable dt = DataHelperLocal.GetDataTable("SELECT mFBillFileName FROM Parameter");
            if (!bDefault && dt != null && dt.Rows.Count > 0 && CommFunc.ConvertDBNullToString(dt.Rows[0]["mFBillFileName"]) != "")
                sName = CommFunc.ConvertDBNullToString(dt.Rows[0]["mFBillFileName"]);
            return LoadReport(Application.StartupPath + "\\Report\\" + sName);
        }

        private bool LoadReport(string sFile)
        {
            if (!File.Exists(sFile))
            {
                MessageBox.Show("打印模板[" + Path.GetFileName(sFile) + "]不存在！");
                return false;
            }
            Report.LoadFromFile(sFile);
            return true;
        }

        private int GetPrinterSpec()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT PrinterSpec FROM Parameter");
            return (dt != null && dt.Rows.Count > 0) ? CommFunc.ConvertDBNullToInt32(dt.Rows[0]["PrinterSpec"]) : 0;
        }

        /// <summary>
        /// The VIP_SpareJe record of sKInterID through sSql (which takes @KInterID).
        /// </summary>
        private DataTable GetSpareJeData(string sSql, string sKInterID)
        {
            return SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(), sSql, CommandType.Text,
                new SQLiteParameter("@KInterID", CommFunc.ConvertDBNullToInt64(sKInterID))).Tables[0];
        }

        /// <summary>
        /// Sends text lines and the blank lines of the settings to the receipt port, the way
        /// setPrinPort picks it: port 0-2 LPT1-3, 3-7 COM1-5, above that the named printer.
        /// </summary>
        private void PrintTextLines(List<string> lines)
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT FPrinterPortID, Printer_COM, PrinNullRows FROM Parameter");
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow dr = dt.Rows[0];
            int iPortID = CommFunc.ConvertDBNullToInt32(dr["FPrinterPortID"]);
            for (int i = 0; i < CommFunc.ConvertDBNullToInt32(dr["PrinNullRows"]); i++) lines.Add(" ");

            if (iPortID < 8)
            {
                string sPortName = iPortID < 3 ? "LPT" + (iPortID + 1).ToString() : "COM" + (iPortID - 2).ToString();
                POS.Class.Print Pr = new POS.Class.Print(sPortName);
                foreach (string sLine in lines) Pr.PrintLine(sLine);
            }
            else
            {
                RawPrinterHelper.SendStringToPrinter(CommFunc.ConvertDBNullToString(dr["Printer_COM"]), string.Join("\r\n", lines) + "\r\n");
            }
        }
    }
}
