using System;
using System.Data;
using System.Windows.Forms;

namespace POS.frmWin
{
    /// <summary>
    /// 自定义查询: runs a statement typed by the operator on the local database and shows the rows
    /// it returns.
    /// </summary>
    public partial class FrmCustomSqlQuery : Form
    {
        public FrmCustomSqlQuery()
        {
            InitializeComponent();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (txtSql.Text.Trim() == "") return;
            try
            {
                DataSet ds = SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(), txtSql.Text, CommandType.Text);
                // A statement that returns no rows (update, delete...) leaves the DataSet empty.
                if (ds.Tables.Count > 0)
                {
                    gridList.DataSource = ds.Tables[0];
                    lbl_Msg.Text = "共 " + ds.Tables[0].Rows.Count.ToString() + " 行";
                }
                else
                {
                    gridList.DataSource = null;
                    lbl_Msg.Text = "执行成功";
                }
            }
            catch (Exception ex)
            {
                lbl_Msg.Text = ex.Message;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
