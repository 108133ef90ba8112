using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 联系客服: what the till knows about its service: the software title and the server and
    /// register addresses (t_SystemUrl 6, 2 and 3), and this shop and terminal (Storage,
    /// Parameter). The addresses open in the browser.
    /// </summary>
    public partial class frmContactUs : BaseForm.BaseForm
    {
        public frmContactUs()
        {
            InitializeComponent();
        }

        private string GetUrl(DataTable dtUrl, int iDataType)
        {
            DataRow[] drs = dtUrl.Select("FDataType = " + iDataType.ToString());
            return drs.Length > 0 ? CommFunc.ConvertDBNullToString(drs[0]["FUrl"]) : "";
        }

        private void frmContactUs_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dtUrl = DataHelperLocal.GetDataTable("Select FDataType, FUrl from t_SystemUrl");
                lbl_Version.Text = GetUrl(dtUrl, 6);
                lnk_Host.Text = GetUrl(dtUrl, 2);
                lnk_Register.Text = GetUrl(dtUrl, 3);

                DataTable dtPar = DataHelperLocal.GetDataTable("Select DefaultStBm, mFPosNumber from Parameter");
                long lStockID = SysVar.iStockID;
                if (dtPar.Rows.Count > 0)
                {
                    if (lStockID <= 0) lStockID = CommFunc.ConvertDBNullToInt64(dtPar.Rows[0]["DefaultStBm"]);
                    lbl_PosNumber.Text = CommFunc.ConvertDBNullToString(dtPar.Rows[0]["mFPosNumber"]);
                }
                SQLiteParameter[] pars = { new SQLiteParameter("@stid", lStockID) };
                DataTable dtStock = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, "Select stbm, stmc from Storage where stid = @stid", CommandType.Text, pars).Tables[0];
                if (dtStock.Rows.Count > 0)
                {
                    lbl_Stock.Text = CommFunc.ConvertDBNullToString(dtStock.Rows[0]["stbm"]) + " " + CommFunc.ConvertDBNullToString(dtStock.Rows[0]["stmc"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sUrl = ((LinkLabel)sender).Text;
            if (sUrl == "") return;
            try
            {
                Process.Start(sUrl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmContactUs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27)
            {
                this.Close();
            }
        }
    }
}
