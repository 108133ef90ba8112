/*
 * Lets the user search stock totals for the current store by category, key text and balance state,
 * then pick one goods row. Load reads categories from the local database, builds the tree
 * recursively and sets up the pager before running a first search. Each search selects literal
 * values locally to form a one-row parameter DataSet, passes it to SysWcfSevice.GetStockTotal and
 * binds the returned table through dtGoods and binDetail. btnFiler_Click restarts at page one and
 * recounts pages from FRowCount, while BindData fetches whatever page the pager holds. Selecting a
 * grid row copies its FItemID into txtResult, which btnOK_Click requires before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using BaseLib;
using Loading;
using ControlLib;

namespace POS
{
    public partial class frmStockTotalTime : BaseLib.BaseForm
    {
        private Thread Run;
        private Thread Wait;
        private OpaqueCommand cmd = new OpaqueCommand();

        private sysEnum.enumRunning runState = sysEnum.enumRunning.None;

        /// <summary>
        /// Filled in Load with the tool and main panels; both state methods toggle Enabled on
        /// exactly these controls.
        /// </summary>
        List<Control> stateControls = new List<Control>();
        #region 业务变量定义  
        public string TransactionID = "";
        #endregion 业务变量定义  

        Dictionary<string, object> info = new Dictionary<string, object>();

        private DataTable dtTree = null;  //分类
        private DataTable dtGoods = null;  //商品
        /// <summary>
        /// Sent as FClassID; "0" matches the root node's Tag, so searches before any tree selection
        /// cover every category.
        /// </summary>
        private string sClassID = "0";

        /// <summary>
        /// Copied into the pager during Load, so it must be set before the form loads to change
        /// rows per page.
        /// </summary>
        public int sPageSize = 20;

        #region 主程序入口
        public frmStockTotalTime()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }
        #endregion

        /// <summary>
        /// 加载树
        /// </summary>
        private void tree_dataBind()
        {
            TreeNode tnParent = null;

            tnParent = treeView1.Nodes.Add("所有分类");
            // An int 0 so the first filter in CreateTreeNode reads ParentID = 0 and finds the
            // top-level categories.
            tnParent.Tag = 0;
            CreateTreeNode(ref tnParent);
        }

         /// <summary>
         /// 产生树节点
         /// </summary>
         /// <param name="tnParent"></param>
        private void CreateTreeNode(ref TreeNode tnParent)
        {
            // The parent's Tag is formatted into the filter, so children are rows whose ParentID
            // equals the parent's FItemID; no match ends that branch.
            DataRow[] drSelect = dtTree.Select(string.Format("ParentID = {0}", tnParent.Tag), "ParentID ASC", DataViewRowState.CurrentRows);

            if (drSelect.Length == 0) return;

            TreeNode tnDynamic = null;

            foreach (DataRow drChild in drSelect)
            {
                tnDynamic = tnParent.Nodes.Add(drChild["FName"].ToString());
                tnDynamic.ImageIndex = 0;
                tnDynamic.SelectedImageIndex = 1;
                // Child tags hold the FItemID as a string; treeView1_AfterSelect calls ToString,
                // so int and string tags both work.
                tnDynamic.Tag = drChild["FItemID"].ToString();

                CreateTreeNode(ref tnDynamic);
            }
        }

        #region 窗口事件

      

        #region 按钮事件............
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 筛选
        /// </summary>
        private void BindData()
        {
            try
            {
                // Placeholders are filled out of order: {7} carries the combo index as FDatatype
                // (0 all, 1 zero, 2 above zero, 3 below zero) and {5} the page index.
                string sSql = "Select {0} as FBrandID,{1} as FStockID,{2} as FClassID,'{3}' as FNumber, {7} as FDatatype, {4} as FPageSize,{5} as FPageIndex,'{6}' as FSystemAppID";

                // The pager counts from 1 and FPageIndex from 0, so pager page 3 sends 2; single
                // quotes are doubled to stay inside the literal.
                sSql = string.Format(sSql, 0, SysVar.iStockID, sClassID, txtKey.Text.Replace("'", "''"), ksDataPage1.PageSize, ksDataPage1.PageIndex-1, SysVar.sSystemAppID, cbomFTradeType.SelectedIndex);
                DataSet ds = DataHelperLocal.GetDataSet(sSql);

                DataTable ddd = SysWcfSevice.GetStockTotal(ds);

                // A null result leaves the grid showing the previous page.
                if (ddd != null)
                {
                    dtGoods = ddd;
                    binDetail.DataSource = dtGoods;
                }
                gridList.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

         /// <summary>
         /// 按条件查询
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void btnFiler_Click(object sender, EventArgs e)
        {
            try
            {
                btnFiler.Enabled = false;

                //提示
                lbl_msg.Visible = true;
                // Repaints now so the message label appears before the blocking service call.
                Refresh();

                string sSql = "Select {0} as FBrandID,{1} as FStockID,{2} as FClassID,'{3}' as FNumber, {7} as FDatatype, {4} as FPageSize,{5} as FPageIndex,'{6}' as FSystemAppID";

                // Page index 0 is always sent, since a new search starts at the first page.
                sSql = string.Format(sSql, 0, SysVar.iStockID, sClassID, txtKey.Text.Replace("'", "''"), ksDataPage1.PageSize, 0, SysVar.sSystemAppID,cbomFTradeType.SelectedIndex);
                DataSet ds = DataHelperLocal.GetDataSet(sSql);

                dtGoods = SysWcfSevice.GetStockTotal(ds);

                // Returning here still runs the finally block, which hides the message and
                // re-enables the button.
                if (dtGoods == null)
                    return;

                if (dtGoods.Rows.Count > 0)
                {
                    int iCount = CommFunc.ConvertDBNullToInt32(dtGoods.Rows[0]["FRowCount"]);
                    // FRowCount is the total match count; with 45 rows and page size 20, 45/20 =
                    // 2.25 rounds up to 3 pages.
                    int iPageCount = CommFunc.ConvertDBNullToInt32(Math.Ceiling((float)iCount / ksDataPage1.PageSize));

                    ksDataPage1.PageIndex = 1;
                    ksDataPage1.PageCount = iPageCount;
                    ksDataPage1.Count = iCount;

                    ksDataPage1.isEnable();
                }

                binDetail.DataSource = dtGoods;
                // Mono's grid maps its columns to the data only when its own DataSource is set.
                gridList.DataSource = null;
                gridList.DataSource = binDetail;
                gridList.Focus();
            }
            catch (Exception ex)
            {
                lbl_msg.Visible = false;
                MessageBox.Show(ex.Message); ;
                btnFiler.Enabled = true;
            }
            finally
            {
                lbl_msg.Visible = false;
                btnFiler.Enabled = true;
            }
        }

       
        /// <summary>
        /// 选择分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each new category selection reruns the search from page one.
            sClassID = treeView1.SelectedNode.Tag.ToString();
            btnFiler_Click(null, null);
        }

        private void frmGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // Key codes 27, 114, 115 and 116 are Esc, F3, F4 and F5, matching the button captions;
            // KeyPreview lets the form see them first.
            switch (e.KeyValue)
            {
                case 27: 
                    this.Close();
                    break;
                case 114: 
                    txtKey.Focus();
                    break;
                case 115:
                    btnFiler_Click(null, null);
                    break;
                case 116:
                    btnOK_Click(null, null);
                    break;
            }
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                // 13 is Enter; 38 and 40 are Up and Down, which move the binding source's current
                // row and so the grid selection without leaving the text box.
                case 13: 
                    btnFiler_Click(null, null);
                    // The finally block of btnFiler_Click re-enables the button, so focus normally
                    // moves to it.
                    if (btnFiler.Enabled)
                        btnFiler.Focus();
                    break;
                case 38:
                    binDetail.MovePrevious();
                    break;
                case 40:
                    binDetail.MoveNext();
                    break;
                case 115:
                    btnFiler_Click(null, null);
                    break;
                case 116:
                    btnOK_Click(null, null);
                    break;
            }
            
        }

        private void gridStore_DoubleClick(object sender, EventArgs e)
        {
            // dtGoods stays null when the search failed or returned nothing, so nothing is chosen
            // then.
            if (dtGoods == null || dtGoods.Rows.Count < 1)
                return;
            btnOK_Click(null, null);
        }

        /// <summary>
        /// 设置状态控件
        /// </summary>
        /// <param name="_Enabled"></param>
        private void setStateControls(bool _Enabled)
        {
            foreach (Control item in stateControls)
            {
                item.Enabled = _Enabled;
            }
        }

        /// <summary>
        /// 跨线程控制控件状态
        /// </summary>
        /// <param name="_Enabled"></param>
        private void otherSetStateControls(bool _Enabled)
        {
            foreach (Control item in stateControls)
            {
                // Invoke runs the change on the thread that owns each control, so this can be
                // called from a worker thread.
                item.Invoke((MethodInvoker)delegate
                {
                    item.Enabled = _Enabled;
                });
            }
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            // txtResult is filled only by gridStore_SelectionChanged, so empty means no row was
            // ever selected; it is public, so the chosen FItemID stays readable after closing.
            if (gridList.Rows.Count == 0 || txtResult.Text == "")
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void gridStore_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no current row this throws, and the empty catch leaves txtResult unchanged.
                int i = gridList.CurrentRow.Index;
                txtResult.Text = gridList.Rows[i].Cells["FItemID"].Value.ToString();      
            }
            catch
            {}
        }

        /// <summary>
        /// 按回车键选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled stops the grid's default Enter move to the next row; focus then goes to
                // btnOK so a second Enter confirms.
                e.Handled = true;

                if (dtGoods == null || dtGoods.Rows.Count < 1)
                    return;

                btnOK.Focus();
                return;
            }
        }
        #endregion

        private void frmStockTotalTime_Load(object sender, EventArgs e)
        {
            // Must be set before the first search because FDatatype is read from SelectedIndex.
            cbomFTradeType.SelectedIndex = 0;
            // Only categories with lb_jb >= 0 and FDeleted > 0 enter the tree.
            string sSql = "SELECT ParentID AS ParentID, LB_ID AS FItemID, lb_zdm AS FNumber,  lb_mc AS FName FROM ProductLb where lb_jb >= 0 and FDeleted > 0";
            dtTree = DataHelperLocal.GetDataTable(sSql);

            tree_dataBind();

            stateControls.Add(pnlTool);
            stateControls.Add(pnlMain);

            ksDataPage1.PageIndex = 1;
            ksDataPage1.PageSize = sPageSize;
            ksDataPage1.Count = 0;
            ksDataPage1.PageCount = 0;
            // The pager calls BindData, which reads its PageIndex, to load another page.
            ksDataPage1.RefreshData = new KsDataPage.RefreshPage(BindData);
            ksDataPage1.isEnable();

            // Runs after the pager is configured because the search reads PageSize from it.
            btnFiler_Click(null, null);
          
        }

        #endregion  
    }

}
