/*
 * Acts as the entry screen before shopping. On load it replaces the built-in advert and logo with
 * files from the Images folder when those exist. The Begin button closes the form, first demanding
 * a new shift when none is active, while the member button returns Yes instead.
 */
using BaseLib;
using System;
using System.IO;
using System.Windows.Forms;
using HZH_Controls.Forms;

namespace POS
{
    public partial class frmMainEtnry : FrmBase
    {
        public frmMainEtnry()
        {
            InitializeComponent();
        }

        private void ucBtn_Begin_BtnClick(object sender, EventArgs e)
        {
            // A class ID of 0 means no active shift; if the shift dialog is not confirmed with OK,
            // the form stays open.
            if (SysVar.iClassID == 0)
            {
                System.Windows.Forms.MessageBox.Show("当前班次已被清除，请重新当班再进行结帐！");
                frmClassBegin FrmClassBeginObj = new frmClassBegin();
                if (FrmClassBeginObj.ShowDialog() != DialogResult.OK) return;
            }
            this.Close();
        }

        private void ucBtn_GotoMember_BtnClick(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and lets the
            // caller tell this path apart from Begin.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void frmMainEtnry_Load(object sender, EventArgs e)
        {
            string sPicFilePath = Application.StartupPath + "\\Images\\Advert_Desktop.jpg";
            // If a file is missing, the image embedded by the designer stays in place.
            if (File.Exists(sPicFilePath))
            {
                pic_DesktopAdvert.Image = System.Drawing.Image.FromFile(sPicFilePath);
            }

            sPicFilePath = Application.StartupPath + "\\Images\\ShopLogo.jpg";
            if (File.Exists(sPicFilePath))
            {
                pic_ShopLogo.Image = System.Drawing.Image.FromFile(sPicFilePath);
            }

            SysClass.setNorlaDor(true, 33009u);
        }
    }
}
