/*
 * Manages the goods that are sent to label scales. It loads sellable goods, lets the user check,
 * filter and renumber them, writes them to scale-specific export files, or pushes them to every
 * scale flagged for sending. On load the form fills the scale-type list, the category tree and the
 * saved scheme list, then calls BindData. BindData queries the goods of the selected category or
 * scheme, gives each row a PLU number in the isuse column and binds the table sorted by it to
 * binDetail. The search box, select-all and delete act on the table binDetail holds, and every
 * export and send method reads that same table, so their output follows the current filter, checks
 * and deletions. Saved schemes keep the checked goods with their PLU numbers, so selecting a
 * scheme later reloads just those goods.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MTScale;

namespace POS
{
    public partial class frmGoodsScale : BaseLib.BaseForm
    {
        /// <summary>
        /// Category rows (ParentID, FItemID, FNumber, FName) read once on load; CreateTreeNode
        /// walks this table recursively to build the tree.
        /// </summary>
        private DataTable dtTree = null;
        /// <summary>
        /// Full goods list from the last BindData call; getDataFiler always filters from this
        /// table, so clearing the search box brings back every row even while binDetail holds a
        /// filtered copy.
        /// </summary>
        private DataTable dtGoods = null;
        /// <summary>
        /// Saved schemes from t_GoodsScaleList, bound to gridObj through binObject.
        /// </summary>
        private DataTable dtObj = null;

        /// <summary>
        /// True only while List_dataBind rebinds the scheme grid; that rebinding raises
        /// gridObj_SelectionChanged, and BindData returns at once while this is set.
        /// </summary>
        bool IsLoadObj = false;

        /// <summary>
        /// Native entry point with no parameters that returns a status code; its callers write the
        /// address file and the PLU file first, then map the codes 0 and -1 to -15 to messages.
        /// </summary>
        [DllImport("DhScalePluNet.dll", EntryPoint = "dhSendPluDefault")]
        static extern int dhSendPluDefault();

        /// <summary>
        /// Target path shared by the export methods; getFile sets it from the save dialog, but
        /// DingJian_SDK_PLU and DingJian_SDK_SetBat also overwrite it with their own file paths, so
        /// it holds the last file any of them chose.
        /// </summary>
        string sFile = "";

        public frmGoodsScale()
        {
            InitializeComponent();
            // The bound tables carry columns such as FPlu, FPriceMode and FUnitType with no grid
            // column; with auto-generation off they stay hidden but remain in the rows the exports
            // read.
            this.gridList.AutoGenerateColumns = false;
            this.gridObj.AutoGenerateColumns = false;
        }


        /// <summary>
        /// Encodes with the system default ANSI code page and copies into a fixed-length buffer of
        /// the scale record, cutting off at the buffer length; bytes past the copied length keep
        /// what they held, so an empty string changes nothing.
        /// </summary>
        private void SetBytes(byte[] dstbyt, string srcstr)
        {
            byte[] bytes = System.Text.Encoding.Default.GetBytes(srcstr);
            Buffer.BlockCopy(bytes, 0, dstbyt, 0, Math.Min(bytes.Length, dstbyt.Length));
        }

        private int GetPortFromIP(string szIPAddr)
        {
            string[] s = szIPAddr.Split(new char[] { '.' });
            if (s != null && s.Length >= 4)
            {
                return 2000 + int.Parse(s[3]);
            }
            else
                return 0;
        }

        /// <summary>
        /// Reloads the goods grid from either one category (first tab) or the selected scheme
        /// (second tab), then numbers every row and binds the sorted table to binDetail.
        /// sGoodsClassID is a category id as text; "" and "0" both mean every category.
        /// </summary>
        private void BindData(string sGoodsClassID)
        {
            if (IsLoadObj)
                return;

            string sql = "select FUnitID from t_BS_ScaleInfo";
            DataTable dtScale = DataHelperLocal.GetDataTable(sql);

            // The unit type stamped on every row as FUnitType comes from the first t_BS_ScaleInfo
            // row, or 4 when that table is empty; DingJian_SDK_PLU later writes it as the scale
            // unit.
            int iUnitType = 4;
            if (dtScale != null && dtScale.Rows.Count > 0)
                iUnitType = CommFunc.ConvertDBNullToInt32(dtScale.Rows[0]["FUnitID"]);

            // Goods with FPriceMode above 0 and isuse of 1 or 2. Retail price lsj is replaced by
            // the newest active adjustment (highest MEntryID per good of type 13 for this store,
            // state 1, current local time inside its window); ifnull falls back to the good's own
            // lsj. {0} is the unit type, {1} the store id.
            string strsql = @"SELECT g.FItemID as FPlu,g.FItemID, g.FNumber, g.prmc, g.ggxh,
                    g.FPriceMode,ifnull(c.FPrice,g.lsj)/1.0000 as lsj, g.vipdj, g.prtm,
                    g.UnitName,g.isuse,1 as IsStorage,g.SaveCyc, {0} as FUnitType
                    FROM ProductK as g INNER JOIN ProductLb as l ON g.prlbID = l.LB_ID LEFT OUTER JOIN 
                    (Select FGoodID,FPrice From  y_AdjPriceDetail as a INNER JOIN 
                    (Select Max(MEntryID) as MEntryID from y_AdjPriceDetail where (FDatatype = 13) and FStockID = {1} and (FState = 1) 
                    and FStarTime <= datetime('now','localtime') and FEndTime >= datetime('now','localtime') Group by FGoodID) as b ON a.MEntryID = b.MEntryID
                    ) as c On g.FItemID = c.FGoodID   
                    where (g.FPriceMode > 0) and (g.isuse > 0) and (g.isuse < 3)";

            // With this flag at 1 the adjustment join is dropped and plain lsj is used; "{1}={1}"
            // keeps the same two format arguments usable and renders as an always-true test such
            // as "5=5".
            if (SysVar.mFScaleSpPrice == 1)
            {
                strsql = @"SELECT g.FItemID as FPlu,g.FItemID, g.FNumber, g.prmc, g.ggxh,g.FPriceMode,g.lsj,  
                    g.vipdj, g.prtm,g.UnitName,g.isuse,1 as IsStorage,g.SaveCyc, {0} as FUnitType
                    FROM ProductK as g INNER JOIN ProductLb as l ON g.prlbID = l.LB_ID 
                    where (g.FPriceMode > 0) and (g.isuse > 0) and (g.isuse < 3) and {1}={1}";
            }

            if (this.tbcObject.SelectedIndex == 0)
            {
                sql = string.Format(strsql, iUnitType, SysVar.iStockID);
                // The root tree node's tag is 0, so selecting it arrives as "0" and is treated
                // exactly like no category filter.
                if (sGoodsClassID.Equals("0"))
                    sGoodsClassID = "";

                // The id goes through an integer conversion before it is appended to the query
                // text.
                if (sGoodsClassID != "")
                    sql = sql + " and g.prlbID = " + CommFunc.ConvertDBNullToInt32(sGoodsClassID).ToString() + " ";

                sql += " order by g.FNumber";
                dtGoods = DataHelperLocal.GetDataTable(sql);
            }
            else
            {
                // On the scheme tab with no current scheme row, the method returns and the grid
                // keeps whatever rows it showed before.
                if (binObject.Current != null)
                {
                    // Scheme id comes from the hidden ObjFItemID cell of the current gridObj row;
                    // the inner join with t_GoodsScaleObj limits goods to that scheme's members,
                    // with the same price rule as the default query.
                    int iObjectID = CommFunc.ConvertDBNullToInt32(this.gridObj.Rows[gridObj.CurrentCell.RowIndex].Cells["ObjFItemID"].Value);
                    sql = @"SELECT g.FItemID as FPlu,g.FItemID, g.FNumber, g.prmc, g.ggxh, 
                            g.FPriceMode,ifnull(c.FPrice,g.lsj)/1.0000 as lsj, g.vipdj, g.prtm,g.UnitName,g.isuse,
                            1 as IsStorage,g.SaveCyc, {0} as FUnitType
                            FROM ProductK as g INNER JOIN ProductLb as l ON g.prlbID = l.LB_ID INNER JOIN 
                            t_GoodsScaleObj as j ON g.FItemID = j.FItemID LEFT OUTER JOIN 
                            (Select FGoodID,FPrice From  y_AdjPriceDetail as a INNER JOIN 
                            (Select Max(MEntryID) as MEntryID from y_AdjPriceDetail where (FDatatype = 13) and FStockID = {1} and (FState = 1) 
                            and FStarTime <= datetime('now','localtime') and FEndTime >= datetime('now','localtime') Group by FGoodID) as b ON a.MEntryID = b.MEntryID
                            ) as c On g.FItemID = c.FGoodID  
                        where (g.FPriceMode > 0) and (g.isuse > 0) and (g.isuse < 3)
                        and j.FObjectID = " + iObjectID.ToString() + " order by g.FNumber";
                    sql = string.Format(sql, iUnitType, SysVar.iStockID);
                    dtGoods = DataHelperLocal.GetDataTable(sql);
                }
                else
                {
                    return;
                }
            }

            sql = "SELECT BalanceInfo FROM Parameter";
            DataTable dtTmp = DataHelperLocal.GetDataTable(sql);
            // BalanceInfo is the prefix used when codes are rebuilt below; Rows[0] expects the
            // Parameter table to hold at least one row.
            string barCodeType = CommFunc.ConvertDBNullToString(dtTmp.Rows[0]["BalanceInfo"]);
            string businfo = "";
            string strBarCode = "";
            int i = 1;

            // Rows are numbered in query order: FPlu gets the 1-based position, and the balance
            // mode decides what goes into isuse (the PLU column) and, in some modes, FNumber.
            foreach (DataRow dr in dtGoods.Rows)
            {
                dr["FPlu"] = i;

                switch (SysVar.iBalanceMode)
                {
                    case 7:
                        // Mode 7 builds the code from the item id: FItemID 123 gives "0000000123",
                        // its last five characters "00123", and with a prefix of "20" FNumber
                        // becomes "2000123"; the seven leading zeros guarantee Substring always
                        // has five characters.
                        businfo = "0000000" + CommFunc.ConvertDBNullToString(dr["FItemID"]);
                        strBarCode = CommFunc.ConvertDBNullToString(barCodeType + businfo.Substring(businfo.Length - 5, 5));
                        dr["FNumber"] = strBarCode;
                        dr["isuse"] = i;
                        break;
                    case 8:
                    case 9:
                        // Modes 8 and 9 take the PLU from the last three characters of the barcode
                        // prtm, but only when it is longer than five characters; otherwise isuse
                        // keeps the value loaded from the database.
                        businfo = dr["prtm"].ToString();
                        if (businfo.Length > 5)
                        {
                            strBarCode = businfo.Substring(businfo.Length - 3, 3);
                            dr["isuse"] = CommFunc.ConvertDBNullToInt32(strBarCode);
                        }
                        break;
                    case 10:
                        // Mode 10 repeats mode 7 but starts from the existing FNumber instead of
                        // the item id.
                        businfo = "0000000" + CommFunc.ConvertDBNullToString(dr["FNumber"]);
                        strBarCode = CommFunc.ConvertDBNullToString(barCodeType + businfo.Substring(businfo.Length - 5, 5));
                        dr["FNumber"] = strBarCode;
                        dr["isuse"] = i;
                        break;
                    default:
                        // Other modes keep FNumber and use its last five characters as the PLU:
                        // "2012345" gives 12345; numbers of five characters or fewer leave isuse
                        // as loaded.
                        businfo = dr["FNumber"].ToString();
                        if (businfo.Length > 5)
                        {
                            strBarCode = businfo.Substring(businfo.Length - 5, 5);
                            dr["isuse"] = CommFunc.ConvertDBNullToInt32(strBarCode);
                        }
                        break;
                }

                i++;
            }

            DataView dv = dtGoods.DefaultView;
            // Sorting on isuse puts the rows in PLU order; ToTable makes a new table, so dtGoods
            // is replaced by the sorted copy before it is bound.
            dv.Sort = "isuse";
            dtGoods = dv.ToTable();

            binDetail.DataSource = dtGoods;
        }

        /// <summary>
        /// Adds the root node with tag 0, whose children are the categories with ParentID 0, and
        /// builds the whole tree under it.
        /// </summary>
        private void tree_dataBind()
        {
            TreeNode tn = null;

            tn = treeView1.Nodes.Add("所有分类");
            tn.Tag = 0;
            CreateTreeNode(ref tn);
        }

        /// 商品方案绑定数据
        private void List_dataBind()
        {
            IsLoadObj = true;
            string sSql = "Select * from t_GoodsScaleList";
            dtObj = DataHelperLocal.GetDataTable(sSql);
            // Binding the new table raises gridObj_SelectionChanged; the IsLoadObj flag set above
            // and cleared below makes that event skip BindData.
            binObject.DataSource = dtObj;
            IsLoadObj = false;
        }

        private void CreateTreeNode(ref TreeNode tnParent)
        {
            // Selects the rows whose ParentID equals the parent's tag; the rows must form a tree,
            // since a category that is its own ancestor would make the recursion never end.
            DataRow[] drs = dtTree.Select(string.Format("ParentID = {0}", tnParent.Tag), "ParentID ASC", DataViewRowState.CurrentRows);
            if (drs.Length == 0) return;
            TreeNode childTn = null;
            foreach (DataRow dr in drs)
            {
                childTn = tnParent.Nodes.Add(dr["FName"].ToString());
                childTn.ImageIndex = 0;
                childTn.SelectedImageIndex = 1;
                // Child tags hold the category id as text, which treeView1_AfterSelect passes
                // straight to BindData.
                childTn.Tag = dr["FItemID"].ToString();
                CreateTreeNode(ref childTn);
            }
        }


        /// <summary>
        /// Enter reloads the goods with no category filter.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    BindData("");
                    break;
            }
        }

        /// 窗口显示后激活事件处理
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string sql = "select BalanceInfo from Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            DataRow dr = dt.Rows[0];

            // The root tag is the integer 0 and child tags are strings; ToString gives "0" or the
            // id either way.
            string sPGID = treeView1.SelectedNode.Tag.ToString();
            BindData(sPGID);
        }

        /// 导出文件
        private void btnOK_Click(object sender, EventArgs e)
        {
            // getFile sets sFile from the save dialog; an empty name stops here so SaveToFiles
            // never writes without a path.
            getFile();
            if (sFile == "")
                return;
            else
                SaveToFiles();
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marked handled so the grid does not move to the next row; focus jumps to the
                // export button only when goods are loaded.
                e.Handled = true;
                if (dtGoods.Rows.Count < 1)
                    return;

                btnOK.Focus();
            }
        }

        private void frmGoodsScale_Load(object sender, EventArgs e)
        {
            // Only scale types used by at least one configured scale are offered; GROUP BY removes
            // duplicates when several scales share a type. The selected FItemID drives getFile and
            // SaveToFiles.
            string sql = @"SELECT t_BS_ScaleType.FItemID, t_BS_ScaleType.FName
                        FROM t_BS_ScaleType INNER JOIN
                              t_BS_ScaleInfo ON t_BS_ScaleType.FItemID = t_BS_ScaleInfo.FTypeID
                        GROUP BY t_BS_ScaleType.FItemID, t_BS_ScaleType.FName";
            DataTable dt2 = DataHelperLocal.GetDataTable(sql);
            cboType.DataSource = dt2;
            cboType.DisplayMember = "FName";
            cboType.ValueMember = "FItemID";

            // Categories belonging to any company that has in-use goods in a category with lb_jb
            // of 0 or more, limited to rows with FDeleted above 0.
            sql = @"SELECT a.ParentID AS ParentID, a.LB_ID AS FItemID, a.lb_zdm AS FNumber,  a.lb_mc AS FName 
                         FROM ProductLb a
                         join(select a.FCorpID FROM ProductLb a join ProductK b on a.LB_ID = b.prlbID
                         where a.lb_jb >= 0 and b.isuse > 0 group by a.FCorpID) c on a.FCorpID = c.FCorpID
                         where a.FDeleted > 0
                         group by a.ParentID, a.LB_ID , a.lb_zdm,  a.lb_mc";

            dtTree = DataHelperLocal.GetDataTable(sql);

            // Order matters: the tree needs dtTree, and List_dataBind runs before BindData so the
            // selection events it raises are skipped by IsLoadObj.
            tree_dataBind();
            List_dataBind();
            BindData("");
        }

        /// 选择文件
        public void getFile()
        {
            // The combo value is the scale type id; type 0 returns without a dialog and leaves
            // sFile as it was. Types 5 and 7 get their own extension filter, every other type a
            // text filter.
            int iNewDir = Convert.ToInt32(cboType.SelectedValue);
            string strFilter = "";
            switch (iNewDir)
            {
                case 0:
                    return;
                case 5:
                    strFilter = "Text files (*.scl)|*.scl";
                    break;
                case 7:
                    strFilter = "Text files (*.xml)|*.xml";
                    break;
                case 15:
                    strFilter = "Text files (*.txt)|*.txt";
                    break;
                default:
                    strFilter = "Text files (*.txt)|*.txt";
                    break;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = strFilter;
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.Title = "保存为文件：";
            // A new dialog that is cancelled leaves FileName empty, which btnOK_Click treats as a
            // stop.
            dlg.ShowDialog();
            sFile = dlg.FileName;

        }

        private void SaveToFiles()
        {
            // Writes the export for the selected type; types 1 to 3 and any unlisted id write
            // nothing and show nothing.
            int iNewDir = Convert.ToInt32(cboType.SelectedValue);
            switch (iNewDir)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    A_SaveToFile_Dahua();
                    break;
                case 5:
                    SaveToFile_Sigang_643();
                    break;
                case 6:
                    SaveToFile_Dingjian();
                    break;
                case 7:
                    SaveToFile_TLD();
                    break;
            }
        }

        /// 顶尖,导出电子秤商品数据
        private void SaveToFile_Dingjian()
        {
            // Writes one tab-separated line per checked row of the table bound to binDetail.
            if (sFile == "") return;

            string s = "";
            string strcode = "";
            string sName = "";

            string sql = "SELECT BalanceInfo FROM Parameter";
            DataTable dtTmp = DataHelperLocal.GetDataTable(sql);
            string barCodeType = CommFunc.ConvertDBNullToString(dtTmp.Rows[0]["BalanceInfo"]);

            try
            {
                // Opening and closing once creates or empties the file before the real writer
                // opens it with the default ANSI encoding.
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter sw = new StreamWriter(sFile, false, Encoding.Default);

                DataTable s3 = (DataTable)this.binDetail.DataSource;
                // Only rows whose IsStorage equals 1 are written.
                DataRow[] dr1 = s3.Select("IsStorage=1");

                foreach (DataRow dr in dr1)
                {
                    strcode = dr["FNumber"].ToString();
                    // The first two characters of FNumber are split off: "2000123" gives the code
                    // "00123", written twice, and "20", written later. An FNumber shorter than two
                    // characters makes Substring throw, which the catch below reports.
                    sName = strcode.Substring(2, strcode.Length - 2);

                    s = "0" + "\t" + dr["prmc"].ToString();
                    s = s + "\t" + sName + "\t" + sName;//Code
                    // Price in cents through Convert.ToInt32, which rounds halves to even: 12.345
                    // becomes 1234.5 and then 1234, while 12.355 becomes 1236.
                    s = s + string.Format("\t{0}\t", barCodeType) + (Convert.ToInt32(CommFunc.ConvertDBNullToDecimal(dr["lsj"]) * 100)).ToString();
                    s = s + "\t" + 4 + "\t" + strcode.Substring(0, 2);
                    s = s + "\t" + 0 + "\t" + Convert.ToInt32(dr["SaveCyc"]).ToString();
                    s = s + "\t     " + 0 + "\t5" + "\t0" + "\t0" + "\t0" + "\t0" + "\t0" + "\t0" + "\t0" + "\t0";
                    s = s + "\r\n";

                    sw.Write(s);
                }

                sw.Close();
                MessageBox.Show("导出完成！");
            }
            catch (System.Exception err)
            {
                // Any failure shows its message; lines already written stay in the file.
                MessageBox.Show("错误：" + err.Message);
            }

        }

        /// <summary>
        /// Writes one comma-separated line per checked row of the bound table, with the price
        /// formatted as "#0.0##".
        /// </summary>
        private void SaveToFile_TLD2()
        {
            if (sFile == "") return;

            string s = "";
            string strcode = "";
            string sName = "";

            try
            {
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter sw = new StreamWriter(sFile, false, Encoding.Default);

                DataTable s3 = (DataTable)this.binDetail.DataSource;
                DataRow[] dr1 = s3.Select("IsStorage=1");

                foreach (DataRow dr in dr1)
                {
                    s = "";
                    strcode = dr["FNumber"].ToString();
                    s = strcode + "," + sName + ",0,";
                    sName = CommFunc.ConvertDBNullToDecimal(dr["lsj"]).ToString("#0.0##");
                    s = s + sName + ",0,0,0,0,0,0,0,0,0,";
                    sName = dr["prmc"].ToString().Trim();
                    s = s + sName + ",";
                    s = s + "\r\n";
                    sw.Write(s);
                }
                sw.Close();
                MessageBox.Show("导出完成！");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("错误：" + err.Message);
            }

        }

        /// 导出电子秤商品数据
        private void SaveToFile_TLD()
        {
            // Comma-separated export for type 7: the code twice, a 0, the price, six zeros, price
            // mode minus one, two zeros and the trimmed name, each line ending in a comma.
            if (sFile == "") return;

            string s = "";
            string strcode = "";
            string sName = "";
            try
            {
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter sw = new StreamWriter(sFile, false, Encoding.Default);

                DataTable s3 = (DataTable)this.binDetail.DataSource;
                DataRow[] dr1 = s3.Select("IsStorage=1");

                foreach (DataRow dr in dr1)
                {
                    s = "";
                    strcode = dr["FNumber"].ToString();
                    // The code drops the first two characters of FNumber, so "2000123" gives
                    // "00123".
                    sName = strcode.Substring(2, strcode.Length - 2);
                    s = sName + "," + sName + ",0,";
                    // "#0.0##" keeps one to three decimals: 12 gives "12.0", 12.5 gives "12.5",
                    // 12.3456 gives "12.346".
                    sName = CommFunc.ConvertDBNullToDecimal(dr["lsj"]).ToString("#0.0##");
                    s = s + sName + ",0,0,0,0,0,0,";
                    // FPriceMode 1 is written as 0 and 2 as 1.
                    sName = (Convert.ToInt32(dr["FPriceMode"]) - 1).ToString();
                    s = s + sName + ",0,0,";
                    sName = dr["prmc"].ToString().Trim();
                    s = s + sName + ",";
                    s = s + "\r\n";
                    sw.Write(s);
                }
                sw.Close();
                MessageBox.Show("导出完成！");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("错误：" + err.Message);
            }

        }

        /// 大华 导出电子秤商品数据
        private void A_SaveToFile_Dahua()
        {
            // Fixed-position export for type 4, one line per checked row, built field by field in
            // the same order as the format string in A_SaveDahuaPlu.
            if (sFile == "") return;

            string s = "";
            string strCode = "";
            string sName = "";
            int i=1;
            try
            {
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter sw = new StreamWriter(sFile, false, Encoding.Default);

                DataTable s3 = (DataTable)this.binDetail.DataSource;
                DataRow[] dr1 = s3.Select("IsStorage=1");

                foreach (DataRow dr in dr1)
                {
                    s = "";
                    // PLU from isuse padded to four digits: 3 gives "0003"; PadLeft never
                    // shortens, so a PLU above 9999 makes the line one character longer.
                    strCode = dr["isuse"].ToString().PadLeft(4,'0');
                    sName = dr["FNumber"].ToString();
                    s = "1P" + strCode + "A" + sName;
                    // Cents rounded by Convert.ToInt32 and padded to six digits: 12.5 gives
                    // "001250".
                    strCode = Convert.ToInt32(CommFunc.ConvertDBNullToDecimal(dr["lsj"]) * 100).ToString();
                    sName = strCode.PadLeft(6, '0');
                    s += sName;
                    strCode = (Convert.ToInt32(dr["FPriceMode"]) - 1).ToString();
                    s = s + strCode + "000000";
                    // Shelf days from SaveCyc padded to three digits: 7 gives "007".
                    strCode = Convert.ToInt32(dr["SaveCyc"]).ToString();
                    sName = strCode.PadLeft(3, '0');

                    s = s + sName;
                    // iBalanceInfo is written twice in a row.
                    s = s + SysVar.iBalanceInfo + SysVar.iBalanceInfo;
                    s += "00000000000000000000";
                    s += "02";
                    s += "000000000000000000000000";
                    strCode = dr["prmc"].ToString();
                    // The name follows three times, each after "##".
                    s = s + "##" + strCode + "##" + strCode + "##" + strCode;

                    s = s + "\r\n";
                    sw.Write(s);
                    i++;
                }
                sw.Close();
                MessageBox.Show("导出完成！");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("错误：" + err.Message);
            }
        }

        /// 寺岗供秤643 导出电子秤商品数据
        private void SaveToFile_Sigang_643()
        {
            // Fixed-position export for type 5, one line per checked row.
            if (sFile == "") return;

            string s = "";
            string strcode = "";
            string sName = "";
            try
            {
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter sw = new StreamWriter(sFile, false, Encoding.Default);

                DataTable s3 = (DataTable)this.binDetail.DataSource;
                DataRow[] dr1 = s3.Select("IsStorage=1");

                foreach (DataRow dr in dr1)
                {
                    s = "0";
                    strcode = dr["FNumber"].ToString();
                    // The line starts with "0" and FNumber without its first two characters:
                    // "2000123" gives "000123".
                    sName = strcode.Substring(2, strcode.Length - 2);
                    s += sName;
                    strcode = dr["lsj"].ToString();
                    // Cents through Math.Floor padded to eight digits: 8.5 gives "00000850", and
                    // 12.345 gives "00001234" because the fraction is dropped, not rounded.
                    sName = Math.Floor(CommFunc.ConvertDBNullToDecimal(strcode) * 100).ToString().PadLeft(8, '0');
                    s = s + "1" + sName;
                    // SaveCyc padded to three digits is held here and written after the full
                    // FNumber below.
                    strcode = CommFunc.ConvertDBNullToInt32(dr["SaveCyc"]).ToString().PadLeft(3, '0');
                    s = s + SysVar.iBalanceInfo + SysVar.iBalanceInfo;
                    // After "000" come the full FNumber, the three-digit shelf days, "A" and the
                    // trimmed name.
                    s = s + "000" + dr["FNumber"].ToString() + strcode + "A" + dr["prmc"].ToString().Trim();
                    s = s + "@ @";
                    s = s + "\r\n";
                    sw.Write(s);
                }
                sw.Close();
                MessageBox.Show("导出完成！");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("错误：" + err.Message);
            }
        }

        /// 寺岗供秤 导出电子秤商品数据
        private void SaveToFile_Sigang()
        {
            // Writes every row of the bound table, checked or not, appended to the file emptied
            // just above.
            if (sFile == "") return;

            string s = "";
            string strcode = "";
            string sName = "";
            try
            {
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter sw = File.AppendText(sFile);

                DataTable s3 = (DataTable)this.binDetail.DataSource;
                foreach (DataRow dr in s3.Rows)
                {
                    s = "0";
                    strcode = dr["FNumber"].ToString();
                    sName = strcode.Substring(2, strcode.Length - 2);
                    s += sName;
                    strcode = dr["lsj"].ToString();
                    // Cents through Math.Floor padded to seven digits, then "33", the full
                    // FNumber, nine zeros and the name.
                    sName = Math.Floor(CommFunc.ConvertDBNullToDecimal(strcode) * 100).ToString().PadLeft(7, '0');
                    s += sName;
                    strcode = dr["FNumber"].ToString();
                    s = s + "33" + strcode + "000000000";
                    strcode = dr["prmc"].ToString();
                    s = s + strcode + "@ @";
                    sw.Write(s + "\r\n");
                }
                sw.Close();
                MessageBox.Show("导出完成！");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("错误：" + err.Message);
            }
        }

        /// 导电子秤商品数据
        private void btnSend_Click(object sender, EventArgs e)
        {
            // frmScaleSend acts as a confirmation; only OK starts the send, and the dialog is
            // disposed either way.
            frmScaleSend dlg = new frmScaleSend();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.SendToScales();
            }

            dlg.Dispose();
        }

        /// <summary>
        /// Sends the bound goods to each scale with FTypeID above 0, FSendFlag 1 and a non-empty
        /// FNumber, in FItemID order; FNumber holds the scale's address and FTypeID picks the send
        /// method, which shows its own result.
        /// </summary>
        private void SendToScales()
        {
            string sql = @"SELECT * FROM t_BS_ScaleInfo WHERE (FTypeID > 0) and FSendFlag = 1 and FNumber <> '' Order by FItemID";
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            int iNewDir = 0;
            string strIP = "";
            foreach (DataRow dr in dt.Rows)
            {
                iNewDir = Convert.ToInt32(dr["FTypeID"]);
                strIP = dr["FNumber"].ToString();
                switch (iNewDir)
                {
                    // Types 1 to 3 only show a message; ids not listed are skipped with no
                    // message.
                    case 1:
                        MessageBox.Show("下传接口未定义！");
                        break;
                    case 2:
                        MessageBox.Show("下传接口未定义！");
                        break;
                    case 3:
                        MessageBox.Show("下传接口未定义！");
                        break;
                    case 4:
                        SendToScales_DH(strIP);
                        break;
                    case 5:
                        SendToScales_SG(strIP);
                        break;
                    case 6:
                        SendToScales_DJ(strIP);
                        break;
                    case 7:
                        SendToScales_TLD(strIP);
                        break;
                    case 8:
                        SendToScales_DhSv(strIP);
                        break;
                }

            }
        }

        /// 通力达纠正系列
        private void SendToScales_TLD(string strIP)
        {
            // The whole bound table, checked or not, goes to the XML builders; the device settings
            // other than the address are fixed.
            DataTable dtPluData = (DataTable)this.binDetail.DataSource;
            MTScale.BillXml.CreateTaskXml();
            MTScale.BillXml.CreateDeviceXml(strIP, "3001", "bCom", "1", "1");
            MTScale.BillXml.CreateCommandXml();
            MTScale.BillXml.CreateDataXml(dtPluData);
            MTScale.MTscale.SendScale();

            string strResult = MTScale.BillXml.CheckResult();
            // CheckResult returning "1" means success; any other text is shown as the error.
            if (strResult.Equals("1"))
                MessageBox.Show("下传完成");
            else
                MessageBox.Show(strResult);
        }

        /// 顶尖行电子秤商品数据
        private void SendToScales_DJ(string IPaddr)
        {
            // Three steps in order: write the helper batch files, write PLU.txt, then run the
            // console tool to download it; a failure in either of the first two stops the rest.
            if (!DingJian_SDK_SetBat(IPaddr))
            {
                MessageBox.Show("设置IP参数失败！");
            }
            else
            {
                if (DingJian_SDK_PLU(IPaddr))
                {
                    DingJian_SDK_PLU_Run(IPaddr);
                }
            }
        }

        /// <summary>
        /// Writes PLU.txt in the SDK folder under the startup path as a header line plus one
        /// tab-separated line per row, returning false when writing throws. It also leaves sFile
        /// pointing at that file.
        /// </summary>
        private bool DingJian_SDK_PLU(string IPaddr)
        {
            bool sRet = false;
            sFile = System.Windows.Forms.Application.StartupPath + "\\AclasSDK\\PLU.txt";
            string s = "";
            string strHead = "ID\tItemCode\tDepartmentID\tGroupID\tName1\tName2\tName3\tPrice\tUnitID\tBarcodeType1\tBarcodeType2\tLabel1ID\tLabel2ID\tProducedDate\tFreshnessDate\tValidDate\tPackageType\tPackageWeight\tPackagePrice\tPackageRange\tPackageDays\tPackageHours\tText1ID\tText2ID\tText3ID\tText4ID\tText5ID\tText6ID\tText7ID\tText8ID\tDiscountID\tDiscountRate\tHalfDiscount\tQuarterDiscount\tTareID\tTareValue\tIceID\tICEValue\tOriginID\tTraceabilityID\tLimitPrice\tTax1\tTax2\tTax3\tTax4\tFlag1\tFlag2\tFlag3\tProducedDateRule\tFreshnessDateFrom\tValidDateFrom\tPackageDateFrom\tSpeedCode\tPosition1\tSalesCategory\tDiscountBeginTime\tDiscountEndTime\tDiscountPrice\tDiscountFlag\t\r\n";
            string strdata = "{0}\t{1}\t{2}\t1\t{3}\t\t\t{4}\t{5}\t{6}\t0\t1\t0\t2014/9/22 15:06:00\t0\t0\t0\t{7}\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t1\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t\t0\t\t1899/12/30\t1899/12/30\t0\t0\t";

            try
            {
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter sw = new StreamWriter(sFile, false, Encoding.Default);
                DataTable dtPluData = (DataTable)this.binDetail.DataSource;
                string scode = "";
                string s2 = "";
                string sPluNo = "";
                string sCode = "";
                string sName = "";
                string sPrice = "";
                string sWeightUnit = "";
                string sValiddate = "2";
                string sFName = "0";

                // In balance modes 1, 3, 4, 5, 6 and 9 the tenth field, under the BarcodeType1
                // header, gets 7; other modes get 2.
                if (SysVar.iBalanceMode == 1 || SysVar.iBalanceMode == 3 || SysVar.iBalanceMode == 4 || SysVar.iBalanceMode == 5
                    || SysVar.iBalanceMode == 6 || SysVar.iBalanceMode == 9)
                {
                    sValiddate = "7";
                }

                sw.Write(strHead);

                // Iterates every row of the bound table, not only the checked ones.
                foreach (DataRow dr in dtPluData.Rows)
                {
                    sFName = dr["isuse"].ToString();
                    scode = dr["FNumber"].ToString();
                    // FNumber "2000123" gives ID and ItemCode 123, as the integer conversion drops
                    // the leading zeros, and department "20".
                    sCode = CommFunc.ConvertDBNullToInt32(scode.Substring(2, scode.Length - 2)).ToString();
                    sPluNo = scode.Substring(0, 2);
                    sName = CommFunc.ConvertDBNullToString(dr["prmc"]);
                    sPrice = CommFunc.ConvertDBNullToDecimal(dr["lsj"]).ToString();
                    // The unit comes from FUnitType, set from the scale table in BindData; goods
                    // with FPriceMode 2 get 10 instead.
                    sWeightUnit = CommFunc.ConvertDBNullToInt32(dr["FUnitType"]).ToString();
                    if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) == 2)
                        sWeightUnit = "10";
                    s2 = CommFunc.ConvertDBNullToInt32(dr["SaveCyc"]).ToString();
                    s = string.Format(strdata, sCode, sCode, sPluNo, sName, sPrice, sWeightUnit, sValiddate, s2);

                    s += "\r\n";
                    sw.Write(s);
                }

                sw.Close();
                sRet = true;
            }
            catch (System.Exception err)
            {
                MessageBox.Show("错误：" + err.Message);
            }

            return sRet;
        }

        private static void DingJian_SDK_PLU_Run(string IPADDR)
        {
            // Quotes are removed so the address cannot break the quoted argument; the tool is
            // started with PLU.txt as the source, then the UI thread sleeps for two seconds.
            IPADDR = IPADDR.Replace("\"", "");
            string sPath = Application.StartupPath;
            string[] s = { " -h " + '"' + IPADDR + '"' + " -t Down -b PLU -n \"" + sPath + "\\AclasSDK\\PLU.txt\" -f Ansi" };
            CommFunc.StartProcess(Application.StartupPath + "\\AclasSDK\\AclasSDKConsole.exe", s);
            System.Threading.Thread.Sleep(2000);
        }

        /// <summary>
        /// Writes three batch files next to the SDK console tool (delete all PLUs, download hot
        /// keys, download PLUs), each ending in Pause; this method does not run them. Returns true
        /// only after all three are written, and leaves sFile on the last one.
        /// </summary>
        private bool DingJian_SDK_SetBat(string IPaddr)
        {
            bool sRet = false;
            string s = "";
            string sPath = Application.StartupPath;
            IPaddr = IPaddr.Replace("\"", "");

            try
            {
                sFile = sPath + "\\AclasSDK\\Clear PLU.bat";
                StreamWriter s0 = new StreamWriter(sFile);
                s0.Close();
                StreamWriter s1 = new StreamWriter(sFile, false, Encoding.Default);
                s = "AclasSDKConsole.exe -h " + '"' + IPaddr + '"' + " -t Del -b PLU -n \"*\" -f Ansi";
                s += "\r\n";
                s += "Pause";
                s1.Write(s);
                s1.Close();

                sFile = Application.StartupPath + "\\AclasSDK\\DownLoad HotKey.bat";
                StreamWriter s2 = new StreamWriter(sFile);
                s2.Close();
                StreamWriter s3 = new StreamWriter(sFile, false, Encoding.Default);
                s = "AclasSDKConsole.exe -h " + '"' + IPaddr + '"' + " -t Down -b HotKey -n \"" + sPath + "\\AclasSDK\\HotKey.txt\" -f Ansi";
                s += "\r\n";
                s += "Pause";
                s3.Write(s);
                s3.Close();

                sFile = Application.StartupPath + "\\AclasSDK\\DownLoad PLU.bat";
                StreamWriter s4 = new StreamWriter(sFile);
                s4.Close();
                StreamWriter s5 = new StreamWriter(sFile, false, Encoding.Default);
                s = "AclasSDKConsole.exe -h " + '"' + IPaddr + '"' + " -t Down -b PLU -n \"" + sPath + "\\AclasSDK\\PLU.txt\" -f Ansi";
                s += "\r\n";
                s += "Pause";
                s5.Write(s);
                s5.Close();
                sRet = true;
            }
            catch (System.Exception err)
            {
                sRet = false;
                MessageBox.Show("错误：" + err.Message);
            }

            return sRet;
        }

        /// 保存大华IP
        private void A_SaveDahuaIP(string strIP)
        {
            string s;
            // The file holds the address, a tab and 3, and is overwritten on every call; a failure
            // is only shown, so the caller still goes on to send.
            s = string.Format("{0}\t3", strIP);

            try
            {
                string filename = System.Windows.Forms.Application.StartupPath + "\\dhip.ini";
                StreamWriter sw = new StreamWriter(filename);
                sw.Write(s);
                sw.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// 大华电子秤商品数据
        private void SendToScales_DH(string strIP)
        {
            // Writes the address file, then the PLU file, and returns without sending when the PLU
            // file fails; status codes not listed in the switch show nothing.
            try
            {
                A_SaveDahuaIP(strIP);
                if (!A_SaveDahuaPlu())
                    return;
                switch (dhSendPluDefault())
                {
                    case 0:
                        MessageBox.Show("下传成功.");
                        break;
                    case -1://连接失败.
                        MessageBox.Show("连接失败.");
                        break;
                    case -2://通讯失败
                        MessageBox.Show("通讯失败(服务器无响应，或服务器返回数据错误)！");
                        break;
                    case -3://发送失败
                        MessageBox.Show("发送失败(写发送缓冲失败)！");
                        break;
                    case -4://连接断开
                        MessageBox.Show("连接断开！");
                        break;
                    case -5://待发送数据为空
                        MessageBox.Show("待发送数据为空！");
                        break;
                    case -6://用户手动退出
                        MessageBox.Show("用户手动退出！");
                        break;
                    case -7://目标IP为空
                        MessageBox.Show("目标IP为空！");
                        break;
                    case -9://通讯未全部成功，某IP出错
                        MessageBox.Show("通讯未全部成功，某IP出错，具体信息保存在return.txt中 ！");
                        break;
                    case -12://dhpluversion.int为空或设置错误.
                        MessageBox.Show("dhpluversion.int为空或设置错误！");
                        break;
                    case -13://dhplupathname.ini为空或设置错误.
                        MessageBox.Show("dhplupathname.ini为空或设置错误！");
                        break;
                    case -14://dhplupathname.ini中读取的Plu路径不对,所指向的Plu文件不存在.
                        MessageBox.Show("dhplupathname.ini中读取的Plu路径不对,所指向的Plu文件不存在！");
                        break;

                    case -15://Plu文本为空或者设置错误(如:Plu版本与Plu文本内容不一致等)
                        MessageBox.Show("Plu文本为空或者设置错误(如:Plu版本与Plu文本内容不一致等)！");
                        break;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// 大华电子秤商品数据
        private void SendToScales_DhSv(string strIP)
        {
            // Same flow as SendToScales_DH, but the PLU file comes from A_SaveDahuaPluSv;
            // SendToScales uses it for type 8.
            try
            {
                A_SaveDahuaIP(strIP);
                if (!A_SaveDahuaPluSv())
                    return;

                switch (dhSendPluDefault())
                {
                    case 0:
                        MessageBox.Show("下传成功.");
                        break;
                    case -1://连接失败.
                        MessageBox.Show("连接失败.");
                        break;
                    case -2://通讯失败
                        MessageBox.Show("通讯失败(服务器无响应，或服务器返回数据错误)！");
                        break;
                    case -3://发送失败
                        MessageBox.Show("发送失败(写发送缓冲失败)！");
                        break;
                    case -4://连接断开
                        MessageBox.Show("连接断开！");
                        break;
                    case -5://待发送数据为空
                        MessageBox.Show("待发送数据为空！");
                        break;
                    case -6://用户手动退出
                        MessageBox.Show("用户手动退出！");
                        break;
                    case -7://目标IP为空
                        MessageBox.Show("目标IP为空！");
                        break;
                    case -9://通讯未全部成功，某IP出错
                        MessageBox.Show("通讯未全部成功，某IP出错，具体信息保存在return.txt中 ！");
                        break;
                    case -12://dhpluversion.int为空或设置错误.
                        MessageBox.Show("dhpluversion.int为空或设置错误！");
                        break;
                    case -13://dhplupathname.ini为空或设置错误.
                        MessageBox.Show("dhplupathname.ini为空或设置错误！");
                        break;
                    case -14://dhplupathname.ini中读取的Plu路径不对,所指向的Plu文件不存在.
                        MessageBox.Show("dhplupathname.ini中读取的Plu路径不对,所指向的Plu文件不存在！");
                        break;

                    case -15://Plu文本为空或者设置错误(如:Plu版本与Plu文本内容不一致等)
                        MessageBox.Show("Plu文本为空或者设置错误(如:Plu版本与Plu文本内容不一致等)！");
                        break;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// 保存大华Plu txt
        private bool A_SaveDahuaPlu()
        {
            string filename = System.Windows.Forms.Application.StartupPath + "\\temp\\Pro_Plu.txt";
            // The stream is created before the try, so a missing temp folder throws to the
            // caller's catch instead of returning false.
            FileStream sw = new FileStream(filename, FileMode.Create);
            StreamWriter s0 = new StreamWriter(sw, System.Text.Encoding.Default);

            decimal iOldPrice = new decimal(0);
            string strID = "";
            string strCode = "";
            string strPluNo = "";
            string strXS = "";
            string strLSJ = "";
            string strSaveCycle = "";
            // iBalanceInfo is joined to itself and written as one field.
            string sBData = SysVar.iBalanceInfo + SysVar.iBalanceInfo;
            string strPriceType = "0";

            try
            {
                // Placeholders: {0} four-digit PLU, {1} FNumber, {2} six-digit price in cents, {6}
                // price type, six zeros, {3} three-digit shelf days, {4} the balance info, a fixed
                // block, then {5} the name three times.
                string STR_FORMAT = "1P{0}A{1}{2}{6}000000{3}{4}0000000000000000000002000000000000000000000000##{5}##{5}##{5}";

                DataTable dtPluData = (DataTable)this.binDetail.DataSource;
                DataRow[] drs = dtPluData.Select("IsStorage=1");
                foreach (DataRow dr in drs)
                {
                    strCode = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                    strID = CommFunc.ConvertDBNullToString(CommFunc.ConvertDBNullToInt32(dr["isuse"]));
                    strPluNo = strID.PadLeft(4, '0');

                    // Cents floored: 12.345 gives 1234.5, then 1234, then "001234".
                    iOldPrice = CommFunc.ConvertDBNullToDecimal(dr["lsj"]) * 100;
                    strXS = System.Math.Floor(iOldPrice).ToString();
                    strXS = strXS.PadLeft(6, '0');
                    strID = CommFunc.ConvertDBNullToInt32(dr["SaveCyc"]).ToString();
                    strSaveCycle = strID.PadLeft(3, '0');
                    strLSJ = CommFunc.ConvertDBNullToString(dr["prmc"]);

                    // Reset on every row so only goods with FPriceMode 2 get type 1.
                    strPriceType = "0";
                    if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) == 2)
                        strPriceType = "1";

                    strID = string.Format(STR_FORMAT, strPluNo, strCode, strXS, strSaveCycle, sBData, strLSJ, strPriceType);
                    strID += "\r\n";
                    s0.Write(strID);
                }

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
            finally
            {
                // Runs after either return, so the file is flushed and closed before
                // dhSendPluDefault reads from disk.
                s0.Flush();
                s0.Close();
                sw.Close();
            }
        }

        /// 保存大华Plu txt
        private bool A_SaveDahuaPluSv()
        {
            string filename = System.Windows.Forms.Application.StartupPath + "\\temp\\Pro_Plu.txt";
            FileStream sw = new FileStream(filename, FileMode.Create);
            StreamWriter s0 = new StreamWriter(sw, System.Text.Encoding.Default);

            decimal iOldPrice = new decimal(0);
            string strID = "";
            string strCode = "";
            string strPluNo = "";
            string strXS = "";
            string strLSJ = "";
            string strSaveCycle = "";
            // Here iBalanceInfo appears once.
            string sBData = SysVar.iBalanceInfo;
            string strPriceType = "0";

            try
            {
                // Layout differs from A_SaveDahuaPlu: the price type {3} follows the price
                // directly, then six zeros, {4} shelf days, {5} balance info once, a longer zero
                // block, and the name once followed by "####".
                string STR_FORMAT = "1P{0}A{1}{2}{3}000000{4}{5}000000000000000000000000000000000000000000000000##{6}####";

                DataTable dtPluData = (DataTable)this.binDetail.DataSource;
                DataRow[] drs = dtPluData.Select("IsStorage=1");
                foreach (DataRow dr in drs)
                {
                    strCode = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                    strID = CommFunc.ConvertDBNullToString(CommFunc.ConvertDBNullToInt32(dr["isuse"]));
                    strPluNo = strID.PadLeft(4, '0');

                    iOldPrice = CommFunc.ConvertDBNullToDecimal(dr["lsj"]) * 100;
                    strXS = System.Math.Floor(iOldPrice).ToString();
                    strXS = strXS.PadLeft(6, '0');
                    strID = CommFunc.ConvertDBNullToInt32(dr["SaveCyc"]).ToString();
                    strSaveCycle = strID.PadLeft(3, '0');
                    strLSJ = CommFunc.ConvertDBNullToString(dr["prmc"]);

                    strPriceType = "0";
                    if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) == 2)
                        strPriceType = "1";

                    strID = string.Format(STR_FORMAT, strPluNo, strCode, strXS, strPriceType, strSaveCycle, sBData, strLSJ);
                    strID += "\r\n";
                    s0.Write(strID);
                }

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
            finally
            {
                s0.Flush();
                s0.Close();
                sw.Close();
            }
        }

        /// 寺岗电子秤商品数据
        private void SendToScales_SG(string IPADDR)
        {
            int iPort = 0;
            // The port comes from the last octet; a Connect result of 0 or less is treated as
            // failure, and nothing is sent.
            iPort = GetPortFromIP(IPADDR);
            int mConnect = DllCall.Connect(IPADDR, iPort);
            if (mConnect <= 0)
            {
                string sMsg = "电子称【" + IPADDR + "】连接错误，无法下传！";
                MessageBox.Show(sMsg);
            }
            else
            {
                PluFIle GList = new PluFIle();
                string strCode = "";
                DataTable dtPluData = (DataTable)this.binDetail.DataSource;
                int iTemp = 0;
                bool bSent = true;
                // Only checked rows are sent.
                DataRow[] drs = dtPluData.Select("IsStorage=1");

                foreach (DataRow dr in drs)
                {
                    // A fresh record per row, initialised before its fields are set, so no values
                    // carry over from the previous good.
                    GList = new PluFIle();
                    GList.Initialize();

                    strCode = dr["FNumber"].ToString();
                    // Codes shorter than seven characters, or whose last five characters are not
                    // numeric, are skipped.
                    if (strCode.Length < 7) continue;

                    strCode = strCode.Substring(strCode.Length - 5);//料号部份
                    if (!int.TryParse(strCode, out iTemp)) continue;
                    GList.PLUNo = iTemp;

                    iTemp = 0;
                    // WeightUnit is 1 for goods with FPriceMode 2 and 0 otherwise.
                    if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) == 2)
                        iTemp = 1;

                    GList.WeightUnit = iTemp;
                    GList.UPriceOverride = 0;
                    // Price in cents with the fraction dropped: 12.345 gives 1234.
                    strCode = System.Math.Floor(CommFunc.ConvertDBNullToDecimal(dr["lsj"]) * 100).ToString();
                    GList.UPrice = Convert.ToInt32(strCode);
                    GList.LabelFormat1 = 17;
                    // Balance mode 2 selects bar format 9, every other mode 5; the item code below
                    // follows the same split.
                    if (SysVar.iBalanceMode == 2)
                    {
                        GList.BarFormat = 9;
                    }
                    else
                    {
                        GList.BarFormat = 5;
                    }

                    // iBalanceInfo is converted to an integer here.
                    GList.EANFlags = Convert.ToInt32(SysVar.iBalanceInfo);//电子秤码头数

                    // Mode 2: "2012345" gives the last four "2345" plus "000000"; other modes give
                    // the last five "12345" plus "00000". The item code has ten characters either
                    // way.
                    if (SysVar.iBalanceMode == 2)
                    {
                        strCode = dr["FNumber"].ToString();
                        strCode = strCode.Substring(strCode.Length - 4) + "000000";
                    }
                    else
                    {
                        strCode = dr["FNumber"].ToString();
                        strCode = strCode.Substring(strCode.Length - 5) + "00000";
                    }
                    SetBytes(GList.EAN_Data.ItemCode, strCode);//条码
                    GList.EAN_Data.BarCodeType = 0;
                    GList.EAN_Data.BarRightData = 1;
                    GList.MG = 997; //部门
                    GList.SBDate = 0;

                    iTemp = CommFunc.ConvertDBNullToInt32(dr["SaveCyc"]);

                    GList.UBDate = iTemp;
                    GList.SPMessage[0].TwsFontSize = 20;
                    SetBytes(GList.SPMessage[0].TxtValue, "");

                    // Three ingredient slots: slots 0 and 2 get a numbered text, slot 1 is left
                    // empty.
                    iTemp = 0;
                    for (; iTemp < 3; iTemp++)
                    {
                        GList.Ingredient[iTemp].TwsFontSize = 20;
                        if (iTemp == 1)
                        {
                            SetBytes(GList.Ingredient[iTemp].TxtValue, "");
                        }
                        else
                            SetBytes(GList.Ingredient[iTemp].TxtValue, string.Format("成份{0}", iTemp + 1));
                    }

                    // The discount block gets the same fixed values for every good.
                    GList.Discount.StartDate = 240714;
                    GList.Discount.EndDate = 250714;

                    //时间优惠起始时间
                    GList.Discount.StartTime = 1400;
                    //时间优惠终点时间
                    GList.Discount.EndTime = 1500;
                    //优惠类别0关闭,1折扣故,2指定金额,3二级优惠开放
                    GList.Discount.DisType = 3;
                    GList.Discount.MarkDown = 1;
                    //指定金额——第一组金额下限
                    GList.Discount.FirstLIM = 200;
                    //指定金额第二组下限
                    GList.Discount.SecondLIM = 300;
                    //折扣,0-100係数,10=10% markdown
                    GList.Discount.Within1stLIM = 1000;
                    GList.Discount.Within2ndLIM = 2000;

                    GList.Commodity[0].TwsFontSize = 21;
                    // The name goes into commodity slot 0, cut off at the buffer length by
                    // SetBytes.
                    SetBytes(GList.Commodity[0].TxtValue, dr["prmc"].ToString());

                    iTemp = Marshal.SizeOf(GList);
                    int ret = DllCall.SendLabelPLU(mConnect, ref GList);
                    // The loop stops at the first reply other than 6, so the remaining goods are
                    // not sent. A failure message is shown instead of the completion message.
                    if (ret != 6)
                    {
                        bSent = false;
                        break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }

                System.Windows.Forms.Application.DoEvents();
                // Disconnects after the loop whether it finished or stopped early.
                DllCall.Disconnect(mConnect);
                MessageBox.Show(bSent ? "下传完成!" : "下传失败!");
            }
        }

        /// 商品分类筛选
        public void getDataFiler()
        {
            // Before the first BindData there is nothing to filter.
            if (binDetail.DataSource == null) return;

            DataView dt;
            string strfilter;

            // Always starts from dtGoods, not from the table bound now, so each keystroke filters
            // the full list.
            dt = new DataView(dtGoods);
            // Wildcard and bracket characters are bracketed and single quotes are doubled so the
            // key is read as literal text in the RowFilter expression.
            string sKey = frmGetMemberTime.A_EscapeLike(txtKey.Text);
            // Key "12" keeps rows whose FNumber or prtm starts with 12 or whose name contains 12;
            // an empty key keeps every row.
            strfilter = "FNumber like '" + sKey + "%' or prtm like '" + sKey + "%' or prmc like '%" + sKey + "%'";
            dt.RowFilter = strfilter;
            DataTable strDt = dt.ToTable();

            // The filtered table is a new copy, so checks made on it stay in that copy and dtGoods
            // is untouched.
            this.Invoke(new MethodInvoker(() =>
            {
                binDetail.DataSource = strDt;
            }));
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            getDataFiler();
        }

        private void chk_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Writes a bool into the IsStorage cell of each row the grid shows; rows outside the
            // current filter are not touched.
            foreach (DataGridViewRow dr in gridList.Rows)
            {
                dr.Cells["IsStorage"].Value = chk_SelectAll.Checked;
            }
            gridList.Refresh();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Walks from the last row to the first so RemoveAt does not shift rows not yet
            // visited. Cells[0] is the IsStorage checkbox column, so checked rows are removed, and
            // each removal also drops the row from the bound table the exports read.
            for (int i = gridList.Rows.Count; i > 0; i--)
            {
                int iEntryNO = CommFunc.ConvertDBNullToInt32(gridList.Rows[i - 1].Cells[0].Value);
                if (iEntryNO == 1)
                {
                    gridList.Rows.RemoveAt(gridList.Rows[i - 1].Index);
                }
            }
        }

        /// 保存商品方案
        private void btn_SaveObj_Click(object sender, EventArgs e)
        {
            //新增一条 商品方案
            string sName = SysFunction.GetInpurCharKey(this, "方案名称", "请方案名称:", false);
            // An empty name aborts before anything is written.
            if (sName == "")
            {
                MessageBox.Show("请输入方案名称！");
                return;
            }

            // The new scheme id is the highest existing one plus 1, or 1 when there are no
            // schemes.
            int iObjectID = CommFunc.ConvertDBNullToInt32(DataHelperLocal.GetValue("select ifnull(max(FItemID),0) + 1 as FItemID from t_GoodsScaleList"));
            // "where 1 = 0" returns no rows, only the columns, giving an empty table shaped like
            // the target.
            string sSql = @"Select * from t_GoodsScaleList where 1 = 0";
            DataSet ds = new DataSet();
            DataTable dt1 = DataHelperLocal.GetDataTable(sSql);

            DataRow dr0 = dt1.Rows.Add();
            dr0["FItemID"] = iObjectID;
            dr0["FName"] = sName.Trim();
            dr0.EndEdit();

            // Commits a checkbox still being edited so the scan below sees its value.
            gridList.EndEdit();

            sSql = @"Select * from t_GoodsScaleObj where 1 = 0";
            DataTable dt2 = DataHelperLocal.GetDataTable(sSql);
            foreach (DataGridViewRow dr in gridList.Rows)
            {
                // One member row per checked grid row: scheme id, goods id, and the row's PLU
                // number from isuse as FOrder.
                if (CommFunc.ConvertDBNullToInt32(dr.Cells["IsStorage"].Value) == 1)
                {
                    DataRow dr1 = dt2.Rows.Add();
                    dr1["FObjectID"] = iObjectID;
                    dr1["FItemID"] = CommFunc.ConvertDBNullToInt32(dr.Cells["FItemID"].Value);
                    dr1["FOrder"] = CommFunc.ConvertDBNullToInt32(dr.Cells["isuse"].Value);
                    dr1.EndEdit();
                }
            }

            DataTable dtNew0 = dt1.Copy();
            // The table names "1" and "2" match the keys in htTableList, pairing each table with
            // the select statement for its target table.
            dtNew0.TableName = "1";

            DataTable dtNew1 = dt2.Copy();
            dtNew1.TableName = "2";
            ds.Tables.Add(dtNew0);
            ds.Tables.Add(dtNew1);
            Hashtable htTableList = new Hashtable();
            htTableList.Add("1", @"select * from t_GoodsScaleList where 1 = 0");
            htTableList.Add("2", @"select * from t_GoodsScaleObj where 1 = 0");
            // An empty return string is taken as success and reloads the scheme list; any other
            // text is reported as failure.
            if (DataHelperLocal.SaveData(ds, htTableList) == "")
            {
                MessageBox.Show("保存成功!");
                List_dataBind();
            }
            else
            {
                MessageBox.Show("保存失败!");
            }
        }

        /// 删除商品方案
        private void btn_DelObj_Click(object sender, EventArgs e)
        {
            // With no current scheme nothing happens.
            if (binObject.Current != null)
            {
                if (MessageBox.Show("确定要删除所选择的方案吗?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }

                // The id comes from the hidden ObjFItemID cell; members are deleted before the
                // scheme row, then the list is rebound.
                int iObjectID = CommFunc.ConvertDBNullToInt32(this.gridObj.Rows[gridObj.CurrentCell.RowIndex].Cells["ObjFItemID"].Value);
                string sSql = string.Format("Delete from t_GoodsScaleObj where FObjectID = {0}", iObjectID);
                DataHelperLocal.ExecuteSQL(sSql);
                sSql = string.Format("Delete from t_GoodsScaleList where FItemID = {0}", iObjectID);
                DataHelperLocal.ExecuteSQL(sSql);
                List_dataBind();
            }
        }

        private void tbcObject_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void gridObj_SelectionChanged(object sender, EventArgs e)
        {
            // A new scheme selection reloads the goods; BindData checks the active tab, so on the
            // category tab this loads all goods.
            if (!IsLoadObj)
                BindData("");
        }

        private void frmGoodsScale_KeyDown(object sender, KeyEventArgs e)
        {
				// KeyValue 27 is Escape; the designer sets KeyPreview, so the form sees the key
				// even when a child control has focus.
				if(e.KeyValue == 27)  
              btnCancel_Click(null, null);
        }
    }
}
