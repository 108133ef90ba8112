using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 注册用户信息: what this till is registered as. Only a registered copy (software key found
    /// at login) opens it.
    /// </summary>
    public partial class frmParaUserContext : BaseForm.BaseForm
    {
        public frmParaUserContext()
        {
            InitializeComponent();
        }

        public bool isRegUser()
        {
            return SysVar.bReg;
        }

        private void frmParaUserContext_Load(object sender, EventArgs e)
        {
            lbl_Info.Text = "企业编号: " + SysVar.iCorpID.ToString() + "\r\n\r\n"
                + "门店编号: " + SysVar.iStockID.ToString() + "\r\n\r\n"
                + "收银机号: " + SysVar.sPosNumber + "\r\n\r\n"
                + "操 作 员: " + SysVar.sUCode + " " + SysVar.sUName;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
