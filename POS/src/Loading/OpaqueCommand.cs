using System;
using System.Drawing;
using System.Windows.Forms;

namespace Loading
{
    /// <summary>
    /// Lays a semi-transparent layer over a control while work runs, so the control cannot be
    /// clicked; optionally with the loading picture in the middle.
    /// </summary>
    public class OpaqueCommand
    {
        private OpaqueLayer m_OpaqueLayer = null;

        /// <summary>
        /// Shows the layer over control. alpha is the layer's opacity, 0 (clear) to 255 (solid).
        /// </summary>
        public void ShowOpaqueLayer(Control control, float alpha, bool showLoadingImage)
        {
            HideOpaqueLayer();
            m_OpaqueLayer = new OpaqueLayer((int)Math.Max(0, Math.Min(255, alpha)), showLoadingImage);
            m_OpaqueLayer.Dock = DockStyle.Fill;
            control.Controls.Add(m_OpaqueLayer);
            m_OpaqueLayer.BringToFront();
            // The callers then work on the UI thread, so the layer is painted at once.
            m_OpaqueLayer.Refresh();
        }

        public void HideOpaqueLayer()
        {
            if (m_OpaqueLayer == null) return;
            if (m_OpaqueLayer.Parent != null) m_OpaqueLayer.Parent.Controls.Remove(m_OpaqueLayer);
            m_OpaqueLayer.Dispose();
            m_OpaqueLayer = null;
        }

        private class OpaqueLayer : Control
        {
            private readonly Image img;

            public OpaqueLayer(int alpha, bool showLoadingImage)
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
                this.BackColor = Color.FromArgb(alpha, Color.Gray);
                if (showLoadingImage) img = POS.Properties.Resources.Loading;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (img == null) return;
                e.Graphics.DrawImage(img, (Width - img.Width) / 2, (Height - img.Height) / 2, img.Width, img.Height);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && img != null) img.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
