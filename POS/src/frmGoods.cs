using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ControlLib;

namespace POS
{
    /// <summary>
    /// 商品查询: searches the local goods (ProductK) by code, barcode, pinyin or name, optionally
    /// inside a category. The caller may preset txtKey; after OK txtResult holds the chosen FItemID.
    /// </summary>
    public partial class frmGoods : BaseLib.BaseForm
    {
        private DataTable dtTree = null;  //分类
        private DataTable dtGoods = null;  //商品
        private long lClassID = 0;

        public frmGoods()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 加载树
        /// </summary>
        private void tree_dataBind()
        {
            TreeNode tnParent = treeView1.Nodes.Add("所有分类");
            tnParent.Tag = 0L;
            CreateTreeNode(tnParent);
            tnParent.Expand();
        }

        private void CreateTreeNode(TreeNode tnParent)
        {
            foreach (DataRow drChild in dtTree.Select("ParentID = " + tnParent.Tag.ToString(), "FNumber ASC"))
            {
                TreeNode tnDynamic = tnParent.Nodes.Add(drChild["FName"].ToString());
                tnDynamic.Tag = CommFunc.ConvertDBNullToInt64(drChild["FItemID"]);
                CreateTreeNode(tnDynamic);
            }
        }

        /// <summary>
        /// The chosen category and every category below it.
        /// </summary>
        private void GetClassIDs(long lParentID, List<long> lstID)
        {
            lstID.Add(lParentID);
            foreach (DataRow dr in dtTree.Select("ParentID = " + lParentID.ToString()))
            {
                GetClassIDs(CommFunc.ConvertDBNullToInt64(dr["FItemID"]), lstID);
            }
        }

        /// <summary>
        /// Builds the WHERE clause and its parameters from the key box and the chosen category.
        /// </summary>
        private string GetWhere(List<SQLiteParameter> lstPar)
        {
            string sWhere = " WHERE (isuse > 0) AND (isuse < 3) AND (FNumber LIKE @FKey OR prtm LIKE @FKey OR prpym LIKE @FKey OR prmc LIKE @FKey)";
            lstPar.Add(new SQLiteParameter("@FKey", "%" + txtKey.Text.Trim() + "%"));
            if (lClassID > 0)
            {
                List<long> lstID = new List<long>();
                GetClassIDs(lClassID, lstID);
                string sIn = "";
                for (int i = 0; i < lstID.Count; i++)
                {
                    sIn += (i == 0 ? "" : ",") + "@FClass" + i.ToString();
                    lstPar.Add(new SQLiteParameter("@FClass" + i.ToString(), lstID[i]));
                }
                sWhere += " AND prlbID IN (" + sIn + ")";
            }
            return sWhere;
        }

        /// <summary>
        /// Loads the pager's current page.
        /// </summary>
        private void BindData()
        {
            try
            {
                List<SQLiteParameter> lstPar = new List<SQLiteParameter>();
                string sSql = "SELECT FItemID, FNumber, prmc, ggxh, UnitName, lsj, vipdj, prtm FROM ProductK"
                    + GetWhere(lstPar) + " ORDER BY FNumber LIMIT @FPageSize OFFSET @FOffset";
                lstPar.Add(new SQLiteParameter("@FPageSize", ksDataPage1.PageSize));
                lstPar.Add(new SQLiteParameter("@FOffset", (ksDataPage1.PageIndex - 1) * ksDataPage1.PageSize));
                dtGoods = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, lstPar.ToArray()).Tables[0];
                txtResult.Text = "";
                binDetail.DataSource = dtGoods;
                // Mono's grid binds its columns to the list's fields only when its DataSource is set.
                gridList.DataSource = null;
                gridList.DataSource = binDetail;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 按条件查询: counts the matches and shows the first page.
        /// </summary>
        private void btnFiler_Click(object sender, EventArgs e)
        {
            try
            {
                List<SQLiteParameter> lstPar = new List<SQLiteParameter>();
                string sSql = "SELECT COUNT(*) AS FRowCount FROM ProductK" + GetWhere(lstPar);
                DataTable dt = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, lstPar.ToArray()).Tables[0];
                int iCount = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FRowCount"]);

                ksDataPage1.PageIndex = 1;
                ksDataPage1.PageCount = CommFunc.ConvertDBNullToInt32(Math.Ceiling((float)iCount / ksDataPage1.PageSize));
                ksDataPage1.Count = iCount;
                ksDataPage1.isEnable();

                BindData();
                gridList.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lClassID = CommFunc.ConvertDBNullToInt64(treeView1.SelectedNode.Tag);
            btnFiler_Click(null, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (gridList.Rows.Count == 0 || txtResult.Text == "")
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void gridList_SelectionChanged(object sender, EventArgs e)
        {
            if (binDetail.Current == null) return;
            txtResult.Text = CommFunc.ConvertDBNullToString(((DataRowView)binDetail.Current).Row["FItemID"]);
        }

        private void gridList_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(null, null);
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                btnOK_Click(null, null);
            }
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    e.SuppressKeyPress = true;
                    btnFiler_Click(null, null);
                    break;
                case 38:
                    binDetail.MovePrevious();
                    break;
                case 40:
                    binDetail.MoveNext();
                    break;
            }
        }

        private void frmGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // 27 is Esc, 114 F3, 115 F4 and 116 F5, matching the captions.
            switch (e.KeyValue)
            {
                case 27:
                    this.Close();
                    break;
                case 114:
                    txtKey.Focus();
                    txtKey.SelectAll();
                    break;
                case 115:
                    btnFiler_Click(null, null);
                    break;
                case 116:
                    btnOK_Click(null, null);
                    break;
            }
        }

        private void frmGoods_Load(object sender, EventArgs e)
        {
            string sSql = "SELECT ParentID, LB_ID AS FItemID, lb_zdm AS FNumber, lb_mc AS FName FROM ProductLb where lb_jb >= 0 and FDeleted > 0";
            dtTree = DataHelperLocal.GetDataTable(sSql);
            tree_dataBind();

            ksDataPage1.PageIndex = 1;
            ksDataPage1.PageSize = 20;
            ksDataPage1.RefreshData = new KsDataPage.RefreshPage(BindData);

            btnFiler_Click(null, null);
        }
    }
}
