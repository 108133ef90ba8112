using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// A goods button of the touch page: picture at the top, name and price below it.
    /// ksPageGroup fills the labels and takes clicks from them.
    /// </summary>
    public class KsGoodsButton : KsButton
    {
        public Label lbName;
        public Label lbPrice;
        public PictureBox picGoods;

        public KsGoodsButton()
        {
            this.picGoods = new PictureBox();
            this.lbName = new Label();
            this.lbPrice = new Label();
            this.BackgroundImage = Properties.Resources.Box_bg;
            this.picGoods.BackColor = Color.Transparent;
            this.picGoods.BackgroundImageLayout = ImageLayout.Zoom;
            this.picGoods.SetBounds(0, 0, this.Width, this.Height / 2);
            this.lbName.BackColor = Color.Transparent;
            this.lbName.TextAlign = ContentAlignment.MiddleCenter;
            this.lbName.SetBounds(0, this.Height / 2, this.Width, this.Height / 4);
            this.lbPrice.BackColor = Color.Transparent;
            this.lbPrice.ForeColor = Color.Yellow;
            this.lbPrice.TextAlign = ContentAlignment.MiddleCenter;
            this.lbPrice.SetBounds(0, this.Height * 3 / 4, this.Width, this.Height / 4);
            this.picGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.lbName.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.lbPrice.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.Controls.Add(this.picGoods);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbPrice);
        }
    }
}
