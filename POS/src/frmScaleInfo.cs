using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 条码秤设置: the barcode scales of this shop (t_BS_ScaleInfo): type, address (FNumber),
    /// weight unit, whether goods are sent to it and whether the data console sends them
    /// automatically.
    /// </summary>
    public partial class frmScaleInfo : BaseForm.BaseForm
    {
        private const string sSelectSql = "select * from t_BS_ScaleInfo";
        private DataTable dtScale = null;
        private DataTable dtType = null;

        public frmScaleInfo()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmScaleInfo_Load(object sender, EventArgs e)
        {
            dtType = DataHelperLocal.GetDataTable("select FItemID,FName from t_BS_ScaleType order by FItemID");
            FTypeID.DataSource = dtType;
            FTypeID.ValueMember = "FItemID";
            FTypeID.DisplayMember = "FName";
            dtScale = DataHelperLocal.GetDataTable(sSelectSql);
            gridList.DataSource = dtScale;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dtScale == null) return;
            // New scales are numbered after the highest number in the list.
            long iMaxID = 0;
            foreach (DataRow drRow in dtScale.Rows)
            {
                if (drRow.RowState != DataRowState.Deleted)
                    iMaxID = Math.Max(iMaxID, CommFunc.ConvertDBNullToInt64(drRow["FItemID"]));
            }
            DataRow dr = dtScale.NewRow();
            dr["FItemID"] = iMaxID + 1;
            dr["FTypeID"] = 0;
            dr["FNumber"] = "";
            dr["FSendFlag"] = 1;
            dr["FUnitID"] = 4;
            dr["FAutoDownFlag"] = 0;
            dr["FLastTime"] = 0;
            dtScale.Rows.Add(dr);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridList.CurrentRow == null) return;
            if (MessageBox.Show("确定要删除该电子秤吗?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            ((DataRowView)gridList.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dtScale == null) return;
            gridList.EndEdit();
            this.BindingContext[dtScale].EndCurrentEdit();
            string sErr = DataHelperLocal.SaveData(dtScale, sSelectSql);
            if (sErr != "")
            {
                MessageBox.Show(sErr);
                return;
            }
            MessageBox.Show("保存成功！");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono's combo cell shows the raw type number; this shows the type's name instead.
            if (e.ColumnIndex != FTypeID.Index || dtType == null || e.Value is string) return;
            DataRow[] drs = dtType.Select("FItemID = " + CommFunc.ConvertDBNullToInt64(e.Value).ToString());
            if (drs.Length > 0)
            {
                e.Value = CommFunc.ConvertDBNullToString(drs[0]["FName"]);
                e.FormattingApplied = true;
            }
        }

        private void gridList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A type number with no entry in t_BS_ScaleType shows as an empty cell.
        }
    }
}
