using System.ComponentModel;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// A double-buffered panel; the forms place their input areas and overlays on it.
    /// </summary>
    public class NewPanel : Panel
    {
        public NewPanel()
        {
            this.DoubleBuffered = true;
        }

        public NewPanel(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
