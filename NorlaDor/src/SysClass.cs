using System.Data;

namespace NorlaDor
{
    /// <summary>
    /// The till's SysClass with what the console adds to it.
    /// </summary>
    class SysClass : POS.SysClass
    {
        /// <summary>
        /// Loads what the console works with from the till's database: the till's parameters and
        /// service addresses, the shop (Parameter.FCorpID) and the id of the user last signed in
        /// at the till (the login keeps it in the GoodLocaImg row of t_DataExchange; the id is
        /// built from it as the login builds it), and the job periods of t_SystemPara.
        /// </summary>
        public static void GetSysPara(frmMain frm)
        {
            SysClass sc = new SysClass();
            sc.GetSysPara();
            sc.GetSystemUrl();

            DataTable dt = DataHelperLocal.GetDataTable("SELECT FCorpID FROM Parameter");
            if (dt != null && dt.Rows.Count > 0)
                SysVar.iCorpID = CommonFun.ConvertToInt(dt.Rows[0]["FCorpID"]);

            dt = DataHelperLocal.GetDataTable(@"SELECT haID, FCorpID, password FROM handlers
                WHERE haID = (SELECT FLastID FROM t_DataExchange WHERE FTableName = 'GoodLocaImg')");
            if (dt != null && dt.Rows.Count > 0)
                SysVar.sSystemAppID = KSSecurity.Security.Encrypt(CommonFun.ConvertToString(dt.Rows[0]["haID"]) + ","
                    + CommonFun.ConvertToString(dt.Rows[0]["FCorpID"]) + "," + CommonFun.ConvertToString(dt.Rows[0]["password"]));

            dt = DataHelperLocal.GetDataTable("SELECT * FROM t_SystemPara");
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                SysVar.FDownBaseTime = CommonFun.ConvertToInt(dr["FDownBaseTime"]) * 60;
                SysVar.FUpPosDataTime = CommonFun.ConvertToInt(dr["FUpPosDataTime"]) * 60;
                SysVar.FUpDepositTime = CommonFun.ConvertToInt(dr["FUpDepositTime"]) * 60;
                SysVar.FDownFileTime = CommonFun.ConvertToInt(dr["FDownFileTime"]) * 60;
                if (dt.Columns.Contains("FPosVerUpgrade"))
                    SysVar.FPosVerUpgrade = CommonFun.ConvertToInt64(dr["FPosVerUpgrade"]);
            }
        }
    }
}
