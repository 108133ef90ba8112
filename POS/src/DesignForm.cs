using System;
using System.IO;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 报表设计: edits a Grid++Report template. The caller loads the template into the report and
    /// attaches it with its file name; 保存 writes the report back to that file.
    /// </summary>
    public partial class DesignForm : Form
    {
        private grproLib.GridppReport mReport = null;
        private string mFileName = "";

        /// <summary>
        /// True once the template has been saved.
        /// </summary>
        public bool IsSave = false;

        public DesignForm()
        {
            InitializeComponent();
        }

        public void AttachReport(grproLib.GridppReport report, string fileName)
        {
            mReport = report;
            mFileName = fileName;
            this.Text = "报表设计 - " + Path.GetFileName(fileName);
            this.lbl_FileName.Text = fileName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (mReport == null) return;
            // A new till has no Report folder until templates are first downloaded.
            Directory.CreateDirectory(Path.GetDirectoryName(mFileName));
            if (mReport.SaveToFile(mFileName))
            {
                IsSave = true;
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
