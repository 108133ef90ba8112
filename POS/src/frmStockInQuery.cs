using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 单据导入: asks for the number of a bill to import into the label list. The caller sets the
    /// caption and lbFlag and reads txtSendKey after OK.
    /// </summary>
    public partial class frmStockInQuery : Form
    {
        /// <summary>
        /// iDataType is the kind of bill (frmGoodsLabelPrint's DataType); the caller's caption
        /// already names it.
        /// </summary>
        public frmStockInQuery(int iDataType)
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            txtSendKey.Text = txtSendKey.Text.Trim();
            if (txtSendKey.Text == "")
            {
                MessageBox.Show("请输入单号!");
                txtSendKey.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
