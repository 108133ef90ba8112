using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using POS;
using Xunit;
using static Tests.Pos.FormTests;

namespace Tests.Pos
{
    /// <summary>
    /// The jobs as the main window runs them: stock query, promotions, mall orders,
    /// settings, clear data, the background exchange, logs and the small screens.
    /// </summary>
    [Collection("POS")]
    public class StockSettingsTests : IClassFixture<HeadOfficeServer>
    {
        private readonly HeadOfficeServer server;

        public StockSettingsTests(HeadOfficeServer server)
        {
            this.server = server;
        }

        /// <summary>Cashier 1001 logged in, the till pointed at the head office as the login points it.</summary>
        private void Online()
        {
            LoggedIn();
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemUrl SET FUrl = '" + server.Url + "' WHERE FDataType = 2");
            new SysClass().GetSystemUrl();
            SysVar.sSystemAppID = KSSecurity.Security.Encrypt("1,100," + KSSecurity.Security.Encrypt("123456"));
            SysVar.sWSStatus = false;
            Assert.True(SysWcfSevice.GetWSStatus());
        }

        // ---- 库存查询 ------------------------------------------------------------------------

        [Fact]
        public void StockQueryListsTheShopsTotalsAndAddsThePickedItem()
        {
            Online();
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                string[] listed = null;
                new Dialogs().On<frmStockTotalTime>(f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "gridList");
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mFName"].Value + ":" + r.Cells["FQtyTime"].Value).ToArray();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["mFName"].Value == "方便面").Cells["mFName"];
                    Call(f, "frmGoods_KeyDown", f, new KeyEventArgs(Keys.F5));
                }).Run(() => Call(main, "A_SetMyKeyDown", 188));
                Assert.Subset(new HashSet<string>(listed), new HashSet<string> { "矿泉水:100", "方便面:100", "纯牛奶:100" });
                DataTable lines = (DataTable)main.binDetail.DataSource;
                Assert.Equal(102L, Convert.ToInt64(lines.Rows.Cast<DataRow>().Single()["mFItemID"]));
            }
        }

        // ---- 促销活动 ------------------------------------------------------------------------

        [Fact]
        public void PromotionsListShowsTheRunningSchemesAndTheirGoods()
        {
            LoggedIn();
            // 1 a price for 方便面, 2 a rate for the class 食品饮料 (members), 3 ended last year.
            DataHelperLocal.ExecuteSQL(@"INSERT INTO t_SalesPromotion (FItemID, FSchemeID, FNumber, FName, FTypeID, FRangeID,
                FRangeExt, FValue, FBuyerID, FMin, FMax, FStockID, FState, FStartDate, FEndDate, FStartTime, FEndTime,
                FMonday, FTuesday, FWednesday, FThursday, FFriday, FSaturday, FSunday, FDateDays) VALUES
                (1, 1, 'CX001', '方便面特价', 1, 3, 102, 3.0, 0, 0, 0, 1, 1, '2000-01-01 00:00:00', '2099-12-31 00:00:00',
                    '2000-01-01 00:00:00', '2000-01-01 23:59:59', 1, 1, 1, 1, 1, 1, 1, ''),
                (2, 2, 'CX002', '会员九折', 2, 1, 1, 0.9, 2, 0, 0, 1, 1, '2000-01-01 00:00:00', '2099-12-31 00:00:00',
                    '2000-01-01 00:00:00', '2000-01-01 23:59:59', 1, 1, 1, 1, 1, 1, 1, ''),
                (3, 3, 'CX003', '旧活动', 1, 3, 101, 1.0, 0, 0, 0, 1, 1, '2000-01-01 00:00:00', '2001-01-01 00:00:00',
                    '2000-01-01 00:00:00', '2000-01-01 23:59:59', 1, 1, 1, 1, 1, 1, 1, '')");
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                string[] schemes = null, goods = null, members = null;
                new Dialogs().On<frmSalesProm>(f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "gridObj");
                    DataGridView list = Get<DataGridView>(f, "gridList");
                    schemes = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FNumber"].Value + ":" + r.Cells["FTypeName"].Value
                        + ":" + r.Cells["FRangeName"].Value + ":" + r.Cells["FBuyerName"].Value).ToArray();
                    grid.CurrentCell = grid.Rows[0].Cells["FNumber"];
                    goods = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mFName"].Value + ":" + r.Cells["mFCode"].Value
                        + ":" + Convert.ToDecimal(r.Cells["FValue"].Value).ToString("0.00")).ToArray();
                    grid.CurrentCell = grid.Rows[1].Cells["FNumber"];
                    members = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mFName"].Value + ":" + list.Columns["mFName"].HeaderText).ToArray();
                    f.Close();
                }).Run(() => Call(main, "A_SetMyKeyDown", 33));
                Assert.Equal(new[] { "CX001:特价:单品:所有客户", "CX002:折扣:商品分类:会员客户" }, schemes);
                Assert.Equal(new[] { "方便面:6900000001028:3.00" }, goods);
                Assert.Equal(new[] { "食品饮料:分类名称" }, members);
            }
        }

        // ---- 商城订单, 后台数据交换 ---------------------------------------------------------

        /// <summary>An order of two 矿泉水 and a 方便面 as NorlaDor downloads it.</summary>
        private static void MallOrder(long lID, string sBillNo, int iSendFlag, int iTipFlag)
        {
            DataHelperLocal.ExecuteSQL(string.Format(@"INSERT INTO y_Mall_Master (KInterID, FBillNo, FCorpID, FDate, FTelephone,
                FAddress, FConsignee, FDelivery, FSendFlag, FTipFlag) VALUES ({0}, '{1}', 100, '2024-05-01 10:00:00', '13800000000',
                '中山路1号', '张三', '自提', {2}, {3})", lID, sBillNo, iSendFlag, iTipFlag));
            DataHelperLocal.ExecuteSQL(string.Format(@"INSERT INTO y_Mall_Detail (MEntryID, MInterID, mEntryNo, mFGoodID, mFQty,
                mFActualPrice, mFRealAmount, mFUnitName) VALUES ({0}1, {0}, 1, 101, 2, 2, 4, '瓶'), ({0}2, {0}, 2, 102, 1, 4.5, 4.5, '桶')", lID));
        }

        [Fact]
        public void MallOrdersListTheNewOnesAndShippingOneTakesItOff()
        {
            LoggedIn();
            MallOrder(1, "M001", 0, 1);
            MallOrder(2, "M002", 1, 1);
            MallOrder(3, "M003", 0, 1);
            DataHelperLocal.ExecuteSQL("DELETE FROM y_Mall_Detail WHERE MEntryID = 31");
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                string[] orders = null, lines = null, found = null, after = null;
                Dialogs dialogs = new Dialogs { Answer = DialogResult.Yes }.On<frmMallBillView>(f =>
                {
                    DataGridView master = Get<DataGridView>(f, "gridMaster");
                    DataGridView detail = Get<DataGridView>(f, "gridDetail");
                    orders = master.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FBillNo"].Value + ":" + r.Cells["FAmount"].Value).ToArray();
                    // The second order chosen, then a search that leaves one order.
                    master.CurrentCell = master.Rows[1].Cells["FBillNo"];
                    lines = detail.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mFName"].Value + ":" + r.Cells["mFQty"].Value).ToArray();
                    Get<TextBox>(f, "txtKey").Text = "M003";
                    Click(f, "btnFiler");
                    found = detail.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mFName"].Value + ":" + r.Cells["mFQty"].Value).ToArray();
                    Click(f, "btnSend");
                    after = master.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["FBillNo"].Value).ToArray();
                    f.Close();
                });
                dialogs.Run(() => Call(main, "btn_NewBill_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "M003:4.5", "M001:8.5" }, orders);
                Assert.Equal(new[] { "矿泉水:2", "方便面:1" }, lines);
                Assert.Equal(new[] { "方便面:1" }, found);
                Assert.Equal(new[] { "确定订单[M003]已发货吗?" }, dialogs.Messages);
                Assert.Empty(after);
                Assert.Equal("新订单数(1)", Get<Button>(main, "btn_NewBill").Text);
            }
        }

        [Fact]
        public void ExchangeTickAnnouncesANewMallOrderOnce()
        {
            LoggedIn();
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                frmDataExchange exchange = main.OwnedForms.OfType<frmDataExchange>().Single();
                // NorlaDor downloads an order and moves the order mark.
                MallOrder(1, "M001", 0, 0);
                DataHelperLocal.ExecuteSQL("UPDATE t_DataExchange SET FLastID = 1 WHERE FItemID = 10");
                typeof(frmDataExchange).GetField("iTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(exchange, API.dDownloadTime - 1);
                Call(exchange, "Timers_Timer_Elapsed", null, null);

                Assert.True(Get<Control>(main, "pnl_MallBill").Visible);
                Assert.Equal(new[] { "M001" }, Get<DataGridView>(main, "grid_MallBill").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FBillNO"].Value));
                Assert.Equal("新订单数(1)", Get<Button>(main, "btn_NewBill").Text);
                // The next download time finds nothing new to announce.
                Call(main, "btn_hidemallbill_Click", null, EventArgs.Empty);
                typeof(frmDataExchange).GetField("iTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(exchange, API.dDownloadTime - 1);
                Call(exchange, "Timers_Timer_Elapsed", null, null);
                Assert.False(Get<Control>(main, "pnl_MallBill").Visible);
            }
        }

        // ---- 参数设置 ------------------------------------------------------------------------

        [Fact]
        public void SettingsMadeAtLoginReachTheMainWindowAndComeBackFromTheHeadOffice()
        {
            Online();
            DataHelperLocal.ExecuteSQL("UPDATE Parameter SET DefaultStBm = NULL");   // a new till: no shop yet
            SysVar.sWSStatus = false;   // as the login leaves it: nothing has probed the head office yet
            bool bLoggedIn = false;
            string sAiPass = null;
            Dialogs dialogs = new Dialogs().On<frmParaSetup>(f =>
            {
                using (frmSetupCzlAi ai = new frmSetupCzlAi())   // AI 设置 → 获取激活码
                {
                    Call(ai, "btn_GetAiPass_Click", null, EventArgs.Empty);
                    sAiPass = Get<TextBox>(ai, "passphraseInput").Text;
                }
                Click(f, "btnStockSel");
                Get<ComboBox>(f, "cmb_FMalShortcut1").SelectedIndex = 1;      // 订单核销 on the main window
                Get<ComboBox>(f, "cmb_FMallBillTipFlag").SelectedIndex = 0;   // no new-order alert
                Call(f, "btnSave_Click", null, EventArgs.Empty);
                f.Close();
            }).On<frmStockSel>(f => Click(f, "btnOK")).On<frmClassBegin>(f => Click(f, "btnOK"));
            using (frmLogin login = new frmLogin())
                dialogs.Run(() => bLoggedIn = (bool)Call(login, "CheckClassState"));
            Assert.True(bLoggedIn);
            Assert.Equal(new[] { "默认仓库不存在，请设置默认仓库。", "保存成功！" }, dialogs.Messages);
            Assert.Equal("AI01-0100-1001", sAiPass);
            Assert.Equal(1, SysVar.iStockID);
            Assert.Equal(0, SysVar.mFMallBillTipFlag);
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                Assert.Equal("订单核销", Get<Button>(main, "btn_GetSaleProm").Text);
            }

            // The head office keeps them: 下载参数 brings them back to a till that lost them.
            DataHelperLocal.ExecuteSQL("UPDATE Parameter SET mFMalShortcut1 = 0; UPDATE t_SystemPara SET FMallBillTipFlag = 1");
            Dialogs download = new Dialogs();
            using (frmParaSetup form = new frmParaSetup())
                download.Run(() => { form.Show(); Call(form, "btn_DownPara_Click", null, EventArgs.Empty); });
            Assert.Equal(new[] { "下载成功，请重新登录。" }, download.Messages);
            Assert.Equal(1L, Convert.ToInt64(DataHelperLocal.GetValue("SELECT mFMalShortcut1 FROM Parameter")));
            Assert.Equal(0, SysVar.mFMallBillTipFlag);
        }

        // ---- 数据清理 ------------------------------------------------------------------------

        /// <summary>A one-line cash sale of that day in shift iClass, dated as a sale saves it.</summary>
        private static void Sale(long lID, long lClass, DateTime dDay)
        {
            using (SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon))
            using (SQLiteCommand cmd = new SQLiteCommand(@"INSERT OR IGNORE INTO Pr_PosClass (KInterID, BeginTime) VALUES (@Class, @Time);
                INSERT INTO Pr_PosK (KInterID, PBillNo, mClassID, PPOSDate, PPOSTime, PAmount) VALUES (@ID, @ID, @Class, @Day, @Time, 2);
                INSERT INTO Pr_PosMx (MInterID, mEntryNO, mFItemID, mFQty) VALUES (@ID, 1, 101, 1);
                INSERT INTO Pr_PosPay (MInterID, POS_PayID, POS_PayJe) VALUES (@ID, 0, 2)", con))
            {
                cmd.Parameters.AddWithValue("@ID", lID);
                cmd.Parameters.AddWithValue("@Class", lClass);
                cmd.Parameters.AddWithValue("@Day", dDay.Date);
                cmd.Parameters.AddWithValue("@Time", dDay);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void ClearDataRemovesTheSalesUpToTheDateAndKeepsTheRest()
        {
            LoggedIn();
            Sale(1, 1, new DateTime(2024, 5, 1, 9, 30, 0));
            Sale(2, 1, new DateTime(2024, 5, 1, 18, 0, 0));
            Sale(3, 2, new DateTime(2024, 6, 1, 9, 30, 0));
            SysVar.iClassID = 2;
            MallOrder(1, "M001", 0, 1);
            // A held bill (挂单): its header and its line.
            DataHelperLocal.ExecuteSQL("INSERT INTO Temp_Pr_PosK (KInterID) VALUES (1); INSERT INTO Temp_Pr_PosMx (MInterID, mFItemID, mFQty) VALUES (1, 101, 1)");
            DataHelperLocal.ExecuteSQL("UPDATE t_DataExchange SET FLastID = 6 WHERE FItemID = 6");
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                Program.SetDateTimeFormat();   // as at the start, where the clean-up is offered
                Dialogs dialogs = new Dialogs { Answer = DialogResult.Yes };
                using (frmClearData form = new frmClearData())
                {
                    dialogs.Run(form.Show);
                    Get<CheckBox>(form, "chkPos").Checked = true;
                    Get<CheckBox>(form, "chkPosTemp").Checked = true;
                    Get<CheckBox>(form, "chb_paytype").Checked = true;
                    Get<DateTimePicker>(form, "dt2").Value = new DateTime(2024, 5, 15);
                    dialogs.Run(() => Click(form, "btnConn"));
                }
                Assert.Equal(new[] { "确定要清理所选择的数据吗?", "数据清理完成！" }, dialogs.Messages);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal("3", DataHelperLocal.GetValue("SELECT group_concat(KInterID) FROM Pr_PosK"));
            Assert.Equal("3", DataHelperLocal.GetValue("SELECT group_concat(MInterID) FROM Pr_PosMx"));
            Assert.Equal("3", DataHelperLocal.GetValue("SELECT group_concat(MInterID) FROM Pr_PosPay"));
            Assert.Equal("2", DataHelperLocal.GetValue("SELECT group_concat(KInterID) FROM Pr_PosClass"));
            Assert.Equal(2, SysVar.iClassID);
            Assert.Equal("1", DataHelperLocal.GetValue("SELECT count(*) FROM y_Mall_Master").ToString());
            Assert.Equal("0", DataHelperLocal.GetValue("SELECT count(*) FROM Temp_Pr_PosMx").ToString());
            // The payment types go, to download again.
            Assert.Equal("0", DataHelperLocal.GetValue("SELECT count(*) FROM PayTypeInfo").ToString());
            Assert.Equal("0", DataHelperLocal.GetValue("SELECT FLastID FROM t_DataExchange WHERE FItemID = 6").ToString());
        }

        // ---- 日志, 网络状态, 后台 ------------------------------------------------------------

        [Fact]
        public void LogsNetworkStatusAndBackOfficeFromTheMainWindow()
        {
            Online();
            int iLog = SysFunction.WriteWxPayLog("{\"out_trade_no\":\"P1\"}", 0);
            SysFunction.WriteWxPayLog("{\"result_code\":\"SUCCESS\"}", 1, iLog, true);
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                main.A_SetLog("上传单据完成");
                string[] logs = null;
                string sCashierLog = null;
                new Dialogs().On<frmWebServiceLog>(f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "DGV1");
                    logs = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FSendStr"].Value + ">" + r.Cells["FResultStr"].Value).ToArray();
                    sCashierLog = f.rtb_log.Text;
                    f.Close();
                }).Run(() => Call(main, "tmi_logs_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "{\"out_trade_no\":\"P1\"}>{\"result_code\":\"SUCCESS\"}" }, logs);
                Assert.Contains("上传单据完成", sCashierLog);

                // 网络状态 (Other 1002): online while the head office answers.
                Call(main, "A_GetStatus");
                Assert.Equal("状态:联机", Get<Label>(main, "lbStatus").Text);

                // 后台登陆: the back office page at the address of the settings, signed in as the cashier.
                string sPage = null;
                new Dialogs().On<frmWebBrowser>(f =>
                {
                    sPage = f.Controls.Find("pnl_web", true)[0].Controls.OfType<WebKit.WebKitBrowser>().Single().Url;
                    f.Close();
                }).Run(() => Call(main, "btnWebMain_Click", null, EventArgs.Empty));
                string sLogin = server.Url + "home/winlogin?json=";
                Assert.StartsWith(sLogin, sPage);
                string sJson = KSSecurity.Security.Decrypt(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(sPage.Substring(sLogin.Length))));
                Assert.Contains("\"FItemID\":1", sJson);
            }
        }
    }
}
