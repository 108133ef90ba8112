/*
 * Lays out one page of buttons built from DataTable rows inside a docked panel, and pages through
 * the rows forwards and backwards. Four kinds of page share one pattern: a Bind method resets the
 * paging state and fills the first page, then the Next and Pre methods set the direction flag iTag
 * and refill. Each fill clears the old buttons and works out from childBtnSize and the panel size
 * how many buttons fit. It then creates buttons for that slice of rows and moves iCurrentID past
 * the last row shown. Clicks on the created buttons go through BtnClicked, which highlights the
 * selection and reports the row key and Flag to the hosting BaseForm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ControlLib.Properties;
using BaseLib;


namespace ControlLib
{
    public class ksPageGroup : UserControl
    {
        /// <summary>
        /// Dock-filled container for all generated buttons. Its width and height drive the row and
        /// column counts.
        /// </summary>
        private Panel gbContent;
        string _keyfield="UID";
        string _namefield="FName";
        /// <summary>
        /// Size given to every generated button and the unit of all the grid arithmetic. Set it to
        /// a positive width and height before binding, because the layout helpers divide by it.
        /// </summary>
        public Size childBtnSize = new Size(1, 1);
        private DataTable _dtsorce = null;
        /// <summary>
        /// Index of the first DataTable row after the page currently shown. Moving forward, the
        /// next page starts here.
        /// </summary>
        private int iCurrentID = 0;
        private int iCurrentPage = 0;
        /// <summary>
        /// Paging direction read by the fill methods: 1 means the next page, 0 means the previous
        /// page.
        /// </summary>
        private int iTag = 1;
        /// <summary>
        /// Passed to BaseForm.ItemClick with every reported click. The value 2 also enables goods
        /// buttons in FillGoodsItem and selects the 5-pixel horizontal gap.
        /// </summary>
        private int _flag = 0;
        /// <summary>
        /// Layout and image modes stored by BindItem and read only by AddGoodsItem.
        /// </summary>
        private int mFGoodsBtnType = 0;
        private int mFGoodsImgType = 0;
        private IContainer components = null;
        public int Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }
        public string KeyField
        {
            get
            {
                return _keyfield;
            }
            set
            {
                _keyfield = value;
            }
        }
        public string NameField
        {
            get
            {
                return _namefield;
            }
            set
            {
                _namefield = value;
            }
        }

        public string GroupText
        {
            get
            {
                return gbContent.Text;
            }
            set
            {
                gbContent.Text = value;
            }
        }
        /// <summary>
        /// Every fill reads NameField and KeyField from each row. The goods fills also read the
        /// FNumber, lsj and FProImage columns, and the XP fill also reads UnitName.
        /// </summary>
        public DataTable  DataSource
        {
            get
            {
                return _dtsorce;
            }
            set
            {
                _dtsorce = value;
            }
        }
        public ksPageGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Treats null and DBNull alike as an empty string. Any other value is returned as trimmed
        /// text.
        /// </summary>
        public static string ConvertDBNullToString(object obj1)
        {
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                return "";
            }
            else
            {
                return obj1.ToString().Trim();
            }
        }
        /// <summary>
        /// Returns 0 for null, DBNull, blank text or text that TryParse rejects, because a failed
        /// TryParse sets d to 0.
        /// </summary>
        public static decimal ConvertDBNullToDecimal(object obj1)
        {
            decimal d = 0;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                d = 0;
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {
                    Decimal.TryParse(obj1.ToString(), out d);
                }
            }
            return d;
        }
        /// <summary>
        /// Disposing a child removes it from gbContent.Controls, which shifts the later items down
        /// one slot. Both the index and the count are therefore stepped back so the same position
        /// is examined again.
        /// </summary>
        private void ClearItem()
        {
            int iCount = this.gbContent.Controls.Count;
            for (int i = 0; i < iCount; i++)
            {
                Control con = this.gbContent.Controls[i];
                if (con is KsButton)
                {
                    con.Dispose();
                    i--;
                    iCount--;
                }
            }
        }
        /// <summary>
        /// Returns how many whole button widths fit across the panel, with a minimum of 1. For
        /// example, a 214-pixel panel with 100-pixel buttons gives 2 columns.
        /// </summary>
        private int GetColums()
        {
            int iColums = gbContent.Width / childBtnSize.Width;
            if (iColums > Convert.ToDecimal(Convert.ToDecimal(gbContent.Width) / Convert.ToDecimal(childBtnSize.Width)))
                iColums--;
            if (iColums == 0)
                iColums = 1;
            return iColums;
        }
        /// <summary>
        /// Returns how many button heights fit after reserving 40 pixels, with a minimum of 1. For
        /// example, a 140-pixel panel with 30-pixel buttons gives (140-40)/30 = 3 rows.
        /// </summary>
        private int GetRows()
        {
            int iRows = (gbContent.Height - 40) / childBtnSize.Height;
            if (iRows > Convert.ToDecimal(Convert.ToDecimal(gbContent.Height - 40) / Convert.ToDecimal(childBtnSize.Height)))
                iRows--;
            if (iRows == 0)
                iRows = 1;

            return iRows;
        }
        /// <summary>
        /// Same as GetRows but reserves only 10 pixels, so the XP goods grid fits more rows in the
        /// same height.
        /// </summary>
        private int GetRowsXP()
        {
            int iRows = (gbContent.Height - 10) / childBtnSize.Height;
            if (iRows > Convert.ToDecimal(Convert.ToDecimal(gbContent.Height - 10) / Convert.ToDecimal(childBtnSize.Height)))
                iRows--;
            if (iRows == 0)
                iRows = 1;
            return iRows;
        }
        /// <summary>
        /// Stores the goods layout and image modes for AddGoodsItem, then resets paging and draws
        /// the first page. Setting iCurrentID to 0 with iTag 1 is what makes the fill begin at row
        /// 0.
        /// </summary>
        public void BindItem(int hFGoodsBtnType, int hFGoodsImgType)
        {
            mFGoodsBtnType = hFGoodsBtnType;
            mFGoodsImgType = hFGoodsImgType;
            iTag = 1;
            iCurrentPage = 0;
            iCurrentID = 0;
            FillGoodsItem();
        }
        /// <summary>
        /// Performs the same reset as BindItem for the XP goods grid, leaving the layout and image
        /// modes unchanged.
        /// </summary>
        public void BindGoodsItemXP()
        {
            iTag = 1;
            iCurrentPage = 0;
            iCurrentID = 0;
            FillGoodsItemXP();
        }
        public void BindBigTypeItem()
        {
            iTag = 1;
            iCurrentPage = 0;
            iCurrentID = 0;
            FillBigTypeItem();
        }
        public void BindSmallTypeItem()
        {
            iTag = 1;
            iCurrentPage = 0;
            iCurrentID = 0;
            FillSmallTypeItem();
        }
        /// <summary>
        /// Draws a single vertical column of type buttons at x 0, each placed 2 pixels below the
        /// previous one. A page holds as many buttons as GetRows allows.
        /// </summary>
        private void FillSmallTypeItem()
        {
            if (DataSource == null)
                return;
            DataTable dt = DataSource;
            if (dt.Rows.Count == 0)
            {
                ClearItem();
                return;
            }

            int iPosY = 0;

            int iRows = this.GetRows();
            // With one column, the page size equals the row count.
            int iColums = iRows;
            if (iColums == 0)
                return;
            int iBegin = 0;
            // Going back, iBegin becomes the start of the page now shown: iCurrentID rounded up to
            // a page multiple, minus one page. iCurrentID then moves one page earlier. With 3 per
            // page and iCurrentID 5, iBegin is 3 and rows 0 to 2 are drawn. When iBegin is 0, the
            // first page is already shown and nothing changes.
            if (iTag == 0)
            {
                //prev iCurrentID is next
                iBegin = Convert.ToInt32(Math.Ceiling((double)iCurrentID / (double)iColums)) * iColums - iColums;
                if (iBegin <= 0)
                    return;
                iCurrentID = iBegin - iColums;
                if (iCurrentID < 0)
                {
                    iCurrentID = 0;
                    return;
                }
            }
            else
            {
                //next
                iBegin = iCurrentID + iColums;
                // No rows remain after the current page, so the panel keeps its buttons.
                if (iBegin - iColums >= dt.Rows.Count)
                    return;
                // The last page may be short, so its end is clamped to the row count.
                if (iBegin > dt.Rows.Count)
                {
                    iBegin = dt.Rows.Count;
                }
            }

            // Old buttons are removed only once a new page is certain, so a request past either
            // end leaves the current page on screen.
            ClearItem();
            KsButton btn = null;
            for (int i = iCurrentID; i < iBegin; i++)
            {
                if (!(i <= dt.Rows.Count))
                    break;
                DataRow dr = dt.Rows[i];
                string sText = dr[NameField].ToString();
                btn = this.AddBigTypeItem(sText, dr[KeyField], 0, iPosY);
                iPosY = iPosY + btn.Height + 2;
                // Updating iCurrentID per row leaves it just past the last row drawn, which both
                // paging directions rely on.
                iCurrentID = i + 1;
            }
            if (iTag == 0)
                iCurrentPage--;
            else
            {
                iCurrentPage++;
            }


        }
        /// <summary>
        /// Builds a grid of goods buttons whose page size is columns times rows. Buttons start at
        /// (5,2) and each is placed to the right of the previous one. Every iColums-th button ends
        /// a row, and the next row starts 5 pixels lower.
        /// </summary>
        private void FillGoodsItem()
        {
            if (DataSource == null)
                return;
            DataTable dt = DataSource;
            if (dt.Rows.Count == 0)
            {
                ClearItem();
                return;
            }

            int iPosX = 5;
            int iPosY = 2;

            int iCount = 1;

            int iColums = this.GetColums();
            int iRows = this.GetRows();

            iRows = iColums * iRows;
            if (iRows == 0)
                return;
            int iBegin = 0;
            // Worked example with 6 per page and 14 rows. Moving forward from 0 draws rows 0-5,
            // then 6-11, then 12-13, leaving iCurrentID at 14. Going back from 14 gives iBegin
            // ceil(14/6)*6-6 = 12 and iCurrentID 6, so rows 6-11 are drawn again.
            if (iTag == 0)
            {
                //prev iCurrentID is next
                iBegin = Convert.ToInt32(Math.Ceiling((double)iCurrentID / (double)iRows)) * iRows - iRows;
                if (iBegin <= 0)
                    return;
                iCurrentID = iBegin - iRows;
                if (iCurrentID < 0)
                {
                    iCurrentID = 0;
                    return;
                }
            }
            else
            {
                //next
                iBegin = iCurrentID + iRows;
                if (iBegin - iRows >= dt.Rows.Count)
                    return;
                if (iBegin > dt.Rows.Count)
                {
                    iBegin = dt.Rows.Count;
                }
            }
            ClearItem();
            KsButton btn = null;
            for (int i = iCurrentID; i < iBegin; i++)
            {
                if (!(i <= dt.Rows.Count))
                    break;
                DataRow dr = dt.Rows[i];
                string sText = dr[NameField].ToString();
                string sPrice = "";
                string sFileName = "";
                string sImageFile = "";
                // Only Flag 2 builds a goods button here. It uses the row's number and name, the
                // price formatted to two decimals, and the file-name part of the row's image path.
                if (Flag == 2)
                {
                    sPrice = ConvertDBNullToDecimal(dr["lsj"]).ToString("#0.00");
                    sImageFile = ConvertDBNullToString(dr["FProImage"]);
                    sFileName= Path.GetFileName(sImageFile);
                    btn = this.AddGoodsItem(dr["FNumber"].ToString(),dr[NameField].ToString(), sPrice, dr[KeyField], iPosX, iPosY,sFileName );
                }
                // IEEERemainder is 0 exactly when iCount is a multiple of iColums. With 3 columns,
                // the 3rd, 6th and 9th buttons each end a row.
                if (Math.IEEERemainder(iCount, iColums) == 0)
                {
                    // The next row starts 5 pixels below the button just placed.
                    iPosY = btn.Top + btn.Height + 5;
                    iPosX = 5;
                }
                else
                {
                    // Flag 2 leaves a 5-pixel gap between buttons, while other flags place them
                    // edge to edge.
                    if (Flag == 2)
                    {
                        iPosX = btn.Left + btn.Width + 5;
                    }
                    else
                    {
                        iPosX = btn.Left + btn.Width;
                    }
                }

                iCount++;
                iCurrentID = i + 1;
            }
            if (iTag == 0)
                iCurrentPage--;
            else
            {
                iCurrentPage++;
            }

        }
        /// <summary>
        /// Uses the same paging and row wrapping as FillGoodsItem, with three differences: the gap
        /// is always 5 pixels, the top margin is 5, and the row count comes from GetRowsXP.
        /// </summary>
        private void FillGoodsItemXP()
        {
            try
            {
                // The panel stays hidden while buttons are removed and added. The finally block
                // shows it again even after an early return.
                this.gbContent.Visible = false;
                if (DataSource == null)
                    return;
                DataTable dt = DataSource;
                if (dt.Rows.Count == 0)
                {
                    ClearItem();
                    return;
                }
                int iPosX = 5;
                int iPosY = 5;

                int iCount = 1;

                int iColums = this.GetColums();
                int iRows = this.GetRowsXP();

                iRows = iColums * iRows;
                if (iRows == 0)
                    return;
                int iBegin = 0;
                if (iTag == 0)
                {
                    //prev iCurrentID is next
                    iBegin = Convert.ToInt32(Math.Ceiling((double)iCurrentID / (double)iRows)) * iRows - iRows;
                    if (iBegin <= 0)
                        return;
                    iCurrentID = iBegin - iRows;
                    if (iCurrentID < 0)
                    {
                        iCurrentID = 0;
                        return;
                    }
                }
                else
                {
                    //next
                    iBegin = iCurrentID + iRows;
                    if (iBegin - iRows >= dt.Rows.Count)
                        return;
                    if (iBegin > dt.Rows.Count)
                    {
                        iBegin = dt.Rows.Count;
                    }
                }
                ClearItem();
                KsGoodsButtonXP btn = null;
                for (int i = iCurrentID; i < iBegin; i++)
                {
                    if (!(i <= dt.Rows.Count))
                        break;
                    DataRow dr = dt.Rows[i];
                    string sText = dr[NameField].ToString();
                    string sPrice = "";
                    string sFileName = "";
                    string sImageFile = "";
                    // The price label joins the two-decimal price, a fixed currency text and the
                    // row's unit name.
                    sPrice = ConvertDBNullToDecimal(dr["lsj"]).ToString("#0.00")+"元/"+ConvertDBNullToString(dr["UnitName"]);
                    sImageFile = ConvertDBNullToString(dr["FProImage"]);
                    sFileName = Path.GetFileName(sImageFile);
                    btn = this.AddGoodsItemXP(dr["FNumber"].ToString(), dr[NameField].ToString(), sPrice, dr[KeyField], iPosX, iPosY, sFileName);
                    if (Math.IEEERemainder(iCount, iColums) == 0)
                    {
                        iPosY = btn.Top + btn.Height + 5;
                        iPosX = 5;
                    }
                    else
                    {
                        iPosX = btn.Left + btn.Width + 5;
                    }

                    iCount++;
                    iCurrentID = i + 1;
                }
                if (iTag == 0)
                    iCurrentPage--;
                else
                {
                    iCurrentPage++;
                }
            }
            finally
            {
                this.gbContent.Visible = true;
            }
           

        }
        /// <summary>
        /// Builds a grid of type buttons laid out like FillGoodsItem, except that every row gets a
        /// button whatever Flag is. Here Flag only chooses whether there is a 5-pixel gap.
        /// </summary>
        private void FillBigTypeItem()
        {
            if (DataSource == null)
                return;
            DataTable dt = DataSource;
            if (dt.Rows.Count == 0)
            {
                ClearItem();
                return;
            }

            int iPosX = 5;
            int iPosY = 2;

            int iCount = 1;

            int iColums = this.GetColums();
            int iRows = this.GetRows();

            iRows = iColums * iRows;
            if (iRows == 0)
                return;
            int iBegin = 0;
            if (iTag == 0)
            {
                //prev iCurrentID is next
                iBegin = Convert.ToInt32(Math.Ceiling((double)iCurrentID / (double)iRows)) * iRows - iRows;
                if (iBegin <= 0)
                    return;
                iCurrentID = iBegin - iRows;
                if (iCurrentID < 0)
                {
                    iCurrentID = 0;
                    return;
                }
            }
            else
            {
                //next
                iBegin = iCurrentID + iRows;
                if (iBegin - iRows >= dt.Rows.Count)
                    return;
                if (iBegin > dt.Rows.Count)
                {
                    iBegin = dt.Rows.Count;
                }
            }
            ClearItem();
            KsButton btn = null;
            for(int i=iCurrentID;i<iBegin;i++)
            {
                if (!(i <= dt.Rows.Count))
                    break;
                DataRow dr = dt.Rows[i];
                string sText=dr[NameField].ToString();
                btn = this.AddBigTypeItem(sText, dr[KeyField], iPosX, iPosY);
                if (Math.IEEERemainder(iCount, iColums) == 0)
                {
                    iPosY = btn.Top + btn.Height + 5;
                    iPosX = 5;
                }
                else
                {
                    if (Flag == 2)
                    {
                        iPosX = btn.Left + btn.Width + 5;
                    }
                    else
                    {
                        iPosX = btn.Left + btn.Width;
                    }
                }

                iCount++;
                iCurrentID = i + 1;
            }
            if(iTag==0)
                iCurrentPage--;
            else
            {
                iCurrentPage++;
            }

        }
        /// <summary>
        /// Creates a KsButton with the normal background, the row key in Tag and size childBtnSize.
        /// The button is added to the panel and its Click goes to BtnClicked.
        /// </summary>
        private KsButton AddBigTypeItem(string sText, object objKey,int iPosX,int iPosY)
        {
            KsButton btn=new KsButton();
            btn.BackgroundImage = Resources.b1;
            btn.bDefaultPic = false;
            btn.ButtonText = sText;
            btn.ForeColor = Color.White;
            btn.Tag = objKey;
            btn.Size = childBtnSize;
            btn.Left = iPosX;
            btn.Top = iPosY;
            btn.Click += new EventHandler(BtnClicked);
            this.gbContent.Controls.Add(btn);
            return btn;
        }
        /// <summary>
        /// Builds a goods button whose label and picture clicks, rather than the button's own
        /// clicks, are routed to BtnClicked.
        /// </summary>
        private KsGoodsButton AddGoodsItem(string number, string name, string price, object objKey, int iPosX, int iPosY,string filename)
        {
            KsGoodsButton btn = new KsGoodsButton();
            btn.bDefaultPic = false;
            btn.lbName.Text = name;
            btn.lbPrice.Text = price;
            btn.Tag = objKey;
            btn.Size = childBtnSize;
            btn.Left = iPosX;
            btn.Top = iPosY;

            // Button type 1 puts the picture at the left, 10 pixels narrower than the button
            // height, and shifts the labels to its right.
            if (mFGoodsBtnType == 1)
            {
                btn.picGoods.Width = btn.Height - 10;
                btn.picGoods.Left = 0;
                btn.lbName.Left = btn.picGoods.Width;
                btn.lbName.Width = btn.Width - btn.picGoods.Width;
                btn.lbPrice.Left =btn.picGoods.Width;
            }
            // Image type 0 hides the picture and gives the labels the full width, overriding the
            // type 1 layout above.
            if (mFGoodsImgType == 0)
            {
                btn.picGoods.Visible = false;
                btn.lbName.Left = 0;
                btn.lbName.Width = btn.Width;
                btn.lbPrice.Left = 0;
            }
            else
            {
                // Images are looked up by file name alone, in a GoodsImg folder under the
                // application start-up path.
                string sFile = Application.StartupPath + @"\GoodsImg\" + filename;
                if (File.Exists(sFile))
                {
                    btn.picGoods.BackgroundImage = Image.FromFile(sFile);
                    btn.picGoods.Visible = true;

                }
                else
                {
                    // Image type 2 hides the picture when the file is missing. Image type 1 keeps
                    // the empty picture area.
                    if (mFGoodsImgType == 2)
                    {
                        //none picture
                        btn.picGoods.Visible = false;
                        btn.lbName.Left = 0;
                        btn.lbPrice.Left = 0;
                        btn.lbName.Width = btn.Width;

                    }

                }
            }
            btn.lbName.Click += new EventHandler(BtnClicked);
            btn.lbPrice.Click += new EventHandler(BtnClicked);
            btn.picGoods.Click += new EventHandler(BtnClicked);
            this.gbContent.Controls.Add(btn);
            return btn;
        }
        /// <summary>
        /// An XP goods button always shows number, name and price, and loads the image only when
        /// the file exists. Clicks on any label or on the picture reach BtnClicked.
        /// </summary>
        private KsGoodsButtonXP AddGoodsItemXP(string number, string name, string price, object objKey, int iPosX, int iPosY, string filename)
        {
            KsGoodsButtonXP btn = new KsGoodsButtonXP();
            btn.bDefaultPic = false;
            btn.lbNumber.Text = number;
            btn.lbName.Text = name;
            btn.lbPrice.Text = price;
            btn.Tag = objKey;
            btn.Size = childBtnSize;
            btn.Left = iPosX;
            btn.Top = iPosY;
            string sFile = Application.StartupPath + @"\GoodsImg\" + filename;
            if (File.Exists(sFile))
            {
                btn.picGoods.BackgroundImage = Image.FromFile(sFile);
            }  
            btn.lbParent.Click += new EventHandler(BtnClicked);
            btn.lbNumber.Click += new EventHandler(BtnClicked);
            btn.lbName.Click += new EventHandler(BtnClicked);
            btn.lbPrice.Click += new EventHandler(BtnClicked);
            btn.picGoods.Click += new EventHandler(BtnClicked);
            this.gbContent.Controls.Add(btn);
            return btn;
        }
        /// <summary>
        /// The checks below are independent, so every one that matches a click runs in turn. The
        /// hosting form must be a BaseLib.BaseForm, because each branch casts FindForm() to it
        /// before reporting the key.
        /// </summary>
        private void BtnClicked(object sender, EventArgs e)
        {
            if (sender is KsButton)
            {
                KsButton btn = sender as KsButton;
                // Resets every non-Panel sibling to the normal image, so only the clicked button
                // shows the selected image.
                foreach (Control con in btn.Parent.Controls)
                {
                    if (con is Panel)
                        continue;
                    if (!con.Equals(btn.Parent))
                    {
                        con.BackgroundImage = Resources.b1;
                    }
                }
                btn.BackgroundImage = Resources.Btn;
                // A button without a Tag is highlighted but not reported.
                if (btn.Tag != null)
                {
                    (this.FindForm() as BaseLib.BaseForm).ItemClick(btn.Tag.ToString(),Flag);

                }

            }
            // When the sender sits two levels inside a KsGoodsButton, the Tag of that grandparent
            // is reported.
            if (((((Control)sender)).Parent.Parent) is KsGoodsButton)
            {
                KsButton btn = (((Control)sender)).Parent.Parent as KsButton;
                if (btn.Tag != null)
                {
                    (this.FindForm() as BaseLib.BaseForm).ItemClick(btn.Tag.ToString(),Flag);
                }
            }
            // For a label or picture directly inside a goods button, the goods button's siblings
            // get the plain box image and the clicked one gets the highlighted box image. Its key
            // is reported after that.
            if ((((Control)sender)).Parent is KsGoodsButton)
            {
                KsGoodsButton btn = (((Control)sender)).Parent as KsGoodsButton;
                foreach (Control con in btn.Parent.Controls)
                {
                    if (con is Panel)
                        continue;
                    if (!con.Equals(btn.Parent))
                    {
                        con.BackgroundImage = Resources.Box_bg;
                    }
                }
                btn.BackgroundImage = Resources.Box_bg_on;
                if (btn.Tag != null)
                {
                    (this.FindForm() as BaseLib.BaseForm).ItemClick(btn.Tag.ToString(),Flag);
                }

            }
            // XP goods buttons report their key without changing any background.
            if ((((Control)sender)).Parent is KsGoodsButtonXP)
            {


                KsGoodsButtonXP btn = (((Control)sender)).Parent as KsGoodsButtonXP;
                if (btn.Tag != null)
                {
                    (this.FindForm() as BaseLib.BaseForm).ItemClick(btn.Tag.ToString(),Flag);
                }


            } 
        }
        /// <summary>
        /// The Next and Pre methods only set the direction, and the fill reuses iCurrentID from the
        /// previous call. A Bind method must therefore run first for the current DataSource.
        /// </summary>
        public void NextGoodsPage()
        {
            iTag = 1;
            FillGoodsItem();
        }
        public void NextGoodsPageXp()
        {
            iTag = 1;
            FillGoodsItemXP();
        }
        public void NextBigTypePage()
        {
            iTag = 1;
            FillBigTypeItem();
        }
        public void NextPageType()
        {
            iTag = 1;
            FillSmallTypeItem();
        }
        public void PreGoodsPage()
        {
            iTag = 0;
            FillGoodsItem();
        }
        public void PreGoodsPageXp()
        {
            iTag = 0;
            FillGoodsItemXP();
        }
        public void PreBigTypePage()
        {
            iTag = 0;
            FillBigTypeItem();
        }
        public void PrePageType()
        {
            iTag = 0;
            FillSmallTypeItem();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the content panel to fill the control, so resizing ksPageGroup changes the space
        /// used by the grid arithmetic.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbContent = new Panel();
            this.SuspendLayout();
            // 
            // gbContent
            // 
            this.gbContent.BackColor = Color.Transparent;
            this.gbContent.Dock = DockStyle.Fill;
            this.gbContent.Location = new Point(0, 0);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new Size(214, 67);
            this.gbContent.TabIndex = 0;
            // 
            // ksPageGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbContent);
            this.Name = "ksPageGroup";
            this.Size = new Size(214, 67);
            this.ResumeLayout(false);
        }
    }
}
