using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 快捷键: the keys the main window handles in A_SetMyKeyDown, read-only.
    /// </summary>
    public partial class frmShortcutKey : BaseForm.BaseForm
    {
        public frmShortcutKey()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmShortcutKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27)
            {
                this.Close();
            }
        }
    }
}
