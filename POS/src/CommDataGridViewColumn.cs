using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Builds grid columns from the short specs of the settings screen.
    /// </summary>
    public static class CommDataGridViewColumn
    {
        /// <summary>
        /// A column of the kind sType ("chk" check box, "cbox" combo box, anything else text)
        /// named sName, bound to sDataPropertyName.
        /// </summary>
        public static DataGridViewColumn setDataGridViewColumn(string sType, string sName, string sHeaderText,
            int iWidth, bool bVisible, string sDataPropertyName)
        {
            DataGridViewColumn col;
            switch (sType)
            {
                case "chk":
                    col = new DataGridViewCheckBoxColumn();
                    break;
                case "cbox":
                    col = new DataGridViewComboBoxColumn();
                    break;
                default:
                    col = new DataGridViewTextBoxColumn();
                    break;
            }
            col.Name = sName;
            col.HeaderText = sHeaderText;
            col.Width = iWidth;
            col.Visible = bVisible;
            col.DataPropertyName = sDataPropertyName;
            return col;
        }

        /// <summary>As above, with a display format for the cells (e.g. "N2").</summary>
        public static DataGridViewColumn setDataGridViewColumn(string sType, string sName, string sHeaderText,
            int iWidth, bool bVisible, string sDataPropertyName, string sFormat)
        {
            DataGridViewColumn col = setDataGridViewColumn(sType, sName, sHeaderText, iWidth, bVisible, sDataPropertyName);
            col.DefaultCellStyle.Format = sFormat;
            return col;
        }
    }
}
