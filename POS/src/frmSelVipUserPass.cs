using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 会员密码: sets a new password for the member iMemberID, encrypted the way the payment checks
    /// compare it (KSSecurity.Security.Encrypt). It is sent to head office through
    /// SysWcfSevice.SetMemberPassword as the encrypted text "member id,corp id,encrypted password"
    /// (the comma form GetCouponSend uses) and, once head office accepts it, kept in
    /// VIP_UserInfo.Password.
    /// </summary>
    public partial class frmSelVipUserPass : BaseForm.BaseForm
    {
        private long iMemberID = 0;

        public frmSelVipUserPass(long hMemberID)
        {
            InitializeComponent();
            iMemberID = hMemberID;
        }

        private void frmSelVipUserPass_Load(object sender, EventArgs e)
        {
            try
            {
                string sSql = "SELECT CardNo, UserName FROM VIP_UserInfo WHERE VIP_InterID = @VIP_InterID";
                SQLiteParameter[] pars = { new SQLiteParameter("@VIP_InterID", iMemberID) };
                DataTable dt = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    txtCardNo.Text = CommFunc.ConvertDBNullToString(dt.Rows[0]["CardNo"]);
                    txtUserName.Text = CommFunc.ConvertDBNullToString(dt.Rows[0]["UserName"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtNewPsw.Focus();
        }

        public override void DoOK()
        {
            if (txtNewPsw.Text == "")
            {
                MessageBox.Show("新密码不能为空!");
                txtNewPsw.Focus();
                return;
            }
            if (txtNewPsw.Text != txtNewPsw2.Text)
            {
                MessageBox.Show("两次输入的新密码不一致!");
                txtNewPsw2.Focus();
                txtNewPsw2.SelectAll();
                return;
            }
            try
            {
                string sNewPsw = KSSecurity.Security.Encrypt(txtNewPsw.Text);
                string sRequest = KSSecurity.Security.Encrypt(iMemberID.ToString() + "," + SysVar.iCorpID.ToString() + "," + sNewPsw);
                if (SysWcfSevice.SetMemberPassword(sRequest) <= 0)
                {
                    MessageBox.Show("密码修改失败!请确定网络畅通,重新提交");
                    return;
                }
                string sSql = "Update VIP_UserInfo set Password = @Password where VIP_InterID = @VIP_InterID";
                SQLiteParameter[] pars = { new SQLiteParameter("@Password", sNewPsw), new SQLiteParameter("@VIP_InterID", iMemberID) };
                string sErr = DataHelperLocal.ExecuteSQL(sSql, pars);
                if (sErr != "")
                {
                    MessageBox.Show(sErr);
                    return;
                }
                MessageBox.Show("密码修改成功!");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void frmSelVipUserPass_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    if (this.ActiveControl is Button) break;
                    e.SuppressKeyPress = true;
                    if (this.ActiveControl == txtNewPsw2)
                        DoOK();
                    else
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    break;
                case 27:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
