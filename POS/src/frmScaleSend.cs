using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 下传电子秤: ticks the scales the goods list goes to (t_BS_ScaleInfo.FSendFlag). OK saves the
    /// ticks; the caller then sends to every ticked scale.
    /// </summary>
    public partial class frmScaleSend : BaseForm.BaseForm
    {
        private DataTable dtScale = null;

        public frmScaleSend()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmScaleSend_Load(object sender, EventArgs e)
        {
            dtScale = DataHelperLocal.GetDataTable(@"SELECT a.FItemID,a.FSendFlag,b.FName,a.FNumber FROM t_BS_ScaleInfo as a
                LEFT OUTER JOIN t_BS_ScaleType as b ON a.FTypeID = b.FItemID WHERE (a.FTypeID > 0) Order by a.FItemID");
            gridList.DataSource = dtScale;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dtScale == null) return;
            gridList.EndEdit();
            this.BindingContext[dtScale].EndCurrentEdit();
            string sErr = "";
            foreach (DataRow dr in dtScale.Rows)
            {
                SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FSendFlag", CommFunc.ConvertDBNullToInt32(dr["FSendFlag"]) == 1 ? 1 : 0),
                    new SQLiteParameter("@FItemID", CommFunc.ConvertDBNullToInt64(dr["FItemID"])) };
                sErr += DataHelperLocal.ExecuteSQL("Update t_BS_ScaleInfo Set FSendFlag = @FSendFlag where FItemID = @FItemID", parameters);
            }
            if (sErr != "")
            {
                MessageBox.Show(sErr);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
