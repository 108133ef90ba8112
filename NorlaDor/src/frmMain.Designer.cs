namespace NorlaDor
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lbl_msg = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tm_exchange = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsm_file = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_downfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_hosturl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_clearmsg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_checktotal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_star = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_exitsys = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tsm_ClearGoodsImg = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Location = new System.Drawing.Point(5, 8);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(29, 12);
            this.lbl_msg.TabIndex = 1;
            this.lbl_msg.Text = "提示";
            this.lbl_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 25);
            this.progressBar1.Maximum = 27;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(513, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(524, 282);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "数据控制台";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUp,
            this.tsExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 48);
            // 
            // tsUp
            // 
            this.tsUp.Name = "tsUp";
            this.tsUp.Size = new System.Drawing.Size(136, 22);
            this.tsUp.Text = "显示主界面";
            this.tsUp.Click += new System.EventHandler(this.tsUp_Click);
            // 
            // tsExit
            // 
            this.tsExit.Name = "tsExit";
            this.tsExit.Size = new System.Drawing.Size(136, 22);
            this.tsExit.Text = "退出";
            this.tsExit.Click += new System.EventHandler(this.tsExit_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_file,
            this.tsm_star,
            this.tsm_stop,
            this.tsm_exitsys});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(524, 25);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsm_file
            // 
            this.tsm_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_downfile,
            this.toolStripMenuItem1,
            this.tsm_hosturl,
            this.tsm_ClearGoodsImg,
            this.tsm_clearmsg,
            this.tsm_checktotal,
            this.toolStripMenuItem2,
            this.tsm_Exit});
            this.tsm_file.Name = "tsm_file";
            this.tsm_file.Size = new System.Drawing.Size(58, 21);
            this.tsm_file.Text = "文件(&F)";
            // 
            // tsm_downfile
            // 
            this.tsm_downfile.Name = "tsm_downfile";
            this.tsm_downfile.Size = new System.Drawing.Size(180, 22);
            this.tsm_downfile.Text = "下载升级包";
            this.tsm_downfile.Click += new System.EventHandler(this.tsm_downfile_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // tsm_hosturl
            // 
            this.tsm_hosturl.Name = "tsm_hosturl";
            this.tsm_hosturl.Size = new System.Drawing.Size(180, 22);
            this.tsm_hosturl.Text = "服务器信息";
            this.tsm_hosturl.Click += new System.EventHandler(this.tsm_hosturl_Click);
            // 
            // tsm_clearmsg
            // 
            this.tsm_clearmsg.Name = "tsm_clearmsg";
            this.tsm_clearmsg.Size = new System.Drawing.Size(180, 22);
            this.tsm_clearmsg.Text = "清空日志";
            this.tsm_clearmsg.Click += new System.EventHandler(this.tsm_clearmsg_Click);
            // 
            // tsm_checktotal
            // 
            this.tsm_checktotal.Name = "tsm_checktotal";
            this.tsm_checktotal.Size = new System.Drawing.Size(180, 22);
            this.tsm_checktotal.Text = "校验次卡库存";
            this.tsm_checktotal.Click += new System.EventHandler(this.tsm_checktotal_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
            // 
            // tsm_Exit
            // 
            this.tsm_Exit.Name = "tsm_Exit";
            this.tsm_Exit.Size = new System.Drawing.Size(180, 22);
            this.tsm_Exit.Text = "退出(&E)";
            this.tsm_Exit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // tsm_star
            // 
            this.tsm_star.Name = "tsm_star";
            this.tsm_star.Size = new System.Drawing.Size(85, 21);
            this.tsm_star.Text = "同步数据(&G)";
            this.tsm_star.Click += new System.EventHandler(this.tsm_star_Click);
            // 
            // tsm_stop
            // 
            this.tsm_stop.Name = "tsm_stop";
            this.tsm_stop.Size = new System.Drawing.Size(59, 21);
            this.tsm_stop.Text = "停止(&T)";
            this.tsm_stop.Click += new System.EventHandler(this.tsm_stop_Click);
            // 
            // tsm_exitsys
            // 
            this.tsm_exitsys.Name = "tsm_exitsys";
            this.tsm_exitsys.Size = new System.Drawing.Size(59, 21);
            this.tsm_exitsys.Text = "关闭(&E)";
            this.tsm_exitsys.Click += new System.EventHandler(this.btExit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 295);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lbl_msg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 307);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 55);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(524, 282);
            this.panel2.TabIndex = 7;
            // 
            // tsm_ClearGoodsImg
            // 
            this.tsm_ClearGoodsImg.Name = "tsm_ClearGoodsImg";
            this.tsm_ClearGoodsImg.Size = new System.Drawing.Size(180, 22);
            this.tsm_ClearGoodsImg.Text = "清空下载图片记录";
            this.tsm_ClearGoodsImg.Click += new System.EventHandler(this.tsm_ClearGoodsImg_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 362);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据控制台";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Timer tm_exchange;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsUp;
        private System.Windows.Forms.ToolStripMenuItem tsExit;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsm_file;
        private System.Windows.Forms.ToolStripMenuItem tsm_downfile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsm_Exit;
        private System.Windows.Forms.ToolStripMenuItem tsm_hosturl;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsm_clearmsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem tsm_star;
        private System.Windows.Forms.ToolStripMenuItem tsm_stop;
        private System.Windows.Forms.ToolStripMenuItem tsm_exitsys;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem tsm_checktotal;
        private System.Windows.Forms.ToolStripMenuItem tsm_ClearGoodsImg;
    }
}
