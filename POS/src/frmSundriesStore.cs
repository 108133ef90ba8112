/*
 * Runs a storage counter for sundry items. The top box searches stored slips by serial number and
 * hands out a chosen quantity, the grid lists balances, and the lower box books a new deposit for
 * a member. Searches and both postings go through stored procedures on SysWcfSevice, item lookup
 * reads the local ProductK table, and member lookup goes through SysMemberService. The tables
 * returned by a claim and by a deposit are kept in dt_out and dt_in. The print buttons, or
 * auto-print when the checkbox is ticked, pass those rows to report templates through FetchRecord
 * handlers. SetStatus switches the deposit box between editing and saved states, and the F4 to F6
 * shortcuts follow the button visibility it sets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing.Printing;
using Newtonsoft.Json;
using ControlLib;
using System.Data.SqlTypes;
using AForge.Video.DirectShow;
using Model;

namespace POS
{
    public partial class frmSundriesStore : BaseForm.BaseForm
    {
        /// <summary>
        /// There is one report object per slip type, so each keeps its own FetchRecord handler and
        /// loaded template.
        /// </summary>
        protected grproLib.GridppReport Report_Out = new grproLib.GridppReport();
        protected grproLib.GridppReport Report_In = new grproLib.GridppReport();
        public WaterTextBox txtSendKey;
        /// <summary>
        /// These hold the results of the latest claim and the latest deposit, which the print
        /// buttons and FetchRecord handlers read. Each stays null until its first posting and is
        /// replaced by every later one, including an empty or null result from a failed posting.
        /// </summary>
        DataTable dt_out = null;
        DataTable dt_in = null;
        /// <summary>
        /// 初始化参数
        /// </summary>
        public frmSundriesStore()
        {
            InitializeComponent();
            // Grid columns are fixed in the designer and bound by DataPropertyName, so fields the
            // procedure returns but the grid does not show, such as FItemID, add no columns.
            gridPos.AutoGenerateColumns = false;
            // Wiring the handlers here means every later Print call refills the report from dt_out
            // or dt_in.
            Report_Out.FetchRecord += new grproLib._IGridppReportEvents_FetchRecordEventHandler(ReportFetchRecord_Out);
            Report_In.FetchRecord += new grproLib._IGridppReportEvents_FetchRecordEventHandler(ReportFetchRecord_In);
        }
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);

            txtSendKey.Focus();
        }
        protected void GetSundriesStore()
        {
            // Single quotes in the search key are doubled so the text stays inside its SQL
            // literal; for example, ab'c is sent as 'ab''c'.
            string sSql = string.Format(@"Exec pr_Pos_GetSundriesStore {0},'{1}'", SysVar.iCorpID, txtSendKey.Text.Replace("'", "''"));
            DataTable dt = SysWcfSevice.GetPosDataTableBySql(sSql);
            // Replacing the data source resets the grid and its current row, which the claim
            // handler later reads as binDetail.Current.
            binDetail.DataSource = dt;
        }
        public override void DoOK()
        {
            DialogResult = DialogResult.OK;
        }
        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                // 13 is Enter and 118 is F7, so either key runs the search from this box.
                case 13:
                case 118:
                    GetSundriesStore();
                    break;
            }
        }
        private void btnGetVipCard_Click(object sender, EventArgs e)
        {
            GetSundriesStore();
        }
        /// <summary>
        /// KeyPreview is set on the form, so these shortcuts fire whichever control has focus.
        /// </summary>
        private void frmSelVipUser_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 27:
                    btn_Close_Click(null, null);
                    break;
                // Up and Down move the current row of binDetail, and the key is marked handled so
                // the focused control does not also act on it.
                case 38:
                    e.Handled = true;
                    binDetail.MovePrevious();
                    break;
                case 40:
                    e.Handled = true;
                    binDetail.MoveNext();
                    break;
                case (int)Keys.F3:
                    btnPrin_Click(null, null);
                    break;
                case (int)Keys.F4:
                    // F4, F5 and F6 act only while SetStatus has their button visible, so after a
                    // save F5 is ignored until New resets the box.
                    if (btn_New.Visible) btn_New_Click(null, null);
                    break;
                case (int)Keys.F5:
                    if (btn_Save.Visible) btn_Save_Click(null,null);
                    break;
                case (int)Keys.F6:
                    if (btn_Print.Visible) btn_Print_Click(null, null);
                    break;
                case (int)Keys.F7:
                    // F7 with an empty key only moves focus; otherwise it also runs the search.
                    if (txtSendKey.Text == "")
                    {
                        txtSendKey.Focus();
                    }
                    else
                    {
                        txtSendKey.Focus();
                        GetSundriesStore();
                    }

                    break;
                case (int)Keys.F8:
                    btnSpareJe_Click(null, null);
                    break;
            }
        }

        private void frmSelVipUser_Load(object sender, EventArgs e)
        {
            SetStatus(0);

            bool bTag = false;
            // The auto-print choice is read from the Local section of the ini file; only a stored
            // 1 ticks the box, and any other value leaves it clear.
            if (CommFunc.ConvertDBNullToInt32(API.IniReadValueDe("Local", "AutoPrintSund", API.sIniFile)) == 1) bTag = true;
            chb_PrintFlag.Checked = bTag;
        }


        private void frmSelVipUser_Shown(object sender, EventArgs e)
        {
            //设置DataGridView属性
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            // Headers get their own foreground colour, and EnableHeadersVisualStyles is turned off
            // below so visual styles do not override these header styles.
            headerStyle.ForeColor = Color.FromArgb(0, 102, 153);
            foreach (DataGridViewColumn column in gridPos.Columns)
            {
                column.HeaderCell.Style = headerStyle;
            }

            gridPos.EnableHeadersVisualStyles = false;

            txtSendKey.Focus();

            // Fills the grid once on show, using whatever the search box currently holds.
            GetSundriesStore();
        }
        /// <summary>
        /// 满足5.1改动设置
        /// </summary>
        /// <param name="iType"></param>
        public void A_SetDataType(int iType)
        {
            // Type 2 hides the whole claim side (print slip, claim button and balance grid); any
            // other value shows it.
            if (iType == 2)
            {
                btnPrin.Visible = false;
                btnSpareJe.Visible = false;
                gbxSpareJe.Visible = false;
            }
            else
            {
                btnPrin.Visible = true;
                btnSpareJe.Visible = true;
                gbxSpareJe.Visible = true;
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // The auto-print choice is saved back only here, as 1 or 0, before the dialog closes
            // with Cancel.
            int bTag = 0;
            if (chb_PrintFlag.Checked) bTag = 1;
            string sParaName = "AutoPrintSund";
            API.IniWriteValueEn("Local", sParaName, bTag.ToString(), API.sIniFile);

            DialogResult = DialogResult.Cancel;
        }

        private void txt_TimesQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) passes; any other non-digit is swallowed.
            if (e.KeyChar == (char)8) return;
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            } 
        }

        private void gridPos_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the grid claims the selected row, the same as F8 or the claim button.
            if (e.KeyValue == 13)
            {
                e.Handled = true;
                btnSpareJe_Click(null, null);
            }
        }

        private void btnSpareJe_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list means binDetail.Current has no row, so the claim stops before
                // reading it.
                if (binDetail.Count < 1)
                {
                    MessageBox.Show("没有选择寄存物品，无法领取！");
                    return;
                }
                DataRow dtRow = ((DataRowView)binDetail.Current).Row;
                string sMen = "";
                decimal dFQty = CommFunc.ConvertDBNullToDecimal(dtRow["FQty"]);
                // The requested count must not exceed the balance. For example, a balance of 3
                // with 5 requested is refused, while 3 of 3 goes through.
                if (dFQty < (decimal)CommFunc.ConvertDBNullToInt32(nud_Qty.Value))
                {
                    sMen = "寄存物品[" + CommFunc.ConvertDBNullToString(dtRow["FName"]) + "]结余不足。";
                    MessageBox.Show(sMen);
                    return;
                }

                sMen = "确认领取[" + CommFunc.ConvertDBNullToString(dtRow["FName"]) + "][" + nud_Qty.Value.ToString()+"]" + CommFunc.ConvertDBNullToString(dtRow["FUnitName"]) + "吗？";
                // Yes is the default button; answering No leaves everything unchanged.
                if (MessageBox.Show(sMen, "询问",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                        return;
                }

                // The row's FItemID identifies the stored slip. The procedure receives the corp,
                // that ID and the quantity, and its returned rows become the claim slip data.
                decimal dKeepQty = nud_Qty.Value;
                long iItemID = CommFunc.ConvertDBNullToInt64(dtRow["FItemID"]);

                string strSql = "exec pr_Pos_SendSundriesStore {0},{1},{2}";
                strSql = string.Format(strSql, SysVar.iCorpID, iItemID,dKeepQty);
                dt_out = SysWcfSevice.GetPosDataTableBySql(strSql);

                // A non-empty result counts as success. The list is refreshed with the
                // still-filled search key, the slip is printed if auto-print is on, and only then
                // is the key cleared for the next search.
                if (dt_out != null && dt_out.Rows.Count > 0)
                {
                    GetSundriesStore();
                    if (chb_PrintFlag.Checked) btnPrin_Click(null, null);

                    MessageBox.Show("领取成功！");
                    txtSendKey.Clear();
                    txtSendKey.Focus();
                }
                else
                {
                    MessageBox.Show("领取失败！");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示：");
            }
        }

        private void nud_Qty_Enter(object sender, EventArgs e)
        {
            // Selects the value's text so typing replaces it; for example, a value of 12 selects
            // two characters.
            nud_Qty.Select(0, nud_Qty.Value.ToString().Length);
        }

        private void nud_Qty_KeyDown(object sender, KeyEventArgs e)
        {
             
        }

        private void gridPos_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an empty grid does nothing instead of showing the no-item message.
            if (binDetail.Count > 0)
            {
                btnSpareJe_Click(null, null);
            }
        }
        /// <summary>
        /// 设置页面状态
        /// type=0 初始
        /// type=1 保存后
        /// </summary>
        /// <param name="type"></param>
        private void SetStatus(int type)
        {
            switch (type)
            {
                // State 0 clears the deposit fields, resets the quantity to 1 and the fee to 0,
                // unlocks input and offers only Save.
                case 0:
                    
                    txtCardNo.Text = "";
                    txtFNumber.Text = "";
                    txtFOwner.Text = "";
                    txtFTelephone.Text = "";
                    txtFMember.Text = "";
                    txtFName.Text = "";
                    txtFUnitName.Text = "";
                    nudFQty.Value = 1;
                    nudFAmount.Value = 0;

                    txtFNumber.Enabled = true;
                    txtFOwner.Enabled = true;
                    txtFTelephone.Enabled = true;
                    txtFMember.Enabled = true;
                    txtFUnitName.Enabled = true;
                    txtFName.Enabled = true;
                    nudFQty.Enabled = true;
                    nudFAmount.Enabled = true;
                    btn_Save.Visible = true;
                    btn_New.Visible = false;
                    btn_Print.Visible = false;

                    txtFNumber.Focus();
                    break;
                // State 1 locks the saved deposit on screen and swaps Save for New and Print, so
                // the same entry cannot be saved again by button or by F5.
                case 1:
                    txtFNumber.Enabled = false;
                    txtFOwner.Enabled = false;
                    txtFTelephone.Enabled = false;
                    txtFMember.Enabled = false;
                    txtFUnitName.Enabled = false;
                    txtFName.Enabled = false;
                    nudFQty.Enabled = false;
                    nudFAmount.Enabled = false;
                    btn_Save.Visible = false;
                    btn_New.Visible = true;
                    btn_Print.Visible = true;

                    break;
            }
        }

        private void btn_New_Click(object sender, EventArgs e)
        {

            SetStatus(0);
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // The name and owner boxes are read-only and are filled only by the item and member
            // lookups, which also set the Tag IDs passed below. Empty text therefore means no
            // lookup succeeded.
            if (txtFName.Text.Trim() == "")
            {
                MessageBox.Show("没有选择商品！");
                txtFNumber.Focus();
                return;
            }
            if (txtFOwner.Text.Trim() == "")
            {
                MessageBox.Show("没有选择会员！");
                txtFMember.Focus();
                return;
            }
            // Arguments in order: item ID, corp, user, member ID, quantity, fee.
            string strSql = @"exec pr_Pos_SetSundriesStore {0},{1},{2},{3},{4},{5}";

            strSql = string.Format(strSql, CommFunc.ConvertDBNullToInt32(txtFName.Tag), SysVar.iCorpID, SysVar.iUserID, CommFunc.ConvertDBNullToInt32(txtFOwner.Tag), CommFunc.ConvertDBNullToDecimal(nudFQty.Value), CommFunc.ConvertDBNullToDecimal(nudFAmount.Value));

            dt_in = SysWcfSevice.GetPosDataTableBySql(strSql);

            // The first returned row's FBillNo is shown as the new slip number, and the whole
            // table stays in dt_in for printing.
            if (dt_in != null && dt_in.Rows.Count > 0)
            {
                txtCardNo.Text = CommFunc.ConvertDBNullToString(dt_in.Rows[0]["FBillNo"]);
                SetStatus(1);
                GetSundriesStore();

                if (chb_PrintFlag.Checked) btn_Print_Click(null, null);
            }
           else
           {
               MessageBox.Show("保存失败！");
           }
        }
        private void frmSundriesStore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into Tab so focus walks through the fields, which in turn fires the
            // Leave lookups on the item code and member card boxes.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Opens the goods picker seeded with sLocal. A non-empty txtResult after OK is treated as
        /// an item ID and looked up with iTag 1.
        /// </summary>
        private void A_GetGoods(string sLocal)
        {
            string sResult = "";
            frmGoods frm = new frmGoods();
            frm.txtKey.Text = sLocal;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                sResult = frm.txtResult.Text;
            }
            // The picker is disposed whether or not it returned OK.
            frm.Dispose();
            if (sResult != "")
            {
                GetGoodsInfo(sResult, 1);
            }
        }

        private void GetGoodsInfo(string sNumber, int iTag)
        {

            try
            {
                sNumber = sNumber.Trim();
                // Blank or all-space input is ignored, leaving the current item fields as they
                // are.
                if (sNumber.Length == 0) return;

                string strSql = "";
                if (iTag == 0)
                {
                    string sKey = sNumber.Replace("'", "''");
                    // A code search matches FNumber exactly, or prtm, prpym or prmc by substring,
                    // limited to isuse values between 0 and 3 exclusive. Quotes are doubled as in
                    // the store search.
                    strSql = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FNumber = '" + sKey + "' or prtm like '%" + sKey + "%' or  prpym like '%" + sKey + "%' or prmc like '%" + sKey + "%')";
                }
                else
                {
                    // Any other tag expects a numeric ID; non-numeric text throws, and the catch
                    // below reports it.
                    long lItemID = long.Parse(sNumber);
                    strSql = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FItemID = " + lItemID.ToString() + ")";
                }
                DataTable objDataTable = DataHelperLocal.GetDataTable(strSql);
                if (objDataTable.Rows.Count == 0)
                {
                    MessageBox.Show("该不存在。");
                    txtFName.Text = "";
                    txtFName.Tag = null;
                    txtFUnitName.Text = "";
                    txtFNumber.SelectAll();
                    txtFNumber.Focus();
                    return;
                }
                else if (objDataTable.Rows.Count > 1)
                {
                    A_GetGoods(sNumber);
                    return;
                }
                else
                {
                    DataRow objRow = objDataTable.Rows[0];
                    txtFName.Text = CommFunc.ConvertDBNullToString(objRow["prmc"]);
                    txtFUnitName.Text = CommFunc.ConvertDBNullToString(objRow["UnitName"]);
                    // The Tag holds the item ID as text, and Save converts it back to a number.
                    txtFName.Tag = CommFunc.ConvertDBNullToString(objRow["FItemID"]);

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("应用程序异常！" + ex.Message, "系统消息");
            }
        }

        private void txtFNumber_DoubleClick(object sender, EventArgs e)
        {
            A_GetGoods("");
        }

        private void btn_GetGoods_Click(object sender, EventArgs e)
        {
            A_GetGoods("");
        }
        private string sLoca_goods = "";
        /// <summary>
        /// Remembers the code on entry so Leave queries only when the text changed; for example,
        /// tabbing through an unchanged A01 runs no lookup.
        /// </summary>
        private void txtFNumber_Enter(object sender, EventArgs e)
        {
            sLoca_goods = txtFNumber.Text;
        }

        private void txtFNumber_Leave(object sender, EventArgs e)
        {
            if (sLoca_goods == txtFNumber.Text) return;
            GetGoodsInfo(txtFNumber.Text, 0);
            sLoca_goods = txtFNumber.Text;
        }

        private string sLoca_member = "";
        private void txtFMember_Enter(object sender, EventArgs e)
        {
            sLoca_member = txtFMember.Text;
        }

        protected void GetVipInfo(Int64 sMemberID)
        {
            // A lookup needs either card text or a member ID; with neither, it prompts and stops.
            if (txtFMember.Text == "" && sMemberID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            SysMemberService _SysMemberServiceObj = new SysMemberService();
            DataTable vipInfo = _SysMemberServiceObj.GetMemberInfo(txtFMember.Text, sMemberID, true);
            // An unknown member clears the name and its Tag, so Save then refuses the deposit.
            if (!(vipInfo.Rows.Count > 0))
            {
                MessageBox.Show("该会员不存在！");
                txtFOwner.Text = "";
                txtFOwner.Tag = null;
                return;
            }
            DataRow vipRow = vipInfo.Rows[0];

            txtFOwner.Text = CommFunc.ConvertDBNullToString(vipRow["UserName"]);
            txtFTelephone.Text = CommFunc.ConvertDBNullToString(vipRow["Telephone"]);

            // The member ID is stored as text in the Tag for Save.
            txtFOwner.Tag = CommFunc.ConvertDBNullToInt32(vipRow["VIP_InterID"]).ToString();

            txtFMember.Focus();
            // Focus returns to the card box with the caret placed after its text.
            txtFMember.SelectionStart = 500;
        }

        private void txtFMember_Leave(object sender, EventArgs e)
        {
            // Leaving with the same card text skips the lookup. Clearing text that was filled
            // before triggers GetVipInfo with nothing to search, which shows its prompt.
            if (sLoca_member == txtFMember.Text) return;
            GetVipInfo(0);
            sLoca_member = txtFMember.Text;
        }

        private void nudFQty_Enter(object sender, EventArgs e)
        {
            nudFQty.Select(0, nudFQty.Value.ToString().Length);
        }

        private void nudFAmount_Enter(object sender, EventArgs e)
        {
            nudFAmount.Select(0, nudFAmount.Value.ToString().Length);
        }
        /// <summary>
        /// 打印领取凭证
        /// </summary>
        private void btnPrin_Click(object sender, EventArgs e)
        {
            // Only the latest claim can be printed; before any claim, or after one that returned
            // no rows, there is nothing to print.
            if (dt_out == null || dt_out.Rows.Count == 0)
            {
                MessageBox.Show("没有领取记录，无法打印！");
                return;
            }
            PrintReport(Report_Out, "SundriesOut.grf");
        }

        /// <summary>
        /// 打印存入凭证
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Only the latest saved deposit can be printed, from the rows kept in dt_in.
            if (dt_in == null || dt_in.Rows.Count == 0)
            {
                MessageBox.Show("没有存入记录，无法打印！");
                return;
            }
            PrintReport(Report_In, "SundriesIn.grf");
        }

        /// <summary>
        /// Prints a slip with its template under Report. The report's FetchRecord handler
        /// (ReportFetchRecord_Out or _In) supplies the records.
        /// </summary>
        private void PrintReport(grproLib.GridppReport report, string sFileName)
        {
            // Templates sit in a Report folder under the executable's folder; for example,
            // SundriesIn.grf is loaded from the startup path plus \Report\SundriesIn.grf.
            string grfFileName = Application.StartupPath + "\\Report\\" + sFileName;
            if (!report.LoadFromFile(grfFileName))
            {
                MessageBox.Show("找不到打印模板：" + grfFileName);
                return;
            }
            // Printing makes the report raise FetchRecord, which fills its records from the
            // matching table.
            report.Print(false);
        }

        /// <summary>
        /// 凭证操作
        /// </summary>
        private void ReportFetchRecord_Out()
        {
            // The recordset is emptied first so a reprint does not repeat earlier rows, and each
            // table row then becomes one Append and Post record.
            Report_Out.DetailGrid.Recordset.Empty();//清空记录集
            foreach (DataRow dtrow in dt_out.Rows)
            {
                Report_Out.DetailGrid.Recordset.Append();//添加记录
                //添加数据
                Report_Out.FieldByName("寄存流水号").AsString = CommFunc.ConvertDBNullToString(dtrow["FBillNo"]);
                Report_Out.FieldByName("物品编码").AsString = CommFunc.ConvertDBNullToString(dtrow["FNumber"]);
                Report_Out.FieldByName("物品名称").AsString = CommFunc.ConvertDBNullToString(dtrow["FName"]);
                Report_Out.FieldByName("单位").AsString = CommFunc.ConvertDBNullToString(dtrow["FUnitName"]);
                Report_Out.FieldByName("数量").AsFloat = CommFunc.ConvertDBNullToFloat(dtrow["FQty"]);
                // Only the claim slip carries 领取数量, taken from FSendQty; all field names here are
                // looked up by name in the loaded template.
                Report_Out.FieldByName("领取数量").AsFloat = CommFunc.ConvertDBNullToFloat(dtrow["FSendQty"]);
                Report_Out.FieldByName("日期").AsDateTime = CommFunc.ConvertDBNullToDateTime(dtrow["FDate"]);
                Report_Out.FieldByName("保管费").AsFloat = CommFunc.ConvertDBNullToFloat(dtrow["FAmount"]);
                Report_Out.FieldByName("存取人").AsString = CommFunc.ConvertDBNullToString(dtrow["FOwner"]);
                Report_Out.FieldByName("联系电话").AsString = CommFunc.ConvertDBNullToString(dtrow["FTelephone"]);
                Report_Out.FieldByName("证件号码").AsString = CommFunc.ConvertDBNullToString(dtrow["FCertificate"]);
                Report_Out.DetailGrid.Recordset.Post();//提交记录
            }
        }
        private void ReportFetchRecord_In()
        {
            // Mirrors the claim handler for the deposit slip, without the claimed-quantity field.
            Report_In.DetailGrid.Recordset.Empty();//清空记录集
            foreach (DataRow dtrow in dt_in.Rows)
            {
                Report_In.DetailGrid.Recordset.Append();//添加记录
                //添加数据
                Report_In.FieldByName("寄存流水号").AsString = CommFunc.ConvertDBNullToString(dtrow["FBillNo"]);
                Report_In.FieldByName("物品编码").AsString = CommFunc.ConvertDBNullToString(dtrow["FNumber"]);
                Report_In.FieldByName("物品名称").AsString = CommFunc.ConvertDBNullToString(dtrow["FName"]);
                Report_In.FieldByName("单位").AsString = CommFunc.ConvertDBNullToString(dtrow["FUnitName"]);
                Report_In.FieldByName("数量").AsFloat = CommFunc.ConvertDBNullToFloat(dtrow["FQty"]);
                Report_In.FieldByName("日期").AsDateTime = CommFunc.ConvertDBNullToDateTime(dtrow["FDate"]);
                Report_In.FieldByName("保管费").AsFloat = CommFunc.ConvertDBNullToFloat(dtrow["FAmount"]);
                Report_In.FieldByName("存取人").AsString = CommFunc.ConvertDBNullToString(dtrow["FOwner"]);
                Report_In.FieldByName("联系电话").AsString = CommFunc.ConvertDBNullToString(dtrow["FTelephone"]);
                Report_In.FieldByName("证件号码").AsString = CommFunc.ConvertDBNullToString(dtrow["FCertificate"]);
                Report_In.DetailGrid.Recordset.Post();//提交记录
            }
        }
    }
}
