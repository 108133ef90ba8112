/*
 * Draws a clickable user control whose caption is centred over a stretched background image. The
 * caption turns dim grey when the control is disabled, and setting ButtonText repaints the control
 * at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ControlLib.Properties;


namespace ControlLib
{
    public class KsButton : UserControl
    {
        String sText = "";
        bool _bDefaultPic = true;
        private IContainer components = null;
        /// <summary>
        /// ksPageGroup sets this to false on every KsButton it creates. Only the mouse enter and
        /// leave handlers read it.
        /// </summary>
        public bool bDefaultPic
        {
            get
            {
                return _bDefaultPic;
            }
            set
            {
                _bDefaultPic = value;
            }
        }
        public string ButtonText
        {
            get
            {
                return sText;
            }
            set
            {
                sText = value;
                // Refresh repaints synchronously, so the new caption appears without waiting for a
                // later invalidation.
                this.Refresh();
            }
        }
        public KsButton()
        {
            InitializeComponent();
        }
        private void DrawText(Graphics g)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            // Insets the text area 8 pixels at the top and left and 9 at the right and bottom. The
            // default 101x82 button therefore gives an 84x65 area for the centred text.
            Rectangle bouds = new Rectangle(8, 8, this.Width - 17, this.Height - 17);
            if (this.Enabled)
            {
                g.DrawString(ButtonText, this.Font, new SolidBrush(this.ForeColor), bouds, stringFormat);
            }
            else
            {
                // Disabled buttons ignore ForeColor and draw their text in dim grey.
                g.DrawString(ButtonText, this.Font,new SolidBrush(Color.DimGray), bouds, stringFormat);
            }
        }
        public void KsButton_Paint(object sender, PaintEventArgs e)
        {
            DrawText(e.Graphics);
        }
        
        public void KsButton_MouseEnter(object sender, EventArgs e)
        {
            if (bDefaultPic)
            {

            }
        }
        public void KsButton_MouseLeave(object sender, EventArgs e)
        {
            if (bDefaultPic)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks up Paint and the mouse handlers. Double buffering avoids flicker when the
        /// stretched background and the text are redrawn.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KsButton
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.BtnBg1;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.White;
            this.Margin = new Padding(4);
            this.Name = "KsButton";
            this.Size = new Size(101, 82);
            this.Paint += new PaintEventHandler(this.KsButton_Paint);
            this.MouseEnter += new EventHandler(this.KsButton_MouseEnter);
            this.MouseLeave += new EventHandler(this.KsButton_MouseLeave);
            this.ResumeLayout(false);
        }
    }

}
