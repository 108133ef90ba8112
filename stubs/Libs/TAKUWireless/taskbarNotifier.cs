// Stand-in for the TaskbarNotifier popup (namespace TAKUWireless): a borderless window at the
// bottom right of the screen that shows a title and a text on a background bitmap for a while,
// with a close bitmap. Clicking the close bitmap raises CloseClick, clicking the text ContentClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TAKUWireless
{
    public class taskbarNotifier : Form
    {
        private readonly Timer timer = new Timer();
        private Image closeBitmap;
        private Point closeLocation;
        private string titleText = "";
        private string contentText = "";

        public event EventHandler CloseClick;
        public event EventHandler ContentClick;

        public taskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(300, 150);
            DoubleBuffered = true;
            timer.Tick += (s, e) => { timer.Stop(); Hide(); };
        }

        public Rectangle TitleRectangle { get; set; }

        public Rectangle ContentRectangle { get; set; }

        protected override bool ShowWithoutActivation => true;

        /// <summary>
        /// The window takes the bitmap's size; pixels of transparencyColor are not drawn.
        /// </summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            BackgroundImage = image;
            Size = image.Size;
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            Bitmap bmp = new Bitmap(image);
            bmp.MakeTransparent(transparencyColor);
            closeBitmap = bmp;
            closeLocation = position;
        }

        /// <summary>
        /// Shows the popup: it appears over timeToShow ms, stays timeToStay ms and is gone after
        /// timeToHide ms more.
        /// </summary>
        public void Show(string strTitle, string strContent, int timeToShow, int timeToStay, int timeToHide)
        {
            titleText = strTitle ?? "";
            contentText = strContent ?? "";
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Invalidate();
            Show();
            timer.Stop();
            timer.Interval = Math.Max(1, timeToShow + timeToStay + timeToHide);
            timer.Start();
        }

        private Rectangle CloseRectangle =>
            closeBitmap == null ? Rectangle.Empty : new Rectangle(closeLocation, closeBitmap.Size);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (closeBitmap != null)
                e.Graphics.DrawImage(closeBitmap, CloseRectangle);
            using (Font titleFont = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, titleText, titleFont, TitleRectangle, ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, contentText, Font, ContentRectangle, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.WordBreak);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (CloseRectangle.Contains(e.Location))
                CloseClick?.Invoke(this, EventArgs.Empty);
            else if (ContentRectangle.Contains(e.Location))
                ContentClick?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
