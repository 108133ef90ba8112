using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POS;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// The selling path through frmMainWin as the login leaves it: cashier 1001 with a
    /// shift opened by frmClassBegin, the window shown, its keys and handlers called. The login
    /// itself (frmLogin, and the shift it opens) runs in the handover test.
    /// </summary>
    [Collection("POS")]
    public class SellingTests : IDisposable
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly string sOldDir = Environment.CurrentDirectory;
        private readonly frmMainWin main;

        /// <summary>
        /// A fresh database whose receipt printer and cash drawer are port LPT1 (a file in the
        /// working directory, here a temp folder), logged in as frmLogin does, a shift opened.
        /// </summary>
        public SellingTests()
        {
            string sDb = TestDb.Create();
            Environment.CurrentDirectory = Path.GetDirectoryName(sDb);
            File.Delete("LPT1");
            new SysAutoUpdate().DataBaseUpgrade();
            DataHelperLocal.ExecuteSQL("Update Parameter set PrinterSpec = 1, FPrinterPortID = 0, MoneyBoxOut = 1");
            SysVar.iUserID = 1;
            SysVar.sUCode = "1001";
            SysVar.sUName = "李明";
            SysVar.iCorpID = 100;
            SysVar.iClassID = 0;
            new SysClass().GetSysPara();
            using (frmClassBegin begin = new frmClassBegin())
            {
                begin.Show();
                begin.DoOK();
            }
            main = new frmMainWin();
            new Modal().Run(main.Show);
        }

        public void Dispose()
        {
            // Close would end the process (frmMainWin_FormClosing calls Environment.Exit).
            main.Dispose();
            Environment.CurrentDirectory = sOldDir;
        }

        private object Call(string sName, params object[] args)
        {
            return typeof(frmMainWin).GetMethod(sName, All).Invoke(main, args);
        }

        private T Get<T>(string sName)
        {
            return (T)typeof(frmMainWin).GetField(sName, All).GetValue(main);
        }

        /// <summary>Types a code into the scan box and presses Enter.</summary>
        private void Scan(string sCode)
        {
            Get<TextBox>("txtSendKey").Text = sCode;
            Call("A_SetEnterKey");
        }

        /// <summary>A key pressed on the main window.</summary>
        private void Key(int iKey)
        {
            Call("A_SetMyKeyDown", iKey);
        }

        private DataTable Lines
        {
            get { return (DataTable)main.binDetail.DataSource; }
        }

        private static DataTable Table(string sSql)
        {
            return DataHelperLocal.GetDataTable(sSql);
        }

        /// <summary>What the grid shows in a column, row by row.</summary>
        private string[] Shown(string sColumn)
        {
            return Get<DataGridView>("gridPos").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[sColumn].FormattedValue)).ToArray();
        }

        /// <summary>Pays the open bill in cash through frmSetBalance (Enter with the tendered amount).</summary>
        private void PayCash(decimal dTendered)
        {
            new Modal().On<frmSetBalance>(f =>
            {
                TextBox amount = (TextBox)f.GetType().GetField("txtSendKey", All).GetValue(f);
                amount.Text = dTendered.ToString();
                f.GetType().GetMethod("txtMoney_KeyDown", All).Invoke(f, new object[] { amount, new KeyEventArgs(Keys.Enter) });
            }).Run(() => Call("btnBalance_Click", null, null));
        }

        // ---- adding goods --------------------------------------------------------------------

        [Fact]
        public void GoodsAddedByCodeSearchAndTouchButtonAreShownAndTotalled()
        {
            Scan("6900000001011");
            string sFound = "";
            new Modal().On<frmGoods>(f =>
            {
                f.txtKey.Text = "FBM";
                f.GetType().GetMethod("btnFiler_Click", All).Invoke(f, new object[] { null, null });
                DataGridView grid = (DataGridView)f.GetType().GetField("gridList", All).GetValue(f);
                sFound = Convert.ToString(grid.Rows[0].Cells["prmc"].FormattedValue);
                f.GetType().GetMethod("btnOK_Click", All).Invoke(f, new object[] { null, null });
            }).Run(() => Key(116));
            main.ItemClick("103", 2);

            Assert.Equal("方便面", sFound);
            Assert.Equal(new[] { "矿泉水", "方便面", "纯牛奶" }, Shown("mFName"));
            Assert.Equal(new[] { "1", "2", "3" }, Shown("mEntryNO"));
            Assert.Equal("10.00", Get<Label>("lbMoney").Text);
            Assert.Equal("3", Get<Label>("lbQty").Text);
        }

        [Fact]
        public void AScaleLabelOfTheSixPlusSixModeAddsTheWeighedItemAtItsAmount()
        {
            DataHelperLocal.ExecuteSQL("Update Parameter set BalanceMode = 2");
            new SysClass().GetSysPara();
            DataHelperLocal.ExecuteSQL(@"INSERT INTO ProductK (FItemID, FNumber, prmc, FPriceMode, lsj, prtm, isuse, FCorpID)
                VALUES (104, '220001', '猪肉', 1, 10.00, '220001', 1, 100)");
            Modal scan = new Modal { Answer = DialogResult.Cancel }.Run(() => Scan("2200010012507"));
            Assert.Empty(scan.Messages);
            Assert.Equal(new[] { "猪肉" }, Shown("mFName"));
            Assert.Equal(1.25m, Convert.ToDecimal(Lines.Rows[0]["mFQty"]));
            Assert.Equal("12.50", Get<Label>("lbMoney").Text);
        }

        [Fact]
        public void ItemPromotionSetsThePrice()
        {
            DataHelperLocal.ExecuteSQL(@"INSERT INTO t_SalesPromotion (FItemID, FValue, FNumber, FTypeID, FStartDate, FEndDate,
                FStartTime, FEndTime, FStockID, FState, FRangeID, FBuyerID, FRangeExt, FMonday, FTuesday, FWednesday, FThursday,
                FFriday, FSaturday, FSunday, FCorpID) VALUES (1, 1.5, 'CX001', 1, date('now','-1 day'), date('now','+1 day'),
                '2000-01-01 00:00:00', '2000-01-01 23:59:59', " + SysVar.iStockID + ", 1, 3, 0, 101, 1, 1, 1, 1, 1, 1, 1, 100)");
            Scan("6900000001011");
            DataRow line = Lines.Rows[0];
            Assert.Equal(1.5m, Convert.ToDecimal(line["mFActualPrice"]));
            Assert.Equal(0.75m, Convert.ToDecimal(line["mFDiscount"]));
            Assert.Equal("1.50", Get<Label>("lbMoney").Text);
        }

        [Fact]
        public void EmptyCodeAddsNothingAndAnUnknownCodeOffersANewItem()
        {
            Modal blank = new Modal().Run(() => Scan("   "));
            Modal unknown = new Modal { Answer = DialogResult.Cancel }.Run(() => Scan("12345"));
            Assert.Empty(blank.Messages);
            Assert.Equal(new[] { "此商品不存在，要新增吗?" }, unknown.Messages);
            Assert.Equal(0, Lines.Rows.Count);
        }

        // ---- editing a line ------------------------------------------------------------------

        [Fact]
        public void KeysEditQuantityDiscountPriceThenDeleteAndGiftTheRightLine()
        {
            foreach (string sCode in new[] { "6900000001011", "6900000001028", "6900000001035", "6900000001011" })
                Scan(sCode);
            Get<TextBox>("txtSendKey").Text = "3";
            Key(106);                                   // * quantity of the last 矿泉水
            Key(38);
            Get<TextBox>("txtSendKey").Text = "0.8";
            Key(111);                                   // / discount of 纯牛奶
            Key(38);
            Get<TextBox>("txtSendKey").Text = "1.5";
            Key(36);                                    // Home price of 方便面
            Assert.Equal(new[] { "2.00", "1.50", "2.80", "6.00" }, Shown("mFActualAmount"));
            Key(46);                                    // Delete 方便面
            Key(115);                                   // F4 gives away the line now selected
            Assert.Equal(new[] { "矿泉水", "纯牛奶", "矿泉水" }, Shown("mFName"));
            Assert.Equal(new[] { "2.00", "0.00", "6.00" }, Shown("mFActualAmount"));
            Assert.Equal("8.00", Get<Label>("lbMoney").Text);
        }

        [Fact]
        public void LineDialogSetsTheQuantityAndPageDownTheSalesperson()
        {
            Scan("6900000001011");
            new Modal().On<frmSetDataRowEdit>(f =>
            {
                ((TextBox)f.GetType().GetField("txtFQty", All).GetValue(f)).Text = "2";
                f.DoOK();
            }).Run(() => Key(186));
            Key(34);
            TextBox employee = Get<TextBox>("txt_Employee");
            employee.Text = "2001";
            Call("txt_Employee_KeyDown", employee, new KeyEventArgs(Keys.Enter));

            Assert.Equal(new[] { "4.00" }, Shown("mFActualAmount"));
            Assert.Equal("王芳", Get<Label>("lbl_Employee").Text);
            Assert.Equal(1L, Convert.ToInt64(((DataRowView)Get<BindingSource>("binMaster").Current)["mywyID"]));
        }

        [Fact]
        public void QuantityChangeWithoutTheRightIsRefused()
        {
            DataHelperLocal.ExecuteSQL("Update ha_RestrictPos set mChanegelsj = 0");
            Call("BindRsPos");
            Scan("6900000001011");
            bool bAsked = false;
            Get<TextBox>("txtSendKey").Text = "3";
            Modal dialogs = new Modal().On<frmGetRight>(f => { bAsked = true; f.Close(); }).Run(() => Key(106));
            Assert.True(bAsked);
            Assert.Equal(new[] { "没有使用该功能的权限！" }, dialogs.Messages);
            Assert.Equal(new[] { "1" }, Shown("mFQty"));
        }

        // ---- whole-bill discount, cancel --------------------------------------------------

        [Fact]
        public void WholeBillDiscountThenCancelClearsTheBill()
        {
            Scan("6900000001011");
            Scan("6900000001028");
            Get<TextBox>("txtSendKey").Text = "0.5";
            Key(187);
            Assert.Equal("3.25", Get<Label>("lbMoney").Text);
            Modal cancel = new Modal().Run(() => Key(117));
            Assert.Equal(new[] { "确定要取消本单数据吗?" }, cancel.Messages);
            Assert.Equal(0, Lines.Rows.Count);
            Assert.Equal("0.00", Get<Label>("lbMoney").Text);
        }

        // ---- hold and recall -----------------------------------------------------------------

        [Fact]
        public void HeldBillIsRecalled()
        {
            Scan("6900000001011");
            Scan("6900000001028");
            Key(122);                                   // F11
            Assert.Equal(0, Lines.Rows.Count);
            Assert.Equal(2, Table("select * from Temp_Pr_PosMx").Rows.Count);
            string sListed = "";
            new Modal().On<frmGetHandBill>(f =>
            {
                DataGridView bills = (DataGridView)f.GetType().GetField("gridBill", All).GetValue(f);
                sListed = Convert.ToString(bills.Rows[0].Cells["FAmount"].FormattedValue);
                f.DoOK();
            }).Run(() => Key(123));                     // F12
            Assert.Equal("6.50", sListed);
            Assert.Equal(new[] { "矿泉水", "方便面" }, Shown("mFName"));
            Assert.Equal("6.50", Get<Label>("lbMoney").Text);
            Assert.Equal(0, Table("select * from Temp_Pr_PosK").Rows.Count);
        }

        // ---- returns -------------------------------------------------------------------------

        [Fact]
        public void ReturnByReceiptSavesTheNegativeBillAndReturnModeNegatesTheLines()
        {
            Scan("6900000001011");
            Scan("6900000001028");
            PayCash(10);
            string sBillNo = Get<TextBox>("txtBillNo").Text;
            Modal returned = new Modal().On<frmInputReturn>(f =>
            {
                f.txtSendKey.Text = sBillNo;
                f.DoOK();
            }).Run(() => Key(113));                     // F2 on an empty bill
            Assert.Equal(new[] { "退单成功！" }, returned.Messages);
            DataRow back = Table("select * from Pr_PosK where PBillNo = '" + sBillNo + "RT'").Rows[0];
            Assert.Equal(-6.5m, Convert.ToDecimal(back["PRealAmount"]));
            Assert.Equal(-6.5m, Convert.ToDecimal(Table("select POS_PayJe from Pr_PosPay where MInterID = " + back["KInterID"]).Rows[0][0]));
            Assert.Contains("单号：" + sBillNo + "RT", File.ReadAllText("LPT1"));

            Scan("6900000001035");
            Modal mode = new Modal().Run(() => Key(113));
            Assert.Equal(new[] { "确定要转到退货模式吗?" }, mode.Messages);
            Assert.Equal(new[] { "-1" }, Shown("mFQty"));
            Assert.Equal("-3.50", Get<Label>("lbMoney").Text);
            Assert.Equal("退货->", Get<Label>("lbTip").Text);
        }

        // ---- checkout, receipt, reprint, cash drawer ----------------------------------

        [Fact]
        public void CashSaleIsSavedWithItsPaymentAndPrinted()
        {
            Scan("6900000001011");
            Scan("6900000001028");
            PayCash(10);

            Assert.Equal("支付:10.00    找零:3.50", Get<Label>("lblChange").Text);
            Application.DoEvents();
            Assert.True(Get<TextBox>("txtSendKey").Focused, "the next scan goes to the scan box");
            string sBillNo = Get<TextBox>("txtBillNo").Text;
            DataRow bill = Table("select * from Pr_PosK where PBillNo = '" + sBillNo + "'").Rows[0];
            Assert.Equal(6.5m, Convert.ToDecimal(bill["PRealAmount"]));
            Assert.Equal(3.5m, Convert.ToDecimal(bill["PChangeAmount"]));
            Assert.Equal(SysVar.iClassID, Convert.ToInt32(bill["mClassID"]));
            Assert.Equal(2, Table("select * from Pr_PosMx where MInterID = " + bill["KInterID"]).Rows.Count);
            DataRow pay = Table("select * from Pr_PosPay where MInterID = " + bill["KInterID"]).Rows[0];
            Assert.Equal(6.5m, Convert.ToDecimal(pay["POS_PayJe"]));
            Assert.Equal(10m, Convert.ToDecimal(pay["FPayAmount"]));

            string sReceipt = File.ReadAllText("LPT1");
            Assert.StartsWith("\u001bp", sReceipt);     // the drawer opens for cash
            Assert.Contains("单号：" + sBillNo, sReceipt);
            Assert.Contains("1 矿泉水/瓶", sReceipt);
            Assert.Contains("找零金额:3.50", sReceipt);
            Key(107);                                   // numpad + reprints, without the drawer
            string sTwice = File.ReadAllText("LPT1");
            Assert.Equal(2, sTwice.Split(new[] { "单号：" + sBillNo }, StringSplitOptions.None).Length - 1);
            Assert.Equal(1, sTwice.Split('\u001b').Length - 1);

            string[] listed = null;
            new Modal().On<frmPosBillView>(f =>
            {
                DataGridView bills = (DataGridView)f.GetType().GetField("gridMaster", All).GetValue(f);
                DataGridView pays = (DataGridView)f.GetType().GetField("gridPay", All).GetValue(f);
                listed = new[] { bills.Rows[0].Cells["PBillNo"].FormattedValue, pays.Rows[0].Cells["mpayname"].FormattedValue }.Select(Convert.ToString).ToArray();
                f.Close();
            }).Run(() => Call("btn_PosBill_Click", null, null));   // 销售单据
            Assert.Equal(new[] { sBillNo, "现金" }, listed);
        }

        [Fact]
        public void RoundedBillSharesItsReductionOverTheLinesByTheirAmounts()
        {
            DataHelperLocal.ExecuteSQL("Update Parameter set CustShowSpec = 2");   // round down to whole yuan
            new SysClass().GetSysPara();
            Scan("6900000001028");
            Scan("6900000001011");
            Scan("6900000001011");
            PayCash(8);

            DataRow bill = Table("select * from Pr_PosK where PBillNo = '" + Get<TextBox>("txtBillNo").Text + "'").Rows[0];
            Assert.Equal(0.5m, Convert.ToDecimal(bill["PReduceAmount"]));
            DataTable lines = Table("select mFReduceAmount from Pr_PosMx where MInterID = " + bill["KInterID"] + " order by mEntryNO");
            Assert.Equal(new[] { 0.265m, 0.118m, 0.117m }, lines.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));
        }

        [Fact]
        public void CashDrawerOpensByF8AndFromTheOtherMenu()
        {
            Key(119);
            new Modal().On<frmOther>(f => ((Button)f.GetType().GetField("btn_119", All).GetValue(f)).PerformClick()).Run(() => Key(45));
            Assert.Equal("\u001bp\0<\u00ff\r\n\u001bp\0<\u00ff\r\n", File.ReadAllText("LPT1", System.Text.Encoding.Default));
        }

        // ---- shift handover, exit -------------------------------------------------------

        [Fact]
        public void ShiftSummaryCountsTheSalesAndHandoverClosesTheShift()
        {
            Scan("6900000001011");
            PayCash(5);
            Scan("6900000001028");
            PayCash(5);
            int iClassID = SysVar.iClassID;
            List<string> summary = null;
            Modal handover = new Modal { Answer = DialogResult.Yes }.On<frmSetClass>(f =>
            {
                DataTable list = (DataTable)((BindingSource)f.GetType().GetField("binList", All).GetValue(f)).DataSource;
                summary = list.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["mFName"]).Trim()).ToList();
                f.GetType().GetMethod("btnPrint_Click", All).Invoke(f, new object[] { null, null });
                f.GetType().GetMethod("btnOK_Click", All).Invoke(f, new object[] { null, null });
            }).On<frmLogin>(f =>
            {
                // The handover asks for a fresh login, which opens the next shift.
                ((TextBox)f.GetType().GetField("textBox1", All).GetValue(f)).Text = "1001";
                ((TextBox)f.GetType().GetField("textBox2", All).GetValue(f)).Text = "123456";
                f.GetType().GetMethod("lbOK_Click", All).Invoke(f, new object[] { null, null });
            }).On<frmClassBegin>(f => f.DoOK()).Run(() => Key(121));

            Assert.Contains("总 单 数:2", summary);
            Assert.Contains("实收金额合计:6.50", summary);
            Assert.Contains("总 单 数:2", File.ReadAllText("LPT1"));
            Assert.Contains("确定要交班吗?", handover.Messages);
            Assert.Equal(1, Convert.ToInt32(Table("select FOffWorkFlag from Pr_PosClass where KInterID = " + iClassID).Rows[0][0]));
            Assert.True(SysVar.iClassID > iClassID);
        }

        [Fact]
        public void EscapeWithOpenLinesKeepsTheTillOpen()
        {
            Scan("6900000001011");
            Modal exit = new Modal().Run(() => Key(27));
            Assert.Equal(new[] { "有未结帐的明细，不能退出，请取消单据数据后退出！" }, exit.Messages);
            Assert.True(main.Visible);
        }

        /// <summary>
        /// Runs code that opens modal dialogs. Every 50 ms a newly shown form gets its step once; a
        /// message box has its text kept and is answered with Answer. After 30 s the forms opened
        /// since are closed and the test fails instead of hanging.
        /// </summary>
        private sealed class Modal
        {
            public readonly List<string> Messages = new List<string>();
            public DialogResult Answer = DialogResult.OK;
            private readonly Dictionary<Type, Action<Form>> steps = new Dictionary<Type, Action<Form>>();

            public Modal On<T>(Action<T> step) where T : Form
            {
                steps[typeof(T)] = f => step((T)f);
                return this;
            }

            public Modal Run(Action run)
            {
                HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                DateTime end = DateTime.Now.AddSeconds(30);
                bool bTimedOut = false;
                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                        {
                            if (DateTime.Now > end) { bTimedOut = true; f.Close(); continue; }
                            Action<Form> step;
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                seen.Add(f);
                                Messages.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                                Button answer = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == Answer || b.Text == Answer.ToString());
                                f.BeginInvoke(new Action(() => { if (answer != null) answer.PerformClick(); else f.Close(); }));
                            }
                            else if (steps.TryGetValue(f.GetType(), out step))
                            {
                                seen.Add(f);
                                f.BeginInvoke(new Action(() => step(f)));
                            }
                        }
                    };
                    timer.Start();
                    run();
                }
                Assert.False(bTimedOut, "a dialog stayed open; messages: " + string.Join(" | ", Messages));
                return this;
            }
        }
    }
}
