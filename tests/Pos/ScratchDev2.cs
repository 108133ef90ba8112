using System; using System.Data; using System.Drawing; using System.Linq; using System.Windows.Forms; using POS; using Xunit; using static Tests.Pos.FormTests;
namespace Tests.Pos {
[Collection("POS")]
public class ScratchDev2 {
  [Fact] public void CustDisp() {
    LoggedIn();
    DataHelperLocal.ExecuteSQL("Update Parameter set mFCstShow_Flag = 1, mFCstShow_Left=0, mFCstShow_Top=0, mFCstShow_Width=580, mFCstShow_Height=420");
    using (frmMainWin main = new frmMainWin()) {
      new Dialogs().Run(main.Show);
      Call(main, "AddDataRow", "6900000001011", 0, 3m);
      Application.DoEvents();
      var cd = Program.frmCustShow;
      var g = Get<DataGridView>(cd, "gridPos");
      foreach (DataGridViewRow r in g.Rows) Console.WriteLine(string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.OwningColumn.Name + "=" + c.Value + "/" + c.FormattedValue + "/" + c.InheritedStyle.ForeColor + "/" + c.InheritedStyle.Font)));
      using (var bmp = new Bitmap(cd.Width, cd.Height)) { cd.DrawToBitmap(bmp, new Rectangle(0,0,cd.Width,cd.Height)); bmp.Save("/tmp/dev-run/cd.png"); }
      main.Hide(); cd.Hide(); Program.frmCustShow = null;
    }
  }
}}
