using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 收银员当班: opens a shift for the logged-in cashier. It adds the Pr_PosClass row, records
    /// the cashier and the shift in Parameter (ClassUser, PosClassInterID) where frmLogin's
    /// CheckClassState finds them, and makes it the till's shift (SysVar.iClassID). frmSetClass
    /// closes it again.
    /// </summary>
    public partial class frmClassBegin : BaseForm.BaseForm
    {
        public frmClassBegin()
        {
            InitializeComponent();
        }

        private void frmClassBegin_Load(object sender, EventArgs e)
        {
            txtUser.Text = SysVar.sUCode + " " + SysVar.sUName;
            txtDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

            DataTable dtClass = DataHelperLocal.GetDataTable("SELECT FItemID, FClassName FROM B_ClassInfo ORDER BY FItemID");
            cboClass.DisplayMember = "FClassName";
            cboClass.ValueMember = "FItemID";
            cboClass.DataSource = dtClass;
            txtFBoxBeginAmount.Text = "0.00";
        }

        private void frmClassBegin_Shown(object sender, EventArgs e)
        {
            txtFBoxBeginAmount.Focus();
            txtFBoxBeginAmount.SelectAll();
        }

        public override void DoOK()
        {
            decimal dBoxAmount;
            if (!decimal.TryParse(txtFBoxBeginAmount.Text.Trim(), out dBoxAmount))
            {
                MessageBox.Show("请输入正确的钱箱金额！");
                txtFBoxBeginAmount.Focus();
                return;
            }

            SysFunction sfun = new SysFunction();
            int iClassID = sfun.GetMaxID("Pr_PosClass", "KInterID");
            string sBillNo = sfun.GetBillNo("PosClassNo", "Pr_PosClass", "ClassBillNo");

            // The shift row and the Parameter entries are written together or not at all.
            SQLiteConnection sqlCon = new SQLiteConnection(SysVar.sLocalCon);
            sqlCon.Open();
            SQLiteTransaction sqlTrans = sqlCon.BeginTransaction();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlCon;
                cmd.Transaction = sqlTrans;
                cmd.CommandText = @"Insert into Pr_PosClass(KInterID, ClassBillNo, CLczyID, FStockID, BeginTime, ClassDate,
                    FBoxBeginAmount, FCorpID, K_UpBz, FHeaQ_InterID, FOffWorkFlag, FHeaQ_OffWorkFlag, mClassItemID, FVIPSpareAmount, FDepositFlag)
                    values(@KInterID, @ClassBillNo, @CLczyID, @FStockID, datetime('now','localtime'), date('now','localtime'),
                    @FBoxBeginAmount, @FCorpID, 0, 0, 0, 0, @mClassItemID, 0, 0)";
                cmd.Parameters.Add("@KInterID", DbType.Int64).Value = iClassID;
                cmd.Parameters.Add("@ClassBillNo", DbType.String).Value = sBillNo;
                cmd.Parameters.Add("@CLczyID", DbType.Int64).Value = SysVar.iUserID;
                cmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                cmd.Parameters.Add("@FBoxBeginAmount", DbType.Decimal).Value = dBoxAmount;
                cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                cmd.Parameters.Add("@mClassItemID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt64(cboClass.SelectedValue);
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();

                SQLiteCommand cmd2 = new SQLiteCommand();
                cmd2.Connection = sqlCon;
                cmd2.Transaction = sqlTrans;
                cmd2.CommandText = "Update Parameter set ClassUser = @ClassUser, PosClassInterID = @PosClassInterID";
                cmd2.Parameters.Add("@ClassUser", DbType.String).Value = SysVar.sUCode;
                cmd2.Parameters.Add("@PosClassInterID", DbType.Int64).Value = iClassID;
                cmd2.CommandTimeout = 0;
                cmd2.ExecuteNonQuery();

                sqlTrans.Commit();
            }
            catch (Exception ex)
            {
                sqlTrans.Rollback();
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                sqlCon.Close();
                sqlCon = null;
            }

            SysVar.iClassID = iClassID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtFBoxBeginAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommFunc.decimalBox_KeyPress(sender, e);
        }

        private void frmClassBegin_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    if (this.ActiveControl is Button) break;
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    DoOK();
                    break;
                case 27:
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
