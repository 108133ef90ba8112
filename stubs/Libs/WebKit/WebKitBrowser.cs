// Stand-in for WebKit.NET (WebKit.dll, WebKitBrowser control). No browser engine is embedded: the
// control keeps the address it was sent to and shows it.
using System.Drawing;
using System.Windows.Forms;

namespace WebKit
{
    public class WebKitBrowser : Control
    {
        public WebKitBrowser()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The address last navigated to.
        /// </summary>
        public string Url { get; private set; } = "";

        public void Navigate(string url)
        {
            Url = url ?? "";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Url, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
