using HZH_Controls.Controls;
namespace POS
{
    partial class frmMainEtnry
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainEtnry));
            pnl_img = new ControlLib.NewPanel(components);
            pnl_cmd = new ControlLib.NewPanel(components);
            ucBtnExt1 = new UCBtnExt();
            pic_ShopLogo = new System.Windows.Forms.PictureBox();
            ucBtn_GotoMember = new UCBtnExt();
            ucBtn_Begin = new UCBtnExt();
            pic_DesktopAdvert = new System.Windows.Forms.PictureBox();
            pnl_img.SuspendLayout();
            pnl_cmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_ShopLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_DesktopAdvert).BeginInit();
            SuspendLayout();
            // 
            // pnl_img
            // 
            pnl_img.Controls.Add(pic_DesktopAdvert);
            pnl_img.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_img.Location = new System.Drawing.Point(0, 0);
            pnl_img.Name = "pnl_img";
            pnl_img.Size = new System.Drawing.Size(609, 515);
            pnl_img.TabIndex = 18;
            pnl_img.Text = "NewPanel";
            // 
            // pnl_cmd
            // 
            pnl_cmd.Controls.Add(ucBtnExt1);
            pnl_cmd.Controls.Add(pic_ShopLogo);
            pnl_cmd.Controls.Add(ucBtn_GotoMember);
            pnl_cmd.Controls.Add(ucBtn_Begin);
            pnl_cmd.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnl_cmd.Location = new System.Drawing.Point(0, 515);
            pnl_cmd.Name = "pnl_cmd";
            pnl_cmd.Size = new System.Drawing.Size(609, 195);
            pnl_cmd.TabIndex = 17;
            pnl_cmd.Text = "NewPanel";
            // 
            // ucBtnExt1
            // 
            ucBtnExt1.BackColor = System.Drawing.Color.Transparent;
            ucBtnExt1.BtnBackColor = System.Drawing.Color.Transparent;
            ucBtnExt1.BtnFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ucBtnExt1.BtnForeColor = System.Drawing.Color.FromArgb(63, 153, 127);
            ucBtnExt1.BtnText = "扫码离场";
            ucBtnExt1.ConerRadius = 8;
            ucBtnExt1.Cursor = System.Windows.Forms.Cursors.Hand;
            ucBtnExt1.EnabledMouseEffect = true;
            ucBtnExt1.FillColor = System.Drawing.Color.White;
            ucBtnExt1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ucBtnExt1.ForeColor = System.Drawing.Color.White;
            ucBtnExt1.IsRadius = true;
            ucBtnExt1.IsShowRect = true;
            ucBtnExt1.IsShowTips = false;
            ucBtnExt1.Location = new System.Drawing.Point(392, 130);
            ucBtnExt1.Margin = new System.Windows.Forms.Padding(0);
            ucBtnExt1.Name = "ucBtnExt1";
            ucBtnExt1.RectColor = System.Drawing.Color.FromArgb(63, 153, 127);
            ucBtnExt1.RectWidth = 1;
            ucBtnExt1.Size = new System.Drawing.Size(192, 55);
            ucBtnExt1.TabIndex = 19;
            ucBtnExt1.TabStop = false;
            ucBtnExt1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            ucBtnExt1.TipsText = "";
            ucBtnExt1.Visible = false;
            // 
            // pic_ShopLogo
            // 
            pic_ShopLogo.BackgroundImage = (System.Drawing.Image)resources.GetObject("pic_ShopLogo.BackgroundImage");
            pic_ShopLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pic_ShopLogo.Location = new System.Drawing.Point(264, 133);
            pic_ShopLogo.Name = "pic_ShopLogo";
            pic_ShopLogo.Size = new System.Drawing.Size(86, 50);
            pic_ShopLogo.TabIndex = 18;
            pic_ShopLogo.TabStop = false;
            // 
            // ucBtn_GotoMember
            // 
            ucBtn_GotoMember.BackColor = System.Drawing.Color.Transparent;
            ucBtn_GotoMember.BtnBackColor = System.Drawing.Color.Transparent;
            ucBtn_GotoMember.BtnFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ucBtn_GotoMember.BtnForeColor = System.Drawing.Color.FromArgb(63, 153, 127);
            ucBtn_GotoMember.BtnText = "我是会员";
            ucBtn_GotoMember.ConerRadius = 8;
            ucBtn_GotoMember.Cursor = System.Windows.Forms.Cursors.Hand;
            ucBtn_GotoMember.EnabledMouseEffect = true;
            ucBtn_GotoMember.FillColor = System.Drawing.Color.White;
            ucBtn_GotoMember.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ucBtn_GotoMember.ForeColor = System.Drawing.Color.White;
            ucBtn_GotoMember.IsRadius = true;
            ucBtn_GotoMember.IsShowRect = true;
            ucBtn_GotoMember.IsShowTips = false;
            ucBtn_GotoMember.Location = new System.Drawing.Point(24, 22);
            ucBtn_GotoMember.Margin = new System.Windows.Forms.Padding(0);
            ucBtn_GotoMember.Name = "ucBtn_GotoMember";
            ucBtn_GotoMember.RectColor = System.Drawing.Color.FromArgb(63, 153, 127);
            ucBtn_GotoMember.RectWidth = 1;
            ucBtn_GotoMember.Size = new System.Drawing.Size(181, 76);
            ucBtn_GotoMember.TabIndex = 17;
            ucBtn_GotoMember.TabStop = false;
            ucBtn_GotoMember.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            ucBtn_GotoMember.TipsText = "";
            ucBtn_GotoMember.BtnClick += ucBtn_GotoMember_BtnClick;
            // 
            // ucBtn_Begin
            // 
            ucBtn_Begin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ucBtn_Begin.BackColor = System.Drawing.Color.Transparent;
            ucBtn_Begin.BtnBackColor = System.Drawing.Color.Transparent;
            ucBtn_Begin.BtnFont = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ucBtn_Begin.BtnForeColor = System.Drawing.Color.White;
            ucBtn_Begin.BtnText = "开始购物";
            ucBtn_Begin.ConerRadius = 10;
            ucBtn_Begin.Cursor = System.Windows.Forms.Cursors.Hand;
            ucBtn_Begin.EnabledMouseEffect = true;
            ucBtn_Begin.FillColor = System.Drawing.Color.FromArgb(255, 85, 85);
            ucBtn_Begin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ucBtn_Begin.ForeColor = System.Drawing.Color.White;
            ucBtn_Begin.IsRadius = true;
            ucBtn_Begin.IsShowRect = false;
            ucBtn_Begin.IsShowTips = false;
            ucBtn_Begin.Location = new System.Drawing.Point(236, 20);
            ucBtn_Begin.Margin = new System.Windows.Forms.Padding(0);
            ucBtn_Begin.Name = "ucBtn_Begin";
            ucBtn_Begin.RectColor = System.Drawing.Color.Gainsboro;
            ucBtn_Begin.RectWidth = 1;
            ucBtn_Begin.Size = new System.Drawing.Size(348, 78);
            ucBtn_Begin.TabIndex = 16;
            ucBtn_Begin.TabStop = false;
            ucBtn_Begin.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            ucBtn_Begin.TipsText = "";
            ucBtn_Begin.BtnClick += ucBtn_Begin_BtnClick;
            // 
            // pic_DesktopAdvert
            // 
            pic_DesktopAdvert.Dock = System.Windows.Forms.DockStyle.Fill;
            pic_DesktopAdvert.Image = (System.Drawing.Image)resources.GetObject("pic_DesktopAdvert.Image");
            pic_DesktopAdvert.Location = new System.Drawing.Point(0, 0);
            pic_DesktopAdvert.Name = "pic_DesktopAdvert";
            pic_DesktopAdvert.Size = new System.Drawing.Size(609, 515);
            pic_DesktopAdvert.TabIndex = 2;
            pic_DesktopAdvert.TabStop = false;
            // 
            // frmMainEtnry
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(609, 710);
            Controls.Add(pnl_img);
            Controls.Add(pnl_cmd);
            Name = "frmMainEtnry";
            Text = "";
            Load += frmMainEtnry_Load;
            pnl_img.ResumeLayout(false);
            pnl_cmd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pic_ShopLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_DesktopAdvert).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private UCBtnExt ucBtn_Begin;
        private NewPanel pnl_cmd;
        private NewPanel pnl_img;
        private UCBtnExt ucBtn_GotoMember;
        private System.Windows.Forms.PictureBox pic_ShopLogo;
        private UCBtnExt ucBtnExt1;
        private System.Windows.Forms.PictureBox pic_DesktopAdvert;
    }
}
