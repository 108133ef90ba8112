using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// The AI goods list's page of KsGoodsButtonXP buttons, placed straight in its own Controls
    /// (frmGoodsAIList walks them there). A pressed button reports its key with Flag to the
    /// form's ItemClick.
    /// </summary>
    public class ksPageGroupXp : UserControl
    {
        public Size childBtnSize = new Size(1, 1);
        public int Flag { get; set; }
        public string KeyField { get; set; } = "UID";
        public string NameField { get; set; } = "FName";
        public string GroupText { get; set; } = "";
        public DataTable DataSource { get; set; }
        private int iFirst = 0;
        private decimal dAmountQty = 0;

        private int PageSize()
        {
            int iColums = Math.Max(1, (this.Width - 5) / (childBtnSize.Width + 5));
            int iRows = Math.Max(1, (this.Height - 5) / (childBtnSize.Height + 5));
            return iColums * iRows;
        }

        private void ClearItem()
        {
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                if (this.Controls[i] is KsGoodsButtonXP)
                {
                    this.Controls[i].Dispose();
                }
            }
        }

        /// <summary>Clears the page, then shows the first page of DataSource when there is one.</summary>
        public void BindGoodsItemEx()
        {
            ClearItem();
            if (DataSource != null)
            {
                BindGoodsItemXP();
            }
        }

        public void BindGoodsItemXP()
        {
            iFirst = 0;
            FillPage();
        }

        public void NextGoodsPageXp()
        {
            if (DataSource == null || iFirst + PageSize() >= DataSource.Rows.Count)
                return;
            iFirst += PageSize();
            FillPage();
        }

        public void PreGoodsPageXp()
        {
            if (iFirst == 0)
                return;
            iFirst = Math.Max(0, iFirst - PageSize());
            FillPage();
        }

        /// <summary>
        /// Shows on each button the amount that the weighed quantity comes to at its price; 0 puts
        /// the unit price back.
        /// </summary>
        public void BindItemAmount(decimal dQty)
        {
            dAmountQty = dQty;
            foreach (Control ctl in this.Controls)
            {
                KsGoodsButtonXP btn = ctl as KsGoodsButtonXP;
                if (btn != null && btn.lbPrice.Tag is DataRow)
                {
                    btn.lbPrice.Text = PriceText((DataRow)btn.lbPrice.Tag);
                }
            }
        }

        private string PriceText(DataRow dr)
        {
            decimal dPrice = ksPageGroup.ConvertDBNullToDecimal(dr["lsj"]);
            if (dAmountQty > 0)
                return (dPrice * dAmountQty).ToString("#0.00") + "元";
            return dPrice.ToString("#0.00") + "元/" + ksPageGroup.ConvertDBNullToString(dr["UnitName"]);
        }

        private void FillPage()
        {
            ClearItem();
            if (DataSource == null)
                return;
            int iPosX = 5, iPosY = 5;
            int iEnd = Math.Min(DataSource.Rows.Count, iFirst + PageSize());
            for (int i = iFirst; i < iEnd; i++)
            {
                DataRow dr = DataSource.Rows[i];
                KsGoodsButtonXP btn = new KsGoodsButtonXP();
                btn.bDefaultPic = false;
                btn.Size = childBtnSize;
                btn.lbNumber.Text = ksPageGroup.ConvertDBNullToString(dr["FNumber"]);
                btn.lbName.Text = ksPageGroup.ConvertDBNullToString(dr[NameField]);
                btn.lbPrice.Tag = dr;
                btn.lbPrice.Text = PriceText(dr);
                btn.Tag = dr[KeyField];
                string sFile = Path.Combine(Application.StartupPath, "GoodsImg", Path.GetFileName(ksPageGroup.ConvertDBNullToString(dr["FProImage"])));
                if (File.Exists(sFile))
                {
                    btn.picGoods.BackgroundImage = Image.FromFile(sFile);
                }
                if (iPosX + childBtnSize.Width > this.Width && iPosX > 5)
                {
                    iPosX = 5;
                    iPosY += childBtnSize.Height + 5;
                }
                btn.Location = new Point(iPosX, iPosY);
                iPosX += childBtnSize.Width + 5;
                foreach (Control child in btn.Controls)
                {
                    child.Click += new EventHandler(BtnClicked);
                }
                this.Controls.Add(btn);
            }
        }

        private void BtnClicked(object sender, EventArgs e)
        {
            KsGoodsButtonXP btn = ((Control)sender).Parent as KsGoodsButtonXP;
            BaseLib.BaseForm form = this.FindForm() as BaseLib.BaseForm;
            if (btn != null && btn.Tag != null && form != null)
            {
                form.ItemClick(btn.Tag.ToString(), Flag);
            }
        }
    }
}
