using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 验证信息 (F12 on the login window): this machine's code, as the login computes it, and the
    /// verification record the till keeps in Parameter.mFVerification (the machine it was made
    /// on, the first and last day of use and the count of days used; see SysFunction.SetVerification).
    /// Read-only.
    /// </summary>
    public partial class frmVerification : BaseForm.BaseForm
    {
        public frmVerification()
        {
            InitializeComponent();
        }

        private void frmVerification_Load(object sender, EventArgs e)
        {
            try
            {
                // Same machine code as frmLogin.lbOK_Click.
                GetHardwareInfo ghi = new GetHardwareInfo();
                string sUUID = ghi.GetDiskSerialNumber().Replace(" ", "").Replace(",", "");
                if (sUUID == "") sUUID = ghi.GetCpuID().Replace(" ", "").Replace(",", "");
                txtSysCode.Text = sUUID;
                txtComputer.Text = ghi.GetComputerName();

                object objValue = DataHelperLocal.GetValue("select mFVerification from Parameter");
                byte[] bValue = objValue as byte[];
                string sValue = bValue == null ? "" : KSSecurity.Encry.Decode(SysFunction.GetString(bValue));
                if (sValue == "")
                {
                    lbl_State.Text = "无验证记录";
                    return;
                }
                // The record is a brace-less JSON body, as SysFunction.getVerification reads it.
                LitJson.JsonData jsonVer = LitJson.JsonMapper.ToObject("{" + sValue + "}");
                txtHostname.Text = GetValue(jsonVer, "mHostname");
                txtStart.Text = GetValue(jsonVer, "Start");
                txtLast.Text = GetValue(jsonVer, "Last");
                txtTimes.Text = GetValue(jsonVer, "Times");
            }
            catch (Exception ex)
            {
                lbl_State.Text = ex.Message;
            }
        }

        private static string GetValue(LitJson.JsonData jsonVer, string sKey)
        {
            try
            {
                return jsonVer[sKey].ToString();
            }
            catch
            {
                return "";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmVerification_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27)
            {
                this.Close();
            }
        }
    }
}
