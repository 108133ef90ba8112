using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// The goods button of the AI list: number, name and price beside a picture, over a
    /// background label (lbParent) that takes clicks on the rest of the face.
    /// </summary>
    public class KsGoodsButtonXP : KsButton
    {
        public Label lbParent;
        public Label lbNumber;
        public Label lbName;
        public Label lbPrice;
        public PictureBox picGoods;

        public KsGoodsButtonXP()
        {
            this.lbParent = new Label();
            this.lbNumber = new Label();
            this.lbName = new Label();
            this.lbPrice = new Label();
            this.picGoods = new PictureBox();
            int w = this.Width, h = this.Height;
            this.picGoods.BackgroundImageLayout = ImageLayout.Zoom;
            this.picGoods.BackColor = Color.Transparent;
            this.picGoods.SetBounds(0, 0, h, h);
            this.lbNumber.SetBounds(h, 0, w - h, h / 3);
            this.lbName.SetBounds(h, h / 3, w - h, h / 3);
            this.lbPrice.SetBounds(h, h * 2 / 3, w - h, h / 3);
            this.lbPrice.ForeColor = Color.Yellow;
            foreach (Label lb in new Label[] { this.lbNumber, this.lbName, this.lbPrice })
            {
                lb.BackColor = Color.Transparent;
                lb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            this.lbParent.BackColor = Color.Transparent;
            this.lbParent.Dock = DockStyle.Fill;
            this.Controls.Add(this.picGoods);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbParent);
        }
    }
}
