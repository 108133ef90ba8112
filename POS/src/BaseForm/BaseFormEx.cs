using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForm
{
    /// <summary>
    /// Title-strip form with a menu button at the right end of the strip (the login window).
    /// Clicking the button calls MenubarDisplay; MenuBarLocation is the screen point just below
    /// the button, where a menu opens.
    /// </summary>
    public class BaseFormEx : BaseForm
    {
        private bool bMenuBarVisible = false;

        public bool MenuBarVisible
        {
            get { return bMenuBarVisible; }
            set { bMenuBarVisible = value; Invalidate(); }
        }

        private Rectangle MenuBarRectangle
        {
            get { return new Rectangle(this.ClientSize.Width - TitleHeight, 0, TitleHeight, TitleHeight); }
        }

        public Point MenuBarLocation
        {
            get { return PointToScreen(new Point(MenuBarRectangle.Left, MenuBarRectangle.Bottom)); }
        }

        public virtual void MenubarDisplay()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!bMenuBarVisible) return;
            Rectangle r = MenuBarRectangle;
            using (Pen pen = new Pen(TitleColor, 2))
            {
                for (int i = -1; i <= 1; i++)
                {
                    int y = r.Top + r.Height / 2 + i * 6;
                    e.Graphics.DrawLine(pen, r.Left + 12, y, r.Right - 12, y);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (bMenuBarVisible && MenuBarRectangle.Contains(e.Location)) MenubarDisplay();
        }
    }
}
