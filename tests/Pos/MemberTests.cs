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

namespace Tests.Pos
{
    /// <summary>
    /// The member jobs against the head-office stand-in (stubs/HeadOffice), started as a
    /// child process on a free loopback port with a fresh store: member 8001 张三 (balance 500,
    /// 120 points, a timed card with 5 visits) and 8002 李四.
    /// </summary>
    [Collection("POS")]
    public class MemberTests : IDisposable
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly HeadOfficeServer ho = new HeadOfficeServer();
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;
        private readonly string sOldDir = Environment.CurrentDirectory;

        public void Dispose()
        {
            CultureInfo.DefaultThreadCurrentCulture = null;
            Thread.CurrentThread.CurrentCulture = culture;
            Environment.CurrentDirectory = sOldDir;
            ho.Dispose();
        }

        private static T Get<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, All).GetValue(o);
        }

        private static object Call(object o, string sName, params object[] args)
        {
            return o.GetType().GetMethod(sName, All).Invoke(o, args);
        }

        private static DataTable Local(string sSql)
        {
            return DataHelperLocal.GetDataTable(sSql);
        }

        /// <summary>
        /// A fresh till database pointed at the stand-in, and cashier 1001 logged in with a shift
        /// open, as the start leaves them (date formats, SysVar, the shift).
        /// </summary>
        private void LoggedIn()
        {
            Program.SetDateTimeFormat();
            TestDb.Create();
            new SysAutoUpdate().DataBaseUpgrade();
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemUrl SET FUrl = replace(FUrl, 'http://127.0.0.1:8765/', @Url)", new[] { new SQLiteParameter("@Url", ho.Url) });
            // As frmLogin.lbOK_Click: the local cashier, its corp, and the encrypted "user,corp,password".
            DataRow user = Local("SELECT haID, FCorpID, password FROM handlers WHERE hazdm = '1001'").Rows[0];
            SysVar.iUserID = Convert.ToInt32(user["haID"]);
            SysVar.sUCode = "1001";
            SysVar.iCorpID = Convert.ToInt32(user["FCorpID"]);
            SysVar.sSystemAppID = KSSecurity.Security.Encrypt(user["haID"] + "," + user["FCorpID"] + "," + user["password"]);
            SysVar.sWSStatus = false;
            SysClass sc = new SysClass();
            sc.GetSysPara();
            sc.GetHostPara();
            sc.GetSystemUrl();
            SysWcfSevice.GetWSStatus();
            using (frmClassBegin shift = new frmClassBegin())
            {
                shift.Show();
                shift.DoOK();
            }
        }

        /// <summary>The main window with the goods scanned and the card number typed into the member box.</summary>
        private static frmMainWin Main(string sCard, params string[] sGoods)
        {
            frmMainWin main = new frmMainWin();
            new Dialogs().Run(() =>
            {
                main.Show();
                foreach (string sCode in sGoods) Call(main, "AddDataRow", sCode, 0, 1m);
                Get<Control>(main, "txtCardNo").Text = sCard;
                Call(main, "A_GetMemberInfo");
            });
            return main;
        }

        /// <summary>The head office's data, read through the till's own remote SQL.</summary>
        private static object Store(string sSql)
        {
            return SysWcfSevice.GetPosDataTableBySql(sSql).Rows[0][0];
        }

        private static Dialogs Password()
        {
            // 8001 has the password 888888 (the settings ask for it, mFMemberPsdType 1).
            return new Dialogs().On<frmInputCharKey>(f => { f.txtSendKey.Text = "888888"; f.DoOK(); });
        }

        private static decimal Dec(object o)
        {
            return Convert.ToDecimal(o);
        }

        // ---- 识别会员 ----------------------------------------------------------------------

        [Fact]
        public void AMemberFoundByCardNumberRepricesTheBill()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001", "6900000001011"))
            {
                Assert.Equal(1.8m, Dec(((DataTable)main.binDetail.DataSource).Rows[0]["mFActualPrice"]));
                Assert.Equal("张三", Get<Label>(main, "lbl_MmbName").Text);
                Assert.Equal("500.00", Get<Label>(main, "lbl_MmbAmount").Text);
                // Found at head office and kept in the local member pool for the next look-up.
                Assert.Equal("8001", Local("SELECT CardNo FROM VIP_UserInfo WHERE VIP_InterID = 1").Rows[0][0]);
            }
        }

        // ---- 会员资料 ----------------------------------------------------------------------

        [Fact]
        public void AnUnknownNumberIsOfferedAsANewMemberSavedAtTheHeadOfficeAndLocally()
        {
            LoggedIn();
            // 8001 brings its member class down with it, as the data console would.
            using (frmMainWin main = Main("8001"))
            {
                Dialogs dialogs = new Dialogs().On<frmSelVipUser>(f =>
                {
                    Get<TextBox>(f, "txtUserName").Text = "王五";
                    Call(f, "btnSave_Click", null, EventArgs.Empty);
                    f.DoOK();
                });
                dialogs.Run(() =>
                {
                    Get<Control>(main, "txtCardNo").Text = "13900000009";
                    Call(main, "A_GetMemberInfo");
                });
                Assert.Equal(new[] { "该会员号不存在，是否要新增？" }, dialogs.Messages);
                long lID = Convert.ToInt64(Store("SELECT FItemID FROM t_Member WHERE FNumber = '13900000009' AND FName = '王五'"));
                Assert.Equal("王五", Local("SELECT UserName FROM VIP_UserInfo WHERE VIP_InterID = " + lID).Rows[0][0]);
                Assert.Equal("王五", Get<Label>(main, "lbl_MmbName").Text);
            }
        }

        [Fact]
        public void TheMemberCardEditsTheMemberChangesItsPasswordAndTagsIt()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                Dialogs dialogs = new Dialogs()
                    .On<frmSelVipUserPass>(f =>
                    {
                        Get<TextBox>(f, "txtNewPsw").Text = Get<TextBox>(f, "txtNewPsw2").Text = "666666";
                        f.DoOK();
                    })
                    .On<POS.frmWin.frmMemberTag>(f =>
                    {
                        Get<CheckedListBox>(f, "clbTag").SetItemChecked(1, true);
                        f.DoOK();
                    })
                    .On<frmSelVipUser>(f =>
                    {
                        Call(f, "btn_edit_Click", null, EventArgs.Empty);
                        Get<TextBox>(f, "txtTelephone").Text = "13700000007";
                        Call(f, "btnSave_Click", null, EventArgs.Empty);
                        Call(f, "btnChangePsd_Click", null, EventArgs.Empty);
                        Call(f, "button1_Click", null, EventArgs.Empty);
                        f.DoOK();
                    });
                dialogs.Run(() => Call(main, "btn_GetMemberInfo_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "密码修改成功!", "会员标签保存成功！" }, dialogs.Messages);
                Assert.Equal("13700000007", Store("SELECT FPhone FROM t_Member WHERE FItemID = 1"));
                Assert.Equal("13700000007", Local("SELECT Telephone FROM VIP_UserInfo WHERE VIP_InterID = 1").Rows[0][0]);
                string sPassword = KSSecurity.Security.Encrypt("666666");
                Assert.Equal(sPassword, Store("SELECT FPassword FROM t_Member WHERE FItemID = 1"));
                Assert.Equal(sPassword, Local("SELECT Password FROM VIP_UserInfo WHERE VIP_InterID = 1").Rows[0][0]);
                Assert.Equal("2", Convert.ToString(Store("SELECT group_concat(FTagID) FROM t_MemberTagDetail WHERE FMemberID = 1")));
            }
        }

        [Fact]
        public void AMemberWithNothingLeftIsRefundedAtTheHeadOfficeAndLocally()
        {
            LoggedIn();
            using (frmMainWin main = Main("8002"))
            {
                Dialogs dialogs = new Dialogs().On<frmSelVipUser>(f => Call(f, "btn_refund_Click", null, EventArgs.Empty));
                dialogs.Run(() => Call(main, "btn_GetMemberInfo_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "确定要为卡号[8002]进行退卡吗？", "会员退卡成功！" }, dialogs.Messages);
                Assert.Equal(-1L, Convert.ToInt64(Store("SELECT FDeleted FROM t_Member WHERE FItemID = 2")));
                DataRow local = Local("SELECT CardNo, UserName, CardState FROM VIP_UserInfo WHERE VIP_InterID = 2").Rows[0];
                Assert.Equal("t*8002", local["CardNo"]);
                Assert.Equal("退卡*李四", local["UserName"]);
                Assert.Equal(-1L, Convert.ToInt64(local["CardState"]));
            }
        }

        // ---- 充值, 积分, 充次卡 ---------------------------------------------------------------

        [Fact]
        public void ARechargeWithItsGiftRaisesTheBalanceAndWritesVipSpareJe()
        {
            LoggedIn();
            // The slip goes to the receipt printer, port LPT1: a file in the working directory.
            Environment.CurrentDirectory = System.IO.Path.GetTempPath();
            System.IO.File.Delete("LPT1");
            DataHelperLocal.ExecuteSQL("UPDATE Parameter SET PrinterSpec = 1, FPrinterPortID = 0");
            new SysClass().GetSysPara();
            using (frmMainWin main = Main("8001"))
            {
                string sGift = null;
                new Dialogs().On<frmSelVipDeposit>(f =>
                {
                    Get<CheckBox>(f, "chb_PrintFlag").Checked = true;
                    Get<TextBox>(f, "txtActualAmount").Text = "100";
                    // Leaving the box looks up the top-up rule: 10 on every 100.
                    Call(f, "txtActualAmount_Leave", null, EventArgs.Empty);
                    sGift = Get<TextBox>(f, "txtGiveAmt").Text;
                    Call(f, "btnSpareJe_Click", null, EventArgs.Empty);
                    f.DoOK();
                }).Run(() => Call(main, "btn_SetDeposit_Click", null, EventArgs.Empty));
                Assert.Equal("10.00", sGift);
                Assert.Equal(610m, Dec(Store("SELECT FAmount FROM t_Member WHERE FItemID = 1")));
                DataRow deposit = Local("SELECT mVIPID, mVIPSpareJe, mActualAmount, mTotalAmount, FStatus FROM VIP_SpareJe").Rows[0];
                Assert.Equal(new[] { 1m, 110m, 100m, 610m, 82m }, deposit.ItemArray.Select(Dec));
                // The member stays on the bill with the new balance.
                Assert.Equal("610.00", Get<Label>(main, "lbl_MmbAmount").Text);
                string sSlip = System.IO.File.ReadAllText("LPT1");
                Assert.Contains("会员充值小票", sSlip);
                Assert.Contains("卡值余额：610.00", sSlip);
            }
        }

        [Fact]
        public void APaidRechargeThatNeverReachedTheHeadOfficeIsContinuedFromTheConfirmList()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                // A WeChat-paid top-up of 50 saved as frmSelVipDeposit saves it, left paid but not applied (81).
                string sRemark = "";
                int iLocalID = 0, iType = 1;
                long lClassID = 0;
                Assert.True(POS.Data.Member.SaveLocalDepositeData(0, false, null, "CZ0001", 0, 1, 50, 50, 500, 9, 9001,
                    ref sRemark, ref iLocalID, ref lClassID, ref iType, 0, 0));
                DataHelperLocal.ExecuteSQL("UPDATE VIP_SpareJe SET FStatus = 81 WHERE KInterID = " + iLocalID);
                Dialogs dialogs = new Dialogs()
                    .On<POS.frmWin.frmConfirmDeposite>(f =>
                    {
                        DataGridView grid = Get<DataGridView>(f, "dgv_OrderList");
                        Call(f, "dgv_OrderList_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["btnRecharge"].Index, 0));
                    })
                    .On<frmSelVipDeposit>(f =>
                    {
                        Get<TextBox>(f, "txtActualAmount").Text = "100";
                        Call(f, "btnSpareJe_Click", null, EventArgs.Empty);
                        f.DoOK();
                    });
                dialogs.Run(() => Call(main, "btn_SetDeposit_Click", null, EventArgs.Empty));
                // The new top-up waits for the old one, which is applied at head office.
                Assert.Equal(new[] { "该会员有已支付的充值订单还在交易中，请处理。" }, dialogs.Messages);
                Assert.Equal(550m, Dec(Store("SELECT FAmount FROM t_Member WHERE FItemID = 1")));
                Assert.Equal("82", DataHelperLocal.GetValue("SELECT group_concat(FStatus) FROM VIP_SpareJe"));
            }
        }

        [Fact]
        public void PointsAreAddedAndTakenButNotBeyondTheMembersPoints()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                Dialogs dialogs = new Dialogs().On<frmSelVipDeposit>(f =>
                {
                    Get<TextBox>(f, "txtSpareFsIn").Text = "30";
                    Call(f, "btnSpareFs_Click", null, EventArgs.Empty);
                    // Order numbers are stamped by the second.
                    Thread.Sleep(1100);
                    Get<TextBox>(f, "txt_decPoint").Text = "151";
                    Call(f, "btn_decPoint_Click", null, EventArgs.Empty);
                    Get<TextBox>(f, "txt_decPoint").Text = "50";
                    Call(f, "btn_decPoint_Click", null, EventArgs.Empty);
                    f.DoOK();
                });
                dialogs.Run(() => Call(main, "btn_SetIntegral_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "确定要为卡号[8001]增加积分[30]吗？", "会员剩余积分不足!", "确定要为卡号[8001]减少积分[50]吗？" }, dialogs.Messages);
                Assert.Equal(100m, Dec(Store("SELECT FPoint FROM t_Member WHERE FItemID = 1")));
                Assert.Equal("100.00", Get<Label>(main, "lbl_MmbIntg").Text);
            }
        }

        [Fact]
        public void ATimedCardPurchaseAddsThePlansVisits()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                new Dialogs().On<frmGetMemberTime>(f => f.DoOK()).On<frmSelVipDeposit>(f =>
                {
                    Call(f, "btnSpareJe_Click", null, EventArgs.Empty);
                    f.DoOK();
                }).Run(() => Call(main, "btn_SetDepositTime_Click", null, EventArgs.Empty));
                // 10次咖啡卡 (100.00 for 10) onto the member's card of that plan, which had 5 left.
                Assert.Equal(15m, Dec(Store("SELECT FQty FROM t_MemberTimeTotal WHERE FEntryID = 1")));
                Assert.Equal("15", Get<Label>(main, "lbl_MmbQty").Text);
                DataRow deposit = Local("SELECT mDatatype, mActualAmount, FQty, FTimeDetailID FROM VIP_SpareJe").Rows[0];
                Assert.Equal(new[] { 3m, 100m, 10m, 1m }, deposit.ItemArray.Select(Dec));
            }
        }

        // ---- 次卡消费 ------------------------------------------------------------------------

        [Fact]
        public void UsingATimedCardLowersItsVisitsAndItsReverseGivesThemBack()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                string sBill = "";
                decimal dUsed = 0, dReversed = 0;
                Dialogs dialogs = new Dialogs()
                    .On<frmInputCharKey>(f =>
                    {
                        // The member's password for the use, the bill number for the reverse.
                        f.txtSendKey.Text = f.Text == "次卡消费退单" ? sBill : "888888";
                        f.DoOK();
                    })
                    .On<frmSelVipConsume>(f =>
                    {
                        BindingSource cards = Get<BindingSource>(f, "binDetail");
                        Call(f, "btnSpareJe_Click", null, EventArgs.Empty);
                        dUsed = Dec(((DataRowView)cards.Current)["FQty"]);
                        sBill = (string)Local("SELECT FBillNo FROM VIP_SpareJe WHERE mDatatype = -3").Rows[0][0];
                        // Order numbers are stamped by the second.
                        Thread.Sleep(1100);
                        Call(f, "btn_return_Click", null, EventArgs.Empty);
                        dReversed = Dec(((DataRowView)cards.Current)["FQty"]);
                        Call(f, "btn_Close_Click", null, EventArgs.Empty);
                    });
                dialogs.Run(() => Call(main, "btn_MemberTime_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "确认消费[10次咖啡卡]1次吗？", "次卡消费成功", "次卡充值成功" }, dialogs.Messages);
                Assert.Equal(4m, dUsed);
                Assert.Equal(5m, dReversed);
                Assert.Equal(5m, Dec(Store("SELECT FQty FROM t_MemberTimeTotal WHERE FEntryID = 1")));
                Assert.Equal("-3,3", DataHelperLocal.GetValue("SELECT group_concat(mDatatype) FROM VIP_SpareJe"));
            }
        }

        [Fact]
        public void AfterAScannedUseTheNextUseAsksFirst()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                Dialogs dialogs = Password().On<frmSelVipConsume>(f =>
                {
                    // The card's QR code (entry-member-code) uses a visit at once, without asking.
                    f.txtSendKey.Text = "1-1-1";
                    Call(f, "txtSendKey_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    Thread.Sleep(1100);
                    Call(f, "btnSpareJe_Click", null, EventArgs.Empty);
                    Call(f, "btn_Close_Click", null, EventArgs.Empty);
                });
                dialogs.Run(() => Call(main, "btn_MemberTime_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "次卡消费成功", "确认消费[10次咖啡卡]1次吗？", "次卡消费成功" }, dialogs.Messages);
            }
        }

        [Fact]
        public void ATimedCardIsModifiedAndCancelledAtTheHeadOffice()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                decimal dModified = 0, dMemberVisits = 0, dLocalVisits = 0;
                int iCardsLeft = -1;
                new Dialogs()
                    .On<frmSetMtTotalJoin>(f =>
                    {
                        Get<NumericUpDown>(f, "nud_FQty").Value = 8;
                        f.DoOK();
                    })
                    .On<frmSelVipConsume>(f =>
                    {
                        BindingSource cards = Get<BindingSource>(f, "binDetail");
                        Call(f, "btn_MtJoin_Click", null, EventArgs.Empty);
                        dModified = Dec(((DataRowView)cards.Current)["FQty"]);
                        dMemberVisits = Dec(Store("SELECT FQty FROM t_Member WHERE FItemID = 1"));
                        dLocalVisits = Dec(Local("SELECT FQty FROM VIP_UserInfo WHERE VIP_InterID = 1").Rows[0][0]);
                        Call(f, "tsm_deltime_Click", null, EventArgs.Empty);
                        iCardsLeft = cards.Count;
                        Call(f, "btn_Close_Click", null, EventArgs.Empty);
                    }).Run(() => Call(main, "btn_MemberTime_Click", null, EventArgs.Empty));
                Assert.Equal(8m, dModified);
                Assert.Equal(8m, dMemberVisits);
                Assert.Equal(8m, dLocalVisits);
                Assert.Equal(0, iCardsLeft);
                Assert.Equal(0m, Dec(Store("SELECT FQty FROM t_Member WHERE FItemID = 1")));
                Assert.Equal(0m, Dec(Local("SELECT FQty FROM VIP_UserInfo WHERE VIP_InterID = 1").Rows[0][0]));
            }
        }

        // ---- 积分兑换 ------------------------------------------------------------------------

        [Fact]
        public void APointsExchangeDeductsThePointsAndSavesAZeroBill()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                Dialogs dialogs = new Dialogs()
                    .On<frmGetMemberPointExc>(f =>
                    {
                        // 矿泉水 for 20 points, twice.
                        DataGridView grid = Get<DataGridView>(f, "gridList");
                        grid.CurrentCell = grid.Rows[0].Cells["FName"];
                        Call(f, "btn_AddQty_Click", null, EventArgs.Empty);
                        Call(f, "btn_AddQty_Click", null, EventArgs.Empty);
                        Call(f, "btnOK_Click", null, EventArgs.Empty);
                    })
                    .On<frmSelVipUser>(f =>
                    {
                        Call(f, "btn_PointExc_Click", null, EventArgs.Empty);
                        f.DoOK();
                    });
                dialogs.Run(() => Call(main, "btn_GetMemberInfo_Click", null, EventArgs.Empty));
                Assert.Contains("兑换成功", dialogs.Messages);
                Assert.Equal(80m, Dec(Store("SELECT FPoint FROM t_Member WHERE FItemID = 1")));
                Assert.Equal("80.00", Get<Label>(main, "lbl_MmbIntg").Text);
                DataRow pay = Local(@"SELECT k.PRealAmount, k.mVIP_ID, x.mFItemID, x.mFQty, p.POS_PayID, p.FIntegralConvert
                    FROM Pr_PosK k JOIN Pr_PosMx x ON x.MInterID = k.KInterID JOIN Pr_PosPay p ON p.MInterID = k.KInterID").Rows[0];
                Assert.Equal(new[] { 0m, 1m, 101m, 2m, 7m, 40m }, pay.ItemArray.Select(Dec));
            }
        }

        // ---- 店庆活动 ------------------------------------------------------------------------

        [Fact]
        public void AnAnniversaryGiftIsClaimedOnceAsAZeroBill()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001"))
            {
                // Confirmed with no gift flagged: refused before the head office records the claim.
                Dialogs none = new Dialogs().On<frmGetMemberAnni>(f =>
                {
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                    Call(f, "btnCancel_Click", null, EventArgs.Empty);
                });
                none.Run(() => Call(main, "A_GetAnniversary"));
                Assert.Equal(new[] { "是否兑换商品", "没有可选择的记录！" }, none.Messages);

                Dialogs first = new Dialogs().On<frmGetMemberAnni>(f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "gridList");
                    grid.CurrentCell = grid.Rows[0].Cells["FName"];
                    Call(f, "btn_AddQty_Click", null, EventArgs.Empty);
                    Call(f, "btn_AddQty_Click", null, EventArgs.Empty);
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                });
                first.Run(() => Call(main, "A_GetAnniversary"));
                Assert.Equal(new[] { "是否兑换商品", "卡号:8001　的会员'张三' 已成功兑换商品" }, first.Messages);
                // 店庆礼品: two 苏打水, free.
                DataRow line = Local("SELECT x.mFItemID, x.mFQty, x.mFActualAmount, k.mVIP_ID FROM Pr_PosMx x JOIN Pr_PosK k ON k.KInterID = x.MInterID").Rows[0];
                Assert.Equal(new[] { 1002m, 2m, 0m, 1m }, line.ItemArray.Select(Dec));
                Assert.Equal(1L, Store("SELECT count(*) FROM t_MemberAnniLog WHERE FMemberID = 1 AND FSchemeID = 1"));

                Dialogs again = new Dialogs().On<frmGetMemberAnni>(f => Call(f, "btnCancel_Click", null, EventArgs.Empty));
                again.Run(() => Call(main, "A_GetAnniversary"));
                Assert.Equal(new[] { "会员已没有可兑换商品" }, again.Messages);
            }
        }

        // ---- 生日提醒 ------------------------------------------------------------------------

        [Fact]
        public void TheBirthdayReminderAtStartListsTheMembersOfTheComingWeek()
        {
            LoggedIn();
            DataHelperLocal.ExecuteSQL("UPDATE Parameter SET mFVipBirthdHint = 1");
            // Members as the data console brings them down: one whose birthday is in three days,
            // one whose birthday was yesterday.
            DataHelperLocal.ExecuteSQL(@"INSERT INTO VIP_UserInfo (VIP_InterID, FCorpID, CardState, CardNo, UserName, EndDate, Birthday) VALUES
                (21, 100, 1, 'B021', '生日近', '2099-01-01', @Soon), (22, 100, 1, 'B022', '生日过', '2099-01-01', @Past)", new[]
                {
                    new SQLiteParameter("@Soon", DateTime.Today.AddDays(3).AddYears(-30)),
                    new SQLiteParameter("@Past", DateTime.Today.AddDays(-1).AddYears(-30)),
                });
            string[] shown = null;
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().On<frmVIPBirthdayInfo>(f =>
                {
                    shown = f.dtGoods.Rows.Cast<DataRow>().Select(r => (string)r["UserName"]).ToArray();
                    f.Close();
                }).Run(main.Show);
            }
            Assert.Equal(new[] { "生日近" }, shown);
        }

        // ---- 结算: 储值卡 ------------------------------------------------------------------------

        [Fact]
        public void AStoredValuePaymentOverTheBalanceIsRefused()
        {
            LoggedIn();
            // 8002 has nothing on its card; the bill is one 矿泉水 at the member price 1.80.
            using (frmMainWin main = Main("8002", "6900000001011"))
            {
                int iPayments = -1;
                bool bAdded = true;
                Dialogs dialogs = new Dialogs().Answer(false).On<frmSetBalance>(f =>
                {
                    Call(f, "lbl_cash_Click", Get<Label>(f, "lbl_card"), EventArgs.Empty);
                    Get<TextBox>(f, "txtSendKey").Text = "1.80";
                    bAdded = (bool)Call(f, "AddBalance");
                    iPayments = ((DataTable)Get<DataGridView>(f, "gridBalace").DataSource).Rows.Count;
                    f.Close();
                });
                dialogs.Run(() => Call(main, "btnBalance_Click", null, EventArgs.Empty));
                Assert.False(bAdded);
                Assert.Equal(0, iPayments);
                Assert.Contains("该存储卡余额是[0.00],支付金额不足，要续继吗？", dialogs.Messages);
            }
        }

        [Fact]
        public void PointsPayTheBillAtTheRuleOfTenPointsAYuan()
        {
            LoggedIn();
            // Points for cash on, and its rule as the data console brings it down.
            DataHelperLocal.ExecuteSQL("UPDATE Parameter SET mFRebateCvtFlag = 1");
            DataHelperLocal.ExecuteSQL("INSERT INTO VIP_PileRule (PRidh, PRG_zdm, P_FitemID, IsPile, SalesJe) VALUES (2, 10, 0, 1, 10)");
            new SysClass().GetSysPara();
            using (frmMainWin main = Main("8001", "6900000001011"))
            {
                string sOffer = null, sName = null;
                DialogResult result = DialogResult.None;
                new Dialogs().On<frmSelVipConvert>(f => { sName = f.txtName.Text; f.DoOK(); }).On<frmSetBalance>(f =>
                {
                    sOffer = Get<Label>(f, "lbl_IntConvert").Text;
                    Call(f, "btn_IntConvert_Click", null, EventArgs.Empty);
                    f.DoOK();
                    result = f.DialogResult;
                    if (result != DialogResult.OK) f.Close();
                }).Run(() => Call(main, "btnBalance_Click", null, EventArgs.Empty));
                Assert.Equal("120积分抵12.00元", sOffer);
                Assert.Equal("张三", sName);
                Assert.Equal(DialogResult.OK, result);
                // 1.80 due, paid with 18 of the 120 points.
                Assert.Equal(102m, Dec(Store("SELECT FPoint FROM t_Member WHERE FItemID = 1")));
                Assert.Equal(1.8m, Dec(Local("SELECT POS_PayJe FROM Pr_PosPay WHERE POS_PayID = 10").Rows[0][0]));
            }
        }

        [Fact]
        public void AStoredValuePaymentTakesTheBillFromTheBalance()
        {
            LoggedIn();
            using (frmMainWin main = Main("8001", "6900000001011"))
            {
                DialogResult result = DialogResult.None;
                Password().On<frmSetBalance>(f =>
                {
                    Call(f, "lbl_cash_Click", Get<Label>(f, "lbl_card"), EventArgs.Empty);
                    Get<TextBox>(f, "txtSendKey").Text = "1.80";
                    f.DoOK();
                    result = f.DialogResult;
                    if (result != DialogResult.OK) f.Close();
                }).Run(() => Call(main, "btnBalance_Click", null, EventArgs.Empty));
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(498.2m, Dec(Store("SELECT FAmount FROM t_Member WHERE FItemID = 1")));
                Assert.Equal(1.8m, Dec(Local("SELECT POS_PayJe FROM Pr_PosPay WHERE POS_PayID = 2").Rows[0][0]));
                Assert.Equal(498.2m, Dec(Local("SELECT mSpareJe FROM VIP_UserInfo WHERE VIP_InterID = 1").Rows[0][0]));
            }
        }

        /// <summary>
        /// Runs code that opens modal dialogs: every 50 ms a shown form that has a step gets it once
        /// and a message box is closed, its text kept in Messages; after 30 s the forms opened since
        /// are closed and the test fails instead of hanging.
        /// </summary>
        private sealed class Dialogs
        {
            public readonly List<string> Messages = new List<string>();
            private readonly Dictionary<Type, Action<Form>> steps = new Dictionary<Type, Action<Form>>();
            private bool bYes = true;

            public Dialogs On<T>(Action<T> step) where T : Form
            {
                steps[typeof(T)] = f => step((T)f);
                return this;
            }

            /// <summary>Questions are answered Yes / OK, or with No / Cancel after Answer(false).</summary>
            public Dialogs Answer(bool bYes)
            {
                this.bYes = bYes;
                return this;
            }

            public void Run(Action run)
            {
                HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                HashSet<Form> done = new HashSet<Form>();
                DateTime end = DateTime.Now.AddSeconds(30);
                bool bTimedOut = false;
                Exception error = null;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
                        {
                            if (DateTime.Now > end) { bTimedOut = true; f.Close(); continue; }
                            if (!f.Visible || done.Contains(f)) continue;
                            Action<Form> step;
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                done.Add(f);
                                Messages.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                                MessageBoxButtons b = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", All).GetValue(f);
                                DialogResult dr = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel
                                    ? (bYes ? DialogResult.Yes : DialogResult.No) : (bYes ? DialogResult.OK : DialogResult.Cancel);
                                f.BeginInvoke(new Action(() => { f.DialogResult = dr; f.Close(); }));
                            }
                            else if (steps.TryGetValue(f.GetType(), out step))
                            {
                                done.Add(f);
                                f.BeginInvoke(new Action(() =>
                                {
                                    try { Application.DoEvents(); step(f); }
                                    catch (Exception ex) { error = error ?? ex; f.Close(); }
                                }));
                            }
                        }
                    };
                    timer.Start();
                    run();
                }
                if (error != null) throw new Exception("a dialog step failed", error);
                Assert.False(bTimedOut, "a dialog stayed open; messages: " + string.Join(" | ", Messages));
            }
        }
    }
}
