using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 订单核销: finds an online-mall order (y_Mall_Master) by its number, shows it with its lines
    /// (y_Mall_Detail) and marks it picked up (handled, FSendFlag 1).
    /// </summary>
    public partial class frmOrderCheck : BaseForm.BaseForm
    {
        private long lInterID = 0;
        private bool bChecked = false;

        public frmOrderCheck()
        {
            InitializeComponent();
            gridDetail.AutoGenerateColumns = false;
        }

        private DataTable GetTable(string sSql, params SQLiteParameter[] pars)
        {
            return SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
        }

        private void btnFiler_Click(object sender, EventArgs e)
        {
            try
            {
                lInterID = 0;
                bChecked = false;
                lbl_Info.Text = "";
                binDetail.DataSource = null;
                if (txtKey.Text.Trim() == "") return;

                DataTable dt = GetTable(@"SELECT KInterID, FBillNo, FDate, FConsignee, FTelephone, FAddress, FDelivery, FSendFlag
                    FROM y_Mall_Master WHERE FBillNo = @FBillNo", new SQLiteParameter("@FBillNo", txtKey.Text.Trim()));
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("订单不存在！");
                    txtKey.Focus();
                    txtKey.SelectAll();
                    return;
                }
                DataRow dr = dt.Rows[0];
                lInterID = CommFunc.ConvertDBNullToInt64(dr["KInterID"]);
                bChecked = CommFunc.ConvertDBNullToInt32(dr["FSendFlag"]) != 0;
                lbl_Info.Text = string.Format("订单号:{0}    下单时间:{1}\r\n收货人:{2}    电话:{3}    配送方式:{4}\r\n地址:{5}\r\n状态:{6}",
                    CommFunc.ConvertDBNullToString(dr["FBillNo"]), CommFunc.ConvertDBNullToString(dr["FDate"]),
                    CommFunc.ConvertDBNullToString(dr["FConsignee"]), CommFunc.ConvertDBNullToString(dr["FTelephone"]),
                    CommFunc.ConvertDBNullToString(dr["FDelivery"]), CommFunc.ConvertDBNullToString(dr["FAddress"]),
                    bChecked ? "已核销" : "未核销");

                binDetail.DataSource = GetTable(@"SELECT p.prtm AS mFCode, p.prmc AS mFName, d.mFUnitName, d.mFQty, d.mFActualPrice, d.mFRealAmount
                    FROM y_Mall_Detail d LEFT OUTER JOIN ProductK p ON d.mFGoodID = p.FItemID
                    WHERE d.MInterID = @MInterID ORDER BY d.mEntryNo", new SQLiteParameter("@MInterID", lInterID));
                // Mono's grid maps its columns to the data only when its own DataSource is set.
                gridDetail.DataSource = null;
                gridDetail.DataSource = binDetail;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 核销: an order is picked up once.
        /// </summary>
        public override void DoOK()
        {
            if (lInterID == 0)
            {
                MessageBox.Show("请先查询订单！");
                txtKey.Focus();
                return;
            }
            if (bChecked)
            {
                MessageBox.Show("该订单已核销！");
                return;
            }
            SQLiteParameter[] pars = { new SQLiteParameter("@KInterID", lInterID) };
            string sErr = DataHelperLocal.ExecuteSQL("Update y_Mall_Master set FSendFlag = 1 where KInterID = @KInterID", pars);
            if (sErr != "")
            {
                MessageBox.Show(sErr);
                return;
            }
            MessageBox.Show("核销成功！");
            txtKey.Text = "";
            btnFiler_Click(null, null);
            txtKey.Focus();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                e.SuppressKeyPress = true;
                btnFiler_Click(null, null);
            }
        }

        private void frmOrderCheck_Shown(object sender, EventArgs e)
        {
            txtKey.Focus();
        }

        private void frmOrderCheck_KeyDown(object sender, KeyEventArgs e)
        {
            // 27 is Esc and 116 F5, matching the captions.
            switch (e.KeyValue)
            {
                case 27:
                    this.Close();
                    break;
                case 116:
                    DoOK();
                    break;
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
