using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using POS;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// The member jobs (issue 10) against the head-office stand-in (stubs/HeadOffice), started as a
    /// child process on a free loopback port with a fresh store: member 8001 张三 (balance 500,
    /// 120 points, a timed card with 5 visits) and 8002 李四.
    /// </summary>
    [Collection("POS")]
    public class MemberTests : IDisposable
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly HeadOfficeServer ho = new HeadOfficeServer();

        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public void Dispose()
        {
            CultureInfo.DefaultThreadCurrentCulture = null;
            Thread.CurrentThread.CurrentCulture = culture;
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
        /// A fresh till database pointed at the stand-in, and cashier 1001 of the stand-in's corp
        /// logged in with a shift open (what frmLogin leaves in SysVar).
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
