using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// A pager under a grid: first, previous, next, last, and a count of pages and rows. A page
    /// change sets PageIndex and calls RefreshData, which the form points at its own loader.
    /// </summary>
    public class KsDataPage : UserControl
    {
        public delegate void RefreshPage();

        public RefreshPage RefreshData;
        public int PageSize { get; set; } = 20;
        public int PageIndex { get; set; } = 1;
        public int PageCount { get; set; }
        public int Count { get; set; }
        public int GoIndex { get; set; }

        private Button btnFirst = new Button();
        private Button btnPrev = new Button();
        private Button btnNext = new Button();
        private Button btnLast = new Button();
        private Label lblInfo = new Label();

        public KsDataPage()
        {
            int x = 0;
            foreach (Button btn in new Button[] { btnFirst, btnPrev, btnNext, btnLast })
            {
                btn.SetBounds(x, 2, 60, 27);
                x += 62;
                this.Controls.Add(btn);
            }
            btnFirst.Text = "首页";
            btnPrev.Text = "上页";
            btnNext.Text = "下页";
            btnLast.Text = "末页";
            btnFirst.Click += delegate { GoPage(1); };
            btnPrev.Click += delegate { GoPage(PageIndex - 1); };
            btnNext.Click += delegate { GoPage(PageIndex + 1); };
            btnLast.Click += delegate { GoPage(PageCount); };
            lblInfo.SetBounds(x + 4, 6, 240, 20);
            this.Controls.Add(lblInfo);
            this.Size = new Size(553, 31);
        }

        private void GoPage(int iIndex)
        {
            if (iIndex < 1 || iIndex > PageCount || iIndex == PageIndex)
            {
                return;
            }
            PageIndex = iIndex;
            GoIndex = iIndex;
            if (RefreshData != null)
            {
                RefreshData();
            }
            isEnable();
        }

        /// <summary>
        /// Enables the buttons that lead somewhere and shows the page and row counts.
        /// </summary>
        public void isEnable()
        {
            btnFirst.Enabled = btnPrev.Enabled = PageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = PageIndex < PageCount;
            lblInfo.Text = string.Format("第{0}/{1}页 共{2}条", PageCount == 0 ? 0 : PageIndex, PageCount, Count);
        }
    }
}
