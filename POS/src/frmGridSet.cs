using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 表格设置: caption, width and visibility of the sales grid's columns (t_DataGridEDict,
    /// FDBName 'PosSales'). The main window applies them when the custom layout flag is on.
    /// </summary>
    public partial class frmGridSet : BaseForm.BaseForm
    {
        private DataTable dtList = null;

        public frmGridSet()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmGridSet_Load(object sender, EventArgs e)
        {
            dtList = DataHelperLocal.GetDataTable("SELECT FFieldName,FHeaderText,FWidth,FVisible,mFGridSetupFlag FROM t_DataGridEDict WHERE (FDBName = 'PosSales')");
            gridList.DataSource = dtList;
            if (dtList != null && dtList.Rows.Count > 0)
                chk_SetupFlag.Checked = CommFunc.ConvertDBNullToInt32(dtList.Rows[0]["mFGridSetupFlag"]) == 1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dtList == null) return;
            gridList.EndEdit();
            this.BindingContext[dtList].EndCurrentEdit();
            string sErr = "";
            string sSql = "Update t_DataGridEDict Set FHeaderText = @FHeaderText,FWidth = @FWidth,FVisible = @FVisible,mFGridSetupFlag = @mFGridSetupFlag where FDBName = 'PosSales' and FFieldName = @FFieldName";
            foreach (DataRow dr in dtList.Rows)
            {
                SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FHeaderText", CommFunc.ConvertDBNullToString(dr["FHeaderText"])),
                    new SQLiteParameter("@FWidth", CommFunc.ConvertDBNullToInt32(dr["FWidth"])),
                    new SQLiteParameter("@FVisible", CommFunc.ConvertDBNullToBooten(dr["FVisible"])),
                    new SQLiteParameter("@mFGridSetupFlag", chk_SetupFlag.Checked ? 1 : 0),
                    new SQLiteParameter("@FFieldName", CommFunc.ConvertDBNullToString(dr["FFieldName"])) };
                sErr += DataHelperLocal.ExecuteSQL(sSql, parameters);
            }
            if (sErr != "")
            {
                MessageBox.Show(sErr);
                return;
            }
            MessageBox.Show("保存成功，重新登录后生效！");
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
