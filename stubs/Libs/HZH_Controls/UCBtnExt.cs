// Stand-in for HZHControls (HZH_Controls.dll): Controls.UCBtnExt, a rounded, filled button with an
// optional border and tip text. Only the designer properties the forms set and BtnClick are here.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class UCBtnExt : UserControl
    {
        private Color btnBackColor = Color.Transparent;
        private Font btnFont = new Font("微软雅黑", 12F);
        private Color btnForeColor = Color.White;
        private string btnText = "";
        private int conerRadius = 5;
        private Color fillColor = Color.FromArgb(255, 85, 85);
        private bool isRadius = true;
        private bool isShowRect = true;
        private bool isShowTips;
        private Color rectColor = Color.Gainsboro;
        private int rectWidth = 1;
        private Color tipsColor = Color.FromArgb(232, 30, 99);
        private string tipsText = "";
        private bool mouseIn;

        public event EventHandler BtnClick;

        public UCBtnExt()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            Size = new Size(184, 60);
            Cursor = Cursors.Hand;
        }

        public Color BtnBackColor { get { return btnBackColor; } set { btnBackColor = value; Invalidate(); } }

        public Font BtnFont { get { return btnFont; } set { btnFont = value; Invalidate(); } }

        public Color BtnForeColor { get { return btnForeColor; } set { btnForeColor = value; Invalidate(); } }

        public string BtnText { get { return btnText; } set { btnText = value ?? ""; Invalidate(); } }

        public int ConerRadius { get { return conerRadius; } set { conerRadius = value; Invalidate(); } }

        /// <summary>
        /// Lightens the fill while the mouse is over the button.
        /// </summary>
        public bool EnabledMouseEffect { get; set; }

        public Color FillColor { get { return fillColor; } set { fillColor = value; Invalidate(); } }

        public bool IsRadius { get { return isRadius; } set { isRadius = value; Invalidate(); } }

        public bool IsShowRect { get { return isShowRect; } set { isShowRect = value; Invalidate(); } }

        public bool IsShowTips { get { return isShowTips; } set { isShowTips = value; Invalidate(); } }

        public Color RectColor { get { return rectColor; } set { rectColor = value; Invalidate(); } }

        public int RectWidth { get { return rectWidth; } set { rectWidth = value; Invalidate(); } }

        public Color TipsColor { get { return tipsColor; } set { tipsColor = value; Invalidate(); } }

        public string TipsText { get { return tipsText; } set { tipsText = value ?? ""; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIn = false;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && Enabled)
                BtnClick?.Invoke(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (btnBackColor != Color.Transparent)
                g.Clear(btnBackColor);

            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = ButtonPath(rect))
            {
                Color fill = fillColor;
                if (!Enabled)
                    fill = Color.FromArgb(200, 200, 200);
                else if (EnabledMouseEffect && mouseIn)
                    fill = ControlPaint.Light(fillColor, 0.2f);
                using (SolidBrush brush = new SolidBrush(fill))
                    g.FillPath(brush, path);
                if (isShowRect && rectWidth > 0)
                    using (Pen pen = new Pen(rectColor, rectWidth))
                        g.DrawPath(pen, path);
            }
            TextRenderer.DrawText(g, btnText, btnFont, ClientRectangle, btnForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            if (isShowTips && tipsText != "")
            {
                Size sz = TextRenderer.MeasureText(tipsText, Font);
                int d = Math.Max(sz.Width, sz.Height) + 2;
                Rectangle tip = new Rectangle(Width - d - 1, 0, d, d);
                using (SolidBrush brush = new SolidBrush(tipsColor))
                    g.FillEllipse(brush, tip);
                TextRenderer.DrawText(g, tipsText, Font, tip, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private GraphicsPath ButtonPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(conerRadius * 2, Math.Min(rect.Width, rect.Height));
            if (!isRadius || d <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
