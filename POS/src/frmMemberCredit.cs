/*
 * Lets a cashier find a member's open credit sales and settle one with a chosen payment type. The
 * constructor fills the payment dropdown from the local PayTypeInfo table. Every search path
 * (query button, Enter in the member box, or the two on-screen keyboard buttons) calls BindsData,
 * which asks the remote service for records and binds them to binDetail, the grid's source.
 * btn_Yes_Click settles the current binDetail row, first running a mobile payment through
 * SetMobilePay when the pay type's mpayindex is 8 or 9, then posts it through SetMemberCreditPay
 * and reloads the list.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class frmMemberCredit : BaseForm.BaseForm
    {
        public frmMemberCredit()
        {
            InitializeComponent();

            // Keeps the grid to the six designer columns matched by DataPropertyName, so the extra
            // a.* fields returned by BindsData get no columns.
            gridList.AutoGenerateColumns = false;

            // Only pay types with mpayindex 0, 2, 6, 8 or 9 are offered; the mpayid value member
            // is what btn_Yes_Click later reads back through SelectedValue.
            string sql = "SELECT mpayid, mpayname FROM PayTypeInfo WHERE (mpayindex = 0) or (mpayindex = 2) or (mpayindex = 6) or (mpayindex = 8) or (mpayindex = 9) ORDER BY mpayid";
            System.Data.DataTable dtPayType = DataHelperLocal.GetDataTable(sql);
            this.cboType.DataSource = dtPayType;
            this.cboType.DisplayMember = "mpayname";
            this.cboType.ValueMember = "mpayid";
        }

        /// <summary>
        /// Overlay shown over pnl_From while a settlement runs and hidden in btn_Yes_Click's
        /// finally block.
        /// </summary>
        private Loading.OpaqueCommand cmd = new Loading.OpaqueCommand();

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmInputKey_Shown(object sender, EventArgs e)
        {
            txt_member.Focus();
        }

        /// <summary>
        /// Lists records with FApproveFlag 0 whose member card number or phone equals MemberCode,
        /// limited to SysVar.iCorpID and, when Key is not "", to one bill number. Single quotes are
        /// doubled, so O'Neil becomes O''Neil inside the literal. A null Key passes the != "" test
        /// and filters on an empty bill number. On any error the message is shown and the previous
        /// binding stays.
        /// </summary>
        private void BindsData(string Key = "",string MemberCode = "")
        {
            try
            {
                string sql = string.Format(@"SELECT b.FNumber, b.FName, b.FPhone, a.* 
                    FROM dbo.t_MemberCredit AS a INNER JOIN
                    dbo.t_Member AS b ON a.FMemberID = b.FItemID 
                    where (a.FApproveFlag = 0) and (b.FNumber = '{0}' or b.FPhone = '{0}')", (MemberCode ?? "").Replace("'", "''"));
                sql = sql + string.Format(" and a.FCorpID = {0}", SysVar.iCorpID);
                if (Key != "")
                    sql = sql + string.Format(" and a.FPosBillNo = '{0}'", (Key ?? "").Replace("'", "''"));

                System.Data.DataTable dt = SysWcfSevice.GetPosDataTableBySql(sql);
                // binDetail.Current over this view is the row btn_Yes_Click settles.
                this.binDetail.DataSource = dt.DefaultView;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("是否核销全部已上传单?", "提示", MessageBoxButtons.YesNo) == DialogResult.No) return;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnGetVipCard_Click(object sender, EventArgs e)
        {
            // Both boxes are applied together, so a leftover bill number still narrows a new
            // member search.
            BindsData(txtSendKey.Text, txt_member.Text);
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_member_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter.
            if (e.KeyChar == 13)
            {
                BindsData(txtSendKey.Text, txt_member.Text);
            }
        }

        private void btn_Yes_Click(object sender, EventArgs e)
        {
            // Shown before the try so that the finally block hides it on every path, including the
            // early returns.
            cmd.ShowOpaqueLayer(pnl_From, 125, true);
            try
            {
                // Checked before the cast below, since binDetail.Current has no row to give when
                // the list is empty.
                if (this.gridList.Rows.Count == 0)
                {
                    MessageBox.Show("没有可选择的记录！");
                    return;
                }

                System.Data.DataRow MemberCredit_row = (this.binDetail.Current as System.Data.DataRowView).Row;

                Int64 iCreditID = CommFunc.ConvertDBNullToInt64(MemberCredit_row["FCreditID"]);
                // The dropdown only holds mpayid, so the row is read again to get mpayindex, which
                // picks the payment path.
                int iPayType = CommFunc.ConvertDBNullToInt32(cboType.SelectedValue.ToString());
                string sql = "SELECT mpayid, mpayindex, mpayzdm FROM PayTypeInfo WHERE mpayid =" + iPayType.ToString();
                System.Data.DataTable dtPayType = DataHelperLocal.GetDataTable(sql);
                if (dtPayType.Rows.Count == 0)
                {
                    MessageBox.Show("没此付款方式明细,请检查!", "提示");
                    return;
                }

                System.Data.DataRow drPayType = dtPayType.Rows[0];
                string sWoSaiNo = "";
                string sBillNo = CommFunc.ConvertDBNullToString(MemberCredit_row["FPosBillNo"]);
                string sMsg = "确定要核销单号[" + sBillNo + "]的赊帐数据吗？";
                if (MessageBox.Show(sMsg, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // For index 9 or 8 a non-zero amount goes through SetMobilePay; an empty
                    // result aborts before anything is sent to the service, while a zero amount
                    // skips payment and sends an empty serial.
                    if (CommFunc.ConvertDBNullToInt32(drPayType["mpayindex"]) == 9)
                    {
                        decimal dAmount = SysFunction.ConvertToDecimal(MemberCredit_row["FAmount"]);
                        if (dAmount != 0M)
                        {
                            sWoSaiNo = SetMobilePay(dAmount, sBillNo, 9);
                            if (sWoSaiNo == "")
                            {
                                MessageBox.Show("微信付款失败！", "提示：");
                                return;
                            }
                        }
                    }

                    if (CommFunc.ConvertDBNullToInt32(drPayType["mpayindex"]) == 8)
                    {
                        decimal dAmount = SysFunction.ConvertToDecimal(MemberCredit_row["FAmount"]);
                        sWoSaiNo = "";
                        if (dAmount != 0M)
                        {
                            sWoSaiNo = SetMobilePay(dAmount, sBillNo, 8);
                            if (sWoSaiNo == "")
                            {
                                MessageBox.Show("移动支付失败！", "提示：");
                                return;
                            }
                        }
                    }

                    // The payment serial from SetMobilePay and the bill number travel with the
                    // credit and member ids so the service can match this settlement to the
                    // record.
                    Models.MemberCreditModel cm = new Models.MemberCreditModel(
                    SysVar.iCorpID,
                    SysVar.iUserID,
                    CommFunc.ConvertDBNullToInt64(MemberCredit_row["FMemberID"]),
                    iPayType,
                    CommFunc.ConvertDBNullToDecimal(MemberCredit_row["FAmount"]),
                    -1,
                    CommFunc.ConvertDBNullToInt64(MemberCredit_row["FCreditID"]),
                    sWoSaiNo,
                    CommFunc.ConvertDBNullToString(MemberCredit_row["FPosBillNo"])
                    );
                    System.Data.DataTable dtTmp = SysWcfSeviceMember.SetMemberCreditPay(cm);
                    // A null or empty table is reported as the remote server being unreachable.
                    if (dtTmp == null || dtTmp.Rows.Count == 0)
                    {
                        MessageBox.Show("赊帐消费失败，远程服务器无法访问。");
                        return;
                    }

                    // A negative FCreditID in the first row means the service refused the
                    // settlement; its reason comes in FMassage.
                    Int64 iCreID = CommFunc.ConvertDBNullToBtInt(dtTmp.Rows[0]["FCreditID"]);

                    if (iCreID < 0)
                    {
                        MessageBox.Show("赊帐消费失败，错误：。" + CommFunc.ConvertDBNullToString(dtTmp.Rows[0]["FMassage"]));
                        return;
                    }

                    // Reloads without the bill-number filter, even when txtSendKey has text.
                    this.BindsData("", txt_member.Text);

                    MessageBox.Show("赊帐核销成功。");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }

        /// <summary>
        /// Returns a payment serial, or "" on failure. With mbPay_type 0 no payment dialog opens:
        /// shop id "8888" yields "00", which the caller treats as success, and any other id shows a
        /// message and returns "". Otherwise a modal frmMobilePay takes the amount, bill and pay
        /// type, and only an OK result returns its Wosai_No.
        /// </summary>
        private string SetMobilePay(decimal Amount, string sBillNo, int iPayType)
        {
            if (SysVar.mbPay_type == 0)
            {
                if (SysVar.mbPay_shopid != "8888")
                {
                    MessageBox.Show("未绑定移动支付，请联系软件服务商开通。");
                    return "";
                }
                else
                {
                    return "00";
                }
            }
            else
            {
                MobilePay.frmMobilePay frmMobilePay = new MobilePay.frmMobilePay("会员充值", Amount.ToString(), sBillNo, iPayType, null);
                frmMobilePay.ShowDialog();
                if (frmMobilePay.DialogResult == DialogResult.OK)
                    return CommFunc.ConvertDBNullToString(frmMobilePay.Result.Wosai_No);
                else
                    return "";
            }
        }

        private void frmMemberCredit_Load(object sender, EventArgs e)
        {
            this.txt_member.Focus();
        }

        private void btn_key1_Click(object sender, EventArgs e)
        {
            // An empty input leaves the box and the list unchanged; otherwise the value fills the
            // member box and a search runs at once.
            string sValue = SysFunction.GetInpurCharKey(this, "请输入", "会员卡号/手机号:", false);
            if (sValue != "")
            {
                this.txt_member.Text = sValue;
                this.btnGetVipCard_Click(null, null);
            }
        }

        private void btn_KeyBoard_Click(object sender, EventArgs e)
        {
            // Same as btn_key1_Click but for the bill number; the search also uses whatever is in
            // txt_member.
            string sValue = SysFunction.GetInpurCharKey(this, "请输入", "零售单号:", false);
            if (sValue != "")
            {
                this.txtSendKey.Text = sValue;
                this.btnGetVipCard_Click(null, null);
            }
        }
    }
}
