/*
 * Shows the sales promotions that are running at this moment for the current store, and below them
 * the goods, categories or brands that the selected promotion covers. On load, Bind_DataObj
 * queries the local database into dtObj, binds it through binObject to gridObj, and then calls
 * Bind_DataList once. After that, each selection change in gridObj runs Bind_DataList again. It
 * reads the selected row's scheme, range and type ids, relabels gridList with SetDataGrid, and
 * lets one of four range-specific queries fill dtGoods behind binDetail. The IsLoadObj flag links
 * the two binders.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using BaseLib;
using BaseForm;

namespace POS
{
    /// <summary>
    /// Inherits BaseForm.BaseForm, whose Title, TitleColor, TitleFont and overridable FormShowed
    /// are used here. Both grids are read-only, so the form only displays promotion data.
    /// </summary>
    public class frmSalesProm : BaseForm.BaseForm
    {
        /// <summary>
        /// Filled from the form's resource stream with two images, keyed tree01.png and tree02.png.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Feeds gridList. Its DataSource is switched to a fresh dtGoods table, or to null, for
        /// each selected scheme.
        /// </summary>
        private System.Windows.Forms.BindingSource binDetail;
        /// <summary>
        /// Feeds gridObj with dtObj. Its Current property is what Bind_DataList tests to see
        /// whether any scheme row exists.
        /// </summary>
        private System.Windows.Forms.BindingSource binObject;
        private System.Windows.Forms.DataGridView gridObj;
        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSchemeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FRangeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNumber;
        /// <summary>
        /// Bound to the scheme's FName column from Bind_DataObj's query and shown as the scheme
        /// name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn FStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn FStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn FEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FRangeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FBuyerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItemID;
        /// <summary>
        /// The four mF columns bind to the aliases that the Bind_DataList_ queries give to their
        /// lookup table's code, barcode, name and unit, so one grid can show any of the four
        /// ranges.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn mFNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFUnit;
        /// <summary>
        /// FMin, FMax and FValue bind straight to the t_SalesPromotion columns of the same names.
        /// SetDataGrid decides, per scheme type, which of them are visible and how they are headed.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn FValue;
        /// <summary>
        /// Master rows from the last Bind_DataObj call. They are replaced, not merged, on each
        /// call.
        /// </summary>
        private DataTable dtObj = null;
        /// <summary>
        /// Detail rows for the selected scheme. The field is null when no scheme row exists or when
        /// the detail query has failed.
        /// </summary>
        private DataTable dtGoods = null;
        /// <summary>
        /// True only inside Bind_DataObj, from before the master query until just before its
        /// closing call to Bind_DataList.
        /// </summary>
        private bool IsLoadObj = false;
        /// <summary>
        /// Container that owns binObject, binDetail and imageList1; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSalesProm()
        {
            this.InitializeComponent();
            // With auto-generation off, gridObj keeps exactly its twelve designer columns, each
            // matched to a query column through DataPropertyName.
            this.gridObj.AutoGenerateColumns = false;
        }

        #region 绑定数据
        /// <summary>
        /// Loads the master list, then the detail for whichever row the grid has made current. It
        /// is called from the Load handler.
        /// </summary>
        private void Bind_DataObj()
        {
            this.IsLoadObj = true;
            // Lists only promotions that are active right now at this store. The date window and
            // the daily time window are checked separately, so a scheme from 08:00 to 12:00 over a
            // week is shown only in those hours on each day. The weekday column named by {0} being
            // 1, or FDateDays containing the text {2}, lets the scheme apply today. FState must be
            // 1, and FStockID must equal SysVar.iStockID.
            string sqlStr = string.Format(@"Select t_SalesPromotion.FSchemeID,t_SalesPromotion.FNumber,
                t_SalesPromotion.FName,t_SalesPromotion.FStartDate,t_SalesPromotion.FEndDate,t_SalesPromotion.FTypeID,
                t_Promotion_Range.FName as FRangeName,t_Promotion_Type.FName as FTypeName,t_SalesPromotion.FRangeID,
                t_Promotion_Buyer.FName as FBuyerName,t_SalesPromotion.FStartTime,t_SalesPromotion.FEndTime
                from t_SalesPromotion INNER JOIN
                t_Promotion_Range ON t_SalesPromotion.FRangeID = t_Promotion_Range.FRangeID INNER JOIN
                t_Promotion_Type ON t_SalesPromotion.FTypeID = t_Promotion_Type.FTypeID INNER JOIN
                t_Promotion_Buyer ON t_SalesPromotion.FBuyerID = t_Promotion_Buyer.FBuyerID
                Where Date(t_SalesPromotion.FStartDate,'localtime') <= Date('now','localtime') 
                and Date(t_SalesPromotion.FEndDate,'localtime') >= Date('now','localtime') 
                and strftime('%H:%M:%S',t_SalesPromotion.FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) 
                and strftime('%H:%M:%S',t_SalesPromotion.FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) 
                and (t_SalesPromotion.{0} = 1 or t_SalesPromotion.FDateDays like '%{2}%') and (t_SalesPromotion.FState = 1) and (t_SalesPromotion.FStockID = {1}) 
                Group by t_SalesPromotion.FSchemeID,t_SalesPromotion.FNumber,t_SalesPromotion.FName,
                t_SalesPromotion.FStartDate,t_SalesPromotion.FEndDate,t_SalesPromotion.FStartTime,
                t_SalesPromotion.FEndTime,t_SalesPromotion.FTypeID", SysFunction.GetWeekFieldName(), SysVar.iStockID, SysFunction.GetDateDayName());

            // The inner joins drop any scheme whose range, type or buyer id has no row in its
            // lookup table. The time checks compare zero-padded HH:MM:SS text, so 09:15:30 falls
            // between 08:00:00 and 12:00:00. A window whose end is earlier than its start, such as
            // 22:00 to 02:00, matches no time of day.
            this.dtObj = DataHelperLocal.GetDataTable(sqlStr);
            this.binObject.DataSource = dtObj;
            // Mono's grid maps its columns to the data only when its own DataSource is set.
            this.gridObj.DataSource = null;
            this.gridObj.DataSource = this.binObject;
            // The flag is cleared before Bind_DataList is called, otherwise that call would return
            // at once and the detail grid would stay empty.
            this.IsLoadObj = false;
            this.Bind_DataList();
        }

        //绑定分录
        private void Bind_DataList()
        {
            // Bind_DataObj raises this flag while it swaps binObject's data source, because that
            // swap fires SelectionChanged before dtObj is fully bound; the detail grid is
            // refreshed once, explicitly, after the flag is cleared.
            if (this.IsLoadObj)
            {
                return;
            }

            // Any exception in the reads or queries below is swallowed by the empty catch. Because
            // binDetail is set to null first, a failing query leaves the detail grid empty.
            try
            {
                int FSchemeID;
                int FRangeID;
                int FTypeID;
                // The detail grid is cleared first, so a failed or unmatched lookup below leaves
                // it empty instead of showing the previous scheme's rows.
                dtGoods = null;
                this.binDetail.DataSource = dtGoods;
                // Current is null when dtObj has no rows, for example outside every promotion's
                // hours. The detail grid then stays empty, and its headers keep the labels from
                // the last scheme shown.
                if (this.binObject.Current != null)
                {
                    // The ids are read from the grid's current row by column name, so the hidden
                    // FSchemeID, FRangeID and FTypeID columns must keep those names and stay bound
                    // to the query's columns. A NULL cell becomes an int through
                    // ConvertDBNullToInt32.
                    FSchemeID = CommFunc.ConvertDBNullToInt32(this.gridObj.Rows[this.gridObj.CurrentCell.RowIndex].Cells["FSchemeID"].Value);
                    // If gridObj has no current cell, CurrentCell is null in these reads. The
                    // resulting exception ends the method through the catch, and the detail grid
                    // is left empty.
                    FRangeID = CommFunc.ConvertDBNullToInt32(this.gridObj.Rows[this.gridObj.CurrentCell.RowIndex].Cells["FRangeID"].Value);
                    FTypeID = CommFunc.ConvertDBNullToInt32(this.gridObj.Rows[this.gridObj.CurrentCell.RowIndex].Cells["FTypeID"].Value);
                    // Headers and visibility are set before the rows are bound. A range or type id
                    // outside 0..3 or 1..5 leaves the grid as the last scheme set it.
                    SetDataGrid(FTypeID, FRangeID);
                    // FRangeID picks which table FRangeExt is joined to: 0 all goods, 1 category,
                    // 2 brand, 3 single item. Any other value leaves the detail grid empty.
                    switch (FRangeID)
                    {
                        case 0:
                            this.Bind_DataList_All(FSchemeID);
                            break;
                        case 1:
                            this.Bind_DataList_Class(FSchemeID);
                            break;
                        case 2:
                            this.Bind_DataList_Brand(FSchemeID);
                            break;
                        case 3:
                            this.Bind_DataList_Goods(FSchemeID);
                            break;
                        default:
                            break;
                    }
                    // The ranges' tables have different columns: the grid maps them anew (Mono).
                    this.gridList.DataSource = null;
                    this.gridList.DataSource = this.binDetail;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Relabels the shared detail grid for the selected scheme. FRangeID decides what the code
        /// and name columns mean and whether barcode and unit are shown; FTypeID decides which of
        /// FMin and FMax are shown and what FValue means.
        /// </summary>
        private void SetDataGrid(int FTypeID,int FRangeID)
        {
            switch (FRangeID)
            {
                case 0:
                    // Range 0 lists one row per scheme row with the fixed code '0', so plain code
                    // and name headers are used.
                    this.gridList.Columns["mFNumber"].HeaderText = "编码";
                    this.gridList.Columns["mFName"].HeaderText = "名称";
                    this.gridList.Columns["mFCode"].Visible = false;
                    this.gridList.Columns["mFUnit"].Visible = false;
                    break;
                case 1:
                    this.gridList.Columns["mFNumber"].HeaderText = "分类编码";
                    this.gridList.Columns["mFName"].HeaderText = "分类名称";
                    this.gridList.Columns["mFCode"].Visible = false;
                    this.gridList.Columns["mFUnit"].Visible = false;
                    break;
                case 2:
                    this.gridList.Columns["mFNumber"].HeaderText = "品牌编码";
                    this.gridList.Columns["mFName"].HeaderText = "品牌名称";
                    this.gridList.Columns["mFCode"].Visible = false;
                    this.gridList.Columns["mFUnit"].Visible = false;
                    break;
                case 3:
                    this.gridList.Columns["mFNumber"].HeaderText = "商品编码";
                    this.gridList.Columns["mFName"].HeaderText = "商品名称";
                    this.gridList.Columns["mFCode"].Visible = true;
                    this.gridList.Columns["mFUnit"].Visible = true;
                    break;
                default:
                    break;
            }

            // For type 3 FMax is the item count, for 4 it is a threshold amount paired with
            // cashback, and for 5 FMin is a quantity and FMax a threshold with a price-difference
            // value. The FMax column always uses the N2 format, including for an item count.
            switch (FTypeID)
            {
                // Types 1 and 2 carry one number per row, in FValue, so both threshold columns are
                // hidden. The N2 format on FValue shows 8.5 as 8.50.
                case 1:
                    this.gridList.Columns["FMin"].Visible = false;
                    this.gridList.Columns["FMax"].Visible = false;
                    this.gridList.Columns["FValue"].HeaderText = "特价";
                    break;
                case 2:
                    this.gridList.Columns["FMin"].Visible = false;
                    this.gridList.Columns["FMax"].Visible = false;
                    this.gridList.Columns["FValue"].HeaderText = "折扣";
                    break;
                case 3:
                    this.gridList.Columns["FMin"].Visible = false;
                    this.gridList.Columns["FMax"].Visible = true;
                    this.gridList.Columns["FMax"].HeaderText = "第几件";
                    this.gridList.Columns["FValue"].HeaderText = "折扣";
                    break;
                case 4:
                    this.gridList.Columns["FMin"].Visible = false;
                    this.gridList.Columns["FMax"].Visible = true;
                    this.gridList.Columns["FMax"].HeaderText = "满金";
                    this.gridList.Columns["FValue"].HeaderText = "返现";
                    break;
                case 5:
                    // Only type 5 shows FMin, because it is the one type that holds both a
                    // quantity and an amount in each row.
                    this.gridList.Columns["FMin"].Visible = true;
                    this.gridList.Columns["FMin"].HeaderText = "件";
                    this.gridList.Columns["FMax"].Visible = true;
                    this.gridList.Columns["FMax"].HeaderText = "满金";
                    this.gridList.Columns["FValue"].HeaderText = "补差价";
                    break;
                default:
                    break;
            }
        }

        //绑定分录（全部商品）
        private void Bind_DataList_All(int FSchemeID)
        {
            // There is no lookup table for the whole-range case, so one row is built with constant
            // code '0' and a fixed name. FSchemeID is an int, so joining it into the SQL text
            // gives only digits.
            string sqlStr = @"Select t_SalesPromotion.FRangeExt,'0' as mFNumber,'全部商品' as mFName,t_SalesPromotion.FValue,
                    t_SalesPromotion.FMin,t_SalesPromotion.FMax
                    from t_SalesPromotion where t_SalesPromotion.FSchemeID = " + FSchemeID.ToString();

            // This query has no join, so it returns one row for each t_SalesPromotion row with
            // this FSchemeID. Each row is labelled '0' and 全部商品.
            dtGoods = DataHelperLocal.GetDataTable(sqlStr);
            this.binDetail.DataSource = dtGoods;
        }

        //绑定分录（商品分类）
        private void Bind_DataList_Class(int FSchemeID)
        {
            // The INNER JOIN drops any promotion row whose FRangeExt has no matching category, so
            // such rows are not shown. The brand and item queries below do the same.
            string sqlStr = @"Select t_SalesPromotion.FRangeExt,ProductLb.lb_zdm as mFNumber,ProductLb.lb_mc as mFName,t_SalesPromotion.FValue,
                    t_SalesPromotion.FMin,t_SalesPromotion.FMax
                    from t_SalesPromotion INNER JOIN
                    ProductLb ON t_SalesPromotion.FRangeExt = ProductLb.LB_ID
                    where t_SalesPromotion.FSchemeID = " + FSchemeID.ToString();

            // The result replaces dtGoods and becomes binDetail's source. Bind_DataList rebinds
            // gridList after this method returns.
            dtGoods = DataHelperLocal.GetDataTable(sqlStr);
            this.binDetail.DataSource = dtGoods;
        }

        //绑定分录（商品品牌）
        private void Bind_DataList_Brand(int FSchemeID)
        {
            // Brand rows join FRangeExt to ProductBrand.FBrandID and take the brand's FNumber and
            // FName as code and name.
            string sqlStr = @"Select t_SalesPromotion.FRangeExt,ProductBrand.FNumber as mFNumber,ProductBrand.FName as mFName,t_SalesPromotion.FValue,
                    t_SalesPromotion.FMin,t_SalesPromotion.FMax
                    from t_SalesPromotion INNER JOIN
                    ProductBrand ON t_SalesPromotion.FRangeExt = ProductBrand.FBrandID
                    where t_SalesPromotion.FSchemeID = " + FSchemeID.ToString();

            dtGoods = DataHelperLocal.GetDataTable(sqlStr);
            this.binDetail.DataSource = dtGoods;
        }

        //绑定分录（商品）
        private void Bind_DataList_Goods(int FSchemeID)
        {
            // Only this range returns mFCode and mFUnit, and those are the columns SetDataGrid
            // makes visible for range 3.
            string sqlStr = @"Select t_SalesPromotion.FRangeExt,ProductK.FNumber as mFNumber,ProductK.prmc as mFName,
                    t_SalesPromotion.FValue,ProductK.prtm as mFCode,ProductK.UnitName as mFUnit,
                    t_SalesPromotion.FMin,t_SalesPromotion.FMax
                    from t_SalesPromotion INNER JOIN
                    ProductK ON t_SalesPromotion.FRangeExt = ProductK.FItemID
                    where t_SalesPromotion.FSchemeID = " + FSchemeID.ToString();

            dtGoods = DataHelperLocal.GetDataTable(sqlStr);
            this.binDetail.DataSource = dtGoods;
        }
        #endregion

        /// <summary>
        /// Only forwards to the base class. Nothing extra is done here when the form is shown.
        /// </summary>
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
        }

        #region Form Event
        /// <summary>
        /// The master list is loaded once when the form loads. It is not re-queried, so promotions
        /// whose time window opens or closes while the form is open are not added or removed.
        /// </summary>
        private void frmGoodsScale_Load(object sender, EventArgs e)
        {
            // Bind_DataObj has no try block, so a failing master query is not caught in this form.
            this.Bind_DataObj();
        }

        /// <summary>
        /// Each selection change re-queries the detail rows for the newly selected scheme.
        /// </summary>
        private void gridObj_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off and FullRowSelect is on, so each change selects one whole scheme
            // row, and the detail grid shows one scheme at a time.
            Bind_DataList();
        }
        #endregion


        /// <summary>
        /// Disposes the container's components (the two binding sources and the image list) only on
        /// an explicit dispose, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both grids with their columns, styles and bindings. gridObj is docked at the top,
        /// 285 pixels high, and gridList fills the rest. The Load and SelectionChanged handlers are
        /// wired here, and the BeginInit/EndInit pairs hold back initialization until all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesProm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridObj = new System.Windows.Forms.DataGridView();
            this.FSchemeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FRangeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FRangeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FBuyerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binObject = new System.Windows.Forms.BindingSource(this.components);
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gridList = new System.Windows.Forms.DataGridView();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridObj
            // 
            this.gridObj.AllowUserToAddRows = false;
            this.gridObj.AllowUserToResizeRows = false;
            this.gridObj.AutoGenerateColumns = false;
            this.gridObj.BackgroundColor = System.Drawing.Color.White;
            this.gridObj.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridObj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridObj.ColumnHeadersHeight = 36;
            this.gridObj.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FSchemeID,
            this.FRangeID,
            this.FTypeID,
            this.FTypeName,
            this.FNumber,
            this.dataGridViewTextBoxColumn4,
            this.FStartDate,
            this.FStartTime,
            this.FEndDate,
            this.FEndTime,
            this.FRangeName,
            this.FBuyerName});
            this.gridObj.DataSource = this.binObject;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridObj.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridObj.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridObj.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridObj.Location = new System.Drawing.Point(0, 42);
            this.gridObj.MultiSelect = false;
            this.gridObj.Name = "gridObj";
            this.gridObj.ReadOnly = true;
            this.gridObj.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridObj.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridObj.RowTemplate.Height = 36;
            this.gridObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridObj.Size = new System.Drawing.Size(1022, 285);
            this.gridObj.TabIndex = 20;
            this.gridObj.SelectionChanged += new System.EventHandler(this.gridObj_SelectionChanged);
            // 
            // FSchemeID
            // 
            this.FSchemeID.DataPropertyName = "FSchemeID";
            this.FSchemeID.HeaderText = "FSchemeID";
            this.FSchemeID.Name = "FSchemeID";
            this.FSchemeID.ReadOnly = true;
            this.FSchemeID.Visible = false;
            this.FSchemeID.Width = 120;
            // 
            // FRangeID
            // 
            this.FRangeID.DataPropertyName = "FRangeID";
            this.FRangeID.HeaderText = "FRangeID";
            this.FRangeID.Name = "FRangeID";
            this.FRangeID.ReadOnly = true;
            this.FRangeID.Visible = false;
            // 
            // FTypeID
            // 
            this.FTypeID.DataPropertyName = "FTypeID";
            this.FTypeID.HeaderText = "FTypeID";
            this.FTypeID.Name = "FTypeID";
            this.FTypeID.ReadOnly = true;
            this.FTypeID.Visible = false;
            // 
            // FTypeName
            // 
            this.FTypeName.DataPropertyName = "FTypeName";
            this.FTypeName.HeaderText = "促销类型";
            this.FTypeName.Name = "FTypeName";
            this.FTypeName.ReadOnly = true;
            this.FTypeName.Width = 120;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            this.FNumber.HeaderText = "方案编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "方案名称";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 210;
            // 
            // FStartDate
            // 
            this.FStartDate.DataPropertyName = "FStartDate";
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.FStartDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.FStartDate.HeaderText = "开始日期";
            this.FStartDate.Name = "FStartDate";
            this.FStartDate.ReadOnly = true;
            // 
            // FStartTime
            // 
            this.FStartTime.DataPropertyName = "FStartTime";
            dataGridViewCellStyle6.Format = "t";
            dataGridViewCellStyle6.NullValue = null;
            this.FStartTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.FStartTime.HeaderText = "开始时间";
            this.FStartTime.Name = "FStartTime";
            this.FStartTime.ReadOnly = true;
            this.FStartTime.Width = 80;
            // 
            // FEndDate
            // 
            this.FEndDate.DataPropertyName = "FEndDate";
            dataGridViewCellStyle7.Format = "d";
            dataGridViewCellStyle7.NullValue = null;
            this.FEndDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.FEndDate.HeaderText = "结束日期";
            this.FEndDate.Name = "FEndDate";
            this.FEndDate.ReadOnly = true;
            // 
            // FEndTime
            // 
            this.FEndTime.DataPropertyName = "FEndTime";
            dataGridViewCellStyle8.Format = "t";
            dataGridViewCellStyle8.NullValue = null;
            this.FEndTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.FEndTime.HeaderText = "结束时间";
            this.FEndTime.Name = "FEndTime";
            this.FEndTime.ReadOnly = true;
            this.FEndTime.Width = 80;
            // 
            // FRangeName
            // 
            this.FRangeName.DataPropertyName = "FRangeName";
            this.FRangeName.HeaderText = "商品范围";
            this.FRangeName.Name = "FRangeName";
            this.FRangeName.ReadOnly = true;
            this.FRangeName.Width = 90;
            // 
            // FBuyerName
            // 
            this.FBuyerName.DataPropertyName = "FBuyerName";
            this.FBuyerName.HeaderText = "促销人群";
            this.FBuyerName.Name = "FBuyerName";
            this.FBuyerName.ReadOnly = true;
            this.FBuyerName.Width = 80;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.White;
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gridList.ColumnHeadersHeight = 36;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FItemID,
            this.mFNumber,
            this.mFCode,
            this.mFName,
            this.mFUnit,
            this.FMin,
            this.FMax,
            this.FValue});
            this.gridList.DataSource = this.binDetail;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle10;
            this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridList.Location = new System.Drawing.Point(0, 327);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.ReadOnly = true;
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.gridList.RowTemplate.Height = 36;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(1022, 321);
            this.gridList.TabIndex = 21;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "FItemID";
            this.FItemID.Name = "FItemID";
            this.FItemID.ReadOnly = true;
            this.FItemID.Visible = false;
            this.FItemID.Width = 120;
            // 
            // mFNumber
            // 
            this.mFNumber.DataPropertyName = "mFNumber";
            this.mFNumber.HeaderText = "分类编码";
            this.mFNumber.Name = "mFNumber";
            this.mFNumber.ReadOnly = true;
            this.mFNumber.Width = 130;
            // 
            // mFCode
            // 
            this.mFCode.DataPropertyName = "mFCode";
            this.mFCode.HeaderText = "商品条码";
            this.mFCode.Name = "mFCode";
            this.mFCode.ReadOnly = true;
            this.mFCode.Width = 150;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mFName.DefaultCellStyle = dataGridViewCellStyle12;
            this.mFName.HeaderText = "分类名称";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 300;
            // 
            // mFUnit
            // 
            this.mFUnit.DataPropertyName = "mFUnit";
            this.mFUnit.HeaderText = "单位";
            this.mFUnit.Name = "mFUnit";
            this.mFUnit.ReadOnly = true;
            this.mFUnit.Width = 90;
            // 
            // FMin
            // 
            this.FMin.DataPropertyName = "FMin";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FMin.DefaultCellStyle = dataGridViewCellStyle13;
            this.FMin.HeaderText = "数量";
            this.FMin.Name = "FMin";
            this.FMin.ReadOnly = true;
            this.FMin.Width = 90;
            // 
            // FMax
            // 
            this.FMax.DataPropertyName = "FMax";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = null;
            this.FMax.DefaultCellStyle = dataGridViewCellStyle14;
            this.FMax.HeaderText = "满金额";
            this.FMax.Name = "FMax";
            this.FMax.ReadOnly = true;
            this.FMax.Width = 120;
            // 
            // FValue
            // 
            this.FValue.DataPropertyName = "FValue";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.FValue.DefaultCellStyle = dataGridViewCellStyle15;
            this.FValue.HeaderText = "折扣";
            this.FValue.Name = "FValue";
            this.FValue.ReadOnly = true;
            this.FValue.Width = 120;
            // 
            // frmSalesProm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1022, 648);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.gridObj);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSalesProm";
            this.ShowInTaskbar = false;
            this.Title = "促销方案";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmGoodsScale_Load);
            this.Controls.SetChildIndex(this.gridObj, 0);
            this.Controls.SetChildIndex(this.gridList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
