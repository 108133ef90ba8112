using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 其它功能: one button per action that frmMainWin.btnOther_Click carries out. A button puts
    /// its action id (its Tag) into txtKey and closes with OK; SysFunction.SetOtherID reads it.
    /// </summary>
    public partial class frmOther : BaseForm.BaseForm
    {
        public frmOther()
        {
            InitializeComponent();
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            this.txtKey.Text = Convert.ToString(((Button)sender).Tag);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmOther_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27)
            {
                this.Close();
            }
        }
    }
}
