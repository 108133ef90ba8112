using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 选择门店: picks a shop from Storage. After OK txtResult holds its stid and txtResultName its
    /// name.
    /// </summary>
    public partial class frmStockSel : BaseForm.BaseForm
    {
        public frmStockSel()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmStockSel_Load(object sender, EventArgs e)
        {
            gridList.DataSource = DataHelperLocal.GetDataTable("select stid,stbm,stmc from Storage order by stbm");
        }

        private void gridList_SelectionChanged(object sender, EventArgs e)
        {
            if (gridList.CurrentRow == null) return;
            DataRow dr = ((DataRowView)gridList.CurrentRow.DataBoundItem).Row;
            txtResult.Text = CommFunc.ConvertDBNullToString(dr["stid"]);
            txtResultName.Text = CommFunc.ConvertDBNullToString(dr["stmc"]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtResult.Text == "")
            {
                MessageBox.Show("请选择门店!");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void gridList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) btnOK_Click(null, null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
