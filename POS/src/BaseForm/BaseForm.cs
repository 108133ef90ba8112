using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForm
{
    /// <summary>
    /// Base of the POS dialogs: BaseLib.BaseForm with a title strip drawn across the top of the
    /// client area. Title (the form's Text), TitleColor and TitleFont set the text of the strip;
    /// docked controls sit below it.
    /// </summary>
    public class BaseForm : BaseLib.BaseForm
    {
        protected const int TitleHeight = 40;
        private Color cTitleColor = Color.White;
        private Font fTitleFont = new Font("宋体", 12F, FontStyle.Bold);

        public BaseForm()
        {
            this.Padding = new Padding(0, TitleHeight, 0, 0);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public Color TitleColor
        {
            get { return cTitleColor; }
            set { cTitleColor = value; Invalidate(); }
        }

        public Font TitleFont
        {
            get { return fTitleFont; }
            set { fTitleFont = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 153, 204)))
            {
                e.Graphics.FillRectangle(brush, 0, 0, this.ClientSize.Width, TitleHeight);
            }
            TextRenderer.DrawText(e.Graphics, this.Text, fTitleFont, new Rectangle(10, 0, this.ClientSize.Width - 10, TitleHeight), cTitleColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
