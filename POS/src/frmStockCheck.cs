/*
 * Runs a stock count against a local SQLite copy of the check data. Initialising fetches stock
 * totals from the remote service and rebuilds the local rows with FDatatype 4. Scans, typed
 * entries or an imported file then change the in-memory table dtGoods, marking each touched row
 * with ItemChanged and FSendFlag. Saving writes the marked rows back to SQLite, and completing
 * sends the rows whose counted and stocked quantities differ to the service before clearing the
 * local rows. btnSave.Enabled doubles as the "unsaved changes" flag: reloading asks to save first,
 * and completing refuses while it is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Text;
using BaseForm;

namespace POS
{
    public partial class frmStockCheck : BaseForm.BaseForm
    {
        DataTable dtTree = null;  // 配送类别表
        DataTable dtGoods = null;  // 查看表
        /// <summary>
        /// Recreated by every BindData(string) call, so any Filter set on it lasts only until the
        /// next reload.
        /// </summary>
        private BindingSource _BindingSource;
        /// <summary>
        /// The grid's current text editing control, kept so Cells_KeyPress can check whether the
        /// typed text already holds a decimal point.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit = null;
        private string sSelItemID = "";  // 选中的大类
        private System.Windows.Forms.Panel pnl_Look;
        private ToolTip toolTip1;
        private Label label2;
        private TextBox txtAuthCode;
        private Panel Pnl_Left;
        private Panel pnl_Grid;
        private DataGridView gridList;
        private Panel pnl_Command;
        private Button btnSave;
        private Button button3;
        private TreeView tv_goodclass;
        private TextBox txtQty;
        private Label label1;
        private CheckBox chk_filer;
        private CheckBox chk_Qty;
        private GroupBox grb_Qty;
        private RadioButton rdb_QtyReplace;
        private RadioButton rdb_QtyAdd;
        private Button btnSend;
        private Button btnBegin;
        private Panel pnl_Main;
        private Panel panel1;
        private CheckBox chb_PADFlag;
        private RichTextBox rtb_log;
        private Button btn_Opration;
        private ContextMenuStrip met_Menu;
        private ToolStripMenuItem tsm_Refresh;
        private ToolStripMenuItem tsm_SetNetStatus;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tmi_orderlist;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsm_DataList;
        private ToolStripMenuItem tsm_DataListAll;
        private ToolStripMenuItem tsm_DataListYes;
        private ToolStripMenuItem tsm_DataListNot;
        private DataGridViewTextBoxColumn MEntryID;
        private DataGridViewTextBoxColumn FieldMC;
        private DataGridViewTextBoxColumn prtm;
        private DataGridViewTextBoxColumn prmc;
        private DataGridViewTextBoxColumn ggxh;
        private DataGridViewTextBoxColumn unitname;
        private DataGridViewTextBoxColumn FStQty;
        private DataGridViewTextBoxColumn FQty;
        private DataGridViewTextBoxColumn FDiffQty;
        private DataGridViewTextBoxColumn FNumber;
        private DataGridViewCheckBoxColumn FSendFlag;
        private DataGridViewTextBoxColumn ItemChanged;
        private Button btn_cancel;

        /// <summary>
        /// The designer hooks txtQty_KeyPress, and the constructor adds a second handler on the
        /// same box. Turning off AutoGenerateColumns keeps only the designer columns, which bind to
        /// the query columns by DataPropertyName.
        /// </summary>
        public frmStockCheck()
        {
            InitializeComponent();

            txtQty.KeyPress += new KeyPressEventHandler(CommFunc.textBox_KeyPress);
            gridList.AutoGenerateColumns = false;

            // Runs before any data is bound, so the column rules apply to every later binding.
            SeeStc();
        }
        /// <summary>
        ///  权限设置
        /// </summary>
        private void SeeStc()
        {
            // Reads the current user's restriction row. When the user has no row, every column
            // stays as designed.
            string sqlSee = string.Format("select * from ha_RestrictPos where FItemID={0}", SysVar.iUserID);
            DataTable dt = DataHelperLocal.GetDataTable(sqlSee);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            // With mFSeeStc false, columns 6 and 8 (FStQty and FDiffQty in designer order) are
            // shrunk and locked, so stock levels and differences are not shown.
            if (!CommFunc.ConvertDBNullToBooten(dt.Rows[0]["mFSeeStc"]))
            {
                gridList.Columns[6].Width = 0;
                gridList.Columns[8].Width = 0;
                gridList.Columns[6].Resizable = DataGridViewTriState.False;
                gridList.Columns[8].Resizable = DataGridViewTriState.False;
            }
        }

        // 设置按钮状态
        private void A_SetCheckState(int mtype)
        {
            // 数据操作区
            btnBegin.Enabled = false;
            // Every button is disabled first. mtype 1 then enables only initialisation, 2 enables
            // more operations, cancel and complete, and any other value leaves all four disabled.
            btn_Opration.Enabled = false;
            btn_cancel.Enabled = false;
            btnSend.Enabled = false;

            if (mtype == 1)
                btnBegin.Enabled = true;
            if (mtype == 2)
            {
                btn_Opration.Enabled = true;
                btn_cancel.Enabled = true;
                btnSend.Enabled = true;
            }
        }

        // 绑定数据
        private void BindData(string sTypeID)
        {
            // Edits that are still only in dtGoods would be lost by the reload below, so the user
            // is offered a save first.
            if (btnSave.Enabled)
            {
                if (MessageBox.Show("有未保存的数据，是否保存?", "请问：", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btnSave_Click(null, null);
                }
            }

            // FDiffQty is computed in the query as counted minus stock and is never stored.
            // ItemChanged starts at 0 on every load, so the reload also resets the change marks.
            // Only active products joined to check rows of type 4 are listed.
            string sql = @"SELECT t_SC_CheckOrder.MEntryID as MEntryID,ProductK.FNumber AS FNumber, 
                      ProductK.prmc AS prmc, ProductK.ggxh AS ggxh,ProductK.UnitXS,ProductK.Przdm, 
                      ProductK.UnitName AS UnitName, t_SC_CheckOrder.FQty as FQty,t_SC_CheckOrder.FStQty as FStQty,
                      t_SC_CheckOrder.FQty - t_SC_CheckOrder.FStQty as FDiffQty,t_SC_CheckOrder.FSendFlag as FSendFlag,  
                      t_SC_CheckOrder.FItemID as FItemID, ProductK.prtm AS prtm,0 as ItemChanged
                FROM t_SC_CheckOrder INNER JOIN
                      ProductK ON t_SC_CheckOrder.FItemID = ProductK.FItemID 
                where (ProductK.isuse > 0) and FDatatype = 4";
            long typeID;
            // An empty value or "0" (the Tag of the "所有分类" root) lists every category. A
            // non-numeric value is also ignored rather than put into the SQL text.
            if (sTypeID != "" && sTypeID != "0" && long.TryParse(sTypeID, out typeID))
            {
                sql += " and ProductK.prlbID = " + typeID;
            }

            dtGoods = DataHelperLocal.GetDataTable(sql);
            _BindingSource = new BindingSource();
            _BindingSource.DataSource = dtGoods;
            gridList.DataSource = _BindingSource;

            _BindingSource.RaiseListChangedEvents = true;
            _BindingSource.ListChanged += _BindingSource_ListChanged;
            sSelItemID = sTypeID;

            // With no check rows, only initialisation is possible. Once rows exist, the counting
            // buttons replace it.
            A_SetCheckState(1);
            if (dtGoods.Rows.Count > 0)
                A_SetCheckState(2);
        }

        /// <summary>
        /// Reacts to edits made in the grid's FQty cell. AddData disables the grid while it writes
        /// rows itself, so those writes skip this handler. The handler takes the edited row to be
        /// the binding source's current row.
        /// </summary>
        void _BindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && gridList.Enabled)
            {
                (_BindingSource.Current as DataRowView).Row["ItemChanged"] = 1;
                (_BindingSource.Current as DataRowView).Row["FSendFlag"] = 1;
                (_BindingSource.Current as DataRowView).Row["FDiffQty"] = CommFunc.ConvertDBNullToDecimal((_BindingSource.Current as DataRowView).Row["FQty"]) - CommFunc.ConvertDBNullToDecimal((_BindingSource.Current as DataRowView).Row["FStQty"]);
                btnSave.Enabled = true;
                BindChanged(""); // 加载已变化的明细
            }
        }

        /// <summary>
        /// Same marking as the handler above. It also copies the quantity and difference onto the
        /// other changed rows that share the barcode.
        /// </summary>
        void _BindingSource_changed_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && gridList.Enabled)
            {
                (_BindingSource.Current as DataRowView).Row["ItemChanged"] = 1;
                (_BindingSource.Current as DataRowView).Row["FSendFlag"] = 1;
                (_BindingSource.Current as DataRowView).Row["FDiffQty"] = CommFunc.ConvertDBNullToDecimal((_BindingSource.Current as DataRowView).Row["FQty"]) - CommFunc.ConvertDBNullToDecimal((_BindingSource.Current as DataRowView).Row["FStQty"]);
                btnSave.Enabled = true;
                setMainSource((_BindingSource.Current as DataRowView).Row["prtm"].ToString(), CommFunc.ConvertDBNullToDecimal((_BindingSource.Current as DataRowView).Row["FQty"]), CommFunc.ConvertDBNullToDecimal((_BindingSource.Current as DataRowView).Row["FDiffQty"]));
                BindChanged((_BindingSource.Current as DataRowView).Row["prtm"].ToString()); // 加载已变化的明细
            }
        }

        /// <summary>
        /// 根据条码设置改变数据
        /// </summary>
        /// <param name="prtm"></param>
        /// <param name="FQty"></param>
        /// <param name="FDiffQty"></param>
        private void setMainSource(string prtm, decimal FQty, decimal FDiffQty)
        {
            // Only rows already marked changed are visited. Rows with the same barcode that were
            // never touched keep their old values.
            DataRow[] rsChanged = ((DataTable)_BindingSource.DataSource).Select("ItemChanged=1");
            foreach (DataRow row in rsChanged)
            {
                if (row["prtm"].ToString() == prtm)
                {
                    row["ItemChanged"] = 1;
                    row["FSendFlag"] = 1;
                    row["FQty"] = FQty;
                    row["FDiffQty"] = FDiffQty;
                }
            }
        }
        // 绑定已变化的数据
        private void BindChanged(string prtm = "")
        {
        }

        // 查询全部类别
        private void tree_dataBind()
        {
            // The root's Tag is the integer 0, so the first level holds the categories whose
            // ParentID is 0.
            TreeNode trnew = null;
            trnew = tv_goodclass.Nodes.Add("所有分类");
            trnew.Tag = 0;
            CreateTreeNode(ref trnew);
        }

        // 创建分类树节点
        private void CreateTreeNode(ref TreeNode tnParent)
        {
            string sNodeText = "";
            // The Tag of the parent node goes straight into the filter. Children are found by
            // ParentID, and recursion stops at a node with no children.
            DataRow[] drs = dtTree.Select(string.Format("ParentID = {0}", tnParent.Tag), "ParentID ASC", DataViewRowState.CurrentRows);
            if (drs.Length == 0) return;
            TreeNode tn = null;
            foreach (DataRow dr in drs)
            {
                sNodeText = CommFunc.ConvertDBNullToString(dr["FName"]);
                tn = tnParent.Nodes.Add(sNodeText);
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 1;
                // Child tags hold the category ID as a string, which treeView1_AfterSelect passes
                // to BindData as the type filter.
                tn.Tag = dr["FItemID"].ToString();

                CreateTreeNode(ref tn);
            }
        }

        // 窗体载入
        private void frmSCCheckOrder_Load(object sender, EventArgs e)
        {
            // Only categories with lb_jb of at least 0 are loaded. The tree is built before the
            // first grid load, which shows all categories.
            string sql = "SELECT ParentID AS ParentID, LB_ID AS FItemID, lb_zdm AS FNumber,  lb_mc AS FName FROM ProductLb where lb_jb >= 0";
            dtTree = DataHelperLocal.GetDataTable(sql);
            tree_dataBind();
            BindData("");
            txtAuthCode.SelectAll();
        }

        // 分类树选择变化
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting any node, including the root, reloads the grid, so the unsaved-data prompt
            // in BindData can appear here.
            string sTypeID = tv_goodclass.SelectedNode.Tag.ToString();
            BindData(sTypeID);
        }

        /// <summary>
        /// 默认数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_Qty_CheckedChanged(object sender, EventArgs e)
        {
            // When "默认数量" is checked, the quantity box is locked, and its current text is used for
            // every scan without stopping at the box.
            txtQty.Enabled = !chk_Qty.Checked;
        }

        /// <summary>
        /// 选中行
        /// </summary>
        /// <param name="code"></param>
        private void SelectRow(string code)
        {
            // The first row whose trimmed barcode (column 2) or item code (column 9) equals the
            // input exactly is selected and scrolled to the top. With no match, the selection is
            // left unchanged.
            for (int i = 0; i < gridList.Rows.Count; i++)
            {
                if (gridList.Rows[i].Cells[2].Value.ToString().Trim() == code || gridList.Rows[i].Cells[9].Value.ToString().Trim() == code)
                {
                    gridList.Rows[i].Selected = true;
                    gridList.FirstDisplayedScrollingRowIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 数据检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAuthCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In filter mode, Enter does nothing here, and the grid is narrowed by
            // txtAuthCode_TextChanged instead.
            if (chk_filer.Checked)
            {
                return;
            }
            if (e.KeyChar == 13)
            {
                // The entry matches by prefix on item code, barcode or name. Wildcards, brackets
                // and apostrophes in the typed text are escaped, so the filter expression stays valid.
                DataRow[] rs = dtGoods.Select(string.Format("FNumber like '{0}%' or prtm like '{0}%' or prmc like '{0}%'", frmGetMemberTime.A_EscapeLike(txtAuthCode.Text)));
                // dtGoods holds only the rows of the selected category, so an item from another
                // category counts as not found here.
                if (rs.Length == 0)
                {
                    // In wireless mode a miss is not announced here. With a default quantity,
                    // AddData logs it to rtb_log; otherwise focus moves to the quantity box.
                    if (chb_PADFlag.Checked)
                    {
                        if (!txtQty.Enabled)
                        {
                            AddData();
                        }
                        else
                        {
                            txtQty.Focus();
                            txtQty.SelectAll();
                        }
                    }
                    else MessageBox.Show("商品信息不存在！");
                }
                else
                {
                    // A hit with a default quantity is applied at once. Otherwise the row is
                    // highlighted and the user types a quantity, which txtQty_KeyPress then
                    // applies.
                    if (!txtQty.Enabled)
                    {
                        AddData();
                    }
                    else
                    {
                        txtQty.Focus();
                        txtQty.SelectAll();
                        SelectRow(txtAuthCode.Text);
                    }
                }
            }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <returns></returns>
        private bool AddData()
        {
            // Returns true only when exactly one row matched and was updated. The grid stays
            // disabled during the work so that these row writes skip _BindingSource_ListChanged.
            try
            {
                gridList.Enabled = false;
                // Matching is by prefix, so a short entry can hit several items. For example,
                // "123" matches both a code "1234" and a barcode "12399", and the entry is
                // rejected below.
                DataRow[] rs = dtGoods.Select((string.Format("FNumber like '{0}%' or prtm like '{0}%' or prmc like '{0}%'", frmGetMemberTime.A_EscapeLike(txtAuthCode.Text))));
                if (rs.Length == 0)
                {
                    if (chb_PADFlag.Checked)
                    {
                        rtb_log.Text += "条码：" + txtAuthCode.Text + ",数量｛" + txtQty.Text + "｝不存在\r\n";
                        txtAuthCode.Text = "";
                        txtAuthCode.Focus();
                    }
                    else MessageBox.Show("商品信息不存在！");
                    return false;
                }
                // In wireless mode an ambiguous entry is logged and the input cleared, and the
                // message box is still shown.
                if (rs.Length > 1)
                {
                    if (chb_PADFlag.Checked)
                    {
                        rtb_log.Text += "条码：" + txtAuthCode.Text + ",数量｛" + txtQty.Text + "｝存在多个数据\r\n";
                        txtAuthCode.Text = "";
                        txtAuthCode.Focus();
                    }
                    MessageBox.Show("编码或条码存在多个数据！");
                    return false;
                }

                // 找出数据集_BindingSource中的行
                foreach (DataGridViewRow row in gridList.Rows)
                {
                    // Only selects the visible grid row with the same barcode. The update itself
                    // goes to rs[0] in dtGoods.
                    if (row.Cells["prtm"].Value.ToString() == rs[0]["prtm"].ToString())
                    {
                        row.Selected = true;
                        break;
                    }
                }

                // Add mode raises the counted quantity, while replace mode overwrites it. With
                // FQty 5, an entry of 3 and FStQty 6, adding gives 8 with a difference of 2.
                // Replacing gives 3 with a difference of -3.
                if (rdb_QtyAdd.Checked)
                {
                    if (rs.Length > 0)
                    {
                        rs[0]["FQty"] = CommFunc.ConvertDBNullToDecimal(rs[0]["FQty"]) + CommFunc.ConvertDBNullToDecimal(txtQty.Text);
                        rs[0]["ItemChanged"] = 1;
                        rs[0]["FSendFlag"] = 1;
                        rs[0]["FDiffQty"] = CommFunc.ConvertDBNullToDecimal(rs[0]["FQty"]) - CommFunc.ConvertDBNullToDecimal(rs[0]["FStQty"]);
                        btnSave.Enabled = true;
                    }
                }
                else
                {
                    if (rs.Length > 0)
                    {
                        rs[0]["FQty"] = CommFunc.ConvertDBNullToDecimal(txtQty.Text);
                        rs[0]["ItemChanged"] = 1;
                        rs[0]["FSendFlag"] = 1;
                        rs[0]["FDiffQty"] = CommFunc.ConvertDBNullToDecimal(rs[0]["FQty"]) - CommFunc.ConvertDBNullToDecimal(rs[0]["FStQty"]);
                        btnSave.Enabled = true;
                    }
                }
                // Clearing the code box also fires txtAuthCode_TextChanged, which resets any
                // filter on the binding source.
                txtAuthCode.Text = "";
                txtAuthCode.Focus();

                BindChanged(rs[0]["prtm"].ToString()); // 加载已变化的明细
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early false returns, so the grid is never
                // left disabled.
                gridList.Enabled = true;
            }
            return true;
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter in the quantity box needs a code first. The box is cleared afterwards
                // whether or not the entry was applied.
                if (txtAuthCode.Text.Trim() == "")
                {
                    MessageBox.Show("请录入编码！", "提示：");
                    txtAuthCode.Focus();
                }
                else
                {
                    AddData();
                }

                txtQty.Text = "";
            }
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAuthCode_TextChanged(object sender, EventArgs e)
        {
            // Re-filters on each keystroke while filter mode is on. With it off, any typing clears
            // the filter, including one chosen from the "数据显示" menu.
            if (chk_filer.Checked)
            {
                _BindingSource.Filter = string.Format("FNumber like '{0}%' or prtm like '{0}%' or prmc like '{0}%'", frmGetMemberTime.A_EscapeLike(txtAuthCode.Text));
            }
            else
            {
                _BindingSource.Filter = "";
            }
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_filer_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies or clears the filter at once for the text already in the box, then
            // returns focus so scanning can continue.
            txtAuthCode_TextChanged(txtAuthCode, null);
            txtAuthCode.Focus();
        }
        /// <summary>
        /// 只能输入NUMERAL和.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The cast expects a text box editor. The one checkbox column, FSendFlag, is
            // read-only, so every editable column yields one.
            CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
            CellEdit.SelectAll();
            // The same editor serves every editable column, so Cells_KeyPress checks which column
            // is active before restricting keys.
            CellEdit.KeyPress += Cells_KeyPress;
        }
        // 只能输入 数字和 .
        void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In FQty, digits, backspace (8) and one '.' (46) get through. For example, with "12."
            // already typed, a second '.' is swallowed.
            if (gridList.CurrentCellAddress.X == gridList.Columns["FQty"].Index)
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
                if ((e.KeyChar == 8) || (Convert.ToInt32(e.KeyChar) == 46))
                {
                    e.Handled = false;
                }
                if ((Convert.ToInt32(e.KeyChar) == 46) && (CellEdit.Text.IndexOf('.') > -1))
                {
                    e.Handled = true;
                }
            }
        }
        //数量格式检查
        private void gridList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // An empty value is accepted. Non-numeric or negative text, such as a pasted "-1",
            // cancels validation and keeps the cell in edit mode with the row error shown.
            if (e.ColumnIndex == gridList.Columns["FQty"].Index)
            {
                gridList.Rows[e.RowIndex].ErrorText = "";
                decimal qty = 0;
                if (e.FormattedValue.ToString() == "")
                {
                    return;
                }
                if (!decimal.TryParse(e.FormattedValue.ToString(), out qty) || qty < 0)
                {
                    e.Cancel = true;
                    gridList.Rows[e.RowIndex].ErrorText = "盘点数只能输入数字";
                }
            }
        }

        /// <summary>
        /// 完成盘点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // btnSave.Enabled means the edits exist only in memory, while completion reads the
            // stored SQLite rows.
            if (btnSave.Enabled)
            {
                MessageBox.Show("数据未保存，不能完成盘点！");
                return;
            }

            if (MessageBox.Show("确定要盘点完成吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    // Only counted rows whose count differs from stock, for the current store, are
                    // sent. FCorpID is added as a constant column for the service.
                    string sqlText = "Select FStockID,FItemID,FStQty,FQty,FUserID,{1} as FCorpID from t_SC_CheckOrder where FStQty<>FQty and FSendFlag=1 and FDataType = 4 and FStockID = {0}";
                    sqlText = string.Format(sqlText, SysVar.iStockID, SysVar.iCorpID);
                    DataTable dt = DataHelperLocal.GetDataTable(sqlText);
                    // With no differing rows, completion is reported but the local check rows are
                    // kept.
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("已盘点完成！");
                        return;
                    }
                    int count = POS.SysWcfSevice.SetStockCheckData(dt);
                    // The local rows and details are deleted only when the service reports as many
                    // rows as were sent. Otherwise everything stays, so completion can be retried.
                    if (dt.Rows.Count == count)
                    {
                        DataHelperLocal.ExecuteSQL("Delete from t_SC_CheckOrder Where FDataType = 4;Delete from t_SC_CheckDetail");
                        A_SetCheckState(1);
                        MessageBox.Show("已盘点完成！");
                    }
                    else
                    {
                        MessageBox.Show("完成盘点失败！");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// 保存查看中的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Pushes a pending cell edit into dtGoods before the changed rows are collected.
            // CancelEdit then discards anything left in the editor.
            gridList.EndEdit();
            _BindingSource.EndEdit();
            gridList.CancelEdit();

            SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
            con.Open();
            SQLiteTransaction trans = con.BeginTransaction();
            try
            {
                string sqlText = "Update t_SC_CheckOrder Set FQty = @FQty,FSendFlag = 1 Where MEntryID = @MEntryID";
                // Every row marked changed is written in one transaction, so a failure on any row
                // rolls back them all.
                DataRow[] rows = dtGoods.Select("ItemChanged=1");
                foreach (DataRow r in rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    cmd.Transaction = trans;
                    cmd.CommandText = sqlText;
                    cmd.Parameters.Add("@MEntryID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(r["MEntryID"]);
                    cmd.Parameters.Add("@FQty", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(r["FQty"]);
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }
                trans.Commit();
                // Clearing the flag only after Commit means that, after a failure, the reload
                // below still sees unsaved data and asks again.
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
                con = null;
                // Always reloads from SQLite with all categories, so saved quantities and
                // differences come from the database and ItemChanged returns to 0.
                BindData("");
            }
        }

        /// <summary>
        /// 将新增数据保存在数据库
        /// </summary>
        private void InsertNew()
        {
            SQLiteConnection con = null;
            con = new SQLiteConnection(SysVar.sLocalCon);
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = con;

            string sql = @"insert into t_SC_CheckOrder(MEntryID,FDatatype,FStockID,FItemID,FStQty,FQty,FUserID,FSendFlag) 
                            values(@MEntryID,4,@FStockID,@FItemID,0,@FQty,@FUserID,1)";
            int maxid = POS.Data.Stock.GetMaxID_t_SC_CheckOrder();
            con.Open();
            SQLiteTransaction trans = con.BeginTransaction();
            try
            {
                DataRow[] rows = ((DataTable)_BindingSource.DataSource).Select("MEntryID=0");
                foreach (DataRow row in rows)
                {
                    maxid++;
                    row["MEntryID"] = maxid;
                    cmd.CommandText = sql;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@MEntryID", maxid);
                    cmd.Parameters.AddWithValue("@FStockID", SysVar.iStockID);
                    cmd.Parameters.AddWithValue("@FItemID", CommFunc.ConvertDBNullToString(row["FItemID"]));
                    cmd.Parameters.AddWithValue("@FQty", CommFunc.ConvertDBNullToDecimal(row["FQty"]));
                    cmd.Parameters.AddWithValue("@FUserID", SysVar.iUserID);
                    cmd.ExecuteNonQuery();
                }
                trans.Commit();
            }
            catch
            {
                trans.Rollback();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <returns></returns>
        private DataTable BindData()
        {
            // Builds the request parameters as a one-row table by selecting constants through the
            // local database. It asks for the current store, FDatatype 0, page 0 and a page size
            // of 999999999. Returns null on any failure, after showing the error.
            try
            {
                string sqlText = "Select {0} as FBrandID,{1} as FStockID,{2} as FClassID,'{3}' as FNumber, {7} as FDatatype, {4} as FPageSize,{5} as FPageIndex,'{6}' as FSystemAppID";
                sqlText = string.Format(sqlText, 0, SysVar.iStockID, 0, "", 999999999, 0, SysVar.sSystemAppID, 0);
                DataSet dset = DataHelperLocal.GetDataSet(sqlText);
                DataTable dt = POS.SysWcfSevice.GetStockTotal(dset);
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 初始化盘点数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBegin_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要对库存盘点数据进行初始化吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The remote stock list is fetched before anything is deleted, so a failed request
                // leaves the current check data in place.
                DataTable dt = BindData();
                if (dt == null)
                {
                    MessageBox.Show("初始化远程服务失败!");
                    return;
                }

                DataHelperLocal.ExecuteSQL("Delete from t_SC_CheckOrder Where FDataType = 4;Delete from t_SC_CheckDetail");
                SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon);
                con.Open();
                SQLiteTransaction trans = con.BeginTransaction();
                try
                {
                    // Creates one check row per active product, keyed by przdm, with zero stock,
                    // zero count and FSendFlag 0.
                    string sqlText = @"Insert Or Replace into t_SC_CheckOrder(FDatatype, FStockID, FItemID,FStQty,FQty,FUserID,FSendFlag)Select 4 as FDatatype,@FStockID as FStockID,przdm,0 as FStQty,0 as FQty,@FUserID as FUserID,0 as FSendFlag FROM ProductK where (isuse > 0)";
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = con;
                    cmd.Transaction = trans;
                    cmd.CommandText = sqlText;
                    cmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    cmd.Parameters.Add("@FUserID", DbType.Int64).Value = SysVar.iUserID;
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();

                    // Fills FStQty from the remote rows by item ID. Products missing from the
                    // remote list keep a stock quantity of 0, and remote items without a local row
                    // update nothing.
                    sqlText = "Update t_SC_CheckOrder Set FStQty = @FStQty where FStockID = @FStockID and FItemID = @FItemID";
                    foreach (DataRow row in dt.Rows)
                    {
                        SQLiteCommand cmdtmp = new SQLiteCommand();
                        cmdtmp.Connection = con;
                        cmdtmp.Transaction = trans;
                        cmdtmp.CommandText = sqlText;
                        cmdtmp.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                        cmdtmp.Parameters.Add("@FItemID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(row["FItemID"]);
                        cmdtmp.Parameters.Add("@FStQty", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(row["FQty"]);
                        cmdtmp.CommandTimeout = 0;
                        cmdtmp.ExecuteNonQuery();
                    }
                    trans.Commit();
                    MessageBox.Show("初始化完成.");
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    con.Close();
                    con = null;

                    // Runs whether the transaction committed or rolled back, so the grid always
                    // shows what SQLite now holds.
                    BindData(""); //绑定初始化后数据
                    txtAuthCode.Focus();
                }
            }
        }
        private void btn_SetQty_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 切换无线扫描和有线扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chb_PADFlag_Click(object sender, EventArgs e)
        {
            // Wireless mode swaps the category tree for the log box in the same left panel. The
            // log collects codes that AddData could not apply.
            if (chb_PADFlag.Checked)
            {
                rtb_log.Visible = true;
                tv_goodclass.Visible = false;
            }
            else
            {
                tv_goodclass.Visible = true;
                rtb_log.Visible = false;
            }
        }

        private void btn_SetZero_Click(object sender, EventArgs e)
        {
        }

        private void frmStockCheck_Activated(object sender, EventArgs e)
        {
            // Keeps focus in the code box each time the window is activated, so a scanner's input
            // lands there.
            txtAuthCode.Focus();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
        }

        private void btn_Opration_Click(object sender, EventArgs e)
        {
            Button bc = sender as Button;
            bc.FlatAppearance.BorderSize = 0;
            // Places the menu at the button's left edge, 38 pixels below its top, just under the
            // 35-pixel-high button.
            Point ps = bc.PointToScreen(new Point(0, 0));
            ps.X = ps.X;
            ps.Y = ps.Y + 38;
            met_Menu.Show(ps);
        }
        /// <summary>
        /// 导入盘点数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmi_orderlist_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.InitialDirectory = "c:\\";
            openFile.Filter = "文本文件|*.txt|所有文件|*.*";
            openFile.RestoreDirectory = true;
            openFile.FilterIndex = 1;

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                ///  导入数据
                // 获得文件路径  
                string localFilePath = openFile.FileName.ToString();
                // 分割【准备操作数据库表】
                string[] dataSource = File.ReadAllLines(localFilePath, Encoding.Default);
                foreach (string data in dataSource)
                {
                    if (data.Trim().Equals(""))
                    {
                        continue;
                    }
                    // Blank lines and lines without a comma are skipped without any notice.
                    if (data.IndexOf(',') < 0)
                    {
                        continue;
                    }
                    string code = data.Split(',')[0].Trim();
                    string qty = data.Split(',')[1].Trim();
                    // Each line goes through the same text boxes and AddData as a typed entry, so
                    // add or replace mode applies. A line "A01,3" adds or sets 3 on the single
                    // item matching "A01". Failures show the usual messages per line. The results
                    // stay in memory until Save.
                    txtAuthCode.Text = code;
                    txtQty.Text = qty;
                    AddData();
                    txtAuthCode.Text = txtQty.Text = "";
                }
            }
        }

        private void tsm_Refresh_Click(object sender, EventArgs e)
        {
            // Writes straight to SQLite. Every uncounted row gets its count set to its stock
            // quantity (difference 0) and is marked counted. BindData then offers to save any
            // in-memory edits before reloading.
            if (MessageBox.Show("确定要更新所有当前盘存数量等于结存数量再进行盘点吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            DataHelperLocal.ExecuteSQL("Update t_SC_CheckOrder Set FQty = FStQty,FSendFlag = 1 where FSendFlag = 0 and FDataType = 4");
            BindData("");
        }
        private void tsm_SetNetStatus_Click(object sender, EventArgs e)
        {
            // Uncounted rows get a count of 0, so their difference becomes minus their stock. A
            // row with FStQty 7 ends at -7 and is sent at completion.
            if (MessageBox.Show("确定要更新所有当前未盘点的商品数量等于零吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            DataHelperLocal.ExecuteSQL("Update t_SC_CheckOrder Set FQty = 0,FSendFlag = 1 where FSendFlag = 0 and FDataType = 4");
            BindData("");
        }
        private void tsm_DataListAll_Click(object sender, EventArgs e)
        {
            // These display filters last only until the next reload or the next keystroke in the
            // code box.
            _BindingSource.Filter = "";
        }
        private void tsm_DataListYes_Click(object sender, EventArgs e)
        {
            _BindingSource.Filter = "FSendFlag = 1";
        }
        private void tsm_DataListNot_Click(object sender, EventArgs e)
        {
            _BindingSource.Filter = "FSendFlag = 0";
        }
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要取消本次盘点吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            try
            {
                // Deletes all type-4 check rows and every check detail. The reload then finds no
                // rows, leaving only initialisation enabled.
                DataHelperLocal.ExecuteSQL("Delete from t_SC_CheckOrder Where FDataType = 4;Delete from t_SC_CheckDetail");
                BindData("");
                A_SetCheckState(1);
                MessageBox.Show("已取消盘点！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
