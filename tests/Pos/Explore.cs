using System;
using System.Linq;
using System.Windows.Forms;
using POS;
using Xunit;
using static Tests.Pos.FormTests;

namespace Tests.Pos
{
    [Collection("POS")]
    public class Explore
    {
        [Fact]
        public void ParaSetupButtons()
        {
            LoggedIn();
            SysVar.sWSStatus = false;
            foreach (string b in "btnScale btn_GridSet btnUserContext btn_DownPara btn_ExecSql button1 btn_active btnUp".Split(' '))
            {
                using (frmParaSetup form = new frmParaSetup())
                {
                    Dialogs d = new Dialogs();
                    d.Run(() => form.Show());
                    var d2 = new Dialogs{Answer=DialogResult.OK}.On<DesignForm>(f => { Click(f, "btnSave"); f.Close(); }).On<frmScaleInfo>(f => f.Close()).On<frmGridSet>(f => f.Close()).On<frmParaUserContext>(f => f.Close()).On<frmSetupCzlAi>(f => f.Close());
                    string err = "";
                    d2.Run(() => { try { Call(form, b + "_Click", null, EventArgs.Empty); } catch (Exception ex) { err = ex.InnerException?.GetType().Name + ": " + ex.InnerException?.Message + ex.InnerException?.StackTrace; } });
                    Console.WriteLine(b + " -> " + string.Join(" | ", d.Messages.Concat(d2.Messages)) + " " + err);
                    form.Close();
                }
            }
        }
    }
}
