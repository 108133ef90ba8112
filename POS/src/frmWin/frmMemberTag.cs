using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace POS.frmWin
{
    /// <summary>
    /// 会员标签: the member tags of this corporation with the ones given to the member mMemberID
    /// ticked (Binds), read from head office; 保存 replaces the member's tags with the ticked
    /// ones. Tags are kept at head office only: t_MemberTag (FItemID, FName, FCorpID, FDeleted)
    /// and t_MemberTagDetail (FMemberID, FTagID).
    /// </summary>
    public partial class frmMemberTag : BaseForm.BaseForm
    {
        public long mMemberID = 0;

        private DataTable dtTag = null;

        public frmMemberTag()
        {
            InitializeComponent();
        }

        public void Binds()
        {
            clbTag.Items.Clear();
            dtTag = null;
            if (mMemberID <= 0) return;
            string sql = @"select FItemID, FName from t_MemberTag where FCorpID = {0} and FDeleted > 0 order by FItemID
                select FTagID from t_MemberTagDetail where FMemberID = {1}";
            sql = string.Format(sql, SysVar.iCorpID, mMemberID);
            DataSet ds = SysWcfSevice.GetPosDataSetBySql(sql);
            if (ds == null || ds.Tables.Count < 2)
            {
                lbl_msg.Text = "无法获取会员标签，请确定网络畅通。";
                return;
            }
            dtTag = ds.Tables[0];
            foreach (DataRow dr in dtTag.Rows)
            {
                long iTagID = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                bool bChecked = ds.Tables[1].Select("FTagID = " + iTagID.ToString()).Length > 0;
                clbTag.Items.Add(CommFunc.ConvertDBNullToString(dr["FName"]), bChecked);
            }
            if (dtTag.Rows.Count == 0) lbl_msg.Text = "没有设置会员标签。";
        }

        public override void DoOK()
        {
            if (dtTag == null || mMemberID <= 0) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("delete from t_MemberTagDetail where FMemberID = {0} ", mMemberID);
            for (int i = 0; i < clbTag.Items.Count; i++)
            {
                if (!clbTag.GetItemChecked(i)) continue;
                sb.AppendFormat("insert into t_MemberTagDetail(FMemberID, FTagID) values({0}, {1}) ", mMemberID,
                    CommFunc.ConvertDBNullToInt64(dtTag.Rows[i]["FItemID"]));
            }
            sb.AppendFormat("select FTagID from t_MemberTagDetail where FMemberID = {0}", mMemberID);
            if (SysWcfSevice.GetPosDataTableBySql(sb.ToString()) == null)
            {
                MessageBox.Show("保存失败!请确定网络畅通,重新提交");
                return;
            }
            MessageBox.Show("会员标签保存成功！");
            this.DialogResult = DialogResult.OK;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMemberTag_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.Close();
        }
    }
}
