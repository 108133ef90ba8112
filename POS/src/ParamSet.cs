using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Saves layout settings of the main window.
    /// </summary>
    public static class ParamSet
    {
        /// <summary>
        /// Stores the column widths of the sales grid in its saved layout (t_DataGridEDict,
        /// FDBName 'PosSales'), which frmMainWin applies at start.
        /// </summary>
        public static void MainGridColWidthSet(DataGridView grid)
        {
            foreach (DataGridViewColumn col in grid.Columns)
            {
                SQLiteParameter[] pars = new SQLiteParameter[]
                {
                    new SQLiteParameter("@FWidth", col.Width),
                    new SQLiteParameter("@FFieldName", col.Name)
                };
                DataHelperLocal.ExecuteSQL("Update t_DataGridEDict Set FWidth = @FWidth Where FDBName = 'PosSales' and FFieldName = @FFieldName", pars);
            }
        }
    }
}
