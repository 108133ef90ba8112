using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ControlLib;

namespace POS
{
    /// <summary>
    /// 会员生日提醒: the active members of VIP_UserInfo whose birthday (month and day) falls within
    /// the next seven days, today included, a page at a time. SetLoadDataPage counts them and sets
    /// up the pager, BindData loads the current page into dtGoods; the main window shows the
    /// dialog only when dtGoods has rows.
    /// </summary>
    public partial class frmVIPBirthdayInfo : BaseForm.BaseForm
    {
        public DataTable dtGoods = null;

        private const int iDays = 7;

        public frmVIPBirthdayInfo()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        /// <summary>
        /// The "MM-dd" of each day from today on, as parameters @d0 ... for an IN list; a list of
        /// days also covers the turn of the year.
        /// </summary>
        private string A_GetDayList(List<SQLiteParameter> pars)
        {
            string sList = "";
            for (int i = 0; i < iDays; i++)
            {
                sList += (i == 0 ? "" : ",") + "@d" + i.ToString();
                pars.Add(new SQLiteParameter("@d" + i.ToString(), DateTime.Today.AddDays(i).ToString("MM-dd")));
            }
            return sList;
        }

        public void SetLoadDataPage()
        {
            ksDataPage1.PageIndex = 1;
            ksDataPage1.Count = 0;
            ksDataPage1.PageCount = 0;
            ksDataPage1.RefreshData = new KsDataPage.RefreshPage(BindData);
            try
            {
                List<SQLiteParameter> pars = new List<SQLiteParameter>();
                string sSql = "SELECT COUNT(*) AS FCount FROM VIP_UserInfo WHERE CardState > 0 AND strftime('%m-%d', Birthday) IN (" + A_GetDayList(pars) + ")";
                DataTable dt = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars.ToArray()).Tables[0];
                int iCount = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FCount"]);
                ksDataPage1.Count = iCount;
                ksDataPage1.PageCount = CommFunc.ConvertDBNullToInt32(Math.Ceiling((float)iCount / ksDataPage1.PageSize));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            ksDataPage1.isEnable();
        }

        public void BindData()
        {
            try
            {
                List<SQLiteParameter> pars = new List<SQLiteParameter>();
                string sSql = @"SELECT VIP_InterID, CardNo, UserName, Telephone, strftime('%m-%d', Birthday) AS FBirthday, Birthday
                    FROM VIP_UserInfo WHERE CardState > 0 AND strftime('%m-%d', Birthday) IN (" + A_GetDayList(pars) + @")
                    ORDER BY FBirthday, CardNo LIMIT @PageSize OFFSET @Offset";
                pars.Add(new SQLiteParameter("@PageSize", ksDataPage1.PageSize));
                pars.Add(new SQLiteParameter("@Offset", (ksDataPage1.PageIndex - 1) * ksDataPage1.PageSize));
                dtGoods = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars.ToArray()).Tables[0];
                binList.DataSource = dtGoods;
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

        private void frmVIPBirthdayInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.Close();
        }
    }
}
