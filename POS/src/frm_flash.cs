using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Start-up splash: shows a wait message while the caller loads. Callers close it when done;
    /// a splash left open hides itself once another window takes the focus.
    /// </summary>
    public partial class frm_flash : Form
    {
        public frm_flash(string sMessage)
        {
            InitializeComponent();
            if (sMessage != "") lbl_Message.Text = sMessage;
        }

        private void frm_flash_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
