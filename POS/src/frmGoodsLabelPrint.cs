/*
 * Builds a list of goods in a grid and prints one label record per requested copy through a
 * Grid++Report layout. Rows reach modelDt three ways: the goods picker and the scan box use
 * AddDataRow with a local query, and bill imports use dataFromServer with a remote query. Each
 * path adjusts the retail and member prices and, when the half-kilo box is checked, halves them
 * for rows with FPriceMode 1. The full prices are kept in the *_source columns so
 * cbUnit_CheckedChanged can recompute them later. Printing copies modelDt into dt_report, and
 * ReportFetchRecord reads dt_report into the report's recordset when the report asks for records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using grproLib;
using System.IO;

namespace POS
{
    public partial class frmGoodsLabelPrint : Form
    {
        /// <summary>
        /// Holds the item IDs returned by the last goods picker. Each ID is passed to AddDataRow in
        /// turn.
        /// </summary>
        List<string> SelectList;
        List<Control> stateControls = new List<Control>();
        public string labelText = "";
        public string ErrorMessageInfo = "";
        /// <summary>
        /// One report object serves both printing and layout setup. LoadFromFile replaces its
        /// layout each time, and its FetchRecord handler is attached only once, in the constructor.
        /// </summary>
        protected GridppReport Report = new GridppReport();

        /// <summary>
        /// The goods list behind the grid. Any add or import made while it has no rows replaces
        /// this instance with the query result, so every such path rebinds binDetail afterwards.
        /// </summary>
        private DataTable modelDt = new DataTable();
        /// <summary>
        /// Rebuilt by each print with one row per label copy, then read by ReportFetchRecord while
        /// the report prints.
        /// </summary>
        DataTable dt_report = new DataTable();
        /// <summary>
        /// Bill numbers imported while this form is open. Clearing the grid does not reset it, so a
        /// cleared bill still cannot be imported again.
        /// </summary>
        List<string> StockInBillNoList = new List<string>();
        private System.ComponentModel.IContainer components = null;

        private Panel panel2;
        private DataGridView DGV1;
        private DataGridViewTextBoxColumn checkcolumn;
        private DataGridViewTextBoxColumn indexcolumn;
        private DataGridViewTextBoxColumn FNumber;
        private DataGridViewTextBoxColumn mFName;
        private DataGridViewTextBoxColumn mFModel;
        private DataGridViewTextBoxColumn mFUnitName;
        private DataGridViewTextBoxColumn lsj;
        private DataGridViewTextBoxColumn pfj;
        private DataGridViewTextBoxColumn vipdj;
        private DataGridViewTextBoxColumn FRmoPrice;
        private DataGridViewTextBoxColumn FQtys;
        private DataGridViewTextBoxColumn prcd;
        private DataGridViewTextBoxColumn prtm;
        private DataGridViewTextBoxColumn FProCode;
        private DataGridViewTextBoxColumn grading;
        private DataGridViewTextBoxColumn lb_zdm;
        private DataGridViewTextBoxColumn SaveCyc;
        private DataGridViewTextBoxColumn FItemID;
        private BindingSource binDetail;

        private Panel panel4;
        private Button btnSearch;
        private Button button5;
        private Button button4;
        private Button button3;
        private Button button2;
        private Panel panel3;
        private Button btnSetup;
        private Button button6;
        private GroupBox groupBox1;
        private RadioButton rdb_Codebar;
        private RadioButton rdb_Lable;
        private Panel panel1;
        private ComboBox com_BillType;
        private Label label1;
        private Button button7;
        private CheckBox cbUnit;
        private Label label2;
        public TextBox txtKey;
        private RadioButton rdb_Lable1;

        public frmGoodsLabelPrint()
        {
            InitializeComponent();
            // The report raises FetchRecord when it needs its detail records, and
            // ReportFetchRecord then fills them from dt_report.
            Report.FetchRecord += new _IGridppReportEvents_FetchRecordEventHandler(ReportFetchRecord);
            // Mono's grid binds its columns to the list's fields only when its DataSource is set,
            // so it is set again whenever binDetail is given another table.
            binDetail.DataSourceChanged += delegate
            {
                DGV1.DataSource = null;
                DGV1.DataSource = binDetail;
            };
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            frmGoodsMore f = new frmGoodsMore();
            // The picker is given the current half-kilo checkbox state.
            f.Unit_500g = this.cbUnit.Checked;
            if (f.ShowDialog() == DialogResult.OK)
            {
                SelectList = f.selectList;
                foreach (string FItemID in SelectList)
                {
                    // Each chosen ID runs its own query and adds its rows. Nothing checks for
                    // duplicates, so an item picked twice appears twice.
                    AddDataRow(FItemID);
                }
            }
            // Renumbering also runs when the picker is cancelled, and an unchanged list keeps the
            // same numbers.
            refRowNumber();
        }

        /// <summary>
        /// 清空表格
        /// </summary>
        private void clearDataRow()
        {
            // Rows.Clear keeps the columns, but the next add still takes AddDataRow's empty-list
            // branch and replaces the table with a fresh query result.
            modelDt.Rows.Clear();
            binDetail.DataSource = modelDt;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sFItemID"></param>
        private void AddDataRow(string sFItemID)
        {
            // Callers pass numeric IDs: picker results, the scan lookup's ID as text, and "0" on
            // load. FQtys starts at 1 and FRmoPrice at 0, so goods added here print one label with
            // no special price until those cells are edited. prtm is selected twice, once as the
            // barcode and once as FProCode.
            string sql = string.Format(@"select 0 as checkcolumn,0 as indexcolumn,ProductK.FItemID,ProductK.FNumber,
                    ProductK.prmc as mFName,ProductK.ggxh mFModel,UnitName as mFUnitName,1 as FQtys,
                    ProductK.jhj,ProductK.lsj,ProductK.pfj,ProductK.vipdj,cast(0.0000 as decimal(18,4)) as FRmoPrice,
                    ProductK.prcd,ProductK.prtm,ProductK.grading,ProductLb.lb_zdm,ProductK.SaveCyc,
                    ProductK.prtm as FProCode,ProductK.FPriceMode,ProductK.lsj as lsj_source,
                    ProductK.vipdj as vipdj_source,ProductK.UnitName as Unit_source,ProductK.pfj as pfj_source
                    FROM ProductK INNER JOIN
                    ProductLb ON ProductK.prlbID = ProductLb.LB_ID
                    where (ProductK.isuse > 0) and ProductK.FItemID = {0} order by ProductK.Fnumber", sFItemID);

            // The first row loaded replaces modelDt with the query result, so the table's columns
            // come from this select. Later calls copy values into that schema by column name.
            if (modelDt.Rows.Count == 0)
            {

                // The local database is used here, while bill imports go through the remote
                // service in dataFromServer.
                modelDt = DataHelperLocal.GetDataTable(sql);
                if (modelDt.Rows.Count > 0)
                {
                    // Only the first returned row gets its prices adjusted. The query filters on a
                    // single FItemID.
                    DataRow dr = modelDt.Rows[0];

                    // The adjusted retail and member prices are looked up before any half-kilo
                    // split, so the split is always applied to the adjusted price.
                    decimal decPriceLS = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr["lsj"]), (int)priceType.LSJ);
                    decimal decPriceHY = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr["vipdj"]), (int)priceType.VIPPrice);
                    // The _source columns keep the adjusted, unhalved prices.
                    // cbUnit_CheckedChanged rebuilds lsj and vipdj from them, so they must be set
                    // before any halving.
                    dr["lsj_source"] = decPriceLS;
                    dr["vipdj_source"] = decPriceHY;

                    dr.BeginEdit();
                    // Weighed goods shown per half-kilo: prices are halved and the unit becomes 斤.
                    // For example, 12.80 per kilo shows as 6.40.
                    if (this.cbUnit.Checked && CommFunc.ConvertDBNullToInt64(dr["FPriceMode"]) == 1)
                    {
                        // Decimal division keeps every digit. For example, 12.35 halves to 6.175,
                        // and rounding is left to the grid format and the report.
                        dr["lsj"] = decPriceLS / 2;
                        dr["vipdj"] = decPriceHY / 2;
                        dr["pfj"] = CommFunc.ConvertDBNullToDecimal(dr["pfj"]) / 2;
                        dr["mFUnitName"] = "斤";
                    }
                    else
                    {
                        // Wholesale price is not rewritten here, so it keeps the value read from
                        // ProductK.
                        dr["lsj"] = decPriceLS;
                        dr["vipdj"] = decPriceHY;
                    }
                    // The first row is numbered 1. refRowNumber renumbers later when needed.
                    dr["indexcolumn"] = 1;
                    dr.EndEdit();
                }
            }
            else
            {
                // Appends use the same local query. Each result row becomes a new row in the
                // existing modelDt schema.
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow NewRow = modelDt.NewRow();
                    // Columns are copied only when present in both tables. Columns missing from
                    // the query keep their defaults in the new row.
                    foreach (DataColumn ColumnName in modelDt.Columns)
                    {
                        if (dt.Columns.Contains(ColumnName.ColumnName))
                        {
                            NewRow[ColumnName.ColumnName] = dr[ColumnName.ColumnName];
                        }
                    }

                    // Prices are read from the query row. The values match the copied NewRow
                    // columns because both have the same names.
                    decimal decPriceLS = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr["lsj"]), (int)priceType.LSJ);
                    decimal decPriceHY = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr["vipdj"]), (int)priceType.VIPPrice);
                    NewRow["lsj_source"] = decPriceLS;
                    NewRow["vipdj_source"] = decPriceHY;
                    // Like the first-row branch, this branch halves only for FPriceMode 1.
                    if (this.cbUnit.Checked && CommFunc.ConvertDBNullToInt64(dr["FPriceMode"]) == 1)
                    {
                        NewRow["lsj"] = decPriceLS / 2;
                        NewRow["vipdj"] = decPriceHY / 2;
                        NewRow["pfj"] = CommFunc.ConvertDBNullToDecimal(dr["pfj"]) / 2;
                        NewRow["mFUnitName"] = "斤";
                    }
                    else
                    {
                        NewRow["lsj"] = decPriceLS;
                        NewRow["vipdj"] = decPriceHY;
                    }
                    // Set before Add, so Count + 1 is this row's 1-based position.
                    NewRow["indexcolumn"] = modelDt.Rows.Count + 1;
                    modelDt.Rows.Add(NewRow);
                }

            }
            // Rebinding is required because modelDt may have been replaced by a new table
            // instance.
            binDetail.DataSource = modelDt;
        }

        /// <summary>
        /// 刷新行号
        /// </summary>
        private void refRowNumber()
        {
            // Numbers follow the grid's display order, as strings starting at 1.
            for (int i = 0; i < DGV1.Rows.Count; i++)
            {
                // Numbers follow the grid's current row order. dataFromServer instead numbers
                // modelDt rows directly, in table order.
                DGV1.Rows[i].Cells["indexcolumn"].Value = (i + 1).ToString();
            }
        }

        private void frmGoodsDisplay_Load(object sender, EventArgs e)
        {
            // Both panels are collected into stateControls when the form loads.
            stateControls.Add(this.panel2);
            stateControls.Add(this.panel4);

            // Item ID 0 is loaded only to give modelDt its column schema, so later adds and
            // imports have columns to copy into.
            AddDataRow("0");

            // Grid-level ReadOnly is lifted first. Then every column is locked and shaded, and
            // only FQtys and FRmoPrice are unlocked. Unlocking must come after the loop, or the
            // loop would lock them again.
            DGV1.ReadOnly = false;
            foreach (DataGridViewColumn dgvc in DGV1.Columns)
            {
                dgvc.ReadOnly = true;
                dgvc.DefaultCellStyle.BackColor = SysVar.sys_notEditColor;
            }
            DGV1.Columns["FQtys"].ReadOnly = false;
            DGV1.Columns["FQtys"].DefaultCellStyle.BackColor = SysVar.sys_EditColor;

            DGV1.Columns["FRmoPrice"].ReadOnly = false;
            DGV1.Columns["FRmoPrice"].DefaultCellStyle.BackColor = SysVar.sys_EditColor;

            // Numeric columns are right-aligned so the digits line up.
            DGV1.Columns["FQtys"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGV1.Columns["lsj"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGV1.Columns["pfj"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGV1.Columns["vipdj"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGV1.Columns["FRmoPrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            // Only the rows are cleared. Imported bill numbers stay in StockInBillNoList.
            clearDataRow();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            deleteDataRow();
        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        private void deleteDataRow()
        {

            DataRow[] drs;
            // Each selected cell removes one row matching its FItemID. Two selected cells in one
            // row therefore remove two rows when that item is listed twice.
            foreach (DataGridViewCell dgvc in DGV1.SelectedCells)
            {
                // FItemID is numeric in the filter expression, so the value is put in without
                // quotes.
                drs = modelDt.Select(string.Format("FItemID={0}", dgvc.OwningRow.Cells["FItemID"].Value.ToString()));
                // A cell whose item is not found in modelDt is skipped.
                if (drs.Length > 0)
                {
                    modelDt.Rows.Remove(drs[0]);
                }
            }
            // Rebinding and renumbering leave the numbers gapless after removals. For example,
            // deleting row 2 of 3 turns the old row 3 into row 2.
            binDetail.DataSource = modelDt;
            refRowNumber();
        }



        /// <summary>
        /// Fills the Grid++Report detail recordset from dt_report, one record per row. Field names
        /// must match the layout file.
        /// </summary>
        private void ReportFetchRecord()
        {
            int PntPrice, PnyPrice;

            foreach (DataRow dr in dt_report.Rows)
            {
                // Append opens a new record and Post at the end commits it. Every field set in
                // between belongs to that record.
                Report.DetailGrid.Recordset.Append();
                Report.FieldByName("商品条码").AsString = CommFunc.ConvertDBNullToString(dr["prtm"]);//商品条码
                Report.FieldByName("会员价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["vipdj"]);  //会员价
                Report.FieldByName("零售价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FPrice"]); //零售价
                Report.FieldByName("商品名称").AsString = CommFunc.ConvertDBNullToString(dr["prmc"]); //商品名称
                Report.FieldByName("规格型号").AsString = CommFunc.ConvertDBNullToString(dr["ggxh"]); //规格型号
                Report.FieldByName("单位").AsString = CommFunc.ConvertDBNullToString(dr["UnitName"]);//单位
                Report.FieldByName("产地").AsString = CommFunc.ConvertDBNullToString(dr["prcd"]); //产地
                Report.FieldByName("商品编码").AsString = CommFunc.ConvertDBNullToString(dr["FNumber"]); //商品编码
                // FSaveDate was computed by button5_Click as today plus SaveCyc days.
                Report.FieldByName("保质期").AsDateTime = CommFunc.ConvertDBNullToDateTime(dr["FSaveDate"]); //保质期
                Report.FieldByName("保质天数").AsFloat = CommFunc.ConvertDBNullToFloat(dr["SaveCyc"]); //保质天数
                // FAmount carries the grid's special price (FRmoPrice) from button5_Click.
                Report.FieldByName("商品特价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FAmount"]); //特价
                // Layouts without these fields throw here. The error is ignored so the rest of the
                // record still posts.
                try
                {
                    // The markdown code and the purchase price come from FProCode and jhj through
                    // dt_report.
                    Report.FieldByName("削价码").AsString = CommFunc.ConvertDBNullToString(dr["FProCode"]); //削价码
                    Report.FieldByName("进货价").AsFloat = CommFunc.ConvertDBNullToFloat(dr["FPurPrice"]); //进货价
                }
                catch { }//如果没有此字段,则不用管他
                try
                {
                    // The price is split into whole and cent parts for layouts that print them
                    // separately. For example, 12.35 gives 12 and 35, and 7.05 gives 7 and 5.
                    PntPrice = (int)Math.Floor(CommFunc.ConvertDBNullToDecimal(dr["FPrice"]));
                    PnyPrice = (int)Math.Floor((CommFunc.ConvertDBNullToDecimal(dr["FPrice"]) - PntPrice) * 100);
                    Report.FieldByName("整数售价").AsString = PntPrice.ToString();
                    Report.FieldByName("小数售价").AsString = PnyPrice.ToString();
                }
                catch { }//如果没有此字段,则不用管他
                // The record is posted even when either optional block above was skipped.
                Report.DetailGrid.Recordset.Post();
            }

        }

        /// <summary>
        /// 打印
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Committing pending edits first puts a just-typed quantity or special price into
            // modelDt before it is read below.
            DGV1.EndEdit();
            binDetail.EndEdit();
            // One label record per printed copy (FQtys) of every listed goods, in the field names
            // ReportFetchRecord reads. The expiry date counts the shelf-life days from today.
            dt_report = new DataTable();
            foreach (string sName in new string[] { "prtm", "vipdj", "FPrice", "prmc", "ggxh", "UnitName", "prcd", "FNumber", "FSaveDate", "SaveCyc", "FAmount", "FProCode", "FPurPrice" })
            {
                dt_report.Columns.Add(sName, typeof(object));
            }
            foreach (DataRow dr in modelDt.Rows)
            {
                // The decimal-to-int cast truncates, so a quantity of 2.9 prints 2 labels, and
                // zero or a negative quantity prints none.
                int iQty = (int)CommFunc.ConvertDBNullToDecimal(dr["FQtys"]);
                for (int i = 0; i < iQty; i++)
                {
                    // Values must follow the 13 column names above. lsj fills FPrice, FRmoPrice
                    // fills FAmount and jhj fills FPurPrice.
                    dt_report.Rows.Add(dr["prtm"], dr["vipdj"], dr["lsj"], dr["mFName"], dr["mFModel"], dr["mFUnitName"], dr["prcd"], dr["FNumber"],
                        DateTime.Today.AddDays(CommFunc.ConvertDBNullToInt32(dr["SaveCyc"])), dr["SaveCyc"], dr["FRmoPrice"], dr["FProCode"], dr["jhj"]);
                }
            }
            // An empty list, or all quantities below 1, gives no records, and nothing is printed.
            if (dt_report.Rows.Count == 0)
            {
                MessageBox.Show("没有要打印的商品！");
                return;
            }

            // The same layout choice as the print setup.
            string sGrffile = Application.StartupPath + @"\Report\GoodsLable.grf";
            // The standard label layout is the default. Only one radio button in the group can be
            // checked, so at most one override applies.
            if (rdb_Lable1.Checked)
                sGrffile = Application.StartupPath + @"\Report\GoodsCodeBarAdj.grf";
            if (rdb_Codebar.Checked)
                sGrffile = Application.StartupPath + @"\Report\GoodsCodeBar.grf";
            if (!Report.LoadFromFile(sGrffile))
            {
                MessageBox.Show("找不到打印模板：" + sGrffile);
                return;
            }
            // Printing makes the report pull its records through ReportFetchRecord.
            Report.Print(false);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // An empty file name means the dialog was cancelled, and nothing is exported.
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            // Filter index 0 is below the first filter's 1-based index, which the dialog treats as
            // the first entry.
            fileDialog.Filter = "Execl files (*.xls)|*.xls";
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;
            fileDialog.Title = "Export Excel File To";
            fileDialog.ShowDialog();
            string strFileName = fileDialog.FileName;

            if (strFileName == "")
            {
                return;
            }
            else
            {
                // Each dictionary entry becomes one sheet, named by its key.
                Dictionary<string, DataGridView> dgvDictionary = new Dictionary<string, DataGridView>();

                dgvDictionary.Add("商品标签打印", DGV1);

                // The success message appears only when the export returns true. Exceptions from
                // the file write are not caught here.
                if (NPOIExportForDataGridview(dgvDictionary, strFileName))
                {
                    MessageBox.Show("导出Excel成功！");
                }
            }

        }

        /// <summary>
        /// Writes each grid to its own sheet in an .xls workbook. Row 0 holds headers, and data
        /// rows start at 1. Cells use the grid column index, so hidden columns are exported too.
        /// </summary>
        public bool NPOIExportForDataGridview(Dictionary<string, DataGridView> gridViews, string FileName)
        {

            // A single sheet variable is reused for every grid. Each pass creates a new sheet and
            // points the variable at it.
            MemoryStream ms = new MemoryStream();
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = null;
            foreach (var kvp in gridViews)
            {
                // Sheet names come from the dictionary keys, so they are already unique.
                sheet = workbook.CreateSheet(kvp.Key);
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(0);
                //写入DataGridViewHeader  
                foreach (System.Windows.Forms.DataGridViewColumn column in kvp.Value.Columns)
                {
                    // Widths are set per column. For example, an 80-pixel column gets 45 × 80 =
                    // 3600 width units, which NPOI counts in 1/256 of a character, about 14
                    // characters.
                    row.CreateCell(column.Index).SetCellValue(column.HeaderText);
                    //设置列宽   
                    sheet.SetColumnWidth(column.Index, 45 * column.Width);
                }
                //写入DataGridViewData  
                int rowIndex = 1;
                // Rows are written in the grid's display order. AllowUserToAddRows is false, so
                // there is no empty new-row placeholder to write.
                foreach (DataGridViewRow gridRow in kvp.Value.Rows)
                {
                    NPOI.HSSF.UserModel.HSSFRow xlsRow = sheet.CreateRow(rowIndex) as NPOI.HSSF.UserModel.HSSFRow;
                    foreach (DataGridViewColumn column in kvp.Value.Columns)
                    {
                        // Date columns are written as yyyy-MM-dd text. Every other value is
                        // written with ToString.
                        if (column.ValueType == typeof(DateTime))
                        {
                            xlsRow.CreateCell(column.Index).SetCellValue(((DateTime)gridRow.Cells[column.Index].Value).ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            xlsRow.CreateCell(column.Index).SetCellValue(gridRow.Cells[column.Index].Value.ToString());
                        }
                    }
                    // rowIndex moves separately from the grid row index because row 0 already
                    // holds the headers.
                    rowIndex++;
                }
            }
            // The workbook is built in memory first, then written in one piece. FileMode.Create
            // overwrites an existing file.
            workbook.Write(ms);
            ms.Flush();
            ms.Position = 0;
            sheet = null;
            workbook = null;
            //保存为Excel文件  
            FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write);
            // ToArray copies the whole buffer, so it does not depend on the stream's position.
            byte[] data = ms.ToArray();
            fs.Write(data, 0, data.Length);
            fs.Flush();
            // The file is closed right after writing, which releases it for Excel to open.
            fs.Close();
            data = null;
            ms = null;
            fs = null;
            // The method returns only true. Any failure leaves it through an exception instead.
            return true;
        }

        /// <summary>
        /// 导入其他单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button7_Click(object sender, EventArgs e)
        {
            // Both checks cover the case where no import type has been chosen yet.
            if (com_BillType.SelectedItem == null || com_BillType.SelectedIndex == -1)
            {
                MessageBox.Show("请选择一项导入类型");
            }
            else
            {
                // The case numbers follow the order of com_BillType items: receipt, special, price
                // change, markdown. Reordering the items requires changing this switch.
                switch (com_BillType.SelectedIndex)
                {
                    case 0:
                        // Each Bind method shows a bill-number dialog and, on OK, hands the number
                        // and type to dataFromServer.
                        BindFromStockIn((int)DataType.StockInBill);
                        break;
                    case 1:
                        BindFromPromotion((int)DataType.Promotion_Single);
                        break;
                    case 2:
                        BindFromPosPrice((int)DataType.PosSalePriceAdj);
                        break;
                    case 3:
                        BindFromGoodReducePrice((int)DataType.GoodReducePrice);
                        break;
                    default: break;

                }
            }
        }

        /// <summary>
        /// Asks for a retail price-change bill number and imports it. The other Bind methods differ
        /// only in captions and bill type.
        /// </summary>
        private void BindFromPosPrice(int mDataType)
        {
            // The query form is given the bill type. Setting Owner keeps the dialog tied to this
            // form.
            frmStockInQuery f = new frmStockInQuery(mDataType);
            f.Owner = this;
            f.Text = "零售调价单导入";
            f.lbFlag.Text = "请输入零售调价单号:";
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The number typed in the dialog is passed on unchanged, and quote escaping
                // happens later in dataFromServer.
                string sBillNo = f.txtSendKey.Text;
                // The fixed price-change constant is passed here. It matches what button7_Click
                // hands in as mDataType.
                dataFromServer(sBillNo, (int)DataType.PosSalePriceAdj);
            }
        }

        private void BindFromStockIn(int mDataType)
        {
            // Same flow as BindFromPosPrice, for purchase receipt bills.
            frmStockInQuery f = new frmStockInQuery(mDataType);
            f.Owner = this;
            f.Text = "采购入库单导入";
            f.lbFlag.Text = "请输入采购入库单号:";
            if (f.ShowDialog() == DialogResult.OK)
            {
                string sBillNo = f.txtSendKey.Text;
                dataFromServer(sBillNo, (int)DataType.StockInBill);
            }
        }

        private void BindFromPromotion(int mDataType)
        {
            // Same flow as BindFromPosPrice, for single-item special bills.
            frmStockInQuery f = new frmStockInQuery(mDataType);
            f.Owner = this;
            f.Text = "单品特价单导入";
            f.lbFlag.Text = "请输入单品特价单号:";
            if (f.ShowDialog() == DialogResult.OK)
            {
                string sBillNo = f.txtSendKey.Text;
                dataFromServer(sBillNo, (int)DataType.Promotion_Single);
            }
        }

        private void BindFromGoodReducePrice(int mDataType)
        {
            // Same flow as BindFromPosPrice, for markdown bills. Their rows keep their own
            // quantities in dataFromServer.
            frmStockInQuery f = new frmStockInQuery(mDataType);
            f.Owner = this;
            f.Text = "削价促销导入";
            f.lbFlag.Text = "请输入削价促销单号:";
            if (f.ShowDialog() == DialogResult.OK)
            {
                string sBillNo = f.txtSendKey.Text;
                dataFromServer(sBillNo, (int)DataType.GoodReducePrice);
            }
        }

        /// <summary>
        /// 从服务器获取数据
        /// </summary>
        private void dataFromServer(string sBillNo, int mDataType)
        {
            // A bill number already imported is refused, so the same bill cannot add its rows
            // twice. Numbers are recorded only after a successful import.
            if (StockInBillNoList.Contains(sBillNo))
            {
                // The check ignores bill type, so two bills of different types with the same
                // number count as one.
                MessageBox.Show("此单已经导入过");
                return;
            }
            // Imports query the remote server, so they stop when it is unreachable.
            if (!SysVar.sWSStatus)
            {
                MessageBox.Show("远程无法访问!");
                return;
            }
            // Every query selects the same column aliases that AddDataRow uses, so imported rows
            // fit the grid's columns and the copy-by-name append.
            string sql = "";
            switch (mDataType)
            {
                case (int)DataType.StockInBill:
                    // The special price comes from the single-item promotion active at this
                    // moment. Goods with none get 0.
                    sql = string.Format(@"select 0 as checkcolumn, b.mFRowNo as indexcolumn,b.mFGoodID as FItemID, g.FNumber, g.FName as mFName, 
                            g.FSpec as mFModel, g.FUnitName as mFUnitName, b.mFQty as FQtys,g.FPurPrice as jhj, g.FPosPrice as lsj, g.FSelPrice as pfj, 
                            g.FVipPrice as vipdj, isnull(ms.FValue,0) as FRmoPrice,g.FUnitName,isnull(d.FHome,'') as prcd, g.FCode as prtm, 
                            isnull(g.FAttribute,'') as grading, isnull(c.FNumber,'') as lb_zdm,0 as SaveCyc,g.FCode as FProCode,g.FPriceType as FPriceMode,g.FPosPrice as lsj_source,
                            g.FVipPrice as vipdj_source,g.FUnitName as Unit_source,g.FSelPrice as pfj_source
                            from y_Ins_Master a join y_Ins_Detail b on a.KInterID=b.mFInterID
                            join t_Goods g on b.mFGoodID=g.FItemID
                            left outer join t_GoodsDetail d on g.FItemID=d.FItemID
                            left outer join t_GoodsClass c on g.FClassID=c.FItemID
                            left outer join (select b.FRangeExt as FGoodID,b.FValue from t_Promotion_Scheme a join t_Promotion_Detail b on a.FItemID=b.FSchemeID
                            where a.FStartDate<GETDATE() and a.FEndDate>GETDATE() and b.FRangeID=3 and a.FTypeID=1) ms on g.FItemID=ms.FGoodID
                            where a.FCorpID={0} and a.FBillNo='{1}' "
                                      , SysVar.iCorpID
                                      , sBillNo.Replace("'", "''")
                                      );
                    // All queries filter on the current company ID and double any single quote in
                    // the bill number. For example, A'1 becomes A''1 inside the quoted literal.
                    break;
                case (int)DataType.PosSalePriceAdj:
                    // For price changes, both the retail price and the special price take the
                    // bill's new price.
                    sql = string.Format(
@"select 0 as checkcolumn, b.mFRowNo as indexcolumn,b.mFGoodID as FItemID, g.FNumber,
                            g.FName as mFName, g.FSpec as mFModel, g.FUnitName as mFUnitName, 1 as FQtys,g.FPurPrice as jhj, 
                            b.mFNewPrice as lsj,g.FSelPrice as pfj, g.FVipPrice as vipdj, b.mFNewPrice as FRmoPrice,
                            g.FUnitName,isnull(d.FHome,'') as prcd, g.FCode as prtm, 
                            isnull(g.FAttribute,'') as grading, isnull(c.FNumber,'') as lb_zdm,0 as SaveCyc,
                            g.FCode as FProCode,g.FPriceType as FPriceMode,g.FPosPrice as lsj_source,
                            g.FVipPrice as vipdj_source,g.FUnitName as Unit_source,g.FSelPrice as pfj_source
                            from y_AdjPriceMaster a join y_AdjPriceDetail b on a.KInterID=b.mFInterID
                            join t_Goods g on b.mFGoodID=g.FItemID
                            left outer join t_GoodsDetail d on g.FItemID=d.FItemID
                            left outer join t_GoodsClass c on g.FClassID=c.FItemID
                            where a.FCorpID={0} and a.FBillNo='{1}' "
                                      , SysVar.iCorpID
                                      , sBillNo.Replace("'", "''")
                                      );
                    // Quantity is fixed at 1 for price-change bills, while receipts take the
                    // quantity received.
                    break;
                case (int)DataType.GoodReducePrice://削价促销单
                    case (int)DataType.Promotion_Single:
                    // Specials and markdowns share one query. Markdowns differ only in the
                    // markdown code and the quantity, both computed from the detail row.
                    string FProCode="g.FCode", qty="1 as FQtys";
                    if (mDataType == (int)DataType.GoodReducePrice)
                    {
                        // The markdown code is computed in SQL from the detail row ID, so each
                        // markdown line gets its own code.
                        FProCode = "80000000000000+b.FItemID";
                        qty = "b.FQty as FQtys";
                    }
                    
                    // Slot {2} fills the FProCode expression and {3} fills the quantity column.
                    // Promotion bills are matched on a.FNumber rather than on FBillNo.
                    sql = string.Format(
@"select 0 as checkcolumn, b.FItemID as indexcolumn,b.FRangeExt as FItemID, g.FNumber,
                            g.FName as mFName, g.FSpec as mFModel, g.FUnitName as mFUnitName,{3},g.FPurPrice as jhj, b.FMallValue as lsj, 
                            g.FSelPrice as pfj, b.FValue as vipdj, b.FValue as FRmoPrice,g.FUnitName, isnull(d.FHome,'') as prcd, g.FCode as prtm, 
                            isnull(g.FAttribute,'') as grading, isnull(c.FNumber,'') as lb_zdm,0 as SaveCyc,{2} as FProCode,
                            g.FPriceType as FPriceMode,g.FPosPrice as lsj_source,
                            g.FVipPrice as vipdj_source,g.FUnitName as Unit_source,g.FSelPrice as pfj_source
                            from t_Promotion_Scheme a join t_Promotion_Detail b on a.FItemID=b.FSchemeID
                            join t_Goods g on b.FRangeExt=g.FItemID
                            left outer join t_GoodsDetail d on g.FItemID=d.FItemID
                            left outer join t_GoodsClass c on g.FClassID=c.FItemID                             
                            where a.FCorpID={0} and a.FNumber='{1}' "
                                      , SysVar.iCorpID
                                      , sBillNo.Replace("'", "''"), FProCode, qty
                                      );
                    // For specials and markdowns, lsj takes the promotion's FMallValue, and both
                    // vipdj and FRmoPrice take its FValue.
                    break;
                // An unknown type yields a query that returns no rows, which is reported as a
                // missing bill.
                default: sql = "select 1 as checkcolumn where 1 = 0"; break;
            }
            // With an empty list, the import replaces modelDt and applies price adjustment and the
            // half-kilo split. When appending, the rows are copied in and adjusted the same way.
            if (modelDt.Rows.Count == 0)
            {
                // A null result from the service is handled like an empty one, as a bill that does
                // not exist.
                modelDt = SysWcfSevice.GetPosDataTableBySql(sql);
                if (modelDt == null || modelDt.Rows.Count == 0)
                {
                    MessageBox.Show("单据不存在!");
                    return;
                }
                foreach (DataRow dr0 in modelDt.Rows)
                {
                    dr0.BeginEdit();
                    // Imported prices go through the same adjustment as locally added goods. The
                    // bill's price is the base passed in.
                    decimal decPriceLS = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr0["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr0["lsj"]), (int)priceType.LSJ);
                    decimal decPriceHY = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr0["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr0["vipdj"]), (int)priceType.VIPPrice);
                    dr0["lsj_source"] = decPriceLS;
                    dr0["vipdj_source"] = decPriceHY;
                    if (this.cbUnit.Checked && CommFunc.ConvertDBNullToInt64(dr0["FPriceMode"]) == 1)
                    {
                        dr0["lsj"] = decPriceLS / 2;
                        dr0["vipdj"] = decPriceHY / 2;
                        dr0["pfj"] = CommFunc.ConvertDBNullToDecimal(dr0["pfj"]) / 2;
                        dr0["mFUnitName"] = "斤";
                    }
                    else
                    {
                        dr0["lsj"] = decPriceLS;
                        dr0["vipdj"] = decPriceHY;
                    }
                    // In plain label mode one label is printed per item. The exception is markdown
                    // bills, which keep their own quantity.
                    if (rdb_Lable.Checked && mDataType!=(int)DataType.GoodReducePrice)
                    {
                        dr0["FQtys"] = 1;
                    }
                    dr0.EndEdit();
                }
            }
            else
            {
                // Appending keeps the current modelDt instance. Its schema is the one from
                // whichever query filled the empty list.
                DataTable dt = SysWcfSevice.GetPosDataTableBySql(sql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("单据不存在!");
                    return;
                }
                foreach (DataRow dr1 in dt.Rows)
                {
                    DataRow NewRow = modelDt.NewRow();
                    foreach (DataColumn ColumnName in modelDt.Columns)
                    {
                        if (dt.Columns.Contains(ColumnName.ColumnName))
                        {
                            NewRow[ColumnName.ColumnName] = dr1[ColumnName.ColumnName];
                        }
                        // When appending in label mode, every row's print quantity is forced to 1,
                        // except markdown rows, which keep their own quantity.
                        if (rdb_Lable.Checked && mDataType != (int)DataType.GoodReducePrice)
                        {
                            NewRow["FQtys"] = 1;
                        }
                    }
                    // As in AddDataRow, the adjusted prices are saved to the _source columns
                    // before any halving.
                    decimal decPriceLS = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr1["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr1["lsj"]), (int)priceType.LSJ);
                    decimal decPriceHY = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertDBNullToInt64(dr1["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr1["vipdj"]), (int)priceType.VIPPrice);
                    NewRow["lsj_source"] = decPriceLS;
                    NewRow["vipdj_source"] = decPriceHY;
                    if (this.cbUnit.Checked && CommFunc.ConvertDBNullToInt64(dr1["FPriceMode"]) == 1)
                    {
                        NewRow["lsj"] = decPriceLS / 2;
                        NewRow["vipdj"] = decPriceHY / 2;
                        NewRow["pfj"] = CommFunc.ConvertDBNullToDecimal(dr1["pfj"]) / 2;
                        NewRow["mFUnitName"] = "斤";
                    }
                    else
                    {
                        NewRow["lsj"] = decPriceLS;
                        NewRow["vipdj"] = decPriceHY;
                    }
                    // The row still holds the bill's own row number in indexcolumn until the
                    // renumbering below.
                    modelDt.Rows.Add(NewRow);
                }
            }
            // All rows are renumbered because the imported indexcolumn holds bill row numbers, not
            // list positions.
            for (int i = 0; i < modelDt.Rows.Count; i++)
            {
                modelDt.Rows[i]["indexcolumn"] = (i + 1);
            };
            // A rebind is needed because the empty-list branch may have replaced modelDt.
            binDetail.DataSource = modelDt;
            StockInBillNoList.Add(sBillNo);
        }

        /// <summary>
        /// Bad input in editable cells is rejected with a message, and the edit is cancelled
        /// instead of throwing.
        /// </summary>
        private void DGV1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Raised when a typed value cannot be stored, for example letters in FQtys.
            MessageBox.Show("请输入有效数据！");
            e.Cancel = true;
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {

            // The standard label layout is the default, and it is also the source copied for the
            // special-price layout.
            string sGrffile = Application.StartupPath + @"\Report\GoodsLable.grf";
            string sGrffile1;

            // The special-price label layout is created on first use as a copy of the standard
            // label layout. After that it is edited separately.
            if (rdb_Lable1.Checked)
            {
                sGrffile1 = Application.StartupPath + @"\Report\GoodsCodeBarAdj.grf";
                if (File.Exists(sGrffile1) == false)
                {
                    // The copy's overwrite flag has no effect here because the copy only runs when
                    // the target file does not exist.
                    File.Copy(sGrffile, sGrffile1, true);
                }
                sGrffile = sGrffile1;
            }

            // The barcode choice uses its own layout file.
            if (rdb_Codebar.Checked)
            {
                // The barcode choice replaces any path chosen above.
                sGrffile = Application.StartupPath + @"\Report\GoodsCodeBar.grf";
            }

            // Opens the chosen layout in the designer. Saving writes back to the same file.
            Report.LoadFromFile(sGrffile);
            DesignForm srl = new DesignForm();
            // The designer works on the shared Report, so a layout opened here stays loaded until
            // the next print or setup loads its own file.
            srl.AttachReport(Report, sGrffile);
            srl.ShowDialog();

        }

        private void frmGoodsLabelPrint_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Closes the form. The button also carries DialogResult.Cancel.
            this.Close();
        }

        /// <summary>
        /// 选取斤-重量商品打印为斤时是价格除2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbUnit_CheckedChanged(object sender, EventArgs e)
        {
            DataTable dt = null;
            object o = DGV1.DataSource;
            // The grid may be bound through nested BindingSources, so the chain is unwrapped down
            // to the underlying DataTable.
            while (o is BindingSource)
            {
                // Each loop steps one BindingSource inward, following DGV1 → binDetail → modelDt.
                o = ((BindingSource)o).DataSource;
            }
            if (o is DataTable)
            {
                dt = (DataTable)o;
            }

            foreach (DataRow dr in dt.Rows)
            {
                // Only weighed goods are changed. Prices are recomputed from the saved source
                // values (the adjusted or the bill's price, as loaded), so toggling back and forth
                // never halves twice. For example, a source of
                // 12.80 gives 6.40 when checked and 12.80 when unchecked.
                if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) == 1)
                {
                    if (this.cbUnit.Checked)
                    {
                        // The wholesale price is halved from pfj_source, which keeps the value as
                        // loaded.
                        dr["lsj"] = CommFunc.ConvertDBNullToDecimal(dr["lsj_source"]) / 2;
                        dr["pfj"] = CommFunc.ConvertDBNullToDecimal(dr["pfj_source"]) / 2;
                        dr["vipdj"] = CommFunc.ConvertDBNullToDecimal(dr["vipdj_source"]) / 2;
                        dr["mFUnitName"] = "斤";
                    }
                    else
                    {
                        dr["lsj"] = CommFunc.ConvertDBNullToDecimal(dr["lsj_source"]);
                        dr["pfj"] = CommFunc.ConvertDBNullToDecimal(dr["pfj_source"]);
                        dr["vipdj"] = CommFunc.ConvertDBNullToDecimal(dr["vipdj_source"]);
                        // The original unit is restored from Unit_source when the half-kilo
                        // display is turned off.
                        dr["mFUnitName"] = dr["Unit_source"];
                    }
                }
            }
            // Refresh repaints the grid so the changed prices and units show at once.
            DGV1.Refresh();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key (13) triggers a lookup, which suits scanners that send Enter
            // after the code.
            if (e.KeyValue != 13) return;
            // Matches either barcode or item code. Only the first matching item is added.
            string sql = string.Format("SELECT FItemID FROM ProductK where (prtm = '{0}' or FNumber='{0}') and isuse > 0", this.txtKey.Text.Replace("'", "''"));
            // The lookup runs against the local database. Disabled goods (isuse not above 0) are
            // never found.
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("输入的条码商品不存在！");
            }
            else
            {
                // The ID is converted to an integer and back to text, which gives the plain
                // numeric form that AddDataRow puts into its query.
                AddDataRow(CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FItemID"]).ToString());
                // The box is cleared and focused again so the next scan can follow at once.
                txtKey.Text = "";
                txtKey.Focus();
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.DGV1 = new System.Windows.Forms.DataGridView();
            this.checkcolumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indexcolumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lsj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pfj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipdj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FRmoPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQtys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prcd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prtm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FProCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lb_zdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaveCyc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdb_Lable1 = new System.Windows.Forms.RadioButton();
            this.rdb_Codebar = new System.Windows.Forms.RadioButton();
            this.rdb_Lable = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbUnit = new System.Windows.Forms.CheckBox();
            this.button7 = new System.Windows.Forms.Button();
            this.com_BillType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.DGV1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 94);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(984, 547);
            this.panel2.TabIndex = 33;
            // 
            // DGV1
            // 
            this.DGV1.AllowUserToAddRows = false;
            this.DGV1.AllowUserToResizeRows = false;
            this.DGV1.AutoGenerateColumns = false;
            this.DGV1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.DGV1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DGV1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV1.ColumnHeadersHeight = 30;
            this.DGV1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkcolumn,
            this.indexcolumn,
            this.FNumber,
            this.mFName,
            this.mFModel,
            this.mFUnitName,
            this.lsj,
            this.pfj,
            this.vipdj,
            this.FRmoPrice,
            this.FQtys,
            this.prcd,
            this.prtm,
            this.FProCode,
            this.grading,
            this.lb_zdm,
            this.SaveCyc,
            this.FItemID});
            this.DGV1.DataSource = this.binDetail;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV1.Location = new System.Drawing.Point(0, 0);
            this.DGV1.Name = "DGV1";
            this.DGV1.ReadOnly = true;
            this.DGV1.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            this.DGV1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV1.RowTemplate.Height = 23;
            this.DGV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV1.Size = new System.Drawing.Size(984, 547);
            this.DGV1.TabIndex = 21;
            this.DGV1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DGV1_DataError);
            // 
            // checkcolumn
            // 
            this.checkcolumn.DataPropertyName = "checkcolumn";
            this.checkcolumn.FillWeight = 60F;
            this.checkcolumn.HeaderText = "选择";
            this.checkcolumn.Name = "checkcolumn";
            this.checkcolumn.ReadOnly = true;
            this.checkcolumn.Visible = false;
            this.checkcolumn.Width = 60;
            // 
            // indexcolumn
            // 
            this.indexcolumn.DataPropertyName = "indexcolumn";
            this.indexcolumn.FillWeight = 60F;
            this.indexcolumn.HeaderText = "序号";
            this.indexcolumn.Name = "indexcolumn";
            this.indexcolumn.ReadOnly = true;
            this.indexcolumn.Width = 60;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            this.FNumber.HeaderText = "商品编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            this.mFName.FillWeight = 150F;
            this.mFName.HeaderText = "商品名称";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 150;
            // 
            // mFModel
            // 
            this.mFModel.DataPropertyName = "mFModel";
            this.mFModel.HeaderText = "规格型号";
            this.mFModel.Name = "mFModel";
            this.mFModel.ReadOnly = true;
            // 
            // mFUnitName
            // 
            this.mFUnitName.DataPropertyName = "mFUnitName";
            this.mFUnitName.FillWeight = 60F;
            this.mFUnitName.HeaderText = "单位";
            this.mFUnitName.Name = "mFUnitName";
            this.mFUnitName.ReadOnly = true;
            this.mFUnitName.Width = 60;
            // 
            // lsj
            // 
            this.lsj.DataPropertyName = "lsj";
            this.lsj.FillWeight = 80F;
            this.lsj.HeaderText = "零售价";
            this.lsj.Name = "lsj";
            this.lsj.ReadOnly = true;
            this.lsj.Width = 80;
            // 
            // pfj
            // 
            this.pfj.DataPropertyName = "pfj";
            this.pfj.FillWeight = 80F;
            this.pfj.HeaderText = "批发价";
            this.pfj.Name = "pfj";
            this.pfj.ReadOnly = true;
            this.pfj.Width = 80;
            // 
            // vipdj
            // 
            this.vipdj.DataPropertyName = "vipdj";
            this.vipdj.FillWeight = 80F;
            this.vipdj.HeaderText = "会员价";
            this.vipdj.Name = "vipdj";
            this.vipdj.ReadOnly = true;
            this.vipdj.Width = 80;
            // 
            // FRmoPrice
            // 
            this.FRmoPrice.DataPropertyName = "FRmoPrice";
            dataGridViewCellStyle4.Format = "#0.00#";
            dataGridViewCellStyle4.NullValue = "0";
            this.FRmoPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.FRmoPrice.FillWeight = 80F;
            this.FRmoPrice.HeaderText = "特价";
            this.FRmoPrice.Name = "FRmoPrice";
            this.FRmoPrice.ReadOnly = true;
            this.FRmoPrice.Width = 80;
            // 
            // FQtys
            // 
            this.FQtys.DataPropertyName = "FQtys";
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = "1";
            this.FQtys.DefaultCellStyle = dataGridViewCellStyle5;
            this.FQtys.FillWeight = 80F;
            this.FQtys.HeaderText = "打印数量";
            this.FQtys.Name = "FQtys";
            this.FQtys.ReadOnly = true;
            this.FQtys.Width = 80;
            // 
            // prcd
            // 
            this.prcd.DataPropertyName = "prcd";
            this.prcd.HeaderText = "产地";
            this.prcd.Name = "prcd";
            this.prcd.ReadOnly = true;
            // 
            // prtm
            // 
            this.prtm.DataPropertyName = "prtm";
            this.prtm.FillWeight = 110F;
            this.prtm.HeaderText = "商品条码";
            this.prtm.Name = "prtm";
            this.prtm.ReadOnly = true;
            this.prtm.Width = 110;
            // 
            // FProCode
            // 
            this.FProCode.DataPropertyName = "FProCode";
            this.FProCode.FillWeight = 110F;
            this.FProCode.HeaderText = "削价码";
            this.FProCode.Name = "FProCode";
            this.FProCode.ReadOnly = true;
            this.FProCode.Width = 110;
            // 
            // grading
            // 
            this.grading.DataPropertyName = "grading";
            this.grading.HeaderText = "等级";
            this.grading.Name = "grading";
            this.grading.ReadOnly = true;
            // 
            // lb_zdm
            // 
            this.lb_zdm.DataPropertyName = "lb_zdm";
            this.lb_zdm.HeaderText = "商品类别编码";
            this.lb_zdm.Name = "lb_zdm";
            this.lb_zdm.ReadOnly = true;
            // 
            // SaveCyc
            // 
            this.SaveCyc.DataPropertyName = "SaveCyc";
            this.SaveCyc.HeaderText = "保质天数";
            this.SaveCyc.Name = "SaveCyc";
            this.SaveCyc.ReadOnly = true;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "FItemID";
            this.FItemID.Name = "FItemID";
            this.FItemID.ReadOnly = true;
            this.FItemID.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.btnSearch);
            this.panel4.Controls.Add(this.btnSetup);
            this.panel4.Controls.Add(this.button6);
            this.panel4.Controls.Add(this.button5);
            this.panel4.Controls.Add(this.button4);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.button2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(984, 40);
            this.panel4.TabIndex = 34;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdb_Lable1);
            this.groupBox1.Controls.Add(this.rdb_Codebar);
            this.groupBox1.Controls.Add(this.rdb_Lable);
            this.groupBox1.Location = new System.Drawing.Point(659, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 37);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // rdb_Lable1
            // 
            this.rdb_Lable1.AutoSize = true;
            this.rdb_Lable1.Location = new System.Drawing.Point(82, 15);
            this.rdb_Lable1.Name = "rdb_Lable1";
            this.rdb_Lable1.Size = new System.Drawing.Size(71, 16);
            this.rdb_Lable1.TabIndex = 2;
            this.rdb_Lable1.Text = "特价标签";
            this.rdb_Lable1.UseVisualStyleBackColor = true;
            // 
            // rdb_Codebar
            // 
            this.rdb_Codebar.AutoSize = true;
            this.rdb_Codebar.Location = new System.Drawing.Point(169, 15);
            this.rdb_Codebar.Name = "rdb_Codebar";
            this.rdb_Codebar.Size = new System.Drawing.Size(47, 16);
            this.rdb_Codebar.TabIndex = 1;
            this.rdb_Codebar.Text = "条码";
            this.rdb_Codebar.UseVisualStyleBackColor = true;
            // 
            // rdb_Lable
            // 
            this.rdb_Lable.AutoSize = true;
            this.rdb_Lable.Checked = true;
            this.rdb_Lable.Location = new System.Drawing.Point(17, 13);
            this.rdb_Lable.Name = "rdb_Lable";
            this.rdb_Lable.Size = new System.Drawing.Size(47, 16);
            this.rdb_Lable.TabIndex = 0;
            this.rdb_Lable.TabStop = true;
            this.rdb_Lable.Text = "标签";
            this.rdb_Lable.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearch.Location = new System.Drawing.Point(486, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 40);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "退出";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSetup.Location = new System.Drawing.Point(405, 0);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(81, 40);
            this.btnSetup.TabIndex = 11;
            this.btnSetup.Text = "打印设置";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // button6
            // 
            this.button6.Dock = System.Windows.Forms.DockStyle.Left;
            this.button6.Location = new System.Drawing.Point(324, 0);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(81, 40);
            this.button6.TabIndex = 9;
            this.button6.Text = "导出";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Dock = System.Windows.Forms.DockStyle.Left;
            this.button5.Location = new System.Drawing.Point(243, 0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(81, 40);
            this.button5.TabIndex = 8;
            this.button5.Text = "打印";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Left;
            this.button4.Location = new System.Drawing.Point(162, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(81, 40);
            this.button4.TabIndex = 7;
            this.button4.Text = "清空";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Dock = System.Windows.Forms.DockStyle.Left;
            this.button3.Location = new System.Drawing.Point(81, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(81, 40);
            this.button3.TabIndex = 6;
            this.button3.Text = "删除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 40);
            this.button2.TabIndex = 5;
            this.button2.Text = "添加";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 40);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(984, 9);
            this.panel3.TabIndex = 35;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtKey);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbUnit);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.com_BillType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 45);
            this.panel1.TabIndex = 36;
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKey.Location = new System.Drawing.Point(44, 9);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(181, 26);
            this.txtKey.TabIndex = 14;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "扫描 : ";
            // 
            // cbUnit
            // 
            this.cbUnit.AutoSize = true;
            this.cbUnit.Location = new System.Drawing.Point(519, 14);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(300, 16);
            this.cbUnit.TabIndex = 12;
            this.cbUnit.Text = "称重商品取市斤价(单位打印为斤,单价在原价上除2)";
            this.cbUnit.UseVisualStyleBackColor = true;
            this.cbUnit.CheckedChanged += new System.EventHandler(this.cbUnit_CheckedChanged);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(433, 8);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(81, 26);
            this.button7.TabIndex = 11;
            this.button7.Text = "导入";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // com_BillType
            // 
            this.com_BillType.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.com_BillType.FormattingEnabled = true;
            this.com_BillType.Items.AddRange(new object[] {
            "采购入库单",
            "单品特价单",
            "零售调价单",
            "削价促销单"});
            this.com_BillType.Location = new System.Drawing.Point(306, 10);
            this.com_BillType.Name = "com_BillType";
            this.com_BillType.Size = new System.Drawing.Size(121, 24);
            this.com_BillType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(235, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "导入类型 : ";
            // 
            // frmGoodsLabelPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 641);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Name = "frmGoodsLabelPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品标签打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGoodsLabelPrint_FormClosing);
            this.Load += new System.EventHandler(this.frmGoodsDisplay_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
