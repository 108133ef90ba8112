using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// Base of the suite's forms. ksPageGroup reports a pressed button through ItemClick; the
    /// forms override FormShowed (run once the form is first shown), DoOK and ItemClick.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            this.Shown += new EventHandler(this.FormShowed);
        }

        protected virtual void FormShowed(object sender, EventArgs e)
        {
        }

        public virtual void DoOK()
        {
        }

        public virtual void ItemClick(string sID, int iFlag)
        {
        }

        /// <summary>
        /// Takes the shop's icon, Images\WebICO.ico in the program folder, when it is there.
        /// </summary>
        public void SetFormICO()
        {
            string sFile = Path.Combine(Application.StartupPath, "Images", "WebICO.ico");
            if (File.Exists(sFile))
            {
                this.Icon = new Icon(sFile);
            }
        }
    }
}
