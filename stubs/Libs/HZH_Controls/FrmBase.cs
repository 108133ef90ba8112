// Stand-in for HZHControls (HZH_Controls.dll): Forms.FrmBase, the base form of the self-checkout
// screens (FrmMain, frmMainEtnry, frmMainPay). They use nothing of it beyond a Form.
using System.Windows.Forms;

namespace HZH_Controls.Forms
{
    public class FrmBase : Form
    {
    }
}
