using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// A text box that shows a grey hint (WaterText) while it is empty.
    /// </summary>
    public class WaterTextBox : TextBox
    {
        private string _waterText = "";
        private float _waterTextFontSize = 9F;
        private const int WM_PAINT = 0x000F;

        public string WaterText
        {
            get { return _waterText; }
            set { _waterText = value; this.Invalidate(); }
        }

        public float WaterTextFontSize
        {
            get { return _waterTextFontSize; }
            set { _waterTextFontSize = value; this.Invalidate(); }
        }

        public int WaterTextMaginLeft { get; set; }

        public int WaterTextMaginTop { get; set; }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.Text.Length == 0 && !string.IsNullOrEmpty(_waterText))
            {
                using (Graphics g = this.CreateGraphics())
                using (Font font = new Font(this.Font.FontFamily, _waterTextFontSize))
                {
                    g.DrawString(_waterText, font, Brushes.Gray, WaterTextMaginLeft, WaterTextMaginTop);
                }
            }
        }
    }
}
