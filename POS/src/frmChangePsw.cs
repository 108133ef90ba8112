using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 修改密码: sets a new password for the logged-in cashier in handlers, encrypted the way
    /// frmLogin compares it (KSSecurity.Security.Encrypt). The constructor takes the current
    /// password, e.g. the default one the login found.
    /// </summary>
    public partial class frmChangePsw : BaseForm.BaseForm
    {
        public frmChangePsw(string sOldPassword)
        {
            InitializeComponent();
            txtOldPsw.Text = sOldPassword;
        }

        private void frmChangePsw_Load(object sender, EventArgs e)
        {
            txtUser.Text = SysVar.sUCode + " " + SysVar.sUName;
        }

        private void frmChangePsw_Shown(object sender, EventArgs e)
        {
            txtNewPsw.Focus();
        }

        public override void DoOK()
        {
            try
            {
                string sSql = "SELECT password FROM handlers WHERE haID = @haID";
                SQLiteParameter[] pars = { new SQLiteParameter("@haID", SysVar.iUserID) };
                DataTable dt = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("用户不存在!");
                    return;
                }
                if (CommFunc.ConvertDBNullToString(dt.Rows[0]["password"]) != KSSecurity.Security.Encrypt(txtOldPsw.Text))
                {
                    MessageBox.Show("原密码错误!");
                    txtOldPsw.Focus();
                    txtOldPsw.SelectAll();
                    return;
                }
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
                if (txtNewPsw.Text == txtOldPsw.Text)
                {
                    MessageBox.Show("新密码不能与原密码相同!");
                    txtNewPsw.Focus();
                    txtNewPsw.SelectAll();
                    return;
                }

                string sNewPsw = KSSecurity.Security.Encrypt(txtNewPsw.Text);
                sSql = "Update handlers set password = @password where haID = @haID";
                SQLiteParameter[] pars2 = { new SQLiteParameter("@password", sNewPsw), new SQLiteParameter("@haID", SysVar.iUserID) };
                string sErr = DataHelperLocal.ExecuteSQL(sSql, pars2);
                if (sErr != "")
                {
                    MessageBox.Show(sErr);
                    return;
                }

                // A remembered password is kept in step, so the next login does not offer the old one.
                if (CommFunc.ConvertDBNullToInt32(API.IniReadValueDe("Local", "RememberPsd", API.sIniFile)) == 1)
                    API.IniWriteValueEn("Local", "UserPassword", sNewPsw, API.sIniFile);

                MessageBox.Show("密码修改成功!");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void frmChangePsw_KeyDown(object sender, KeyEventArgs e)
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
                    this.Close();
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
