/*
 * Runs a checkout screen: text entered in the key box is looked up in local product tables and
 * added as a row of the detail table behind binDetail, and every change to that list reruns
 * A_CalTotal to renumber rows, total them and enable or disable the pay button. A bill starts with
 * A_SetNewBill, which rebuilds the master table behind binMaster with one fresh row, reloads an
 * empty detail table and clears member state; methods that read binMaster.Current or
 * binDetail.DataSource depend on it having run. Weighed barcodes branch to AddDataRow_Bl,
 * second-item and combination offers to their own row builders, member login reprices ordinary
 * rows, and settlement hands both tables to a payment dialog before printing, uploading and
 * starting the next bill. Header, product, quantity and subtotal cells of the grid are drawn by
 * hand.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public partial class FrmMain : HZH_Controls.Forms.FrmBase
    {
        /// <summary>
        /// Member ID used by every pricing call; 0 means no member, and AddDataRow_Qty2 turns it
        /// into buyer type 1 (none) or 2 (member).
        /// </summary>
        long iPosMemberID = 0;       //定义会员号
        /// <summary>
        /// GetMemberInfo only runs a member lookup when the entered number differs from this value.
        /// </summary>
        string sLastCardNo = "";     //定义会员卡号 

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer picture with Images\Advert_Main.jpg under the startup folder when
        /// that file exists, otherwise keeps the embedded image, then opens an empty bill and shows
        /// its zero totals.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            gridPos.AutoGenerateColumns = false;
            string sFilefolderPath = Application.StartupPath + "\\Images\\" + "Advert_Main.jpg";
            if (System.IO.File.Exists(sFilefolderPath) == true)
            {
                // Image.FromFile keeps the file open for as long as the image is in use.
                pic_show.Image = Image.FromFile(sFilefolderPath);
            }
            // Must come before A_CalTotal, which reads binMaster.Current and the detail table that
            // A_SetNewBill creates.
            A_SetNewBill();
            A_CalTotal();
        }
        /// <summary>
        /// Column indexes refer to positions in gridPos.Columns: 2 is the product detail column, 3,
        /// 4 and 8 are the hidden name, code and unit columns read for it, 6 is quantity and 7 is
        /// subtotal. Each handled branch fills the cell background itself and sets e.Handled so the
        /// default painting is skipped; other cells paint normally.
        /// </summary>
        private void dgvSteps_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the header row; every header cell gets the green fill and 18pt bold
            // white text pushed 14 pixels down.
            if (e.RowIndex == -1)
            {
                Graphics g = e.Graphics;
                Color sColor = Color.White;
                Color sColor1 = Color.FromArgb(63, 153, 127);
                Font sFont = e.CellStyle.Font;
                FontFamily sFamily = new FontFamily("宋体");
                Font sFont2 = new Font(sFamily, 18, FontStyle.Bold);
                string str = CommFunc.ConvertDBNullToString(e.Value);
                Size textSize = TextRenderer.MeasureText(e.Graphics, str, sFont2);
                int textLeft = e.CellBounds.Left + e.CellStyle.Padding.Left;
                int textTop = e.CellBounds.Top + e.CellStyle.Padding.Top + 14;
                int textWidth = e.CellBounds.Width - (e.CellStyle.Padding.Left + e.CellStyle.Padding.Right);
                int textHeight = textSize.Height + (e.CellStyle.Padding.Top + e.CellStyle.Padding.Bottom);
                g.FillRectangle(new SolidBrush(sColor1), e.CellBounds);
                // Quantity and subtotal headers are right-aligned to sit over their right-aligned
                // values.
                if (e.ColumnIndex == 6 || e.ColumnIndex == 7)
                {
                    TextRenderer.DrawText(e.Graphics, str, sFont2, new Rectangle(textLeft, textTop, textWidth, textHeight), sColor, TextFormatFlags.EndEllipsis | TextFormatFlags.Right | TextFormatFlags.PreserveGraphicsClipping);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, str, sFont2, new Rectangle(textLeft, textTop, textWidth, textHeight), sColor, TextFormatFlags.EndEllipsis | TextFormatFlags.PreserveGraphicsClipping);
                }
                e.Handled = true;
            }
            else if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                Graphics g = e.Graphics;
                Color sColor = e.CellStyle.ForeColor;
                Color sColor1 = e.CellStyle.BackColor;
                FontFamily sFamily = new FontFamily("宋体");
                Font sFont2 = new Font(sFamily, 22, FontStyle.Bold);
                Font sFont = new Font(sFamily, 16, FontStyle.Bold);


                string sStr2 = gridPos.Rows[e.RowIndex].Cells[3].Value.ToString();
                string sStr = "条码：" + gridPos.Rows[e.RowIndex].Cells[4].Value.ToString();
                // For code 6901 and unit "kg" the second line reads "条码：6901  单位：kg".
                sStr=sStr+ "  单位：" + gridPos.Rows[e.RowIndex].Cells[8].Value.ToString();
                Size textSize = TextRenderer.MeasureText(e.Graphics, sStr2, sFont2);
                int textLeft = e.CellBounds.Left + e.CellStyle.Padding.Left;
                int textTop = e.CellBounds.Top + e.CellStyle.Padding.Top + 3;
                int textWidth = e.CellBounds.Width - (e.CellStyle.Padding.Left + e.CellStyle.Padding.Right);
                int textHeight = textSize.Height + (e.CellStyle.Padding.Top + e.CellStyle.Padding.Bottom);
                g.FillRectangle(new SolidBrush(sColor1), e.CellBounds);
 
                sColor = Color.FromArgb(73, 73, 73);
                TextRenderer.DrawText(e.Graphics, sStr2, sFont2, new Rectangle(textLeft, textTop, textWidth, textHeight), sColor, TextFormatFlags.EndEllipsis | TextFormatFlags.PreserveGraphicsClipping);

                //第2行显示
                sFont = e.CellStyle.Font;
                // The second line starts below the first line's measured height plus 8 pixels, so
                // its height depends on the name font rather than its own.
                textTop = textTop + textHeight + 8;
                sColor = Color.SteelBlue;
                textLeft = textLeft + 3;
                TextRenderer.DrawText(e.Graphics, sStr, sFont, new Rectangle(textLeft, textTop, textWidth, textHeight), sColor, TextFormatFlags.EndEllipsis | TextFormatFlags.PreserveGraphicsClipping);

                e.Handled = true;
            }
            else if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                Graphics g = e.Graphics;
                Color sColor = Color.FromArgb(73, 73, 73);
                Color sColor1 = e.CellStyle.BackColor;
                FontFamily sFamily = new FontFamily("Times New Roman");
                Font sFont = new Font(sFamily, 22, FontStyle.Bold);
                string sStr = CommFunc.ConvertDBNullToDecimal(e.Value).ToString("#.#####");
                Size textSize = TextRenderer.MeasureText(e.Graphics, sStr, sFont);
                int textLeft = e.CellBounds.Left + e.CellStyle.Padding.Left+3;
                int textTop = e.CellBounds.Top + e.CellStyle.Padding.Top + 16;
                int textWidth = e.CellBounds.Width - (e.CellStyle.Padding.Left + e.CellStyle.Padding.Right);
                int textHeight = textSize.Height + (e.CellStyle.Padding.Top + e.CellStyle.Padding.Bottom);
                g.FillRectangle(new SolidBrush(sColor1), e.CellBounds);
                TextRenderer.DrawText(e.Graphics, sStr, sFont, new Rectangle(textLeft, textTop, textWidth, textHeight), sColor, TextFormatFlags.EndEllipsis | TextFormatFlags.Right  | TextFormatFlags.PreserveGraphicsClipping);
                e.Handled = true;
            }else if (e.ColumnIndex == 7 && e.RowIndex >= 0)
            {
                Graphics g = e.Graphics;
                Color sColor = Color.Red;
                Color sColor1 = e.CellStyle.BackColor;
                FontFamily sFamily = new FontFamily("Times New Roman");
                Font sFont = new Font(sFamily, 28, FontStyle.Bold);
                string sStr = CommFunc.ConvertDBNullToDecimal(e.Value).ToString("#0.00##");
                Size textSize = TextRenderer.MeasureText(e.Graphics, sStr, sFont);
                int textLeft = e.CellBounds.Left + e.CellStyle.Padding.Left;
                int textTop = e.CellBounds.Top + e.CellStyle.Padding.Top + 13;
                int textWidth = e.CellBounds.Width - (e.CellStyle.Padding.Left + e.CellStyle.Padding.Right);
                int textHeight = textSize.Height + (e.CellStyle.Padding.Top + e.CellStyle.Padding.Bottom);
                g.FillRectangle(new SolidBrush(sColor1), e.CellBounds);
                TextRenderer.DrawText(e.Graphics, sStr, sFont, new Rectangle(textLeft, textTop, textWidth, textHeight), sColor, TextFormatFlags.EndEllipsis | TextFormatFlags.Right | TextFormatFlags.PreserveGraphicsClipping);
                e.Handled = true;
            }
        }
        /// <summary>
        /// CellBorderStyle is None, so this light-gray rectangle around each row is the only row
        /// separator.
        /// </summary>
        private void dgvSteps_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(240, 240, 240)))
            {
                e.Graphics.DrawRectangle(p, e.RowBounds);
            }   
        }
        //边框
        private void dgvSteps_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(238, 238, 238));
            e.Graphics.DrawRectangle(pen, new Rectangle(0, 0,
                gridPos.Width - 1, gridPos.Height - 1));
        }
        /// <summary>
        /// Shades rows at odd indexes (the second, fourth and so on) after each binding to give
        /// alternating row colours.
        /// </summary>
        private void dgvSteps_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (gridPos.Rows.Count > 0)
            {
                for (int i = 1; i < gridPos.Rows.Count; i += 2)
                {
                    gridPos.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(248, 248, 248);
                }
            }
        }

        /// <summary>
        /// Queries Pr_PosK rows whose KInterID is 0 plus three blank text columns and binds them as
        /// the master table, so the bill header gets the table's column layout; on error a message
        /// is shown and the previous data source stays.
        /// </summary>
        private void BindMaster()
        {
            try
            {
                string sqlstr = "select *,'' as mczymc,'' as mVIPCardNo,'' as mPCName from Pr_PosK where KInterID = 0";
                DataTable dt = DataHelperLocal.GetDataTable(sqlstr);
                binMaster.DataSource = dt;
            }
            catch (Exception Err)
            {
                MessageBox.Show("应用程序异常！" + Err.Message, "系统消息");
            }
        }

        /// <summary>
        /// Shows the entry dialog modally; answering Yes goes straight into member login. It runs
        /// when the form is first shown and again after each settled bill, and returns focus to the
        /// key box.
        /// </summary>
        private void A_ShowMainEtry()
        {
            frmMainEtnry fForm = new frmMainEtnry();
            fForm.Owner = this;
            if (fForm.ShowDialog() == DialogResult.Yes)
            {
                btn_Member_Click(null, null);
            }
            fForm.Dispose();
            txtSendKey.Focus();

        }

        /// <summary>
        /// Starts a bill: rebuilds the master table, appends one row filled from SysVar (class,
        /// stock, user) with the current date and time and zeros elsewhere, commits it so it
        /// becomes binMaster.Current, then replaces the detail table and resets the screen.
        /// </summary>
        private void A_SetNewBill()
        {
            try
            {
                BindMaster();
                // AddNew makes the added row the BindingSource's current item, which A_CalTotal,
                // A_SetNoVipData and A_GetVipData later edit.
                DataRow dr = ((DataRowView)binMaster.AddNew()).Row;
                dr["PBillNo"] = "";
                dr["KInterID"] = 0;
                dr["mClassID"] = SysVar.iClassID;
                // The date is stored as a short date string in the current culture's format.
                dr["PPosDate"] = DateTime.Now.ToShortDateString();
                dr["PPosTime"] = DateTime.Now;
                dr["PStID"] = SysVar.iStockID;
                dr["mczyID"] = SysVar.iUserID;
                dr["mywyID"] = 0;
                dr["mposID"] = 0;
                dr["mVIP_ID"] = 0;
                dr["mPayTypeID"] = 0;
                dr["POSreck_Year"] = DateTime.Now.Year;
                dr["POSreck_Month"] = DateTime.Now.Month;
                dr["POSreckon_bz"] = 0;
                dr["DayReckon_bz"] = 0;
                dr["VIP_Integral"] = 0;
                dr["FHeaQ_InterID"] = 0;
                dr["FSourceInterID"] = 0;
                dr["mClassInfoID"] = 0;
                dr["K_UpBz"] = 0;
                // Commits the new master row before detail binding starts.
                binMaster.EndEdit();
                // Runs after the master row exists because assigning the new detail table raises
                // ListChanged, and its handler writes to binMaster.Current.
                BindPos();
                A_SetClearData();
            }
            catch (Exception Err)
            {
                MessageBox.Show("应用程序异常！" + Err.Message, "系统消息");
            }
        }

        /// <summary>
        /// Resets the amount, quantity and member labels and the member ID, disables the pay
        /// button, then clears member pricing through A_SetNoVipData.
        /// </summary>
        private void A_SetClearData()
        {
            lbl_Member.Text = "";
            lbl_Member.Tag = "";
            lblAmount.Text  = "0.00";
            lbQty.Text = "0";
            iPosMemberID = 0;
            btn_Member.Text = "会员登录";
            lbl_Member.Text = "";
            // Stays disabled until A_CalTotal sees at least one detail row.
            ucBtn_Cash.Enabled = false;
            SysFunction Sf = new SysFunction();
            int iMxInterID = Sf.GetMaxID("t_UserLog", "MInterID");
            DataRow dr = ((DataRowView)binMaster.Current).Row;
            dr["mVIP_ID"] = 0;
            A_SetNoVipData();

        }

        /// <summary>
        /// Clears the member on the master row and the screen, then reprices every detail row whose
        /// mFDataType is 1 with discount 1 and member 0. Second-item rows built by AddDataRow_Qty2
        /// have mFDataType 3 and keep their price.
        /// </summary>
        private void A_SetNoVipData()
        {
            decimal dCD = 1;
            DataRow dr = ((DataRowView)binMaster.Current).Row;
            dr["mVIP_ID"] = 0;
            iPosMemberID = 0;
            btn_Member.Text = "会员登录";
            lbl_Member.Text = "";
            DataTable dt = (DataTable)binDetail.DataSource;
            foreach (DataRow dr1 in dt.Rows)
            {
                if (CommFunc.ConvertDBNullToInt32(dr1["mFDataType"]) == 1)
                {
                    dr1["mFDiscount"] = dCD;
                    SysGetGoodsPrice.GetActualPrice(dr1, iPosMemberID, 0);
                }
            }
        }



        /// <summary>
        /// Loads Pr_PosMx rows with MInterID 0 joined to their product and category, renaming
        /// product fields to the m-prefixed names the grid binds to (mFName, mFCode, mUnitName) and
        /// repeating mFQty and mFAmount under names such as mFLastQty, mFPromMaxQty and
        /// mFPromAmount that promotion code fills in.
        /// </summary>
        private void BindPos()
        {
            string sqlstr = "SELECT a.*, b.FNumber AS mFNumber, b.prmc AS mFName, b.prtm AS mFCode, c.lb_mc,b.ggxh, \r\n                    b.lsj,b.UnitName as mUnitName,b.mPrB_ID,a.mFQty as mFLastQty,a.mFPOSType as mFPromType,\r\n                    a.MInterID as mFSchemeID,a.mFAmount as mFPromAmount,a.mFQty as mFPromMaxQty,b.FProImage,\r\n                    a.mFAmount as mFPriceFor,a.mFAmount as mFAmountFor,a.mFAmount as mFDiscountFor\r\n                    FROM Pr_PosMx a INNER JOIN\r\n                          ProductK b ON a.mFItemID = b.FItemID INNER JOIN\r\n                          ProductLb c ON b.prlbID = c.LB_ID\r\n                    WHERE (a.MInterID = 0)";
            DataTable dt = DataHelperLocal.GetDataTable(sqlstr);
            // The query returns no FGoodsImg column, so one is added for the hidden image grid
            // column bound to that name.
            dt.Columns.Add("FGoodsImg", typeof(Image));
            // Assigning the data source raises ListChanged, which runs A_CalTotal against the new
            // table.
            binDetail.DataSource = dt;
        }

        /// <summary>
        /// Renumbers the rows, sums quantity, paid amount and list amount with DataTable.Compute,
        /// stores the list total in the master row's pAmount, and shows the quantity rounded to
        /// SysVar.iDcPointQty decimals and the paid total passed through GetRealAmountRow with two
        /// decimals. Example: quantities 2 and 1.5 with paid amounts 10 and 4.5 show "3.5" and
        /// GetRealAmountRow(14.5).
        /// </summary>
        private void A_CalTotal()
        {
            try
            {
                // Disabled first so an exception later in the method leaves the button off.
                ucBtn_Cash.Enabled = false;
                DataTable dt = (DataTable)binDetail.DataSource;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rewrites mEntryNO as 1..n in table order, so the sequence column stays
                    // continuous whatever numbers rows were given when added.
                    dt.Rows[i]["mEntryNO"] = i + 1;
                }
                Object TotalQty = dt.Compute("sum(mFQty)", "");
                Object TotalActualAmount = dt.Compute("sum(mFActualAmount)", "");
                Object TotalAmount = dt.Compute("sum(mFAmount)", "");
                DataRow dr = ((DataRowView)binMaster.Current).Row;
                dr.BeginEdit();
                dr["pAmount"] = TotalAmount;
                dr.EndEdit();
                lbQty.Text = Math.Round(CommFunc.ConvertDBNullToDecimal(TotalQty), SysVar.iDcPointQty).ToString();
                SysFunction sysFun = new SysFunction();
                lblAmount.Text = sysFun.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(TotalActualAmount)).ToString("#0.00");
                // The pay button is enabled only when the bill has at least one row.
                if (dt.Rows.Count > 0) ucBtn_Cash.Enabled = true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }



        /// <summary>
        /// With items on the bill this discards them by starting a new bill; with an empty bill it
        /// asks for a code, where one fixed value closes the form, another opens the extra
        /// functions menu, and any other input does nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DataTable dt  = (DataTable)binDetail.DataSource;
            if (dt.Rows.Count == 0)
            {
                string sPassword = SysFunction.GetInpurCharKey(this, "请输入", "交易口令:", false);
                txtSendKey.Focus();
                if (sPassword == "159357") this.Close();
                if (sPassword == "000000") showOtherForm();
            }
            else
            {
                A_SetNewBill();
                txtSendKey.Focus();
            }
           
        }

        /// <summary>
        /// Opens the view form modally and disposes it once closed.
        /// </summary>
        private void AS_GetPosView()
        {
            frmPosView fForm = new frmPosView();
            fForm.Owner = this;
            fForm.ShowDialog();
            fForm.Dispose();
        }

        //设置班次
        private void A_setClassTo()
        {
            frmSetClass frmSetClass = new frmSetClass();
            frmSetClass.Owner = this;
            frmSetClass.BindData(SysVar.iClassID.ToString());
            if (frmSetClass.ShowDialog() == DialogResult.OK)
            {
                frmLogin frmNewLogin = new frmLogin();

                if (frmNewLogin.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                    return;
                }
                frmNewLogin.Dispose();
            }
            frmSetClass.Dispose();

        }

        /// <summary>
        /// Runs the function chosen through SetOtherID: 36 opens the shift dialog, 120 the view
        /// form, and 1001 or any other value does nothing.
        /// </summary>
        private void showOtherForm()
        {
            SysFunction sysFun = new SysFunction();
            switch (sysFun.SetOtherID(this))
            {
                case 36: A_setClassTo(); break;
                case 120: AS_GetPosView(); break;
                case 1001: break;
            }
            txtSendKey.Focus();
        }

       

        /// <summary>
        /// Pulls focus back whenever the key box loses it, so keyboard input keeps landing there.
        /// </summary>
        private void txtSendKey_Leave(object sender, EventArgs e)
        {
            txtSendKey.Focus();
        }

        /// <summary>
        /// Only Enter submits; other keys just type into the box.
        /// </summary>
        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            int iKeyValues = e.KeyValue;
          
            if (iKeyValues == (int)Keys.Enter)
            {
                A_SetEnterKey();
            }
        }

        /// <summary>
        /// Text that splits into exactly two parts on a comma, such as "A,B", is passed to
        /// CheckMallOrder and the box is cleared; anything else, including text with two or more
        /// commas, is added as one unit of a product.
        /// </summary>
        private void A_SetEnterKey()
        {
            if (txtSendKey.Text.Trim().Split(',').Length == 2)
            {
                string[] str1 = txtSendKey.Text.Trim().Split(',');
                POS.Data.Order.CheckMallOrder(str1);
                txtSendKey.Text = "";
                txtSendKey.Select();
            }
            else
            {
                AddDataRow(txtSendKey.Text, 0, 1);
            }
        }

        /// <summary>
        /// Returns the product key matching a weighed barcode under SysVar.iBalanceMode, or "" when
        /// nothing matches. Modes 7 and 10 return FNumber; the others return prtm under the FNumber
        /// alias. The barcode must be at least seven characters long or Substring throws.
        /// </summary>
        private string A_GetBalanceCode(string sNumber)
        {
            string sqlstr = "SELECT FNumber FROM ProductK where (FNumber like '" + SysVar.iBalanceInfo + "%') and (FPriceMode > 0)";
            if (SysVar.iBalanceMode == 7)
            {
                // Mode 7 takes the five characters after the first two as a numeric item ID:
                // "2012345…" gives "12345", matched with FItemID 12345.
                string scode = sNumber.Substring(0, 7);
                scode = scode.Substring(2, 5);
                int icode = CommFunc.ConvertDBNullToInt32(scode);
                sqlstr = "SELECT FNumber FROM ProductK where (FItemID = " + icode.ToString() + ") and (FPriceMode > 0)";
            }
            else if (SysVar.iBalanceMode == 10)
            {
                string scode = sNumber.Substring(0, 7);
                scode = scode.Substring(2, 5);
                // Mode 10 matches the same five characters against the last five of FNumber, using
                // SQLite's 1-based substr.
                sqlstr = "SELECT FNumber FROM ProductK where (substr(FNumber,length(FNumber)-4,5) = '" + scode.Replace("'", "''") + "') and (FPriceMode > 0)";
            }
            else
            {
                string sCode2 = sNumber.Substring(0, SysVar.iBalanceMode == 2 ? 6 : 7);
                // Modes 8 and 9 compare the first seven characters with prtm; mode 2 compares the
                // first six with FNumber, and other modes compare the first seven with FNumber.
                if (SysVar.iBalanceMode == 8 || SysVar.iBalanceMode == 9)
                {
                    sqlstr = "SELECT prtm as FNumber FROM ProductK where (prtm = '" + sCode2.ToString().Replace("'", "''") + "') and (FPriceMode > 0)";
                }
                else
                {
                    sqlstr = "SELECT prtm as FNumber FROM ProductK where (FNumber = '" + sCode2.ToString().Replace("'", "''") + "') and (FPriceMode > 0)";
                }
            }
            DataTable dt = DataHelperLocal.GetDataTable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["FNumber"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Main add path for one entered code: shortcuts weighed barcodes, finds the product,
        /// adjusts its prices, then lets the second-item offer, a combination product, a merge into
        /// an existing row or a new row take it, in that order. Any exception is caught and shown.
        /// </summary>
        private void AddDataRow(string sNumber, int iTag, decimal hQty)
        {
            // Only warns; the item is still added.
            if (SysVar.sIsOnLine == false)
                MessageBox.Show("当前用户站点已被占用，请重新登陆或购买新的站点，以防数据丢失！");
            try
            {
                DataTable dtDetail = (DataTable)binDetail.DataSource;

                if (dtDetail.Rows.Count == 0)
                {
                    bool ucx = false;
                    // Runs the data exchange only before the first item of a bill.
                    SysClass.GetDataExchange(false, ref ucx);
                }
                sNumber = sNumber.Trim();
                if (sNumber.Length == 0) return;
                SysVar.sGetPriceLog = "商品扫描："+sNumber;
                string sqlStr = "";
                string sCodeWhere = "";
                //有生鲜码
                if (sNumber.Length == 13 && sNumber.Substring(0, 2) == SysVar.iBalanceInfo)
                {
                    if (A_GetBalanceCode(sNumber) != "")
                    {
                        AddDataRow_Bl(sNumber, iTag);
                        return;
                    }
                }

                if (iTag == 0)
                {
                    string sSafeNumber = sNumber.Replace("'", "''");
                    // Matches an exact FNumber or the text inside prtm, prpym or prmc, for
                    // products whose isuse is 1 or 2; the full query adds the current company, and
                    // the bare condition is kept for a retry.
                    sCodeWhere = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FNumber = '" + sSafeNumber + "' or prtm like '%" + sSafeNumber + "%' or  prpym like '%" + sSafeNumber + "%' or prmc like '%" + sSafeNumber + "%') ";
                    sqlStr = sCodeWhere + " and FSourceCorpID= " + SysVar.iCorpID.ToString() + "";
                }
                else
                {
                    long iItemNo = 0;
                    // With a nonzero tag the text is an item ID; text that does not parse gives ID
                    // 0.
                    long.TryParse(sNumber, out iItemNo);
                    sqlStr = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FItemID = " + iItemNo.ToString() + ")";
                }

                DataTable dt = DataHelperLocal.GetDataTable(sqlStr);

                bool bIsSpGoods = false;
                decimal dSpPrice = 0;
                if (dt.Rows.Count == 0)
                {
                    // When the company-limited search finds nothing, the same search is repeated
                    // without the company filter; item-ID lookups leave sCodeWhere empty and skip
                    // this retry.
                    if (sCodeWhere != "")
                        dt = DataHelperLocal.GetDataTable(sCodeWhere);
                    // GetProGoods is the last lookup and may mark the code as a special-price item
                    // through bIsSpGoods and dSpPrice.
                    if (dt.Rows.Count == 0)
                        dt = SysGetGoodsPrice.GetProGoods(dt, sNumber, ref bIsSpGoods, ref dSpPrice);
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("此商品不存在！");
                        txtSendKey.SelectAll();
                        txtSendKey.Focus();
                        return;
                    }
                }

                // Only the first matching product is used, even when the substring search returns
                // several.
                DataRow drN = dt.Rows[0];
                drN.BeginEdit();
                // Retail (lsj) and member (vipdj) prices are replaced by their adjusted values
                // before every later step reads them.
                drN["lsj"] = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(drN["FItemID"]), CommFunc.ConvertDBNullToDecimal(drN["lsj"]), 13);
                drN["vipdj"] = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(drN["FItemID"]), CommFunc.ConvertDBNullToDecimal(drN["vipdj"]), 14);
                drN.EndEdit();
                // A true result means a second-item discount row was already added, so nothing
                // else is done for this scan.
                if (AddDataRow_Qty2(drN, hQty)) return;

                // Products with Fcompagesflag 1 are added only through AddDataRow_Pack, after
                // GetGoodPackBuy confirms the combination for this member.
                if (CommFunc.ConvertDBNullToInt32(drN["Fcompagesflag"]) == 1)
                {
                    if (!SysGetGoodsPrice.GetGoodPackBuy(CommFunc.ConvertDBNullToInt64(drN["FItemID"]), iPosMemberID))
                    {
                        MessageBox.Show("组合商品已失效,或网络不通畅.");
                        return;
                    }
                    AddDataRow_Pack(drN, CommFunc.ConvertDBNullToInt64(drN["FItemID"]));
                    return;
                }

                SysClass.SetSpeechGoods(CommFunc.ConvertDBNullToString(drN["prmc"]));
                SysFunction sysFun = new SysFunction();
                // Rows in promotion types 3, 5 and 12 are excluded so a scan never merges into a
                // promotion row.
                DataRow[] drss = dtDetail.Select("mFItemID = " + drN["FItemID"].ToString() + " and mFPromType <> 3 and mFPromType <> 5 and mFPromType <> 12");
                if (bIsSpGoods)
                {
                    // A special-price scan merges only into a type 12 row of the same item with
                    // the same actual price.
                    drss = dtDetail.Select("mFItemID = " + drN["FItemID"].ToString() + " and mFPromType = 12 and mFActualPrice = " + CommFunc.ConvertDBNullToString(dSpPrice));
                }

                // With merging enabled, the first matching row's quantity grows by hQty and the
                // row is repriced there; totals are refreshed by ListChanged.
                if (drss.Length > 0 && SysVar.bMergedRowFlag == true)
                {
                    DataRow dr = drss[0];
                    dr.BeginEdit();
                    dr["mFQty"] = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]) + hQty;
                    SysGetGoodsPrice.GetActualPrice(dr, iPosMemberID, 3);
                    SysGetGoodsPrice.GetConvertBuy(dtDetail, dr, iPosMemberID);
                    dr.EndEdit();
                    txtSendKey.Text = "";
                    txtSendKey.Focus();
                    return;
                }
                // AddNew makes this row binDetail.Current, which A_SetCaltRow(2) below works on.
                DataRow drNew = ((DataRowView)binDetail.AddNew()).Row;
                // Count already includes the new row, so a bill with two rows gives 3; A_CalTotal
                // renumbers all rows anyway.
                drNew["mEntryNO"] = binDetail.Count;
                drNew["mFItemID"] = CommFunc.ConvertDBNullToInt64(drN["FItemID"]);
                drNew["mFNumber"] = CommFunc.ConvertDBNullToString(drN["FNumber"]);
                drNew["mFCode"] = CommFunc.ConvertDBNullToString(drN["prtm"]);
                drNew["mFName"] = CommFunc.ConvertDBNullToString(drN["prmc"]);
                drNew["ggxh"] = CommFunc.ConvertDBNullToString(drN["ggxh"]);
                drNew["mFUnitID"] = 0;
                drNew["mUnitName"] = CommFunc.ConvertDBNullToString(drN["UnitName"]);
                drNew["mFUnitXS"] = CommFunc.ConvertDBNullToDecimal(drN["UnitXS"]);
                drNew["mF_Przdm"] = CommFunc.ConvertDBNullToInt64(drN["Przdm"]);
                drNew["mFPOSType"] = 1;
                drNew["mFDataType"] = 1;
                drNew["mFPrice"] = CommFunc.ConvertDBNullToDecimal(drN["lsj"]);
                drNew["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(drN["lsj"]);
                drNew["minpfj"] = CommFunc.ConvertDBNullToDecimal(drN["minpfj"]);
                drNew["mFDiscount"] = 1;
                drNew["mFQty"] = hQty;
                drNew["mFLastQty"] = hQty;
                drNew["Mx_UpBz"] = false;
                drNew["mlb_ID"] = CommFunc.ConvertDBNullToInt64(drN["prlbID"]);
                drNew["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(drN["mPrB_ID"]);
                drNew["mFPromType"] = 0;
                drNew["mFPromMaxQty"] = 0;
                drNew["mFSchemeID"] = 0;
                drNew["mFPromAmount"] = 0;
                drNew["mFEmItemID"] = 0;
                drNew["FProImage"] = CommFunc.ConvertDBNullToString(drN["FProImage"]);
                
                SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n商品取价：" + drN["lsj"].ToString();
                if (bIsSpGoods)
                {
                    // A special-price scan fixes the actual price and marks the row as promotion
                    // type 12, skipping the normal pricing calls.
                    drNew["mFActualPrice"] = dSpPrice;
                    drNew["mFPromType"] = 12;
                    SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n消价码单价："+dSpPrice.ToString();
                }
                else
                {
                    // A zero retail price asks the cashier for a unit price; cancelling leaves the
                    // price at 0.
                    if (CommFunc.ConvertDBNullToDecimal(drN["lsj"]) == 0)
                    {
                        frmInputNumber fForm = new frmInputNumber(0.00);
                        fForm.lbFlag.Text = "请输入单价：";
                        if (fForm.ShowDialog() == DialogResult.OK)
                        {
                            drNew["mFPrice"] = CommFunc.ConvertDBNullToDecimal(fForm.txtSendKey.Text);
                            drNew["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(fForm.txtSendKey.Text);
                            SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n输入单价：" + drNew["mFActualPrice"].ToString();
                        }
                    }
                    SysGetGoodsPrice.GetActualPrice(drNew, iPosMemberID, 0);
                    SysGetGoodsPrice.GetConvertBuy(dtDetail, drNew, iPosMemberID);
                }
             
                // Commits the pending new row before the amounts are calculated.
                binDetail.EndEdit();
                gridPos.Refresh();
                // Derives discount, list amount, paid amount and discount amount from the quantity
                // and prices just set.
                A_SetCaltRow(2);
                txtSendKey.Focus();
                txtSendKey.Text = "";
            }
            catch (Exception Err)
            {
                MessageBox.Show("应用程序异常！" + Err.Message, "系统消息");
            }
        }

        /// <summary>
        /// Copies product identity, unit and price fields from a product row into a detail row,
        /// leaving quantity, row type and promotion fields to the caller; AddDataRow_Pack uses it.
        /// </summary>
        private void AddData_RowNew(DataRow drNew, DataRow dr)
        {
            drNew["mEntryNO"] = binDetail.Count;
            drNew["mFItemID"] = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
            drNew["mFNumber"] = CommFunc.ConvertDBNullToString(dr["FNumber"]);
            drNew["mFCode"] = CommFunc.ConvertDBNullToString(dr["prtm"]);
            drNew["mFName"] = CommFunc.ConvertDBNullToString(dr["prmc"]);
            drNew["ggxh"] = CommFunc.ConvertDBNullToString(dr["ggxh"]);
            drNew["mFUnitID"] = 0;
            drNew["mUnitName"] = CommFunc.ConvertDBNullToString(dr["UnitName"]);
            drNew["mFUnitXS"] = CommFunc.ConvertDBNullToDecimal(dr["UnitXS"]);
            drNew["mF_Przdm"] = CommFunc.ConvertDBNullToInt64(dr["Przdm"]);
            drNew["mFPrice"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
            drNew["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
            drNew["minpfj"] = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
            drNew["mlb_ID"] = CommFunc.ConvertDBNullToInt64(dr["prlbID"]);
            drNew["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
            drNew["FProImage"] = CommFunc.ConvertDBNullToString(dr["FProImage"]);
            drNew["mFEmItemID"] = 0;
            drNew["Mx_UpBz"] = false;
        }

   
        //组合商品
        private bool AddDataRow_Pack(DataRow dr,long iPackGoodID)
        {
            try
            {
                SysFunction sysFun = new SysFunction();
                long iSchemeID = sysFun.GetMaxID("GoodPackID", "mFSchemeID");
                DataRow drNew = ((DataRowView)binDetail.AddNew()).Row;
                AddData_RowNew(drNew, dr);
                drNew["mFPOSType"] = 1;
                drNew["mFDataType"] = 1;
                drNew["mFDiscount"] = 1;
                drNew["mFQty"] = 1;
                drNew["mFLastQty"] = 1;
                drNew["mFPromType"] = 6;
                drNew["mFPromMaxQty"] = 0;
                drNew["mFSchemeID"] = iSchemeID;
                drNew["mFPromAmount"] = 0;
                drNew["mFMessage"] = "主商品组合";
     
                binDetail.EndEdit();

                SysGetGoodsPrice.GetActualPrice(drNew, iPosMemberID, 0);
                A_SetCaltRow(2);
                txtSendKey.Focus();
                txtSendKey.Text = "";
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show("应用程序异常！" + Err.Message, "系统消息");
                return false;
            }
        }

        /// <summary>
        /// Recalculates the current detail row. Types 1 and 2 start from the actual price: qty 2,
        /// price 10, actual 8 give discount 0.8, amount 20, paid GetRealAmountRow(16). Types 3 and
        /// 5 start from the stored paid amount: 15 over qty 2 gives actual price 7.5 and discount
        /// 0.75 at price 10. Type 4 starts from the discount rate. Only types 1 and 2 rewrite
        /// mFAmount, and any other value just commits the edit.
        /// </summary>
        private void A_SetCaltRow(int hDataType)
        {
            try
            {
                SysFunction sysFun = new SysFunction();
                switch (hDataType)
                {
                    case 1:
                    case 2:
                        {
                            DataRow dr = ((DataRowView)binDetail.Current).Row;
                            decimal dQty = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                            decimal mFPrice = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]);
                            decimal mFDiscount = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]);
                            decimal mFActPrice = mFDiscount;
                            decimal mFDiscountRate = 1;
                            // A zero list price keeps the existing discount instead of dividing by
                            // zero.
                            if (mFPrice != 0)
                            {
                                mFDiscountRate = Math.Round((mFActPrice / mFPrice), 2);
                                dr["mFDiscount"] = mFDiscountRate;
                            }
                            dr["mFActualAmount"] = sysFun.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal((dQty * mFActPrice)));
                            dr["mFAmount"] = dQty * mFPrice;
                            dr["mFDisAmount"] = CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]);
                            dr["mFReduceAmount"] = 0;
                        }
                        break;
                    case 3:
                    case 5://输入数量或实收金额
                        {
                            DataRow dr = ((DataRowView)binDetail.Current).Row;
                            decimal dQty = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                            // A zero quantity leaves actual price and discount unchanged; only the
                            // discount amount is refreshed.
                            if (dQty != 0)
                            {
                                decimal dActualAmount = CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]);
                                dr["mFActualPrice"] = dActualAmount / dQty;
                                decimal mFPrice = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]);
                                if (mFPrice != 0)
                                {
                                    dr["mFDiscount"] = Math.Round((dActualAmount / dQty) / mFPrice, 2);
                                }
                            }

                            dr["mFDisAmount"] = CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]);
                        }
                        break;
                    case 4://输入折扣
                        {
                            DataRow dr = ((DataRowView)binDetail.Current).Row;

                            decimal dQty = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                            decimal dDiscountRate = CommFunc.ConvertDBNullToDecimal(dr["mFDiscount"]);
                            decimal mFPrice = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]);
                            dr["mFActualPrice"] = mFPrice * dDiscountRate;
                            dr["mFActualAmount"] = sysFun.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal((mFPrice * dDiscountRate * dQty)));
                            dr["mFDisAmount"] = CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]);
                        }
                        break;
                }
                binDetail.EndEdit();
            }
            catch (Exception Err)
            {
                MessageBox.Show("应用程序异常！" + Err.Message, "系统消息");
            }
        }

        /// <summary>
        /// Second-item discount: returns true only after adding a discounted row for this scan.
        /// Returns false without changes when the setting in SysVar.aType_Range does not allow it,
        /// when the item's total quantity including this scan is below 2, or when no promotion
        /// matches.
        /// </summary>
        private bool AddDataRow_Qty2(DataRow dr, decimal hQty)
        {
            long iTrantype = 1;
            if (iPosMemberID > 0) iTrantype = 2;
            // The promotion is allowed when either the general entry or the entry for the buyer
            // type (1 without member, 2 with member) equals 1.
            if (SysVar.aType_Range[3, 3, 0] != 1 && SysVar.aType_Range[3, 3, iTrantype] != 1) return false;         
            try
            {
                long iItemID = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                DataTable dt = (DataTable)binDetail.DataSource;
                string sWhere = "mFItemID = " + iItemID.ToString();
                // Quantity of this item already on the bill plus the scanned quantity; with 1 on
                // the bill and 1 scanned this is 2.
                decimal iQty = CommFunc.ConvertDBNullToDecimal(dt.Compute("sum(mFQty)", sWhere))+hQty;

                if (iQty < 2) return false;
                decimal mFPrice = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
                decimal dActPrice = 0;
                if (iPosMemberID > 0)
                {
                    long iMLB = CommFunc.ConvertDBNullToInt64(dr["mlb_ID"]);
                    long iPrb  = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
                    // Members start from their member price, others from the adjusted retail
                    // price.
                    dActPrice = SysGetGoodsPrice.GetVipPrice(iPosMemberID, iMLB, iPrb, iItemID, mFPrice);
                }
                else
                {
                    dActPrice = SysGetGoodsPrice.GetAdjustPrice(iItemID, mFPrice, 13);
                }
                // The placeholders are the weekday column, which must be 1, then stock, buyer
                // type, item and total quantity. The offer must be active by date and time of day
                // and the total must be a multiple of FMax: with FMax 2 a total of 2 or 4 matches,
                // 3 does not. The highest FItemID wins.
                string sqlstr = "SELECT FItemID,FValue,FNumber,FTypeID,FMax/{4} as FCount FROM t_SalesPromotion where Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime') and strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) and strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) and ({0} = 1) and (FStockID = {1}) and (FState = 1) and (FRangeID = 3) and (FBuyerID = {2} or FBuyerID = 0) and (FTypeID = 3) and (FRangeExt = {3}) and (({4} % FMax) = 0) Order by FItemID Desc LIMIT 0,1";
                string sFWeek = SysFunction.GetWeekFieldName();
                sqlstr = string.Format(sqlstr, sFWeek, SysVar.iStockID, iTrantype, iItemID, iQty);
                DataTable ds = DataHelperLocal.GetDataTable(sqlstr);
                if (ds.Rows.Count == 0) return false;

                DataRow d2 = ds.Rows[0];
                decimal mFDiscount = CommFunc.ConvertDBNullToDecimal(d2["FValue"]);
                long iSchemeID = CommFunc.ConvertDBNullToInt64(d2["FItemID"]);
                // The discount value multiplies the start price: price 10 with value 0.5 gives 5.
                dActPrice = dActPrice * mFDiscount;
                DataRow drNew = ((DataRowView)binDetail.AddNew()).Row;
                drNew["mEntryNO"] = binDetail.Count;
                drNew["mFItemID"] = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                drNew["mFNumber"] = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                drNew["mFCode"] = CommFunc.ConvertDBNullToString(dr["prtm"]);
                drNew["mFName"] = CommFunc.ConvertDBNullToString(dr["prmc"]);
                drNew["ggxh"] = CommFunc.ConvertDBNullToString(dr["ggxh"]);
                drNew["mFUnitID"] = 0;
                drNew["mUnitName"] = CommFunc.ConvertDBNullToString(dr["UnitName"]);
                drNew["mFUnitXS"] = CommFunc.ConvertDBNullToDecimal(dr["UnitXS"]);
                drNew["mF_Przdm"] = CommFunc.ConvertDBNullToInt64(dr["Przdm"]);
                drNew["mFPOSType"] = 1;
                // mFDataType 3 keeps this row out of the member repricing loops, which handle only
                // type 1.
                drNew["mFDataType"] = 3;
                drNew["mFPrice"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
                drNew["mFActualPrice"] = dActPrice;
                drNew["minpfj"] = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                drNew["mFDiscount"] = mFDiscount;
                drNew["mFQty"] = hQty;
                drNew["mFLastQty"] = hQty;
                drNew["Mx_UpBz"] = false;
                drNew["mlb_ID"] = CommFunc.ConvertDBNullToInt64(dr["prlbID"]);
                drNew["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
                drNew["mFPromType"] = 3;
                drNew["mFPromMaxQty"] = 0;
                drNew["mFSchemeID"] = iSchemeID;
                drNew["mFPromAmount"] = 0;
                drNew["mFMessage"] = "第二件打折";
                drNew["mFEmItemID"] = 0;
                drNew["FProImage"] = CommFunc.ConvertDBNullToString(dr["FProImage"]);
                SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n商品取价，第二件折扣："+"[" + mFDiscount.ToString() + "]" + dActPrice.ToString();
                binDetail.EndEdit();
                // Recalculates the new row, which is still binDetail.Current.
                A_SetCaltRow(2);
                foreach (DataRow dr2 in dt.Rows)
                {
                    // Earlier plain rows of the same item (promotion type 0, no scheme) join the
                    // scheme as type 3, recording their quantity in mFPromMaxQty.
                    if (CommFunc.ConvertDBNullToInt32(dr2["mFItemID"]) == iItemID && CommFunc.ConvertDBNullToInt32(dr2["mFPromType"]) == 0 && CommFunc.ConvertDBNullToInt32(dr2["mFSchemeID"]) == 0)
                    {
                        dr2["mFSchemeID"] = iSchemeID;
                        dr2["mFPromType"] = 3;
                        dr2["mFPromMaxQty"] = CommFunc.ConvertDBNullToDecimal(dr2["mFQty"]);
                    }
                }
                binDetail.EndEdit();
                txtSendKey.Focus();
                txtSendKey.Text = "";
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show("应用程序异常！" + Err.Message, "系统消息");
                return false;
            }
        }

        //--生鲜称重条码
        private void AddDataRow_Bl(string sNumber, int iTag)
        {
            SysFunction sysFun = new SysFunction();
            // The later Substring calls read up to the twelfth character, so shorter codes are
            // rejected here.
            if (sNumber.Length < 13)
            {
                MessageBox.Show("生鲜商品条码错误！");
                return;
            }
            //验证码验证
            if (SysVar.iCodeBarVerify == 1)
            {
                if (SysFunction.GetCodeBarVerify(sNumber) == false)
                {
                    MessageBox.Show("生鲜商品条码有误！");
                    return;
                }
            }
            string sqlstr = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FPriceMode > 0)";
            string scode = "";
            // Mode 2 uses the first six characters as FNumber, modes 7 and 10 use
            // A_GetBalanceCode's result, modes 8 and 9 use the first seven as prtm, and any other
            // mode uses the first seven as FNumber.
            switch (SysVar.iBalanceMode)
            {
                case 2: scode = sNumber.Substring(0, 6);
                    sqlstr = sqlstr + " and (FNumber = '" + scode.Replace("'", "''") + "')";
                    break;
                case 7: scode = A_GetBalanceCode(sNumber);
                    sqlstr = sqlstr + " and (FNumber = '" + scode.Replace("'", "''") + "')";
                    break;
                case 8:
                case 9:
                    scode = sNumber.Substring(0, 7);
                    sqlstr = sqlstr + " and (prtm = '" + scode.Replace("'", "''") + "')";
                    break;
                case 10: scode = A_GetBalanceCode(sNumber);
                    sqlstr = sqlstr + " and (FNumber = '" + scode.Replace("'", "''") + "')";
                    break;
                default:
                    scode = sNumber.Substring(0, 7);
                    sqlstr = sqlstr + " and (FNumber = '" + scode.Replace("'", "''") + "')";
                    break;
            }

            DataTable dt = DataHelperLocal.GetDataTable(sqlstr);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没有商编码为[" + scode + "]的生鲜商品,请检查!", "提示");
                txtSendKey.SelectAll();
                txtSendKey.Focus();
                return;
            }
            decimal mScalePrice = 0;
            DataRow drN = dt.Rows[0];
            SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n商品档案价格："+ drN["lsj"].ToString();
            DataTable dtTemp = new DataTable();
            decimal mFPrice =  CommFunc.ConvertDBNullToDecimal(drN["lsj"]);
            DataTable dtDetail = (DataTable)binDetail.DataSource;
            // The unit price is computed on a row of a copy of the detail table, so the priced row
            // never joins the bill.
            dtTemp = dtDetail.Copy();
            DataRow drNew = dtTemp.NewRow();
            drNew["mFItemID"] = drN["FItemID"];
            drNew["mF_Przdm"] = drN["Przdm"];
            drNew["mFPrice"] = mFPrice;
            drNew["mFActualPrice"] = mFPrice;
            drNew["mFDiscount"] = 1;
            drNew["mFQty"] = 1;
            drNew["mFLastQty"] = 1;
            drNew["mFAmount"] = mFPrice;
            drNew["mFActualAmount"] = mFPrice;
            drNew["mlb_ID"] = CommFunc.ConvertDBNullToInt64(drN["prlbID"]);
            drNew["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(drN["mPrB_ID"]);
            drNew["minpfj"] = CommFunc.ConvertDBNullToDecimal(drN["minpfj"]);
            // The actual unit price returned here is used for every calculation below.
            mFPrice = SysGetGoodsPrice.GetActualPrice(drNew,iPosMemberID,0);

            string sTempBm = "";
            decimal mFQty = 0;
            decimal mFActualAmount = 0;
            switch (SysVar.iBalanceMode)
            {
                case 0:
                case 7:
                case 8:
                case 10:
                    // Characters seven to eleven hold an amount in hundredths; the thirteenth
                    // character is not read here.
                    sTempBm = sNumber.Substring(7, 5);
                    if (decimal.TryParse(sTempBm, out mFQty) == false)
                    {
                        MessageBox.Show("生鲜条码金额段有问题");
                        return;
                    }
                    // TryParse only validates the field; the value is reconverted and divided by
                    // 100, so "01250" becomes 12.50.
                    mFQty = CommFunc.ConvertDBNullToDecimal(sTempBm) / 100;
                    if (SysVar.mFScaleSpPrice == 0)
                    {
                        if (mFPrice == 0)
                        {
                            MessageBox.Show("生鲜商品选择金额时价格不能为0");
                            return;
                        }
                        // Quantity is the amount over the actual price, and the barcode amount is
                        // what is paid: 12.50 at 25 gives 0.5 with the barcode's 12.50.
                        mScalePrice = Math.Round((mFQty / mFPrice), SysVar.iDcPointQty);
                        mFActualAmount = mFQty;
                    }
                    else
                    {
                        if (CommFunc.ConvertDBNullToDecimal(drN["lsj"]) == 0)
                        {
                            MessageBox.Show("生鲜商品选择金额时零售价不能为0");
                            return;
                        }
                        // Here quantity is the amount over the retail price and the paid amount is
                        // that quantity at the actual price: 12.50 at retail 25 and actual 20
                        // gives 0.5 and 10.
                        mScalePrice = Math.Round((mFQty / CommFunc.ConvertDBNullToDecimal(drN["lsj"])), SysVar.iDcPointQty);
                        mFActualAmount = mScalePrice * mFPrice;
                    }
                    break;
                case 1:
                case 9:
                    sTempBm = sNumber.Substring(7, 5);
                    if (decimal.TryParse(sTempBm, out mScalePrice) == false)
                    {
                        MessageBox.Show("生鲜条码数量段有问题");
                        return;
                    }
                    // The field is a weight in thousandths ("01500" is 1.5), or a plain count when
                    // the product's FPriceMode is 2; the paid amount is that quantity at the
                    // actual price.
                    if (CommFunc.ConvertDBNullToInt32(drN["FPriceMode"]) == 2)
                        mScalePrice = CommFunc.ConvertDBNullToDecimal(sTempBm);
                    else
                        mScalePrice = CommFunc.ConvertDBNullToDecimal(sTempBm) / 1000;
                    mFQty = mScalePrice * mFPrice;
                    mFActualAmount = mFQty;
                    break;
                case 2:
                    // Mode 2 reads six characters from the seventh position, then divides by 100
                    // the same way.
                    sTempBm = sNumber.Substring(6, 6);
                    if (decimal.TryParse(sTempBm, out mFQty) == false)
                    {
                        MessageBox.Show("生鲜条码金额段有问题");
                        return;
                    }
                    mFQty = CommFunc.ConvertDBNullToDecimal(sTempBm) / 100;
                    if (SysVar.mFScaleSpPrice == 0)
                    {
                        if (mFPrice == 0)
                        {
                            MessageBox.Show("生鲜商品选择金额时价格不能为0");
                            return;
                        }
                        mScalePrice = Math.Round((mFQty / mFPrice), SysVar.iDcPointQty);
                        mFActualAmount = mFQty;
                    }
                    else
                    {
                        if (CommFunc.ConvertDBNullToDecimal(drN["lsj"]) == 0)
                        {
                            MessageBox.Show("生鲜商品选择金额时零售价不能为0");
                            return;
                        }
                        mScalePrice = Math.Round((mFQty / CommFunc.ConvertDBNullToDecimal(drN["lsj"])), SysVar.iDcPointQty);
                        mFActualAmount = mScalePrice * mFPrice;
                    }
                    break;
                // Modes outside these lists pass the lookup but stop here without adding a row.
                default:
                    MessageBox.Show("生鲜条码错误！");
                    return;
            }
            SysClass.SetSpeechGoods(CommFunc.ConvertDBNullToString(drN["prmc"]));
            DataRow drNewDetail = ((DataRowView)binDetail.AddNew()).Row;
            drNewDetail["mEntryNO"] = binDetail.Count;
            drNewDetail["mFItemID"] = drN["FItemID"];
            drNewDetail["mFNumber"] = drN["FNumber"];
            // The row stores the full scanned barcode, not the product's own code.
            drNewDetail["mFCode"] = sNumber;
            drNewDetail["mFName"] = drN["prmc"];
            drNewDetail["ggxh"] = drN["ggxh"];
            drNewDetail["mFUnitID"] = 0;
            drNewDetail["mFUnitXS"] = drN["UnitXS"];
            drNewDetail["mF_Przdm"] = drN["Przdm"];
            drNewDetail["mUnitName"] = drN["UnitName"];
            drNewDetail["mFPrice"] = CommFunc.ConvertDBNullToDecimal(drN["lsj"]);
            drNewDetail["mFActualPrice"] = mFPrice;
            drNewDetail["mFDiscount"] = 1;
            // Discount is actual over retail price, left at 1 when the retail price is 0.
            if (CommFunc.ConvertDBNullToDecimal(drN["lsj"]) != 0)
                drNewDetail["mFDiscount"] = mFPrice / CommFunc.ConvertDBNullToDecimal(drN["lsj"]);
            drNewDetail["mFQty"] = mScalePrice;
            drNewDetail["mFLastQty"] = mScalePrice;
            // List amount is retail price times quantity rounded to two decimals, while the paid
            // amount goes through GetRealAmountRow.
            drNewDetail["mFAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drN["lsj"]) * mScalePrice, 2);
            drNewDetail["mFActualAmount"] = sysFun.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal((mFActualAmount)));
            drNewDetail["mFDisAmount"] = CommFunc.ConvertDBNullToDecimal(drNewDetail["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(drNewDetail["mFActualAmount"]);
            drNewDetail["mFReduceAmount"] = 0;
            drNewDetail["mlb_ID"] = drN["prlbID"];
            drNewDetail["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(drN["mPrB_ID"]);
            drNewDetail["mFPOSType"] = 1;
            drNewDetail["mFDataType"] = 1;
            drNewDetail["minpfj"] = drN["minpfj"];
            drNewDetail["Mx_UpBz"] = false;
            drNewDetail["mFPromType"] = 0;
            drNewDetail["mFPromMaxQty"] = 0;
            drNewDetail["mFSchemeID"] = 0;
            drNewDetail["mFPromAmount"] = 0;
            drNewDetail["mFEmItemID"] = 0;
            drNewDetail["FProImage"] = CommFunc.ConvertDBNullToString(drN["FProImage"]);
            binDetail.EndEdit();
            // Runs after the commit so the row is already in the detail table; totals are
            // refreshed by ListChanged rather than A_SetCaltRow.
            SysGetGoodsPrice.GetConvertBuy(dtDetail, drNewDetail, iPosMemberID);
            txtSendKey.Text = "";
            txtSendKey.Focus();
        }

       


        //这个就是明细里用Binding添加新行后会触发的事件
        private void binDetail_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Fires for added, edited and removed rows and for a new data source, so totals follow
            // every change to the bill.
            A_CalTotal();
        }

        /// <summary>
        /// Asks for a card number or phone number and applies or clears member pricing for it.
        /// </summary>
        private void btn_Member_Click(object sender, EventArgs e)
        {
            string sMemberNumber = SysFunction.GetInpurCharKey(this, "请输入", "会员卡号/手机号:", false);
            GetMemberInfo(sMemberNumber);
            txtSendKey.Focus();
        }

        /// <summary>
        /// A number different from sLastCardNo is looked up; a positive ID applies member pricing
        /// and anything else clears it. A number equal to sLastCardNo clears member pricing only
        /// when it is empty.
        /// </summary>
        private void GetMemberInfo(string sMemberNumber)
        {
            if (sMemberNumber != sLastCardNo)
            {
                SysMemberService MemberServ = new SysMemberService();
                long iMemberID = MemberServ.GetMemberID(sMemberNumber, this);
                if (iMemberID > 0)
                {
                    A_GetVipData(iMemberID);
                }
                else
                {
                    A_SetNoVipData();
                }
            }
            else
            {
                if (sMemberNumber == "")
                {
                    A_SetNoVipData();
                }
            }
        }

        /// <summary>
        /// Loads the member record; an expired EndDate only shows a message and an unknown ID
        /// another, both leaving the current member state. A valid member is stored on the master
        /// row and the screen, and every detail row with mFDataType 1 gets the member's VIPagio as
        /// discount and is repriced.
        /// </summary>
        private void A_GetVipData(long sCardID)
        {
            decimal dCD = 1;
            string sqlstr = string.Format("select * from VIP_UserInfo where VIP_InterID ={0}", sCardID.ToString());
            DataTable dt = DataHelperLocal.GetDataTable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                DateTime dtNowDate = System.DateTime.Now;
                if (CommFunc.ConvertDBNullToDateTime(dr["EndDate"]) < dtNowDate)
                {
                    MessageBox.Show("该会员已失效！");
                    return;
                }
                DataRow drM = ((DataRowView)binMaster.Current).Row;
                dCD = CommFunc.ConvertDBNullToDecimal(dr["VIPagio"]);
                drM["mVIP_ID"] = dr["VIP_InterID"];
                btn_Member.Text = "会员卡：";
                lbl_Member.Text = CommFunc.ConvertDBNullToString(dr["CardNo"].ToString());
                // Set before the repricing loop because GetActualPrice receives this member ID.
                iPosMemberID = sCardID;
                DataTable dt1 = (DataTable)binDetail.DataSource;
                foreach (DataRow dr1 in dt1.Rows)
                {
                    if (CommFunc.ConvertDBNullToInt32(dr1["mFDataType"]) == 1)
                    {
                        dr1["mFDiscount"] = dCD;
                        SysGetGoodsPrice.GetActualPrice(dr1, iPosMemberID, 0);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "没此会员卡号,请检查!", "提示");
            }
        }

        private void ucBtn_InputCode_BtnClick(object sender, EventArgs e)
        {
            string sNumber = SysFunction.GetInpurCharKey(this, "请输入", "商品条码/编码:", false);
            txtSendKey.Focus();
            // A cancelled or empty entry adds nothing.
            if (sNumber != "") AddDataRow(sNumber, 0, 1);
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Runs after the form is first displayed, so the entry dialog opens over the visible
            // checkout screen.
            A_ShowMainEtry();
        }

        private void UploadBill()
        {
            //上云
            SysClass.setNorlaDor(true, 33011);
        }

        /// <summary>
        /// Passes the member ID and both bill tables to the payment dialog. On OK it prints a
        /// receipt when SysVar.iPrinMode is 0, using the bill number the dialog produced, then
        /// uploads, starts a new bill and shows the entry dialog; any other result leaves the bill
        /// as it was.
        /// </summary>
        private void ucBtn_Cash_BtnClick(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)binDetail.DataSource;
            if (dt.Rows.Count == 0) return;
            frmMainPay fForm = new frmMainPay();

            fForm.Owner = this;
            fForm.iPosMemberID = iPosMemberID;
            // The dialog receives the same DataTable objects the grid is bound to.
            fForm.dtMaster = (DataTable)binMaster.DataSource;
            fForm.dtSlaver = (DataTable)binDetail.DataSource;
            if (fForm.ShowDialog() == DialogResult.OK)
            {
                SysPrint sysPrin = new SysPrint();
                //小票打印
                if (SysVar.iPrinMode == 0)
                {
                    sysPrin.setPrinDataPos(fForm.sPosBillNo,false);
                }
                UploadBill();
                A_SetNewBill();
                A_ShowMainEtry();
            }
            fForm.Dispose();
        }






    }
}
