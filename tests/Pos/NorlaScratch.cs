using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using POS;
using Xunit;

namespace Tests.Pos
{
    [Collection("POS")]
    public class NorlaScratch : IClassFixture<HeadOfficeServer>
    {
        private readonly HeadOfficeServer server;
        public NorlaScratch(HeadOfficeServer server) { this.server = server; }

        static string Dump(string sql)
        {
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt == null) return sql + " => null\n";
            return string.Join("\n", dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))) + "\n";
        }

        [Fact]
        public void Explore()
        {
            TestDb.Create();
            new SysAutoUpdate().DataBaseUpgrade();
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemUrl SET FUrl = replace(FUrl, 'http://127.0.0.1:8765/', '" + server.Url + "')");
            DataHelperLocal.ExecuteSQL("UPDATE t_DataExchange SET FLastID = 1 WHERE FTableName = 'GoodLocaImg'");
            DataHelperLocal.ExecuteSQL("UPDATE Parameter SET mFMemberNetType = 1");
            SysVar.sWSStatus = false;
            NorlaDor.SysClass.GetSysPara(null);
            string s = "pool=" + SysVar.sMemberPoolType + " corp=" + SysVar.iCorpID + " stock=" + SysVar.iStockID + " url=" + SysVar.webServiceUrl + " m=" + SysVar.FMemberUrl + "\n";
            List<string> log = new List<string>();
            NorlaDor.PosDataExchange ex = new NorlaDor.PosDataExchange();
            ex.SetLog += log.Add;
            ex.A_SynData();
            s += Dump("select * from t_DataExchange");
            s += Dump("select * from t_MemberTime");
            s += Dump("select * from t_MemberTimeGoods");
            s += Dump("select * from t_SystemPara");
            ex.A_UpLoadDeposite();
            s += Dump("select * from t_MemberTimeTotal");
            s += Dump("select * from VIP_UserInfo");
            ex.A_UpLoadData();
            s += string.Concat(log);
            System.IO.File.WriteAllText("/tmp/norlatest-log.txt", s);
        }
    }
}
