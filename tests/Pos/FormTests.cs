using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POS;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// The dialogs driven as a user drives them: the caller opens the form, the test
    /// fills it and presses its button, and then reads what the caller reads.
    /// </summary>
    [Collection("POS")]
    public class FormTests
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static T Get<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, All).GetValue(o);
        }

        internal static object Call(object o, string sName, params object[] args)
        {
            return o.GetType().GetMethod(sName, All).Invoke(o, args);
        }

        internal static void Click(object form, string sButton)
        {
            Get<Button>(form, sButton).PerformClick();
        }

        internal static DataTable Table(string sSql)
        {
            return DataHelperLocal.GetDataTable(sSql);
        }

        /// <summary>A fresh database upgraded as at the login window, and cashier 1001 logged in.</summary>
        internal static void LoggedIn()
        {
            TestDb.Create();
            new SysAutoUpdate().DataBaseUpgrade();
            SysVar.iUserID = 1;
            SysVar.sUCode = "1001";
            SysVar.sUName = "李明";
            SysVar.iCorpID = 100;
            SysVar.iClassID = 0;
            new SysClass().GetSysPara();
        }

        /// <summary>
        /// Runs code that opens modal dialogs. Every 50 ms a shown form that has a step gets it once
        /// (queued on the dialog's own loop) and a message box is closed, its text kept in Messages.
        /// After 30 s every form opened since is closed and the test fails instead of hanging.
        /// </summary>
        internal sealed class Dialogs
        {
            public readonly List<string> Messages = new List<string>();
            /// <summary>What a message box answers; None closes it.</summary>
            public DialogResult Answer = DialogResult.None;
            private readonly Dictionary<Type, Action<Form>> steps = new Dictionary<Type, Action<Form>>();

            public Dialogs On<T>(Action<T> step) where T : Form
            {
                steps[typeof(T)] = f => step((T)f);
                return this;
            }

            public void Run(Action run)
            {
                HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                HashSet<Form> done = new HashSet<Form>();
                DateTime end = DateTime.Now.AddSeconds(30);
                bool bTimedOut = false;
                using (Timer timer = new Timer { Interval = 50 })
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
                                f.BeginInvoke(Answer == DialogResult.None ? new Action(f.Close) : () => f.DialogResult = Answer);
                            }
                            else if (steps.TryGetValue(f.GetType(), out step))
                            {
                                done.Add(f);
                                f.BeginInvoke(new Action(() => step(f)));
                            }
                        }
                    };
                    timer.Start();
                    run();
                }
                Assert.False(bTimedOut, "a dialog stayed open; messages: " + string.Join(" | ", Messages));
            }
        }

        // ---- base forms -------------------------------------------------------------------------

        private static IEnumerable<T> Buttons<T>(Control group)
        {
            return group.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<T>();
        }

        [Fact]
        public void CategoryClickOnTheMainWindowListsItsGoods()
        {
            LoggedIn();
            // 界面样式 0 shows the touch goods panel; a second class with one item.
            DataHelperLocal.ExecuteSQL(@"Update Parameter set mFSysStyle = 0;
                INSERT INTO ProductLb (LB_ID, FCorpID, lb_jb, ParentID, lb_zdm, lb_mc, FDeleted) VALUES (2, 100, 1, 0, '02', '日用百货', 1);
                INSERT INTO ProductK (FItemID, FNumber, prmc, FPriceMode, lsj, UnitName, isuse, prlbID, FCorpID) VALUES (104, '20001', '牙刷', 0, 5, '支', 1, 2, 100)");
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                ControlLib.ksPageGroup goods = Get<ControlLib.ksPageGroup>(main, "pcGoods");
                Assert.Equal(new[] { "矿泉水", "方便面", "纯牛奶" }, Buttons<ControlLib.KsGoodsButton>(goods).Select(b => b.lbName.Text));
                ControlLib.KsButton category = Buttons<ControlLib.KsButton>(Get<ControlLib.ksPageGroup>(main, "pcType")).ElementAt(1);
                Assert.Equal("日用百货", category.ButtonText);
                typeof(Control).GetMethod("OnClick", All).Invoke(category, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { "牙刷" }, Buttons<ControlLib.KsGoodsButton>(goods).Select(b => b.lbName.Text));
                // Closing the main window ends the process, so it is only hidden.
                main.Hide();
            }
        }

        // ---- 参数设置, 选择门店, 表格设置 ------------------------------------------------------------

        [Fact]
        public void ParaSetupLoadsTheParameterRowAndSavesAChange()
        {
            LoggedIn();
            using (frmParaSetup form = new frmParaSetup())
            {
                form.Show();
                TextBox posNumber = Get<TextBox>(form, "txtPosNumber");
                Assert.Equal("01", posNumber.Text);
                Assert.Equal("演示门店", Get<TextBox>(form, "txtStock").Text);
                Assert.Equal("演示门店", Get<TextBox>(form, "txtPrinTitle1").Text);

                posNumber.Text = "07";
                Dialogs dialogs = new Dialogs();
                dialogs.Run(() => Click(form, "btnSave"));
                Assert.Contains("保存成功！", dialogs.Messages);
                Assert.Equal("07", Table("select mFPosNumber from Parameter").Rows[0][0]);
                Assert.Equal("07", SysVar.sPosNumber);
                form.Close();
            }
        }

        [Fact]
        public void ParaSetupShowsAStoredValueItCannotLoadAndClosesUnsaved()
        {
            LoggedIn();
            DataHelperLocal.ExecuteSQL("UPDATE Parameter SET mFMalShortcut1 = 99");
            using (frmParaSetup form = new frmParaSetup())
            {
                Dialogs dialogs = new Dialogs();
                dialogs.Run(form.Show);
                Assert.StartsWith("错误：", Assert.Single(dialogs.Messages));
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void StockSelHandsBackThePickedShop()
        {
            LoggedIn();
            DataHelperLocal.ExecuteSQL("INSERT INTO Storage (stid, stbm, stmc, FCorpID) VALUES (2, '002', '二号店', 100)");
            using (frmParaSetup form = new frmParaSetup())
            {
                form.Show();
                new Dialogs().On<frmStockSel>(f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "gridList");
                    grid.CurrentCell = grid.Rows[1].Cells["stmc"];
                    Click(f, "btnOK");
                }).Run(() => Click(form, "btnStockSel"));
                TextBox stock = Get<TextBox>(form, "txtStock");
                Assert.Equal("2", stock.Tag);
                Assert.Equal("二号店", stock.Text);
                form.Close();
            }
        }

        [Fact]
        public void GridSetSavesAColumnThatTheMainGridReads()
        {
            LoggedIn();
            using (frmGridSet form = new frmGridSet())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "gridList");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["FFieldName"].Value == "mFName");
                row.Cells["FHeaderText"].Value = "品名";
                row.Cells["FWidth"].Value = 123;
                Get<CheckBox>(form, "chk_SetupFlag").Checked = true;
                new Dialogs().Run(() => Click(form, "btnSave"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (frmMainWin main = new frmMainWin())
            {
                DataGridViewColumn column = Get<DataGridView>(main, "gridPos").Columns["mFName"];
                Assert.Equal("品名", column.HeaderText);
                Assert.Equal(123, column.Width);
            }
        }

        // ---- 其它功能 ---------------------------------------------------------------------------

        [Fact]
        public void OtherHandsBackTheIdOfThePressedButton()
        {
            int iID = 0;
            frmOther menu = null;
            new Dialogs().On<frmOther>(f => { menu = f; Click(f, "btn_119"); }).Run(() => iID = new SysFunction().SetOtherID(null));
            Assert.Equal(119, iID);
            // Left to the finalizer, the menu reached into its owner's layout from that thread.
            Assert.True(menu.IsDisposed);
        }

        // ---- 取单 -------------------------------------------------------------------------------

        /// <summary>Holds a one-line bill as frmMainWin.A_SetDataHand does; returns its id.</summary>
        private static int HoldBill(long lGoodsID, string sName, decimal dAmount)
        {
            int iNewID = new SysFunction().GetMaxID("Temp_Pr_PosK", "KInterID");
            DataTable dtMaster = Table("select * from Temp_Pr_PosK where 1 = 0").Copy();
            dtMaster.TableName = "1";
            DataRow drM = dtMaster.NewRow();
            drM["KInterID"] = iNewID;
            drM["mczyID"] = SysVar.iUserID;
            drM["mywyID"] = 0;
            drM["mVIP_ID"] = 0;
            drM["PPOSTime"] = DateTime.Now;
            dtMaster.Rows.Add(drM);
            DataTable dtDetail = Table("select * from Temp_Pr_PosMx where 1 = 0").Copy();
            dtDetail.TableName = "2";
            dtDetail.Rows.Add(dtDetail.NewRow());
            DataRow drD = dtDetail.Rows[0];
            drD["MInterID"] = iNewID;
            drD["mFItemID"] = lGoodsID;
            drD["mFName"] = sName;
            drD["mFQty"] = 1;
            drD["mFActualPrice"] = dAmount;
            drD["mFActualAmount"] = dAmount;
            DataSet ds = new DataSet();
            ds.Tables.Add(dtMaster);
            ds.Tables.Add(dtDetail);
            Hashtable ht = new Hashtable();
            ht.Add("1", "select * from Temp_Pr_PosK");
            ht.Add("2", "select * from Temp_Pr_PosMx");
            Assert.Equal("", DataHelperLocal.SaveData(ds, ht));
            return iNewID;
        }

        [Fact]
        public void GetHandBillListsTheHeldBillsAndHandsBackThePickedOne()
        {
            LoggedIn();
            HoldBill(101, "矿泉水", 2m);
            int iSecond = HoldBill(102, "方便面", 4.5m);
            using (frmGetHandBill form = new frmGetHandBill())
            {
                int iListed = 0;
                new Dialogs().On<frmGetHandBill>(f =>
                {
                    DataGridView bills = Get<DataGridView>(f, "gridBill");
                    iListed = bills.Rows.Count;
                    bills.CurrentCell = bills.Rows[1].Cells["FAmount"];
                    Click(f, "btnOK");
                }).Run(() => form.ShowDialog());
                Assert.Equal(2, iListed);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(iSecond, form.mKinterID);
                DataTable lines = (DataTable)form.gridPos.DataSource;
                Assert.Equal("方便面", lines.Rows.Cast<DataRow>().Single()["mFName"]);
            }
        }

        // ---- 当班 -------------------------------------------------------------------------------

        [Fact]
        public void ClassBeginOpensAShiftThatTheLoginAccepts()
        {
            LoggedIn();
            using (frmLogin login = new frmLogin())
            {
                bool bFirst = false, bSecond = false;
                Dialogs dialogs = new Dialogs().On<frmClassBegin>(f =>
                {
                    Get<TextBox>(f, "txtFBoxBeginAmount").Text = "200";
                    Click(f, "btnOK");
                });
                dialogs.Run(() => bFirst = (bool)Call(login, "CheckClassState"));
                Assert.True(bFirst);
                int iClassID = SysVar.iClassID;
                Assert.NotEqual(0, iClassID);
                DataRow shift = Table("select * from Pr_PosClass where KInterID = " + iClassID).Rows[0];
                Assert.Equal(1L, Convert.ToInt64(shift["CLczyID"]));
                Assert.Equal(200m, Convert.ToDecimal(shift["FBoxBeginAmount"]));

                // The next login finds the shift open and opens no dialog.
                SysVar.iClassID = 0;
                Dialogs again = new Dialogs();
                again.Run(() => bSecond = (bool)Call(login, "CheckClassState"));
                Assert.True(bSecond);
                Assert.Equal(iClassID, SysVar.iClassID);
                Assert.Empty(again.Messages);
            }
        }

        // ---- 结算 -------------------------------------------------------------------------------

        /// <summary>
        /// The lines of a bill of two 矿泉水 and one 方便面 (8.50), in the table frmMainWin hands
        /// to frmSetBalance.
        /// </summary>
        private static DataTable BillLines()
        {
            DataTable dtSlaver = Table(@"SELECT a.*, b.FNumber AS mFNumber, b.prmc AS mFName, b.prtm AS mFCode, c.lb_mc,b.ggxh,
                b.lsj,b.UnitName as mUnitName,b.mPrB_ID,a.mFQty as mFLastQty,a.mFPOSType as mFPromType,
                a.MInterID as mFSchemeID,a.mFAmount as mFPromAmount,a.mFQty as mFPromMaxQty,b.FProImage,
                a.mFAmount as mFPriceFor,a.mFAmount as mFAmountFor,a.mFAmount as mFDiscountFor,b.FPriceMode
                FROM Pr_PosMx a INNER JOIN ProductK b ON a.mFItemID = b.FItemID INNER JOIN ProductLb c ON b.prlbID = c.LB_ID
                WHERE (a.MInterID = 0)");
            int iEntry = 0;
            foreach (object[] line in new[] { new object[] { 101L, "矿泉水", 2m, 2m }, new object[] { 102L, "方便面", 1m, 4.5m } })
            {
                DataRow dr = dtSlaver.NewRow();
                dr["MInterID"] = 0;
                dr["mEntryNO"] = ++iEntry;
                dr["mFItemID"] = line[0];
                dr["mFName"] = line[1];
                dr["mFQty"] = line[2];
                dr["mFPrice"] = line[3];
                dr["mFActualPrice"] = line[3];
                dr["mFAmount"] = dr["mFActualAmount"] = (decimal)line[2] * (decimal)line[3];
                dr["mFDiscount"] = 100;
                dtSlaver.Rows.Add(dr);
            }
            return dtSlaver;
        }

        /// <summary>An open shift and the payment form on the bill of BillLines, shown.</summary>
        internal static frmSetBalance NewCheckout()
        {
            using (frmLogin login = new frmLogin())
                new Dialogs().On<frmClassBegin>(f => Click(f, "btnOK")).Run(() => Call(login, "CheckClassState"));
            DataTable dtMaster = Table("select *,'' as mczymc,'' as mVIPCardNo,'' as mPCName from Pr_PosK where KInterID = 0");
            DataRow drM = dtMaster.NewRow();
            drM["KInterID"] = 0;
            drM["PBillNo"] = "";
            drM["mVIP_ID"] = 0;
            drM["mywyID"] = 0;
            drM["PAmount"] = 8.5m;
            dtMaster.Rows.Add(drM);
            DataTable dtSlaver = BillLines();
            frmSetBalance form = new frmSetBalance(0);
            form.dtMaster = dtMaster;
            form.dtSlaver = dtSlaver;
            form.Show();
            return form;
        }

        [Fact]
        public void CouponAndCashPayTheBillWithChange()
        {
            LoggedIn();
            using (frmSetBalance form = NewCheckout())
            {
                // FormShowed worked out what is due.
                Assert.Equal("8.50", Get<Label>(form, "lblRealAmt").Text);
                // 券支付: the voucher pays for the 方便面 line.
                new Dialogs().On<frmCouponPay>(f =>
                {
                    Call(f, "gridList_CellContentClick", null, new DataGridViewCellEventArgs(0, 1));
                    Click(f, "btnOK");
                }).Run(() => Call(form, "lbl_cash_Click", Get<Label>(form, "lbl_TicketPay"), EventArgs.Empty));
                TextBox sendKey = Get<TextBox>(form, "txtSendKey");
                Assert.Equal("4", sendKey.Text);

                sendKey.Text = "10";
                new Dialogs().Run(form.DoOK);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("6.00", Get<Label>(form, "lblChangeAmt").Text);
                DataRow bill = Table("select * from Pr_PosK where PBillNo = '" + form.sPosBillNo + "'").Rows[0];
                Assert.Equal(8.5m, Convert.ToDecimal(bill["PRealAmount"]));
                Assert.Equal(14.5m, Convert.ToDecimal(bill["PPayAmount"]));
                Assert.Equal(6m, Convert.ToDecimal(bill["PChangeAmount"]));
                DataTable pays = Table("select POS_PayID, POS_PayJe from Pr_PosPay where MInterID = " + bill["KInterID"] + " order by POS_PayID");
                Assert.Equal(new[] { "0:4", "17:4.5" }, pays.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.##")));
            }
        }

        [Fact]
        public void ABankCardPaymentIsNamedBankCardInTheGridAndOnTheReceipt()
        {
            LoggedIn();
            using (frmSetBalance form = NewCheckout())
            {
                Call(form, "lbl_cash_Click", Get<Label>(form, "lbl_bank"), EventArgs.Empty);
                Get<TextBox>(form, "txtSendKey").Text = "8.50";
                new Dialogs().Run(form.DoOK);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                DataRow pay = ((DataTable)Get<DataGridView>(form, "gridBalace").DataSource).Rows[0];
                Assert.Equal("银行卡", pay["mpayname"]);
                string sKInterID = Table("select KInterID from Pr_PosK where PBillNo = '" + form.sPosBillNo + "'").Rows[0][0].ToString();
                Assert.Equal("银行卡:8.50", new SysPrint().GetPosPayList(sKInterID));
            }
        }

        [Fact]
        public void CouponPayCapsTicksAtTheDueAndRefusesMore()
        {
            LoggedIn();
            using (frmCouponPay form = new frmCouponPay(BillLines(), "6"))
            {
                form.Show();
                Call(form, "gridList_CellContentClick", null, new DataGridViewCellEventArgs(0, 0));
                Call(form, "gridList_CellContentClick", null, new DataGridViewCellEventArgs(0, 1));
                TextBox amount = Get<TextBox>(form, "txtAmount");
                Assert.Equal("6.00", amount.Text);

                amount.Text = "7";
                Dialogs dialogs = new Dialogs();
                dialogs.Run(() => Click(form, "btnOK"));
                Assert.Equal(new[] { "券金额不能大于应付金额！" }, dialogs.Messages);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal(0m, form.mCouponPayAmt);
            }
        }

        [Fact]
        public void MobilePaymentLeftUnpaidSavesNoBill()
        {
            LoggedIn();
            // 支付设置: the TPay gateway, whose stand-in answers unpaid.
            DataHelperLocal.ExecuteSQL("Update Parameter set mFPay_type = 2");
            try
            {
                using (frmSetBalance form = NewCheckout())
                {
                    // WeChat Pay for the whole bill: a pay code is sent, the answer and the query
                    // after it say unpaid, and the cashier stops and cancels.
                    string sPayMessage = "";
                    Dialogs dialogs = new Dialogs().On<POS.MobilePay.frmMobilePay>(f =>
                    {
                        Get<TextBox>(f, "txtPayCode").Text = "134567890123456789";
                        Call(f, "button1_Click", null, EventArgs.Empty);
                        sPayMessage = Get<Label>(f, "lbl_msg1").Text;
                        Click(f, "btnStopQuery");
                        Click(f, "btnCancel");
                    });
                    dialogs.Run(() => Call(form, "lbl_cash_Click", Get<Label>(form, "lbl_wechatpay"), EventArgs.Empty));
                    Assert.StartsWith("查询返回失败", sPayMessage);
                    Assert.Contains("微信付款失败！", dialogs.Messages);
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.Equal(0, Table("select * from Pr_PosK").Rows.Count);
                }
            }
            finally
            {
                SysVar.mbPay_type = 0;
            }
        }

        // ---- 选择会员 ---------------------------------------------------------------------------

        [Fact]
        public void GetVipUserHandsBackThePickedMember()
        {
            LoggedIn();
            DataHelperLocal.ExecuteSQL(@"INSERT INTO VIP_UserInfo (VIP_InterID, FCorpID, CardState, CardNo, Telephone, UserName, EndDate) VALUES
                (11, 100, 1, 'V011', '13800000000', '张一', '2099-01-01'),
                (12, 100, 1, 'V012', '13800000000', '张二', '2099-01-01')");
            long lID = 0;
            Control focused = null;
            new Dialogs().On<frmGetVipUser>(f =>
            {
                DataGridView grid = Get<DataGridView>(f, "gridList");
                // FormShowed put the focus on the listed members.
                focused = f.ActiveControl;
                grid.CurrentCell = grid.Rows[1].Cells["UserName"];
                Click(f, "btnOK");
            }).Run(() => lID = new SysMemberService().GetMemberID("13800000000", null));
            Assert.Equal("gridList", focused?.Name);
            Assert.Equal(12, lID);
        }
    }
}
