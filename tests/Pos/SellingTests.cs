using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POS;
using Xunit;

namespace Tests.Pos
{
    [Collection("POS")]
    public class SellingTests
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static object Call(object o, string sName, params object[] args)
        {
            return o.GetType().GetMethod(sName, All).Invoke(o, args);
        }
        private static T Get<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, All).GetValue(o);
        }

        [Fact]
        public void Scratch()
        {
            TestDb.Create();
            new SysAutoUpdate().DataBaseUpgrade();
            SysVar.iUserID = 1; SysVar.sUCode = "1001"; SysVar.sUName = "李明"; SysVar.iCorpID = 100; SysVar.iClassID = 0;
            new SysClass().GetSysPara();
            using (frmMainWin main = new frmMainWin())
            {
                main.Show();
                Application.DoEvents();
                Call(main, "AddDataRow", "6900000001011", 0, 1m);
                Application.DoEvents();
                Call(main, "AddDataRow", "6900000001028", 0, 1m);
                Application.DoEvents();
                DataGridView g = Get<DataGridView>(main, "gridPos");
                Console.WriteLine("rows " + g.Rows.Count + " bin " + main.binDetail.Count + " tbl " + ((DataTable)main.binDetail.DataSource).Rows.Count);
                DataTable t = (DataTable)main.binDetail.DataSource;
                Console.WriteLine("pos " + main.binDetail.Position + " list " + main.binDetail.List.GetType() + " " + main.binDetail.List.Count + " dv " + t.DefaultView.Count);
                foreach (DataRowView v in main.binDetail.List) Console.WriteLine("drv new=" + v.IsNew + " edit=" + v.IsEdit + " state=" + v.Row.RowState + " name=" + v["mFName"]);
                foreach (DataGridViewRow r in g.Rows) Console.WriteLine("bound " + (r.DataBoundItem == null ? "null" : ((DataRowView)r.DataBoundItem)["mFName"]));
                foreach (DataGridViewRow r in g.Rows)
                    Console.WriteLine(string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.OwningColumn.Name + "=" + c.Value)));
                main.Close();
            }
        }
    }
}
