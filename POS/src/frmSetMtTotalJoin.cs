using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 次卡修改: corrects one timed-card balance of a member (dr_stock, a row of the member's
    /// card stock: FEntryID, FName, FQty, FEndDate, FMemberID): the visits left and the end date.
    /// The change is written where the stock is kept: head office (t_MemberTimeTotal, with the
    /// member's visit total t_Member.FQty moved by the same difference) or, with the local member
    /// pool, the local t_MemberTimeTotal, t_MemberAccount and VIP_UserInfo as SysSqliteSevice
    /// keeps them. OK means saved; the caller then reloads the member.
    /// </summary>
    public partial class frmSetMtTotalJoin : BaseForm.BaseForm
    {
        public DataRow dr_stock = null;

        public frmSetMtTotalJoin(string sCardNo, string sUserName, string sTelephone)
        {
            InitializeComponent();
            txtCardNo.Text = sCardNo;
            txtUserName.Text = sUserName;
            txtTelephone.Text = sTelephone;
        }

        private void frmSetMtTotalJoin_Load(object sender, EventArgs e)
        {
            if (dr_stock == null) return;
            txtTimeName.Text = CommFunc.ConvertDBNullToString(dr_stock["FName"]);
            txtOldQty.Text = CommFunc.ConvertDBNullToDecimal(dr_stock["FQty"]).ToString("#0.##");
            nud_FQty.Value = Math.Min(nud_FQty.Maximum, Math.Max(0, CommFunc.ConvertDBNullToDecimal(dr_stock["FQty"])));
            DateTime dEnd = CommFunc.ConvertDBNullToDateTime(dr_stock["FEndDate"]);
            if (dEnd >= dt_EndDate.MinDate && dEnd <= dt_EndDate.MaxDate) dt_EndDate.Value = dEnd;
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            nud_FQty.Focus();
            nud_FQty.Select(0, nud_FQty.Text.Length);
        }

        public override void DoOK()
        {
            if (dr_stock == null)
            {
                MessageBox.Show("没有选择次卡！");
                return;
            }
            long iEntryID = CommFunc.ConvertDBNullToInt64(dr_stock["FEntryID"]);
            long iMemberID = CommFunc.ConvertDBNullToInt64(dr_stock["FMemberID"]);
            decimal dOldQty = CommFunc.ConvertDBNullToDecimal(dr_stock["FQty"]);
            decimal dNewQty = nud_FQty.Value;
            string sEndDate = dt_EndDate.Value.ToString("yyyy-MM-dd");
            string sMsg = "确定要把[" + txtTimeName.Text + "]的剩余次数改为[" + dNewQty.ToString("#0.##") + "]，有效期改为[" + sEndDate + "]吗？";
            if (MessageBox.Show(sMsg, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            try
            {
                bool bOK = SysVar.sMemberPoolType == 1
                    ? A_SaveLocal(iEntryID, iMemberID, dNewQty - dOldQty, dNewQty, dt_EndDate.Value.Date)
                    : A_SaveHost(iEntryID, iMemberID, dNewQty - dOldQty, dNewQty, sEndDate);
                if (!bOK) return;
                MessageBox.Show("次卡修改成功！");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Head-office stock: the statements run on the member database in one request (plain SQL
        /// that SQL Server and the stand-in's SQLite both take) and return the changed row.
        /// </summary>
        private bool A_SaveHost(long iEntryID, long iMemberID, decimal dDiffQty, decimal dNewQty, string sEndDate)
        {
            string sql = @"update t_Member set FQty = coalesce(FQty,0) + {1} - (select coalesce(FQty,0) from t_MemberTimeTotal where FEntryID = {0})
                    where FItemID = (select FMemberID from t_MemberTimeTotal where FEntryID = {0});
                update t_MemberTimeTotal set FQty = {1}, FEndDate = '{2}' where FEntryID = {0};
                select FEntryID, FQty, FEndDate from t_MemberTimeTotal where FEntryID = {0}";
            sql = string.Format(sql, iEntryID, dNewQty.ToString(System.Globalization.CultureInfo.InvariantCulture), sEndDate);
            DataTable dt = SysWcfSevice.GetPosDataTableBySql(sql);
            if (dt == null)
            {
                MessageBox.Show("提交失败!请确定网络畅通,重新提交");
                return false;
            }
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("该次卡不存在！");
                return false;
            }
            // The main window shows the member's visits from the local VIP_UserInfo, moved as the
            // local pool moves them.
            DataHelperLocal.ExecuteSQL("Update VIP_UserInfo Set FQty = ifnull(FQty,0) + @FDiffQty where VIP_InterID = @FMemberID",
                new SQLiteParameter[] { new SQLiteParameter("@FDiffQty", dDiffQty), new SQLiteParameter("@FMemberID", iMemberID) });
            return true;
        }

        /// <summary>
        /// Local member pool: the stock row, the member's visit total and the sync stamp change in
        /// one transaction.
        /// </summary>
        private bool A_SaveLocal(long iEntryID, long iMemberID, decimal dDiffQty, decimal dNewQty, DateTime dEndDate)
        {
            string sql = @"Update t_MemberTimeTotal Set FQty = @FQty, FEndDate = @FEndDate where FEntryID = @FEntryID;
                Update t_MemberAccount Set FQty = ifnull(FQty,0) + @FDiffQty where FMemberID = @FMemberID;
                Update VIP_UserInfo Set FQty = ifnull(FQty,0) + @FDiffQty where VIP_InterID = @FMemberID;
                Update t_DataExchange set FLastTime = @FModifyTime where FTableName = 't_MemberTimeTotal' or FTableName = 't_MemberAccount'";
            SQLiteConnection conn = new SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            SQLiteTransaction tx = conn.BeginTransaction();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, conn, tx);
                cmd.Parameters.Add("@FQty", DbType.Decimal).Value = dNewQty;
                cmd.Parameters.Add("@FEndDate", DbType.Date).Value = dEndDate;
                cmd.Parameters.Add("@FEntryID", DbType.Int64).Value = iEntryID;
                cmd.Parameters.Add("@FDiffQty", DbType.Decimal).Value = dDiffQty;
                cmd.Parameters.Add("@FMemberID", DbType.Int64).Value = iMemberID;
                cmd.Parameters.Add("@FModifyTime", DbType.Int64).Value = SysFunction.GetTimeStamp2000();
                cmd.ExecuteNonQuery();
                tx.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tx.Rollback();
                MessageBox.Show("次卡修改失败：" + ex.Message);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmSetMtTotalJoin_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 27:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case 116://F5
                    DoOK();
                    break;
            }
        }
    }
}
