namespace POS.frmWin
{
    partial class frmConfirmDeposite
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_OrderList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.充值类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.支付方式 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.次卡名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.订单状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRecharge = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnRefund = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pnl_From = new ControlLib.NewPanel(this.components);
            this.btn_SetClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OrderList)).BeginInit();
            this.pnl_From.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_OrderList
            // 
            this.dgv_OrderList.AllowUserToAddRows = false;
            this.dgv_OrderList.AllowUserToResizeRows = false;
            this.dgv_OrderList.BackgroundColor = System.Drawing.Color.White;
            this.dgv_OrderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_OrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_OrderList.ColumnHeadersHeight = 30;
            this.dgv_OrderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn36,
            this.充值类型,
            this.支付方式,
            this.dataGridViewTextBoxColumn28,
            this.次卡名称,
            this.订单状态,
            this.btnRecharge,
            this.btnRefund});
            this.dgv_OrderList.Location = new System.Drawing.Point(3, 3);
            this.dgv_OrderList.MultiSelect = false;
            this.dgv_OrderList.Name = "dgv_OrderList";
            this.dgv_OrderList.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_OrderList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_OrderList.RowHeadersVisible = false;
            this.dgv_OrderList.RowTemplate.Height = 35;
            this.dgv_OrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_OrderList.Size = new System.Drawing.Size(869, 391);
            this.dgv_OrderList.TabIndex = 42;
            this.dgv_OrderList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_OrderList_CellContentClick);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "KInterID";
            this.dataGridViewTextBoxColumn5.HeaderText = "KInterID";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "mDate";
            this.dataGridViewTextBoxColumn8.HeaderText = "时间";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "FBillNo";
            this.dataGridViewTextBoxColumn7.HeaderText = "单号";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 130;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "UserName";
            this.dataGridViewTextBoxColumn36.HeaderText = "会员姓名";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            this.dataGridViewTextBoxColumn36.Width = 80;
            // 
            // 充值类型
            // 
            this.充值类型.DataPropertyName = "mDataType";
            this.充值类型.HeaderText = "充值类型";
            this.充值类型.Name = "充值类型";
            this.充值类型.ReadOnly = true;
            this.充值类型.Visible = false;
            this.充值类型.Width = 80;
            // 
            // 支付方式
            // 
            this.支付方式.DataPropertyName = "mpayname";
            this.支付方式.HeaderText = "支付方式";
            this.支付方式.Name = "支付方式";
            this.支付方式.ReadOnly = true;
            this.支付方式.Width = 80;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "mActualAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "#0.00##";
            this.dataGridViewTextBoxColumn28.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn28.HeaderText = "充值金额";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Width = 70;
            // 
            // 次卡名称
            // 
            this.次卡名称.DataPropertyName = "FMemberTimeID";
            this.次卡名称.HeaderText = "次卡名称";
            this.次卡名称.Name = "次卡名称";
            this.次卡名称.ReadOnly = true;
            this.次卡名称.Width = 120;
            // 
            // 订单状态
            // 
            this.订单状态.DataPropertyName = "FStatusName";
            this.订单状态.HeaderText = "订单状态";
            this.订单状态.Name = "订单状态";
            this.订单状态.ReadOnly = true;
            this.订单状态.Width = 90;
            // 
            // btnRecharge
            // 
            this.btnRecharge.DataPropertyName = "FBtn1";
            this.btnRecharge.HeaderText = "";
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.ReadOnly = true;
            this.btnRecharge.Width = 90;
            // 
            // btnRefund
            // 
            this.btnRefund.DataPropertyName = "FBtn2";
            this.btnRefund.HeaderText = "";
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.ReadOnly = true;
            this.btnRefund.Width = 90;
            // 
            // pnl_From
            // 
            this.pnl_From.Controls.Add(this.btn_SetClear);
            this.pnl_From.Controls.Add(this.dgv_OrderList);
            this.pnl_From.Location = new System.Drawing.Point(6, 51);
            this.pnl_From.Name = "pnl_From";
            this.pnl_From.Size = new System.Drawing.Size(875, 442);
            this.pnl_From.TabIndex = 43;
            this.pnl_From.Text = "NewPanel";
            // 
            // btn_SetClear
            // 
            this.btn_SetClear.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btn_SetClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SetClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SetClear.FlatAppearance.BorderSize = 0;
            this.btn_SetClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SetClear.ForeColor = System.Drawing.Color.White;
            this.btn_SetClear.Location = new System.Drawing.Point(16, 400);
            this.btn_SetClear.Name = "btn_SetClear";
            this.btn_SetClear.Size = new System.Drawing.Size(152, 38);
            this.btn_SetClear.TabIndex = 43;
            this.btn_SetClear.Text = "清除全部未完成订单";
            this.btn_SetClear.UseVisualStyleBackColor = true;
            this.btn_SetClear.Click += new System.EventHandler(this.btn_SetClear_Click);
            // 
            // frmConfirmDeposite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 498);
            this.Controls.Add(this.pnl_From);
            this.MinimizeBox = false;
            this.Name = "frmConfirmDeposite";
            this.ShowInTaskbar = false;
            this.Title = "充值未完成列表";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.Load += new System.EventHandler(this.frmConfirmDeposite_Load);
            this.Controls.SetChildIndex(this.pnl_From, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OrderList)).EndInit();
            this.pnl_From.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgv_OrderList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn 充值类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 支付方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn 次卡名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 订单状态;
        private System.Windows.Forms.DataGridViewButtonColumn btnRecharge;
        private System.Windows.Forms.DataGridViewButtonColumn btnRefund;
        private NewPanel pnl_From;
        private System.Windows.Forms.Button btn_SetClear;
    }
}
