using BaseLib;

namespace POS
{
    partial class frmMainWin : BaseLib.BaseForm
    {
        /// <summary>
        /// 设计器必需的方法－不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "F2",
            "整单退货"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "F3",
            "单品退货"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "F4",
            "赠送"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "F5",
            "商品查询"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "F6",
            "取消"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "F7",
            "会员"}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "F8",
            "弹箱钱"}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "F9",
            "移至扫描商品"}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "F10",
            "交班"}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "F11",
            "挂单"}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "F12",
            "取单"}, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
            "*",
            "修改数量"}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {
            "Home",
            "修改单价"}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {
            "End",
            "修改金额"}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
            "=",
            "整单打折"}, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
            "/",
            "单品打折"}, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
            "Delete",
            "删行"}, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
            "+",
            "补打小票"}, -1);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {
            "Insert",
            "其它"}, -1);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] {
            "PageDown",
            "导购员"}, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] {
            "Enter",
            "结算"}, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] {
            "Esc",
            "退出"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainWin));
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.tsSyn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.其它功能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmr_runDataEx = new System.Windows.Forms.Timer(this.components);
            this.met_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_SetNetStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi_ProSales = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi_orderlist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi_logs = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi_helps = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.binMaster = new System.Windows.Forms.BindingSource(this.components);
            this.binRsPos = new System.Windows.Forms.BindingSource(this.components);
            this.pnlData = new ControlLib.NewPanel(this.components);
            this.pnlData_Grid = new ControlLib.NewPanel(this.components);
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.mEntryNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ggxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFCode1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFDisAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFReduceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFDiscount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFLast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lvw_Help = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pnlGoods_Btn = new ControlLib.NewPanel(this.components);
            this.btn_TimeSet = new ControlLib.KsButton();
            this.btn_Memu1 = new System.Windows.Forms.Button();
            this.kbt_Others = new ControlLib.KsButton();
            this.pnlChange = new ControlLib.NewPanel(this.components);
            this.pnlChange1 = new ControlLib.NewPanel(this.components);
            this.lblLast = new System.Windows.Forms.Label();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlData_Footer = new ControlLib.NewPanel(this.components);
            this.btn_Discount = new System.Windows.Forms.Button();
            this.btn_CencelBill = new System.Windows.Forms.Button();
            this.btn_DelRow = new System.Windows.Forms.Button();
            this.btn_RowEdit = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlData_FooterQty = new ControlLib.NewPanel(this.components);
            this.pnlData_FooterQty2 = new ControlLib.NewPanel(this.components);
            this.btnClearingZero = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_SendQty = new System.Windows.Forms.Button();
            this.lblScaleQty = new System.Windows.Forms.Label();
            this.pnlData_FooterQty1 = new ControlLib.NewPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_LineQty = new ControlLib.NewPanel(this.components);
            this.lblAmount = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.lbQty = new System.Windows.Forms.Label();
            this.btn_NewBill = new System.Windows.Forms.Button();
            this.txtGetQty = new System.Windows.Forms.TextBox();
            this.txtTotalAmt = new System.Windows.Forms.TextBox();
            this.pnlData_FooterBtn = new ControlLib.NewPanel(this.components);
            this.btn_Discount1 = new System.Windows.Forms.Button();
            this.btn_CencelBill1 = new System.Windows.Forms.Button();
            this.btn_DelRow1 = new System.Windows.Forms.Button();
            this.btn_RowEdit1 = new System.Windows.Forms.Button();
            this.pnlGoods = new ControlLib.NewPanel(this.components);
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.btnBigNext = new ControlLib.KsButton();
            this.btnBigPre = new ControlLib.KsButton();
            this.pcType = new ControlLib.ksPageGroup();
            this.ksButton3 = new ControlLib.KsButton();
            this.ksButton4 = new ControlLib.KsButton();
            this.pcSmallType = new ControlLib.ksPageGroup();
            this.btnGoodsNext = new ControlLib.KsButton();
            this.pcGoods = new ControlLib.ksPageGroup();
            this.btnGoodsPre = new ControlLib.KsButton();
            this.pnlCommand = new ControlLib.NewPanel(this.components);
            this.panel3 = new ControlLib.NewPanel(this.components);
            this.lbl_RealAmount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new ControlLib.NewPanel(this.components);
            this.lbl_Employee = new System.Windows.Forms.Label();
            this.btn_GetEmployee = new System.Windows.Forms.Button();
            this.txt_Employee = new ControlLib.WaterTextBox();
            this.pnl_Member = new ControlLib.NewPanel(this.components);
            this.lbl_MmbPhone = new System.Windows.Forms.Label();
            this.lbl_MmbQty = new System.Windows.Forms.Label();
            this.btn_SetDepositTime = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_MmbIntg = new System.Windows.Forms.Label();
            this.lbl_MmbAmount = new System.Windows.Forms.Label();
            this.lbl_MmbName = new System.Windows.Forms.Label();
            this.btn_SetIntegral = new System.Windows.Forms.Button();
            this.btn_SetDeposit = new System.Windows.Forms.Button();
            this.btn_GetMemberInfo = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_GetMember = new System.Windows.Forms.Button();
            this.txtCardNo = new ControlLib.WaterTextBox();
            this.panel1 = new ControlLib.NewPanel(this.components);
            this.btn_GetGoods = new System.Windows.Forms.Button();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.lbTip = new System.Windows.Forms.Label();
            this.pnlHead = new ControlLib.NewPanel(this.components);
            this.pic_WSStatus = new System.Windows.Forms.PictureBox();
            this.btn_Memu = new System.Windows.Forms.Button();
            this.pnl_toolbar = new ControlLib.NewPanel(this.components);
            this.btn_SetClass = new System.Windows.Forms.Button();
            this.btn_MemberTime = new System.Windows.Forms.Button();
            this.btn_NewMember = new System.Windows.Forms.Button();
            this.btn_GetGoodsInfo = new System.Windows.Forms.Button();
            this.btn_PosBill = new System.Windows.Forms.Button();
            this.btnOther = new System.Windows.Forms.Button();
            this.btn_GetSaleProm = new System.Windows.Forms.Button();
            this.btn_Reback = new System.Windows.Forms.Button();
            this.btnExit = new ControlLib.KsButton();
            this.pic_TopLine = new System.Windows.Forms.PictureBox();
            this.btnVIP = new ControlLib.KsButton();
            this.pcb_Logo = new System.Windows.Forms.PictureBox();
            this.btnWebMain = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbl_ShopName = new System.Windows.Forms.Label();
            this.lbl_Casher = new System.Windows.Forms.Label();
            this.pnl_advert = new ControlLib.NewPanel(this.components);
            this.btnSetHand = new ControlLib.KsButton();
            this.btn_exit = new ControlLib.KsButton();
            this.btnSalePromList = new ControlLib.KsButton();
            this.btnPosBill = new ControlLib.KsButton();
            this.btnOpenPort = new System.Windows.Forms.Button();
            this.lblScaleQty1 = new System.Windows.Forms.Label();
            this.btnOpenAI = new System.Windows.Forms.Button();
            this.btn_Zeroing = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btn_GoodsOne = new ControlLib.KsButton();
            this.btnPrintLable = new System.Windows.Forms.Button();
            this.btnAddMember = new System.Windows.Forms.Button();
            this.btnGetGoodsInfo = new System.Windows.Forms.Button();
            this.btnGetForFace = new System.Windows.Forms.Button();
            this.pnl_MallBill = new ControlLib.NewPanel(this.components);
            this.grid_MallBill = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FBillNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binMallBillList = new System.Windows.Forms.BindingSource(this.components);
            this.chb_UnTip = new System.Windows.Forms.CheckBox();
            this.btn_hidemallbill = new System.Windows.Forms.Button();
            this.tsm_ContactUs = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu.SuspendLayout();
            this.met_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binRsPos)).BeginInit();
            this.pnlData.SuspendLayout();
            this.pnlData_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            this.pnlGoods_Btn.SuspendLayout();
            this.pnlChange.SuspendLayout();
            this.pnlChange1.SuspendLayout();
            this.pnlData_Footer.SuspendLayout();
            this.pnlData_FooterQty.SuspendLayout();
            this.pnlData_FooterQty2.SuspendLayout();
            this.pnlData_FooterQty1.SuspendLayout();
            this.pnlData_FooterBtn.SuspendLayout();
            this.pnlGoods.SuspendLayout();
            this.pnlCommand.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnl_Member.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_WSStatus)).BeginInit();
            this.pnl_toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TopLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Logo)).BeginInit();
            this.pnl_MallBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_MallBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binMallBillList)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrStatus
            // 
            this.tmrStatus.Enabled = true;
            this.tmrStatus.Interval = 180000;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // tsSyn
            // 
            this.tsSyn.Name = "tsSyn";
            this.tsSyn.Size = new System.Drawing.Size(32, 19);
            // 
            // tsExit
            // 
            this.tsExit.Name = "tsExit";
            this.tsExit.Size = new System.Drawing.Size(32, 19);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.其它功能ToolStripMenuItem,
            this.退出系统ToolStripMenuItem});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(125, 48);
            // 
            // 其它功能ToolStripMenuItem
            // 
            this.其它功能ToolStripMenuItem.Name = "其它功能ToolStripMenuItem";
            this.其它功能ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.其它功能ToolStripMenuItem.Text = "其它功能";
            this.其它功能ToolStripMenuItem.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // 退出系统ToolStripMenuItem
            // 
            this.退出系统ToolStripMenuItem.Name = "退出系统ToolStripMenuItem";
            this.退出系统ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.退出系统ToolStripMenuItem.Text = "退出系统";
            this.退出系统ToolStripMenuItem.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tmr_runDataEx
            // 
            this.tmr_runDataEx.Interval = 60000;
            // 
            // met_Menu
            // 
            this.met_Menu.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.met_Menu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.met_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_Refresh,
            this.tsm_ContactUs,
            this.tsm_SetNetStatus,
            this.tmi_ProSales,
            this.tmi_orderlist,
            this.tmi_logs,
            this.tmi_helps,
            this.tmi_Exit});
            this.met_Menu.Name = "met_ChangePsd";
            this.met_Menu.Size = new System.Drawing.Size(178, 218);
            this.met_Menu.Text = "修改密码";
            // 
            // tsm_Refresh
            // 
            this.tsm_Refresh.Name = "tsm_Refresh";
            this.tsm_Refresh.Size = new System.Drawing.Size(177, 24);
            this.tsm_Refresh.Text = "刷新";
            this.tsm_Refresh.Click += new System.EventHandler(this.tsm_Refresh_Click);
            // 
            // tsm_SetNetStatus
            // 
            this.tsm_SetNetStatus.Name = "tsm_SetNetStatus";
            this.tsm_SetNetStatus.Size = new System.Drawing.Size(177, 24);
            this.tsm_SetNetStatus.Text = "连接网络";
            this.tsm_SetNetStatus.Click += new System.EventHandler(this.tsm_SetNetStatus_Click);
            // 
            // tmi_ProSales
            // 
            this.tmi_ProSales.Name = "tmi_ProSales";
            this.tmi_ProSales.Size = new System.Drawing.Size(177, 24);
            this.tmi_ProSales.Text = "促销活动";
            this.tmi_ProSales.Click += new System.EventHandler(this.btn_GetSaleProm_Click);
            // 
            // tmi_orderlist
            // 
            this.tmi_orderlist.Name = "tmi_orderlist";
            this.tmi_orderlist.Size = new System.Drawing.Size(177, 24);
            this.tmi_orderlist.Text = "商城订单";
            this.tmi_orderlist.Click += new System.EventHandler(this.btn_NewBill_Click);
            // 
            // tmi_logs
            // 
            this.tmi_logs.Name = "tmi_logs";
            this.tmi_logs.Size = new System.Drawing.Size(177, 24);
            this.tmi_logs.Text = "查看日志";
            this.tmi_logs.Click += new System.EventHandler(this.tmi_logs_Click);
            // 
            // tmi_helps
            // 
            this.tmi_helps.Name = "tmi_helps";
            this.tmi_helps.Size = new System.Drawing.Size(177, 24);
            this.tmi_helps.Text = "快捷键说明 (F1)";
            this.tmi_helps.Visible = false;
            this.tmi_helps.Click += new System.EventHandler(this.tmi_helps_Click);
            // 
            // tmi_Exit
            // 
            this.tmi_Exit.Name = "tmi_Exit";
            this.tmi_Exit.Size = new System.Drawing.Size(177, 24);
            this.tmi_Exit.Text = "退出系统";
            this.tmi_Exit.Click += new System.EventHandler(this.tmi_Exit_Click);
            // 
            // binDetail
            // 
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.pnlData_Grid);
            this.pnlData.Controls.Add(this.pnlGoods_Btn);
            this.pnlData.Controls.Add(this.pnlChange);
            this.pnlData.Controls.Add(this.pnlData_Footer);
            this.pnlData.Controls.Add(this.pnlData_FooterBtn);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlData.ForeColor = System.Drawing.Color.Black;
            this.pnlData.Location = new System.Drawing.Point(0, 90);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(503, 460);
            this.pnlData.TabIndex = 16;
            this.pnlData.Text = "NewPanel";
            // 
            // pnlData_Grid
            // 
            this.pnlData_Grid.Controls.Add(this.gridPos);
            this.pnlData_Grid.Controls.Add(this.lvw_Help);
            this.pnlData_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlData_Grid.Location = new System.Drawing.Point(0, 59);
            this.pnlData_Grid.Name = "pnlData_Grid";
            this.pnlData_Grid.Size = new System.Drawing.Size(503, 198);
            this.pnlData_Grid.TabIndex = 21;
            this.pnlData_Grid.Text = "NewPanel";
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(244)))), ((int)(((byte)(253)))));
            this.gridPos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridPos.AutoGenerateColumns = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.White;
            this.gridPos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridPos.ColumnHeadersHeight = 36;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mEntryNO,
            this.mFNumber,
            this.mFCode,
            this.mFName,
            this.ggxh,
            this.mUnitName,
            this.mFQty,
            this.mFPrice,
            this.mFDiscount,
            this.mFActualPrice,
            this.mFActualAmount,
            this.mFAmount,
            this.mFCode1,
            this.mFDisAmount,
            this.mFReduceAmount,
            this.mFDiscount2,
            this.mFLast});
            this.gridPos.ContextMenuStrip = this.cmsMenu;
            this.gridPos.DataSource = this.binDetail;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPos.DefaultCellStyle = dataGridViewCellStyle7;
            this.gridPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPos.GridColor = System.Drawing.SystemColors.Control;
            this.gridPos.Location = new System.Drawing.Point(0, 0);
            this.gridPos.MultiSelect = false;
            this.gridPos.Name = "gridPos";
            this.gridPos.ReadOnly = true;
            this.gridPos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gridPos.RowHeadersVisible = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridPos.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.gridPos.RowTemplate.Height = 45;
            this.gridPos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPos.Size = new System.Drawing.Size(503, 198);
            this.gridPos.TabIndex = 16;
            this.gridPos.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gridPos_ColumnWidthChanged);
            this.gridPos.SelectionChanged += new System.EventHandler(this.gridPos_SelectionChanged);
            this.gridPos.SizeChanged += new System.EventHandler(this.gridPos_SizeChanged);
            this.gridPos.DoubleClick += new System.EventHandler(this.btn_RowEdit_Click);
            // 
            // mEntryNO
            // 
            this.mEntryNO.DataPropertyName = "mEntryNO";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mEntryNO.DefaultCellStyle = dataGridViewCellStyle13;
            this.mEntryNO.HeaderText = "序号";
            this.mEntryNO.Name = "mEntryNO";
            this.mEntryNO.ReadOnly = true;
            this.mEntryNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mEntryNO.Width = 50;
            // 
            // mFNumber
            // 
            this.mFNumber.DataPropertyName = "mFNumber";
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mFNumber.DefaultCellStyle = dataGridViewCellStyle14;
            this.mFNumber.HeaderText = "商品编码";
            this.mFNumber.Name = "mFNumber";
            this.mFNumber.ReadOnly = true;
            this.mFNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFNumber.Visible = false;
            // 
            // mFCode
            // 
            this.mFCode.DataPropertyName = "mFCode";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mFCode.DefaultCellStyle = dataGridViewCellStyle15;
            this.mFCode.HeaderText = "商品条码";
            this.mFCode.Name = "mFCode";
            this.mFCode.ReadOnly = true;
            this.mFCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFCode.Width = 160;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mFName.DefaultCellStyle = dataGridViewCellStyle16;
            this.mFName.HeaderText = "商品名称";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFName.Width = 200;
            // 
            // ggxh
            // 
            this.ggxh.DataPropertyName = "ggxh";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ggxh.DefaultCellStyle = dataGridViewCellStyle17;
            this.ggxh.HeaderText = "规格型号";
            this.ggxh.Name = "ggxh";
            this.ggxh.ReadOnly = true;
            this.ggxh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ggxh.Visible = false;
            // 
            // mUnitName
            // 
            this.mUnitName.DataPropertyName = "mUnitName";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mUnitName.DefaultCellStyle = dataGridViewCellStyle18;
            this.mUnitName.HeaderText = "单位";
            this.mUnitName.Name = "mUnitName";
            this.mUnitName.ReadOnly = true;
            this.mUnitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mUnitName.Width = 50;
            // 
            // mFQty
            // 
            this.mFQty.DataPropertyName = "mFQty";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mFQty.DefaultCellStyle = dataGridViewCellStyle19;
            this.mFQty.HeaderText = "数量";
            this.mFQty.Name = "mFQty";
            this.mFQty.ReadOnly = true;
            this.mFQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFQty.Width = 80;
            // 
            // mFPrice
            // 
            this.mFPrice.DataPropertyName = "mFPrice";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "#0.00##";
            dataGridViewCellStyle20.NullValue = null;
            this.mFPrice.DefaultCellStyle = dataGridViewCellStyle20;
            this.mFPrice.HeaderText = "原价";
            this.mFPrice.Name = "mFPrice";
            this.mFPrice.ReadOnly = true;
            this.mFPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFPrice.Width = 70;
            // 
            // mFDiscount
            // 
            this.mFDiscount.DataPropertyName = "mFDiscount";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "#0.00##";
            this.mFDiscount.DefaultCellStyle = dataGridViewCellStyle21;
            this.mFDiscount.HeaderText = "折扣";
            this.mFDiscount.Name = "mFDiscount";
            this.mFDiscount.ReadOnly = true;
            this.mFDiscount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFDiscount.Width = 50;
            // 
            // mFActualPrice
            // 
            this.mFActualPrice.DataPropertyName = "mFActualPrice";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "#0.00##";
            this.mFActualPrice.DefaultCellStyle = dataGridViewCellStyle22;
            this.mFActualPrice.HeaderText = "现价";
            this.mFActualPrice.Name = "mFActualPrice";
            this.mFActualPrice.ReadOnly = true;
            this.mFActualPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFActualPrice.Width = 70;
            // 
            // mFActualAmount
            // 
            this.mFActualAmount.DataPropertyName = "mFActualAmount";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "#0.00##";
            this.mFActualAmount.DefaultCellStyle = dataGridViewCellStyle23;
            this.mFActualAmount.HeaderText = "小计";
            this.mFActualAmount.Name = "mFActualAmount";
            this.mFActualAmount.ReadOnly = true;
            this.mFActualAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFActualAmount.Width = 80;
            // 
            // mFAmount
            // 
            this.mFAmount.DataPropertyName = "mFAmount";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "#0.00##";
            this.mFAmount.DefaultCellStyle = dataGridViewCellStyle24;
            this.mFAmount.HeaderText = "应收金额";
            this.mFAmount.Name = "mFAmount";
            this.mFAmount.ReadOnly = true;
            this.mFAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFAmount.Visible = false;
            // 
            // mFCode1
            // 
            this.mFCode1.DataPropertyName = "mFCode";
            this.mFCode1.HeaderText = "商品条码";
            this.mFCode1.Name = "mFCode1";
            this.mFCode1.ReadOnly = true;
            this.mFCode1.Visible = false;
            // 
            // mFDisAmount
            // 
            this.mFDisAmount.DataPropertyName = "mFDisAmount";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "#0.00##";
            this.mFDisAmount.DefaultCellStyle = dataGridViewCellStyle25;
            this.mFDisAmount.HeaderText = "折扣金额";
            this.mFDisAmount.Name = "mFDisAmount";
            this.mFDisAmount.ReadOnly = true;
            this.mFDisAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFDisAmount.Visible = false;
            // 
            // mFReduceAmount
            // 
            this.mFReduceAmount.DataPropertyName = "mFReduceAmount";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "#0.00##";
            this.mFReduceAmount.DefaultCellStyle = dataGridViewCellStyle26;
            this.mFReduceAmount.HeaderText = "优惠金额";
            this.mFReduceAmount.Name = "mFReduceAmount";
            this.mFReduceAmount.ReadOnly = true;
            this.mFReduceAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mFReduceAmount.Visible = false;
            // 
            // mFDiscount2
            // 
            this.mFDiscount2.HeaderText = "mFDiscount2";
            this.mFDiscount2.Name = "mFDiscount2";
            this.mFDiscount2.ReadOnly = true;
            this.mFDiscount2.Visible = false;
            // 
            // mFLast
            // 
            this.mFLast.HeaderText = "";
            this.mFLast.Name = "mFLast";
            this.mFLast.ReadOnly = true;
            this.mFLast.Width = 20;
            // 
            // lvw_Help
            // 
            this.lvw_Help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(230)))));
            this.lvw_Help.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvw_Help.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvw_Help.HideSelection = false;
            this.lvw_Help.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19,
            listViewItem20,
            listViewItem21,
            listViewItem22});
            this.lvw_Help.Location = new System.Drawing.Point(547, 62);
            this.lvw_Help.Name = "lvw_Help";
            this.lvw_Help.Size = new System.Drawing.Size(184, 333);
            this.lvw_Help.TabIndex = 19;
            this.lvw_Help.UseCompatibleStateImageBehavior = false;
            this.lvw_Help.View = System.Windows.Forms.View.Details;
            this.lvw_Help.Visible = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "功能键";
            this.columnHeader1.Width = 67;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "说明";
            this.columnHeader2.Width = 87;
            // 
            // pnlGoods_Btn
            // 
            this.pnlGoods_Btn.Controls.Add(this.btn_TimeSet);
            this.pnlGoods_Btn.Controls.Add(this.btn_Memu1);
            this.pnlGoods_Btn.Controls.Add(this.kbt_Others);
            this.pnlGoods_Btn.Controls.Add(this.btnSetHand);
            this.pnlGoods_Btn.Controls.Add(this.btn_exit);
            this.pnlGoods_Btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGoods_Btn.Location = new System.Drawing.Point(0, 0);
            this.pnlGoods_Btn.Name = "pnlGoods_Btn";
            this.pnlGoods_Btn.Size = new System.Drawing.Size(503, 59);
            this.pnlGoods_Btn.TabIndex = 20;
            this.pnlGoods_Btn.Text = "NewPanel";
            // 
            // btn_TimeSet
            // 
            this.btn_TimeSet.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_TimeSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_TimeSet.bDefaultPic = true;
            this.btn_TimeSet.ButtonText = "次卡消费";
            this.btn_TimeSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_TimeSet.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btn_TimeSet.ForeColor = System.Drawing.Color.White;
            this.btn_TimeSet.Location = new System.Drawing.Point(210, 0);
            this.btn_TimeSet.Margin = new System.Windows.Forms.Padding(1);
            this.btn_TimeSet.Name = "btn_TimeSet";
            this.btn_TimeSet.Size = new System.Drawing.Size(108, 57);
            this.btn_TimeSet.TabIndex = 37;
            this.btn_TimeSet.Click += new System.EventHandler(this.btn_MemberTime_Click);
            // 
            // btn_Memu1
            // 
            this.btn_Memu1.BackColor = System.Drawing.Color.Transparent;
            this.btn_Memu1.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_Memu1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Memu1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Memu1.FlatAppearance.BorderSize = 0;
            this.btn_Memu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Memu1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Memu1.ForeColor = System.Drawing.Color.White;
            this.btn_Memu1.Location = new System.Drawing.Point(1, 0);
            this.btn_Memu1.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.btn_Memu1.Name = "btn_Memu1";
            this.btn_Memu1.Size = new System.Drawing.Size(108, 57);
            this.btn_Memu1.TabIndex = 36;
            this.btn_Memu1.Text = "更多 M";
            this.btn_Memu1.UseVisualStyleBackColor = false;
            this.btn_Memu1.Click += new System.EventHandler(this.btn_Memu_Click);
            // 
            // kbt_Others
            // 
            this.kbt_Others.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.kbt_Others.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.kbt_Others.bDefaultPic = true;
            this.kbt_Others.ButtonText = "其它 In";
            this.kbt_Others.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbt_Others.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.kbt_Others.ForeColor = System.Drawing.Color.White;
            this.kbt_Others.Location = new System.Drawing.Point(105, 0);
            this.kbt_Others.Margin = new System.Windows.Forms.Padding(1);
            this.kbt_Others.Name = "kbt_Others";
            this.kbt_Others.Size = new System.Drawing.Size(106, 57);
            this.kbt_Others.TabIndex = 19;
            this.kbt_Others.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // pnlChange
            // 
            this.pnlChange.Controls.Add(this.pnlChange1);
            this.pnlChange.Controls.Add(this.button1);
            this.pnlChange.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlChange.ForeColor = System.Drawing.Color.Black;
            this.pnlChange.Location = new System.Drawing.Point(0, 257);
            this.pnlChange.Name = "pnlChange";
            this.pnlChange.Size = new System.Drawing.Size(503, 52);
            this.pnlChange.TabIndex = 17;
            this.pnlChange.Text = "NewPanel";
            this.pnlChange.Visible = false;
            // 
            // pnlChange1
            // 
            this.pnlChange1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(230)))));
            this.pnlChange1.Controls.Add(this.lblLast);
            this.pnlChange1.Controls.Add(this.lblChange);
            this.pnlChange1.Controls.Add(this.lblBillNo);
            this.pnlChange1.Controls.Add(this.txtBillNo);
            this.pnlChange1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlChange1.Location = new System.Drawing.Point(0, 0);
            this.pnlChange1.Name = "pnlChange1";
            this.pnlChange1.Size = new System.Drawing.Size(632, 52);
            this.pnlChange1.TabIndex = 18;
            this.pnlChange1.Text = "NewPanel";
            // 
            // lblLast
            // 
            this.lblLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLast.AutoSize = true;
            this.lblLast.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLast.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblLast.Location = new System.Drawing.Point(3, 21);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(51, 16);
            this.lblLast.TabIndex = 19;
            this.lblLast.Text = "上单:";
            // 
            // lblChange
            // 
            this.lblChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChange.AutoSize = true;
            this.lblChange.Font = new System.Drawing.Font("宋体", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(172)))), ((int)(((byte)(187)))));
            this.lblChange.Location = new System.Drawing.Point(55, 10);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(178, 35);
            this.lblChange.TabIndex = 18;
            this.lblChange.Text = "合计数量:";
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(172)))), ((int)(((byte)(187)))));
            this.lblBillNo.Location = new System.Drawing.Point(450, 15);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(51, 16);
            this.lblBillNo.TabIndex = 11;
            this.lblBillNo.Text = "单号:";
            // 
            // txtBillNo
            // 
            this.txtBillNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBillNo.BackColor = System.Drawing.Color.White;
            this.txtBillNo.Enabled = false;
            this.txtBillNo.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBillNo.Location = new System.Drawing.Point(508, 13);
            this.txtBillNo.MaxLength = 30;
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.ReadOnly = true;
            this.txtBillNo.Size = new System.Drawing.Size(121, 24);
            this.txtBillNo.TabIndex = 12;
            this.txtBillNo.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(733, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 20;
            this.button1.Text = "启动服务";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnlData_Footer
            // 
            this.pnlData_Footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.pnlData_Footer.Controls.Add(this.btn_Discount);
            this.pnlData_Footer.Controls.Add(this.btn_CencelBill);
            this.pnlData_Footer.Controls.Add(this.btn_DelRow);
            this.pnlData_Footer.Controls.Add(this.btn_RowEdit);
            this.pnlData_Footer.Controls.Add(this.label8);
            this.pnlData_Footer.Controls.Add(this.label9);
            this.pnlData_Footer.Controls.Add(this.label10);
            this.pnlData_Footer.Controls.Add(this.pnlData_FooterQty);
            this.pnlData_Footer.Controls.Add(this.pnl_LineQty);
            this.pnlData_Footer.Controls.Add(this.lblAmount);
            this.pnlData_Footer.Controls.Add(this.lbMoney);
            this.pnlData_Footer.Controls.Add(this.lbQty);
            this.pnlData_Footer.Controls.Add(this.btn_NewBill);
            this.pnlData_Footer.Controls.Add(this.txtGetQty);
            this.pnlData_Footer.Controls.Add(this.txtTotalAmt);
            this.pnlData_Footer.Controls.Add(this.button3);
            this.pnlData_Footer.Controls.Add(this.button4);
            this.pnlData_Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlData_Footer.Location = new System.Drawing.Point(0, 309);
            this.pnlData_Footer.Name = "pnlData_Footer";
            this.pnlData_Footer.Size = new System.Drawing.Size(503, 99);
            this.pnlData_Footer.TabIndex = 15;
            this.pnlData_Footer.Text = "NewPanel";
            // 
            // btn_Discount
            // 
            this.btn_Discount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Discount.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_Discount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Discount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Discount.FlatAppearance.BorderSize = 0;
            this.btn_Discount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Discount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Discount.ForeColor = System.Drawing.Color.White;
            this.btn_Discount.Location = new System.Drawing.Point(614, 60);
            this.btn_Discount.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Discount.Name = "btn_Discount";
            this.btn_Discount.Size = new System.Drawing.Size(102, 36);
            this.btn_Discount.TabIndex = 34;
            this.btn_Discount.Text = "整单打折";
            this.btn_Discount.UseVisualStyleBackColor = false;
            this.btn_Discount.Click += new System.EventHandler(this.btnDisAll_Click);
            // 
            // btn_CencelBill
            // 
            this.btn_CencelBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_CencelBill.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_CencelBill.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_CencelBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_CencelBill.FlatAppearance.BorderSize = 0;
            this.btn_CencelBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CencelBill.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_CencelBill.ForeColor = System.Drawing.Color.White;
            this.btn_CencelBill.Location = new System.Drawing.Point(922, 60);
            this.btn_CencelBill.Name = "btn_CencelBill";
            this.btn_CencelBill.Size = new System.Drawing.Size(100, 36);
            this.btn_CencelBill.TabIndex = 33;
            this.btn_CencelBill.Text = "整单取消";
            this.btn_CencelBill.UseVisualStyleBackColor = false;
            this.btn_CencelBill.Click += new System.EventHandler(this.btn_CencelBill_Click);
            // 
            // btn_DelRow
            // 
            this.btn_DelRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DelRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_DelRow.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_DelRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_DelRow.FlatAppearance.BorderSize = 0;
            this.btn_DelRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DelRow.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_DelRow.ForeColor = System.Drawing.Color.White;
            this.btn_DelRow.Location = new System.Drawing.Point(820, 60);
            this.btn_DelRow.Name = "btn_DelRow";
            this.btn_DelRow.Size = new System.Drawing.Size(100, 36);
            this.btn_DelRow.TabIndex = 32;
            this.btn_DelRow.Text = "删除行";
            this.btn_DelRow.UseVisualStyleBackColor = false;
            this.btn_DelRow.Click += new System.EventHandler(this.btn_DelRow_Click);
            // 
            // btn_RowEdit
            // 
            this.btn_RowEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_RowEdit.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_RowEdit.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_RowEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_RowEdit.FlatAppearance.BorderSize = 0;
            this.btn_RowEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RowEdit.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RowEdit.ForeColor = System.Drawing.Color.White;
            this.btn_RowEdit.Location = new System.Drawing.Point(718, 60);
            this.btn_RowEdit.Name = "btn_RowEdit";
            this.btn_RowEdit.Size = new System.Drawing.Size(100, 36);
            this.btn_RowEdit.TabIndex = 31;
            this.btn_RowEdit.Text = "修改行";
            this.btn_RowEdit.UseVisualStyleBackColor = false;
            this.btn_RowEdit.Click += new System.EventHandler(this.btn_RowEdit_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(133, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 16);
            this.label8.TabIndex = 21;
            this.label8.Text = "应收:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Location = new System.Drawing.Point(250, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 16);
            this.label9.TabIndex = 20;
            this.label9.Text = "实收:";
            this.label9.Visible = false;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(8, 72);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 16);
            this.label10.TabIndex = 19;
            this.label10.Text = "总件数:";
            // 
            // pnlData_FooterQty
            // 
            this.pnlData_FooterQty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(230)))));
            this.pnlData_FooterQty.Controls.Add(this.pnlData_FooterQty2);
            this.pnlData_FooterQty.Controls.Add(this.pnlData_FooterQty1);
            this.pnlData_FooterQty.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlData_FooterQty.Location = new System.Drawing.Point(0, 0);
            this.pnlData_FooterQty.Name = "pnlData_FooterQty";
            this.pnlData_FooterQty.Size = new System.Drawing.Size(503, 58);
            this.pnlData_FooterQty.TabIndex = 18;
            this.pnlData_FooterQty.Text = "NewPanel";
            // 
            // pnlData_FooterQty2
            // 
            this.pnlData_FooterQty2.BackColor = System.Drawing.Color.Transparent;
            this.pnlData_FooterQty2.Controls.Add(this.btnOpenAI);
            this.pnlData_FooterQty2.Controls.Add(this.btn_Zeroing);
            this.pnlData_FooterQty2.Controls.Add(this.btnClearingZero);
            this.pnlData_FooterQty2.Controls.Add(this.button2);
            this.pnlData_FooterQty2.Controls.Add(this.btn_SendQty);
            this.pnlData_FooterQty2.Controls.Add(this.lblScaleQty);
            this.pnlData_FooterQty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlData_FooterQty2.Location = new System.Drawing.Point(84, 0);
            this.pnlData_FooterQty2.Name = "pnlData_FooterQty2";
            this.pnlData_FooterQty2.Size = new System.Drawing.Size(540, 58);
            this.pnlData_FooterQty2.TabIndex = 3;
            this.pnlData_FooterQty2.Text = "NewPanel";
            // 
            // btnClearingZero
            // 
            this.btnClearingZero.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearingZero.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnClearingZero.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearingZero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearingZero.FlatAppearance.BorderSize = 0;
            this.btnClearingZero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearingZero.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearingZero.ForeColor = System.Drawing.Color.White;
            this.btnClearingZero.Location = new System.Drawing.Point(366, 4);
            this.btnClearingZero.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearingZero.Name = "btnClearingZero";
            this.btnClearingZero.Size = new System.Drawing.Size(83, 50);
            this.btnClearingZero.TabIndex = 30;
            this.btnClearingZero.Text = "清零";
            this.btnClearingZero.UseVisualStyleBackColor = false;
            this.btnClearingZero.Click += new System.EventHandler(this.btnClearingZero_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(264, 4);
            this.button2.Margin = new System.Windows.Forms.Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(99, 50);
            this.button2.TabIndex = 29;
            this.button2.Text = "取重(ctrl)";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btn_SendQty
            // 
            this.btn_SendQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SendQty.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_SendQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SendQty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SendQty.FlatAppearance.BorderSize = 0;
            this.btn_SendQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SendQty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SendQty.ForeColor = System.Drawing.Color.White;
            this.btn_SendQty.Location = new System.Drawing.Point(155, 4);
            this.btn_SendQty.Margin = new System.Windows.Forms.Padding(0);
            this.btn_SendQty.Name = "btn_SendQty";
            this.btn_SendQty.Size = new System.Drawing.Size(81, 50);
            this.btn_SendQty.TabIndex = 28;
            this.btn_SendQty.Text = "修改(;)";
            this.btn_SendQty.UseVisualStyleBackColor = false;
            this.btn_SendQty.Click += new System.EventHandler(this.btn_SendQty_Click);
            // 
            // lblScaleQty
            // 
            this.lblScaleQty.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleQty.Font = new System.Drawing.Font("Times New Roman", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaleQty.ForeColor = System.Drawing.Color.Blue;
            this.lblScaleQty.Location = new System.Drawing.Point(2, 10);
            this.lblScaleQty.Name = "lblScaleQty";
            this.lblScaleQty.Size = new System.Drawing.Size(147, 38);
            this.lblScaleQty.TabIndex = 25;
            this.lblScaleQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScaleQty.TextChanged += new System.EventHandler(this.lblScaleQty_TextChanged);
            // 
            // pnlData_FooterQty1
            // 
            this.pnlData_FooterQty1.BackColor = System.Drawing.Color.Transparent;
            this.pnlData_FooterQty1.Controls.Add(this.btnOpenPort);
            this.pnlData_FooterQty1.Controls.Add(this.label1);
            this.pnlData_FooterQty1.Controls.Add(this.lblScaleQty1);
            this.pnlData_FooterQty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlData_FooterQty1.Location = new System.Drawing.Point(0, 0);
            this.pnlData_FooterQty1.Name = "pnlData_FooterQty1";
            this.pnlData_FooterQty1.Size = new System.Drawing.Size(84, 58);
            this.pnlData_FooterQty1.TabIndex = 2;
            this.pnlData_FooterQty1.Text = "NewPanel";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(172)))), ((int)(((byte)(187)))));
            this.label1.Location = new System.Drawing.Point(2, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 27);
            this.label1.TabIndex = 20;
            this.label1.Text = "重量:";
            // 
            // pnl_LineQty
            // 
            this.pnl_LineQty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(177)))), ((int)(((byte)(200)))));
            this.pnl_LineQty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_LineQty.Location = new System.Drawing.Point(0, 98);
            this.pnl_LineQty.Name = "pnl_LineQty";
            this.pnl_LineQty.Size = new System.Drawing.Size(503, 1);
            this.pnl_LineQty.TabIndex = 17;
            this.pnl_LineQty.Text = "NewPanel";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(139)))), ((int)(((byte)(109)))));
            this.lblAmount.Location = new System.Drawing.Point(180, 70);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(53, 20);
            this.lblAmount.TabIndex = 16;
            this.lblAmount.Text = "0.00";
            // 
            // lbMoney
            // 
            this.lbMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbMoney.AutoSize = true;
            this.lbMoney.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(139)))), ((int)(((byte)(109)))));
            this.lbMoney.Location = new System.Drawing.Point(298, 70);
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.Size = new System.Drawing.Size(53, 20);
            this.lbMoney.TabIndex = 15;
            this.lbMoney.Text = "0.00";
            this.lbMoney.Visible = false;
            // 
            // lbQty
            // 
            this.lbQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbQty.AutoSize = true;
            this.lbQty.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(139)))), ((int)(((byte)(109)))));
            this.lbQty.Location = new System.Drawing.Point(72, 70);
            this.lbQty.Name = "lbQty";
            this.lbQty.Size = new System.Drawing.Size(20, 20);
            this.lbQty.TabIndex = 14;
            this.lbQty.Text = "0";
            // 
            // btn_NewBill
            // 
            this.btn_NewBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_NewBill.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_NewBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_NewBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NewBill.FlatAppearance.BorderSize = 0;
            this.btn_NewBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_NewBill.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_NewBill.ForeColor = System.Drawing.Color.White;
            this.btn_NewBill.Location = new System.Drawing.Point(509, 60);
            this.btn_NewBill.Margin = new System.Windows.Forms.Padding(0);
            this.btn_NewBill.Name = "btn_NewBill";
            this.btn_NewBill.Size = new System.Drawing.Size(102, 36);
            this.btn_NewBill.TabIndex = 12;
            this.btn_NewBill.Text = "最新订单(5)";
            this.btn_NewBill.UseVisualStyleBackColor = false;
            this.btn_NewBill.Visible = false;
            this.btn_NewBill.Click += new System.EventHandler(this.btn_NewBill_Click);
            // 
            // txtGetQty
            // 
            this.txtGetQty.Location = new System.Drawing.Point(357, 69);
            this.txtGetQty.Name = "txtGetQty";
            this.txtGetQty.Size = new System.Drawing.Size(32, 21);
            this.txtGetQty.TabIndex = 7;
            this.txtGetQty.Text = "1";
            this.txtGetQty.Visible = false;
            this.txtGetQty.TextChanged += new System.EventHandler(this.txtPOSType_TextChanged);
            // 
            // txtTotalAmt
            // 
            this.txtTotalAmt.Location = new System.Drawing.Point(392, 69);
            this.txtTotalAmt.Name = "txtTotalAmt";
            this.txtTotalAmt.Size = new System.Drawing.Size(26, 21);
            this.txtTotalAmt.TabIndex = 8;
            this.txtTotalAmt.Visible = false;
            // 
            // pnlData_FooterBtn
            // 
            this.pnlData_FooterBtn.Controls.Add(this.btn_Discount1);
            this.pnlData_FooterBtn.Controls.Add(this.btn_CencelBill1);
            this.pnlData_FooterBtn.Controls.Add(this.btn_DelRow1);
            this.pnlData_FooterBtn.Controls.Add(this.btn_RowEdit1);
            this.pnlData_FooterBtn.Controls.Add(this.btnSalePromList);
            this.pnlData_FooterBtn.Controls.Add(this.btnPosBill);
            this.pnlData_FooterBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlData_FooterBtn.Location = new System.Drawing.Point(0, 408);
            this.pnlData_FooterBtn.Name = "pnlData_FooterBtn";
            this.pnlData_FooterBtn.Size = new System.Drawing.Size(503, 52);
            this.pnlData_FooterBtn.TabIndex = 20;
            this.pnlData_FooterBtn.Text = "NewPanel";
            // 
            // btn_Discount1
            // 
            this.btn_Discount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Discount1.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_Discount1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Discount1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Discount1.FlatAppearance.BorderSize = 0;
            this.btn_Discount1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Discount1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Discount1.ForeColor = System.Drawing.Color.White;
            this.btn_Discount1.Location = new System.Drawing.Point(4, 3);
            this.btn_Discount1.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Discount1.Name = "btn_Discount1";
            this.btn_Discount1.Size = new System.Drawing.Size(76, 46);
            this.btn_Discount1.TabIndex = 38;
            this.btn_Discount1.Text = "整单打折";
            this.btn_Discount1.UseVisualStyleBackColor = false;
            this.btn_Discount1.Click += new System.EventHandler(this.btnDisAll_Click);
            // 
            // btn_CencelBill1
            // 
            this.btn_CencelBill1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_CencelBill1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_CencelBill1.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_CencelBill1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_CencelBill1.FlatAppearance.BorderSize = 0;
            this.btn_CencelBill1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CencelBill1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_CencelBill1.ForeColor = System.Drawing.Color.White;
            this.btn_CencelBill1.Location = new System.Drawing.Point(239, 3);
            this.btn_CencelBill1.Name = "btn_CencelBill1";
            this.btn_CencelBill1.Size = new System.Drawing.Size(80, 46);
            this.btn_CencelBill1.TabIndex = 37;
            this.btn_CencelBill1.Text = "整单取消";
            this.btn_CencelBill1.UseVisualStyleBackColor = false;
            this.btn_CencelBill1.Click += new System.EventHandler(this.btn_CencelBill_Click);
            // 
            // btn_DelRow1
            // 
            this.btn_DelRow1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DelRow1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_DelRow1.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_DelRow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_DelRow1.FlatAppearance.BorderSize = 0;
            this.btn_DelRow1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DelRow1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_DelRow1.ForeColor = System.Drawing.Color.White;
            this.btn_DelRow1.Location = new System.Drawing.Point(159, 3);
            this.btn_DelRow1.Name = "btn_DelRow1";
            this.btn_DelRow1.Size = new System.Drawing.Size(78, 46);
            this.btn_DelRow1.TabIndex = 36;
            this.btn_DelRow1.Text = "删除行";
            this.btn_DelRow1.UseVisualStyleBackColor = false;
            this.btn_DelRow1.Click += new System.EventHandler(this.btn_DelRow_Click);
            // 
            // btn_RowEdit1
            // 
            this.btn_RowEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_RowEdit1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_RowEdit1.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_RowEdit1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_RowEdit1.FlatAppearance.BorderSize = 0;
            this.btn_RowEdit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RowEdit1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RowEdit1.ForeColor = System.Drawing.Color.White;
            this.btn_RowEdit1.Location = new System.Drawing.Point(82, 3);
            this.btn_RowEdit1.Name = "btn_RowEdit1";
            this.btn_RowEdit1.Size = new System.Drawing.Size(75, 46);
            this.btn_RowEdit1.TabIndex = 35;
            this.btn_RowEdit1.Text = "修改行";
            this.btn_RowEdit1.UseVisualStyleBackColor = false;
            this.btn_RowEdit1.Click += new System.EventHandler(this.btn_RowEdit_Click);
            // 
            // pnlGoods
            // 
            this.pnlGoods.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlGoods.Controls.Add(this.rtb_log);
            this.pnlGoods.Controls.Add(this.btnBigNext);
            this.pnlGoods.Controls.Add(this.btnBigPre);
            this.pnlGoods.Controls.Add(this.pcType);
            this.pnlGoods.Controls.Add(this.ksButton3);
            this.pnlGoods.Controls.Add(this.ksButton4);
            this.pnlGoods.Controls.Add(this.pcSmallType);
            this.pnlGoods.Controls.Add(this.btnGoodsNext);
            this.pnlGoods.Controls.Add(this.pcGoods);
            this.pnlGoods.Controls.Add(this.btnGoodsPre);
            this.pnlGoods.Controls.Add(this.btn_GoodsOne);
            this.pnlGoods.Controls.Add(this.btnPrintLable);
            this.pnlGoods.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlGoods.Location = new System.Drawing.Point(503, 90);
            this.pnlGoods.Name = "pnlGoods";
            this.pnlGoods.Size = new System.Drawing.Size(600, 460);
            this.pnlGoods.TabIndex = 15;
            this.pnlGoods.Text = "NewPanel";
            // 
            // rtb_log
            // 
            this.rtb_log.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_log.Location = new System.Drawing.Point(10, 267);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.Size = new System.Drawing.Size(459, 138);
            this.rtb_log.TabIndex = 22;
            this.rtb_log.Text = "";
            this.rtb_log.Visible = false;
            // 
            // btnBigNext
            // 
            this.btnBigNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBigNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBigNext.BackgroundImage")));
            this.btnBigNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigNext.bDefaultPic = true;
            this.btnBigNext.ButtonText = "下页";
            this.btnBigNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBigNext.ForeColor = System.Drawing.Color.White;
            this.btnBigNext.Location = new System.Drawing.Point(411, 1);
            this.btnBigNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnBigNext.Name = "btnBigNext";
            this.btnBigNext.Size = new System.Drawing.Size(62, 56);
            this.btnBigNext.TabIndex = 21;
            this.btnBigNext.Click += new System.EventHandler(this.btnBigNext_Click);
            // 
            // btnBigPre
            // 
            this.btnBigPre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBigPre.BackgroundImage")));
            this.btnBigPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigPre.bDefaultPic = true;
            this.btnBigPre.ButtonText = "上页";
            this.btnBigPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigPre.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBigPre.ForeColor = System.Drawing.Color.White;
            this.btnBigPre.Location = new System.Drawing.Point(2, 1);
            this.btnBigPre.Margin = new System.Windows.Forms.Padding(4);
            this.btnBigPre.Name = "btnBigPre";
            this.btnBigPre.Size = new System.Drawing.Size(64, 56);
            this.btnBigPre.TabIndex = 20;
            this.btnBigPre.Click += new System.EventHandler(this.btnBigPre_Click);
            // 
            // pcType
            // 
            this.pcType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcType.BackColor = System.Drawing.Color.Transparent;
            this.pcType.DataSource = null;
            this.pcType.Flag = 0;
            this.pcType.GroupText = "";
            this.pcType.KeyField = "LB_ID";
            this.pcType.Location = new System.Drawing.Point(64, 0);
            this.pcType.Margin = new System.Windows.Forms.Padding(4);
            this.pcType.Name = "pcType";
            this.pcType.NameField = "lb_mc";
            this.pcType.Size = new System.Drawing.Size(349, 56);
            this.pcType.TabIndex = 19;
            // 
            // ksButton3
            // 
            this.ksButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ksButton3.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green4;
            this.ksButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ksButton3.bDefaultPic = true;
            this.ksButton3.ButtonText = "上页";
            this.ksButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ksButton3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ksButton3.ForeColor = System.Drawing.Color.White;
            this.ksButton3.Location = new System.Drawing.Point(476, 0);
            this.ksButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ksButton3.Name = "ksButton3";
            this.ksButton3.Size = new System.Drawing.Size(120, 56);
            this.ksButton3.TabIndex = 5;
            this.ksButton3.Click += new System.EventHandler(this.ksButton3_Click);
            // 
            // ksButton4
            // 
            this.ksButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ksButton4.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green4;
            this.ksButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ksButton4.bDefaultPic = true;
            this.ksButton4.ButtonText = "下页";
            this.ksButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ksButton4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ksButton4.ForeColor = System.Drawing.Color.White;
            this.ksButton4.Location = new System.Drawing.Point(477, 413);
            this.ksButton4.Margin = new System.Windows.Forms.Padding(4);
            this.ksButton4.Name = "ksButton4";
            this.ksButton4.Size = new System.Drawing.Size(120, 45);
            this.ksButton4.TabIndex = 6;
            this.ksButton4.Click += new System.EventHandler(this.ksButton4_Click);
            // 
            // pcSmallType
            // 
            this.pcSmallType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcSmallType.BackColor = System.Drawing.Color.Silver;
            this.pcSmallType.DataSource = null;
            this.pcSmallType.Flag = 1;
            this.pcSmallType.GroupText = "";
            this.pcSmallType.KeyField = "LB_ID";
            this.pcSmallType.Location = new System.Drawing.Point(476, 57);
            this.pcSmallType.Margin = new System.Windows.Forms.Padding(4);
            this.pcSmallType.Name = "pcSmallType";
            this.pcSmallType.NameField = "lb_mc";
            this.pcSmallType.Size = new System.Drawing.Size(120, 355);
            this.pcSmallType.TabIndex = 7;
            // 
            // btnGoodsNext
            // 
            this.btnGoodsNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGoodsNext.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnGoodsNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoodsNext.bDefaultPic = true;
            this.btnGoodsNext.ButtonText = "下页";
            this.btnGoodsNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoodsNext.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnGoodsNext.ForeColor = System.Drawing.Color.White;
            this.btnGoodsNext.Location = new System.Drawing.Point(143, 413);
            this.btnGoodsNext.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.btnGoodsNext.Name = "btnGoodsNext";
            this.btnGoodsNext.Size = new System.Drawing.Size(140, 45);
            this.btnGoodsNext.TabIndex = 18;
            this.btnGoodsNext.Click += new System.EventHandler(this.btnGoodsNext_Click);
            // 
            // pcGoods
            // 
            this.pcGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcGoods.BackColor = System.Drawing.Color.Gainsboro;
            this.pcGoods.ContextMenuStrip = this.met_Menu;
            this.pcGoods.DataSource = null;
            this.pcGoods.Flag = 2;
            this.pcGoods.GroupText = "";
            this.pcGoods.KeyField = "FItemID";
            this.pcGoods.Location = new System.Drawing.Point(0, 57);
            this.pcGoods.Margin = new System.Windows.Forms.Padding(4);
            this.pcGoods.Name = "pcGoods";
            this.pcGoods.NameField = "prmc";
            this.pcGoods.Size = new System.Drawing.Size(474, 354);
            this.pcGoods.TabIndex = 1;
            // 
            // btnGoodsPre
            // 
            this.btnGoodsPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGoodsPre.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnGoodsPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoodsPre.bDefaultPic = true;
            this.btnGoodsPre.ButtonText = "上页";
            this.btnGoodsPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoodsPre.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnGoodsPre.ForeColor = System.Drawing.Color.White;
            this.btnGoodsPre.Location = new System.Drawing.Point(2, 413);
            this.btnGoodsPre.Margin = new System.Windows.Forms.Padding(1);
            this.btnGoodsPre.Name = "btnGoodsPre";
            this.btnGoodsPre.Size = new System.Drawing.Size(140, 45);
            this.btnGoodsPre.TabIndex = 17;
            this.btnGoodsPre.Click += new System.EventHandler(this.btnGoodsPre_Click);
            // 
            // pnlCommand
            // 
            this.pnlCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(220)))), ((int)(((byte)(205)))));
            this.pnlCommand.Controls.Add(this.panel3);
            this.pnlCommand.Controls.Add(this.panel2);
            this.pnlCommand.Controls.Add(this.pnl_Member);
            this.pnlCommand.Controls.Add(this.panel1);
            this.pnlCommand.Controls.Add(this.lbTip);
            this.pnlCommand.Controls.Add(this.btnAddMember);
            this.pnlCommand.Controls.Add(this.btnGetGoodsInfo);
            this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommand.Location = new System.Drawing.Point(0, 550);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(1103, 96);
            this.pnlCommand.TabIndex = 2;
            this.pnlCommand.Text = "NewPanel";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.lbl_RealAmount);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Location = new System.Drawing.Point(733, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(287, 86);
            this.panel3.TabIndex = 34;
            this.panel3.Text = "NewPanel";
            this.panel3.Click += new System.EventHandler(this.btnBalance_Click);
            // 
            // lbl_RealAmount
            // 
            this.lbl_RealAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_RealAmount.AutoSize = true;
            this.lbl_RealAmount.BackColor = System.Drawing.Color.Transparent;
            this.lbl_RealAmount.Font = new System.Drawing.Font("Times New Roman", 33F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_RealAmount.ForeColor = System.Drawing.Color.White;
            this.lbl_RealAmount.Location = new System.Drawing.Point(104, 20);
            this.lbl_RealAmount.Name = "lbl_RealAmount";
            this.lbl_RealAmount.Size = new System.Drawing.Size(99, 51);
            this.lbl_RealAmount.TabIndex = 35;
            this.lbl_RealAmount.Text = "0.00";
            this.lbl_RealAmount.Click += new System.EventHandler(this.btnBalance_Click);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(7, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 35);
            this.label11.TabIndex = 34;
            this.label11.Text = "收款：";
            this.label11.Click += new System.EventHandler(this.btnBalance_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lbl_Employee);
            this.panel2.Controls.Add(this.btn_GetEmployee);
            this.panel2.Controls.Add(this.txt_Employee);
            this.panel2.Location = new System.Drawing.Point(11, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(309, 44);
            this.panel2.TabIndex = 22;
            this.panel2.Text = "NewPanel";
            // 
            // lbl_Employee
            // 
            this.lbl_Employee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Employee.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Employee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(130)))), ((int)(((byte)(115)))));
            this.lbl_Employee.Location = new System.Drawing.Point(159, 7);
            this.lbl_Employee.Name = "lbl_Employee";
            this.lbl_Employee.Size = new System.Drawing.Size(110, 30);
            this.lbl_Employee.TabIndex = 34;
            this.lbl_Employee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Employee.Click += new System.EventHandler(this.lbl_Employee_Click);
            // 
            // btn_GetEmployee
            // 
            this.btn_GetEmployee.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetEmployee.BackgroundImage = global::POS.Properties.Resources.keyboarico;
            this.btn_GetEmployee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GetEmployee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetEmployee.FlatAppearance.BorderSize = 0;
            this.btn_GetEmployee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetEmployee.ForeColor = System.Drawing.Color.White;
            this.btn_GetEmployee.Location = new System.Drawing.Point(269, 6);
            this.btn_GetEmployee.Name = "btn_GetEmployee";
            this.btn_GetEmployee.Size = new System.Drawing.Size(37, 31);
            this.btn_GetEmployee.TabIndex = 27;
            this.btn_GetEmployee.Tag = "";
            this.btn_GetEmployee.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetEmployee.UseVisualStyleBackColor = false;
            this.btn_GetEmployee.Click += new System.EventHandler(this.btn_GetEmployee_Click);
            // 
            // txt_Employee
            // 
            this.txt_Employee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Employee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Employee.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Employee.Location = new System.Drawing.Point(6, 10);
            this.txt_Employee.MaxLength = 30;
            this.txt_Employee.Name = "txt_Employee";
            this.txt_Employee.Size = new System.Drawing.Size(149, 25);
            this.txt_Employee.TabIndex = 0;
            this.txt_Employee.WaterText = "Page Down-导购员";
            this.txt_Employee.WaterTextFontSize = 11f;
            this.txt_Employee.WaterTextMaginLeft = 5;
            this.txt_Employee.WaterTextMaginTop = 5;
            this.txt_Employee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Employee_KeyDown);
            // 
            // pnl_Member
            // 
            this.pnl_Member.BackColor = System.Drawing.Color.White;
            this.pnl_Member.BackgroundImage = global::POS.Properties.Resources.Member_bg;
            this.pnl_Member.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_Member.Controls.Add(this.btnGetForFace);
            this.pnl_Member.Controls.Add(this.lbl_MmbPhone);
            this.pnl_Member.Controls.Add(this.lbl_MmbQty);
            this.pnl_Member.Controls.Add(this.btn_SetDepositTime);
            this.pnl_Member.Controls.Add(this.label3);
            this.pnl_Member.Controls.Add(this.lbl_MmbIntg);
            this.pnl_Member.Controls.Add(this.lbl_MmbAmount);
            this.pnl_Member.Controls.Add(this.lbl_MmbName);
            this.pnl_Member.Controls.Add(this.btn_SetIntegral);
            this.pnl_Member.Controls.Add(this.btn_SetDeposit);
            this.pnl_Member.Controls.Add(this.btn_GetMemberInfo);
            this.pnl_Member.Controls.Add(this.label7);
            this.pnl_Member.Controls.Add(this.label6);
            this.pnl_Member.Controls.Add(this.label5);
            this.pnl_Member.Controls.Add(this.btn_GetMember);
            this.pnl_Member.Controls.Add(this.txtCardNo);
            this.pnl_Member.Location = new System.Drawing.Point(322, 5);
            this.pnl_Member.Name = "pnl_Member";
            this.pnl_Member.Size = new System.Drawing.Size(409, 86);
            this.pnl_Member.TabIndex = 21;
            this.pnl_Member.Text = "NewPanel";
            // 
            // lbl_MmbPhone
            // 
            this.lbl_MmbPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_MmbPhone.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MmbPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(130)))), ((int)(((byte)(115)))));
            this.lbl_MmbPhone.Location = new System.Drawing.Point(211, 5);
            this.lbl_MmbPhone.Name = "lbl_MmbPhone";
            this.lbl_MmbPhone.Size = new System.Drawing.Size(154, 29);
            this.lbl_MmbPhone.TabIndex = 39;
            this.lbl_MmbPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_MmbPhone.Click += new System.EventHandler(this.lbl_MmbPhone_Click);
            // 
            // lbl_MmbQty
            // 
            this.lbl_MmbQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_MmbQty.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MmbQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(130)))), ((int)(((byte)(115)))));
            this.lbl_MmbQty.Location = new System.Drawing.Point(211, 41);
            this.lbl_MmbQty.Name = "lbl_MmbQty";
            this.lbl_MmbQty.Size = new System.Drawing.Size(91, 16);
            this.lbl_MmbQty.TabIndex = 38;
            this.lbl_MmbQty.Text = "0.00";
            this.lbl_MmbQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_SetDepositTime
            // 
            this.btn_SetDepositTime.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_SetDepositTime.BackgroundImage = global::POS.Properties.Resources.btn_min;
            this.btn_SetDepositTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SetDepositTime.FlatAppearance.BorderSize = 0;
            this.btn_SetDepositTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetDepositTime.ForeColor = System.Drawing.Color.White;
            this.btn_SetDepositTime.Location = new System.Drawing.Point(243, 61);
            this.btn_SetDepositTime.Name = "btn_SetDepositTime";
            this.btn_SetDepositTime.Size = new System.Drawing.Size(60, 22);
            this.btn_SetDepositTime.TabIndex = 37;
            this.btn_SetDepositTime.Text = "充次卡";
            this.btn_SetDepositTime.UseVisualStyleBackColor = false;
            this.btn_SetDepositTime.Click += new System.EventHandler(this.btn_SetDepositTime_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.label3.Location = new System.Drawing.Point(210, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 36;
            this.label3.Text = "次卡";
            // 
            // lbl_MmbIntg
            // 
            this.lbl_MmbIntg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_MmbIntg.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MmbIntg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(130)))), ((int)(((byte)(115)))));
            this.lbl_MmbIntg.Location = new System.Drawing.Point(314, 42);
            this.lbl_MmbIntg.Name = "lbl_MmbIntg";
            this.lbl_MmbIntg.Size = new System.Drawing.Size(88, 16);
            this.lbl_MmbIntg.TabIndex = 35;
            this.lbl_MmbIntg.Text = "0.00";
            this.lbl_MmbIntg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_MmbAmount
            // 
            this.lbl_MmbAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_MmbAmount.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MmbAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(130)))), ((int)(((byte)(115)))));
            this.lbl_MmbAmount.Location = new System.Drawing.Point(112, 42);
            this.lbl_MmbAmount.Name = "lbl_MmbAmount";
            this.lbl_MmbAmount.Size = new System.Drawing.Size(91, 16);
            this.lbl_MmbAmount.TabIndex = 34;
            this.lbl_MmbAmount.Text = "0.00";
            this.lbl_MmbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_MmbName
            // 
            this.lbl_MmbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_MmbName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MmbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(130)))), ((int)(((byte)(115)))));
            this.lbl_MmbName.Location = new System.Drawing.Point(8, 42);
            this.lbl_MmbName.Name = "lbl_MmbName";
            this.lbl_MmbName.Size = new System.Drawing.Size(94, 16);
            this.lbl_MmbName.TabIndex = 33;
            this.lbl_MmbName.Text = "来宾";
            this.lbl_MmbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_SetIntegral
            // 
            this.btn_SetIntegral.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_SetIntegral.BackgroundImage = global::POS.Properties.Resources.btn_min;
            this.btn_SetIntegral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SetIntegral.FlatAppearance.BorderSize = 0;
            this.btn_SetIntegral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetIntegral.ForeColor = System.Drawing.Color.White;
            this.btn_SetIntegral.Location = new System.Drawing.Point(341, 61);
            this.btn_SetIntegral.Name = "btn_SetIntegral";
            this.btn_SetIntegral.Size = new System.Drawing.Size(64, 22);
            this.btn_SetIntegral.TabIndex = 32;
            this.btn_SetIntegral.Text = "积分";
            this.btn_SetIntegral.UseVisualStyleBackColor = false;
            this.btn_SetIntegral.Click += new System.EventHandler(this.btn_SetIntegral_Click);
            // 
            // btn_SetDeposit
            // 
            this.btn_SetDeposit.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_SetDeposit.BackgroundImage = global::POS.Properties.Resources.btn_min;
            this.btn_SetDeposit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SetDeposit.FlatAppearance.BorderSize = 0;
            this.btn_SetDeposit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetDeposit.ForeColor = System.Drawing.Color.White;
            this.btn_SetDeposit.Location = new System.Drawing.Point(142, 61);
            this.btn_SetDeposit.Name = "btn_SetDeposit";
            this.btn_SetDeposit.Size = new System.Drawing.Size(62, 22);
            this.btn_SetDeposit.TabIndex = 31;
            this.btn_SetDeposit.Text = "充值";
            this.btn_SetDeposit.UseVisualStyleBackColor = false;
            this.btn_SetDeposit.Click += new System.EventHandler(this.btn_SetDeposit_Click);
            // 
            // btn_GetMemberInfo
            // 
            this.btn_GetMemberInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_GetMemberInfo.BackgroundImage = global::POS.Properties.Resources.btn_min;
            this.btn_GetMemberInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GetMemberInfo.FlatAppearance.BorderSize = 0;
            this.btn_GetMemberInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetMemberInfo.ForeColor = System.Drawing.Color.White;
            this.btn_GetMemberInfo.Location = new System.Drawing.Point(40, 62);
            this.btn_GetMemberInfo.Name = "btn_GetMemberInfo";
            this.btn_GetMemberInfo.Size = new System.Drawing.Size(64, 22);
            this.btn_GetMemberInfo.TabIndex = 30;
            this.btn_GetMemberInfo.Text = "查看";
            this.btn_GetMemberInfo.UseVisualStyleBackColor = false;
            this.btn_GetMemberInfo.Click += new System.EventHandler(this.btn_GetMemberInfo_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.label7.Location = new System.Drawing.Point(310, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 14);
            this.label7.TabIndex = 29;
            this.label7.Text = "积分";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.label6.Location = new System.Drawing.Point(109, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 14);
            this.label6.TabIndex = 28;
            this.label6.Text = "余额";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.label5.Location = new System.Drawing.Point(4, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 27;
            this.label5.Text = "姓名";
            // 
            // btn_GetMember
            // 
            this.btn_GetMember.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GetMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetMember.FlatAppearance.BorderSize = 0;
            this.btn_GetMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetMember.ForeColor = System.Drawing.Color.White;
            this.btn_GetMember.Image = global::POS.Properties.Resources.keyboarico;
            this.btn_GetMember.Location = new System.Drawing.Point(366, 4);
            this.btn_GetMember.Name = "btn_GetMember";
            this.btn_GetMember.Size = new System.Drawing.Size(42, 31);
            this.btn_GetMember.TabIndex = 26;
            this.btn_GetMember.Tag = "txtCardNo";
            this.btn_GetMember.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetMember.UseVisualStyleBackColor = false;
            this.btn_GetMember.Click += new System.EventHandler(this.btnVIP_Click);
            // 
            // txtCardNo
            // 
            this.txtCardNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCardNo.BackColor = System.Drawing.Color.White;
            this.txtCardNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCardNo.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardNo.Location = new System.Drawing.Point(5, 8);
            this.txtCardNo.MaxLength = 30;
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(204, 25);
            this.txtCardNo.TabIndex = 18;
            this.txtCardNo.WaterText = "F7-手机号/会员卡号";
            this.txtCardNo.WaterTextFontSize = 11f;
            this.txtCardNo.WaterTextMaginLeft = 5;
            this.txtCardNo.WaterTextMaginTop = 5;
            this.txtCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardNo_KeyDown);
            this.txtCardNo.Leave += new System.EventHandler(this.txtCardNo_Leave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_GetGoods);
            this.panel1.Controls.Add(this.txtSendKey);
            this.panel1.Location = new System.Drawing.Point(11, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(309, 40);
            this.panel1.TabIndex = 18;
            this.panel1.Text = "NewPanel";
            // 
            // btn_GetGoods
            // 
            this.btn_GetGoods.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GetGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetGoods.FlatAppearance.BorderSize = 0;
            this.btn_GetGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetGoods.ForeColor = System.Drawing.Color.White;
            this.btn_GetGoods.Image = global::POS.Properties.Resources.keyboarico;
            this.btn_GetGoods.Location = new System.Drawing.Point(268, 3);
            this.btn_GetGoods.Name = "btn_GetGoods";
            this.btn_GetGoods.Size = new System.Drawing.Size(37, 31);
            this.btn_GetGoods.TabIndex = 27;
            this.btn_GetGoods.Tag = "txtSendKey";
            this.btn_GetGoods.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetGoods.UseVisualStyleBackColor = false;
            this.btn_GetGoods.Click += new System.EventHandler(this.btn_GetGoods_Click);
            // 
            // txtSendKey
            // 
            this.txtSendKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSendKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(6, 5);
            this.txtSendKey.MaxLength = 30;
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(260, 31);
            this.txtSendKey.TabIndex = 0;
            this.txtSendKey.WaterText = "F9-条码/编码/拼音码/名称";
            this.txtSendKey.WaterTextFontSize = 11f;
            this.txtSendKey.WaterTextMaginLeft = 5;
            this.txtSendKey.WaterTextMaginTop = 8;
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            this.txtSendKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
            this.txtSendKey.Leave += new System.EventHandler(this.txtSendKey_Leave);
            // 
            // lbTip
            // 
            this.lbTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTip.AutoSize = true;
            this.lbTip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(172)))), ((int)(((byte)(187)))));
            this.lbTip.Location = new System.Drawing.Point(962, 21);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(48, 16);
            this.lbTip.TabIndex = 13;
            this.lbTip.Text = "就绪!";
            // 
            // pnlHead
            // 
            this.pnlHead.BackgroundImage = global::POS.Properties.Resources.TopBg;
            this.pnlHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHead.Controls.Add(this.pic_WSStatus);
            this.pnlHead.Controls.Add(this.btn_Memu);
            this.pnlHead.Controls.Add(this.pnl_toolbar);
            this.pnlHead.Controls.Add(this.btnExit);
            this.pnlHead.Controls.Add(this.pic_TopLine);
            this.pnlHead.Controls.Add(this.btnVIP);
            this.pnlHead.Controls.Add(this.pcb_Logo);
            this.pnlHead.Controls.Add(this.btnWebMain);
            this.pnlHead.Controls.Add(this.btn_Refresh);
            this.pnlHead.Controls.Add(this.label4);
            this.pnlHead.Controls.Add(this.lbStatus);
            this.pnlHead.Controls.Add(this.lbl_ShopName);
            this.pnlHead.Controls.Add(this.lbl_Casher);
            this.pnlHead.Controls.Add(this.pnl_advert);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1103, 90);
            this.pnlHead.TabIndex = 0;
            this.pnlHead.Text = "NewPanel";
            // 
            // pic_WSStatus
            // 
            this.pic_WSStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_WSStatus.BackgroundImage = global::POS.Properties.Resources.TopBg;
            this.pic_WSStatus.Image = global::POS.Properties.Resources.WSStatusNot;
            this.pic_WSStatus.Location = new System.Drawing.Point(1028, 54);
            this.pic_WSStatus.Name = "pic_WSStatus";
            this.pic_WSStatus.Size = new System.Drawing.Size(13, 13);
            this.pic_WSStatus.TabIndex = 38;
            this.pic_WSStatus.TabStop = false;
            // 
            // btn_Memu
            // 
            this.btn_Memu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Memu.BackColor = System.Drawing.Color.Transparent;
            this.btn_Memu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Memu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Memu.FlatAppearance.BorderSize = 0;
            this.btn_Memu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Memu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Memu.ForeColor = System.Drawing.Color.White;
            this.btn_Memu.Image = global::POS.Properties.Resources.bg_memu;
            this.btn_Memu.Location = new System.Drawing.Point(-54, 47);
            this.btn_Memu.Name = "btn_Memu";
            this.btn_Memu.Size = new System.Drawing.Size(50, 42);
            this.btn_Memu.TabIndex = 35;
            this.btn_Memu.UseVisualStyleBackColor = false;
            this.btn_Memu.Click += new System.EventHandler(this.btn_Memu_Click);
            this.btn_Memu.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_Memu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // pnl_toolbar
            // 
            this.pnl_toolbar.BackColor = System.Drawing.Color.Transparent;
            this.pnl_toolbar.Controls.Add(this.btn_SetClass);
            this.pnl_toolbar.Controls.Add(this.btn_MemberTime);
            this.pnl_toolbar.Controls.Add(this.btn_NewMember);
            this.pnl_toolbar.Controls.Add(this.btn_GetGoodsInfo);
            this.pnl_toolbar.Controls.Add(this.btn_PosBill);
            this.pnl_toolbar.Controls.Add(this.btnOther);
            this.pnl_toolbar.Controls.Add(this.btn_GetSaleProm);
            this.pnl_toolbar.Controls.Add(this.btn_Reback);
            this.pnl_toolbar.Location = new System.Drawing.Point(215, 0);
            this.pnl_toolbar.Name = "pnl_toolbar";
            this.pnl_toolbar.Size = new System.Drawing.Size(566, 96);
            this.pnl_toolbar.TabIndex = 30;
            this.pnl_toolbar.Text = "NewPanel";
            // 
            // btn_SetClass
            // 
            this.btn_SetClass.BackColor = System.Drawing.Color.Transparent;
            this.btn_SetClass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SetClass.FlatAppearance.BorderSize = 0;
            this.btn_SetClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetClass.ForeColor = System.Drawing.Color.White;
            this.btn_SetClass.Image = global::POS.Properties.Resources._01;
            this.btn_SetClass.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_SetClass.Location = new System.Drawing.Point(0, 0);
            this.btn_SetClass.Name = "btn_SetClass";
            this.btn_SetClass.Size = new System.Drawing.Size(62, 90);
            this.btn_SetClass.TabIndex = 19;
            this.btn_SetClass.Text = "交接班";
            this.btn_SetClass.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_SetClass.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_SetClass.UseVisualStyleBackColor = false;
            this.btn_SetClass.Click += new System.EventHandler(this.btn_SetClass_Click);
            this.btn_SetClass.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_SetClass.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btn_MemberTime
            // 
            this.btn_MemberTime.BackColor = System.Drawing.Color.Transparent;
            this.btn_MemberTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_MemberTime.FlatAppearance.BorderSize = 0;
            this.btn_MemberTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MemberTime.ForeColor = System.Drawing.Color.White;
            this.btn_MemberTime.Image = global::POS.Properties.Resources._10;
            this.btn_MemberTime.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_MemberTime.Location = new System.Drawing.Point(424, 0);
            this.btn_MemberTime.Name = "btn_MemberTime";
            this.btn_MemberTime.Size = new System.Drawing.Size(62, 90);
            this.btn_MemberTime.TabIndex = 26;
            this.btn_MemberTime.Text = "次卡消费";
            this.btn_MemberTime.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_MemberTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_MemberTime.UseVisualStyleBackColor = false;
            this.btn_MemberTime.Click += new System.EventHandler(this.btn_MemberTime_Click);
            this.btn_MemberTime.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_MemberTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btn_NewMember
            // 
            this.btn_NewMember.BackColor = System.Drawing.Color.Transparent;
            this.btn_NewMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NewMember.FlatAppearance.BorderSize = 0;
            this.btn_NewMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_NewMember.ForeColor = System.Drawing.Color.White;
            this.btn_NewMember.Image = global::POS.Properties.Resources._02;
            this.btn_NewMember.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_NewMember.Location = new System.Drawing.Point(70, 0);
            this.btn_NewMember.Name = "btn_NewMember";
            this.btn_NewMember.Size = new System.Drawing.Size(62, 90);
            this.btn_NewMember.TabIndex = 20;
            this.btn_NewMember.Text = "新增会员";
            this.btn_NewMember.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_NewMember.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_NewMember.UseVisualStyleBackColor = false;
            this.btn_NewMember.Click += new System.EventHandler(this.btn_NewMember_Click);
            this.btn_NewMember.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_NewMember.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btn_GetGoodsInfo
            // 
            this.btn_GetGoodsInfo.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetGoodsInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetGoodsInfo.FlatAppearance.BorderSize = 0;
            this.btn_GetGoodsInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetGoodsInfo.ForeColor = System.Drawing.Color.White;
            this.btn_GetGoodsInfo.Image = global::POS.Properties.Resources._07;
            this.btn_GetGoodsInfo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_GetGoodsInfo.Location = new System.Drawing.Point(141, 0);
            this.btn_GetGoodsInfo.Name = "btn_GetGoodsInfo";
            this.btn_GetGoodsInfo.Size = new System.Drawing.Size(62, 90);
            this.btn_GetGoodsInfo.TabIndex = 25;
            this.btn_GetGoodsInfo.Text = "商品查询";
            this.btn_GetGoodsInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetGoodsInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_GetGoodsInfo.UseVisualStyleBackColor = false;
            this.btn_GetGoodsInfo.Click += new System.EventHandler(this.btn_GetGoodsInfo_Click);
            this.btn_GetGoodsInfo.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_GetGoodsInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btn_PosBill
            // 
            this.btn_PosBill.BackColor = System.Drawing.Color.Transparent;
            this.btn_PosBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PosBill.FlatAppearance.BorderSize = 0;
            this.btn_PosBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PosBill.ForeColor = System.Drawing.Color.White;
            this.btn_PosBill.Image = global::POS.Properties.Resources._03;
            this.btn_PosBill.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_PosBill.Location = new System.Drawing.Point(214, 0);
            this.btn_PosBill.Name = "btn_PosBill";
            this.btn_PosBill.Size = new System.Drawing.Size(62, 90);
            this.btn_PosBill.TabIndex = 22;
            this.btn_PosBill.Text = "销售单据";
            this.btn_PosBill.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_PosBill.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_PosBill.UseVisualStyleBackColor = false;
            this.btn_PosBill.Click += new System.EventHandler(this.btn_PosBill_Click);
            this.btn_PosBill.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_PosBill.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btnOther
            // 
            this.btnOther.BackColor = System.Drawing.Color.Transparent;
            this.btnOther.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOther.FlatAppearance.BorderSize = 0;
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.ForeColor = System.Drawing.Color.White;
            this.btnOther.Image = global::POS.Properties.Resources._06;
            this.btnOther.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOther.Location = new System.Drawing.Point(496, 0);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(62, 90);
            this.btnOther.TabIndex = 24;
            this.btnOther.Text = "其它功能";
            this.btnOther.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOther.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOther.UseVisualStyleBackColor = false;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            this.btnOther.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btnOther.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btn_GetSaleProm
            // 
            this.btn_GetSaleProm.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetSaleProm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetSaleProm.FlatAppearance.BorderSize = 0;
            this.btn_GetSaleProm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetSaleProm.ForeColor = System.Drawing.Color.White;
            this.btn_GetSaleProm.Image = global::POS.Properties.Resources._04;
            this.btn_GetSaleProm.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_GetSaleProm.Location = new System.Drawing.Point(284, 0);
            this.btn_GetSaleProm.Name = "btn_GetSaleProm";
            this.btn_GetSaleProm.Size = new System.Drawing.Size(62, 90);
            this.btn_GetSaleProm.TabIndex = 23;
            this.btn_GetSaleProm.Text = "促销活动";
            this.btn_GetSaleProm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetSaleProm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_GetSaleProm.UseVisualStyleBackColor = false;
            this.btn_GetSaleProm.Click += new System.EventHandler(this.btn_GetSaleProm_Click);
            this.btn_GetSaleProm.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_GetSaleProm.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btn_Reback
            // 
            this.btn_Reback.BackColor = System.Drawing.Color.Transparent;
            this.btn_Reback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Reback.FlatAppearance.BorderSize = 0;
            this.btn_Reback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Reback.ForeColor = System.Drawing.Color.White;
            this.btn_Reback.Image = global::POS.Properties.Resources._05;
            this.btn_Reback.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Reback.Location = new System.Drawing.Point(354, 0);
            this.btn_Reback.Name = "btn_Reback";
            this.btn_Reback.Size = new System.Drawing.Size(62, 90);
            this.btn_Reback.TabIndex = 21;
            this.btn_Reback.Text = "零售退货";
            this.btn_Reback.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_Reback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_Reback.UseVisualStyleBackColor = false;
            this.btn_Reback.Click += new System.EventHandler(this.btn_Reback_Click);
            this.btn_Reback.MouseLeave += new System.EventHandler(this.btn_SetClass_MouseLeave);
            this.btn_Reback.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_SetClass_MouseMove);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.bDefaultPic = true;
            this.btnExit.ButtonText = "退出 Esc";
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(76, 90);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(73, 80);
            this.btnExit.TabIndex = 11;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pic_TopLine
            // 
            this.pic_TopLine.BackColor = System.Drawing.Color.Transparent;
            this.pic_TopLine.BackgroundImage = global::POS.Properties.Resources.Top1;
            this.pic_TopLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_TopLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.pic_TopLine.Location = new System.Drawing.Point(202, 9);
            this.pic_TopLine.Name = "pic_TopLine";
            this.pic_TopLine.Size = new System.Drawing.Size(13, 77);
            this.pic_TopLine.TabIndex = 21;
            this.pic_TopLine.TabStop = false;
            // 
            // btnVIP
            // 
            this.btnVIP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVIP.BackgroundImage")));
            this.btnVIP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVIP.bDefaultPic = true;
            this.btnVIP.ButtonText = "会员(F7)";
            this.btnVIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVIP.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnVIP.ForeColor = System.Drawing.Color.White;
            this.btnVIP.Location = new System.Drawing.Point(3, 90);
            this.btnVIP.Margin = new System.Windows.Forms.Padding(4);
            this.btnVIP.Name = "btnVIP";
            this.btnVIP.Size = new System.Drawing.Size(73, 80);
            this.btnVIP.TabIndex = 7;
            this.btnVIP.Visible = false;
            this.btnVIP.Click += new System.EventHandler(this.btnVIP_Click);
            // 
            // pcb_Logo
            // 
            this.pcb_Logo.BackColor = System.Drawing.Color.Transparent;
            this.pcb_Logo.BackgroundImage = global::POS.Properties.Resources.logo;
            this.pcb_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcb_Logo.Location = new System.Drawing.Point(9, 15);
            this.pcb_Logo.Name = "pcb_Logo";
            this.pcb_Logo.Size = new System.Drawing.Size(193, 57);
            this.pcb_Logo.TabIndex = 20;
            this.pcb_Logo.TabStop = false;
            // 
            // btnWebMain
            // 
            this.btnWebMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWebMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWebMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWebMain.FlatAppearance.BorderSize = 0;
            this.btnWebMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWebMain.ForeColor = System.Drawing.Color.White;
            this.btnWebMain.Image = global::POS.Properties.Resources.btnbg4;
            this.btnWebMain.Location = new System.Drawing.Point(-72, 114);
            this.btnWebMain.Margin = new System.Windows.Forms.Padding(0);
            this.btnWebMain.Name = "btnWebMain";
            this.btnWebMain.Size = new System.Drawing.Size(93, 35);
            this.btnWebMain.TabIndex = 13;
            this.btnWebMain.Text = "后台登陆";
            this.btnWebMain.UseVisualStyleBackColor = false;
            this.btnWebMain.Visible = false;
            this.btnWebMain.Click += new System.EventHandler(this.btnWebMain_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Refresh.FlatAppearance.BorderSize = 0;
            this.btn_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Refresh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Refresh.ForeColor = System.Drawing.Color.White;
            this.btn_Refresh.Image = global::POS.Properties.Resources.btnbg3;
            this.btn_Refresh.Location = new System.Drawing.Point(21, 114);
            this.btn_Refresh.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(94, 35);
            this.btn_Refresh.TabIndex = 11;
            this.btn_Refresh.Text = "刷新";
            this.btn_Refresh.UseVisualStyleBackColor = false;
            this.btn_Refresh.Visible = false;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(12, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "日期:";
            this.label4.Visible = false;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStatus.ForeColor = System.Drawing.Color.White;
            this.lbStatus.Location = new System.Drawing.Point(3, 70);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(85, 16);
            this.lbStatus.TabIndex = 1;
            this.lbStatus.Text = "状态:联机";
            this.lbStatus.Visible = false;
            // 
            // lbl_ShopName
            // 
            this.lbl_ShopName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_ShopName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ShopName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ShopName.ForeColor = System.Drawing.Color.White;
            this.lbl_ShopName.Location = new System.Drawing.Point(835, 15);
            this.lbl_ShopName.Name = "lbl_ShopName";
            this.lbl_ShopName.Size = new System.Drawing.Size(260, 28);
            this.lbl_ShopName.TabIndex = 28;
            this.lbl_ShopName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Casher
            // 
            this.lbl_Casher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Casher.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Casher.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Casher.ForeColor = System.Drawing.Color.White;
            this.lbl_Casher.Location = new System.Drawing.Point(746, 53);
            this.lbl_Casher.Name = "lbl_Casher";
            this.lbl_Casher.Size = new System.Drawing.Size(283, 17);
            this.lbl_Casher.TabIndex = 27;
            this.lbl_Casher.Text = "收银员";
            this.lbl_Casher.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_advert
            // 
            this.pnl_advert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_advert.BackColor = System.Drawing.Color.Transparent;
            this.pnl_advert.Location = new System.Drawing.Point(516, 3);
            this.pnl_advert.Name = "pnl_advert";
            this.pnl_advert.Size = new System.Drawing.Size(601, 85);
            this.pnl_advert.TabIndex = 29;
            this.pnl_advert.Text = "NewPanel";
            this.pnl_advert.Visible = false;
            // 
            // tsm_ContactUs
            // 
            this.tsm_ContactUs.Name = "tsm_ContactUs";
            this.tsm_ContactUs.Size = new System.Drawing.Size(177, 24);
            this.tsm_ContactUs.Text = "联系客服";
            this.tsm_ContactUs.Click += new System.EventHandler(this.tsm_ContactUs_Click);
            // 
            // btnSetHand
            // 
            this.btnSetHand.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnSetHand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetHand.bDefaultPic = true;
            this.btnSetHand.ButtonText = "挂单";
            this.btnSetHand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetHand.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnSetHand.ForeColor = System.Drawing.Color.White;
            this.btnSetHand.Location = new System.Drawing.Point(317, 0);
            this.btnSetHand.Margin = new System.Windows.Forms.Padding(1);
            this.btnSetHand.Name = "btnSetHand";
            this.btnSetHand.Size = new System.Drawing.Size(92, 57);
            this.btnSetHand.TabIndex = 38;
            this.btnSetHand.Tag = "1";
            this.btnSetHand.Click += new System.EventHandler(this.btnSetHand_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_exit.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btn_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_exit.bDefaultPic = true;
            this.btn_exit.ButtonText = "退出 Esc";
            this.btn_exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_exit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btn_exit.ForeColor = System.Drawing.Color.White;
            this.btn_exit.Location = new System.Drawing.Point(411, 0);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(1);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(90, 57);
            this.btn_exit.TabIndex = 39;
            this.btn_exit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSalePromList
            // 
            this.btnSalePromList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalePromList.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnSalePromList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalePromList.bDefaultPic = true;
            this.btnSalePromList.ButtonText = "促销活动";
            this.btnSalePromList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalePromList.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnSalePromList.ForeColor = System.Drawing.Color.White;
            this.btnSalePromList.Location = new System.Drawing.Point(321, 3);
            this.btnSalePromList.Margin = new System.Windows.Forms.Padding(0);
            this.btnSalePromList.Name = "btnSalePromList";
            this.btnSalePromList.Size = new System.Drawing.Size(88, 46);
            this.btnSalePromList.TabIndex = 39;
            this.btnSalePromList.Tag = "0";
            this.btnSalePromList.Click += new System.EventHandler(this.btn_GetSaleProm_Click);
            // 
            // btnPosBill
            // 
            this.btnPosBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPosBill.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnPosBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPosBill.bDefaultPic = true;
            this.btnPosBill.ButtonText = "销售单据";
            this.btnPosBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPosBill.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnPosBill.ForeColor = System.Drawing.Color.White;
            this.btnPosBill.Location = new System.Drawing.Point(411, 3);
            this.btnPosBill.Margin = new System.Windows.Forms.Padding(0);
            this.btnPosBill.Name = "btnPosBill";
            this.btnPosBill.Size = new System.Drawing.Size(88, 46);
            this.btnPosBill.TabIndex = 40;
            this.btnPosBill.Click += new System.EventHandler(this.btn_PosBill_Click);
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnOpenPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenPort.FlatAppearance.BorderSize = 0;
            this.btnOpenPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenPort.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenPort.ForeColor = System.Drawing.Color.White;
            this.btnOpenPort.Location = new System.Drawing.Point(0, 4);
            this.btnOpenPort.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.Size = new System.Drawing.Size(84, 50);
            this.btnOpenPort.TabIndex = 21;
            this.btnOpenPort.Text = "打开串口";
            this.btnOpenPort.UseVisualStyleBackColor = false;
            this.btnOpenPort.Visible = false;
            this.btnOpenPort.Click += new System.EventHandler(this.btnOpenPort_Click);
            // 
            // lblScaleQty1
            // 
            this.lblScaleQty1.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleQty1.ForeColor = System.Drawing.Color.Blue;
            this.lblScaleQty1.Location = new System.Drawing.Point(2, 44);
            this.lblScaleQty1.Name = "lblScaleQty1";
            this.lblScaleQty1.Size = new System.Drawing.Size(82, 14);
            this.lblScaleQty1.TabIndex = 22;
            // 
            // btnOpenAI
            // 
            this.btnOpenAI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenAI.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnOpenAI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenAI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenAI.FlatAppearance.BorderSize = 0;
            this.btnOpenAI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenAI.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenAI.ForeColor = System.Drawing.Color.White;
            this.btnOpenAI.Location = new System.Drawing.Point(451, 4);
            this.btnOpenAI.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenAI.Name = "btnOpenAI";
            this.btnOpenAI.Size = new System.Drawing.Size(83, 50);
            this.btnOpenAI.TabIndex = 32;
            this.btnOpenAI.Text = "启动AI";
            this.btnOpenAI.UseVisualStyleBackColor = false;
            this.btnOpenAI.Visible = false;
            this.btnOpenAI.Click += new System.EventHandler(this.btnOpenAI_Click);
            // 
            // btn_Zeroing
            // 
            this.btn_Zeroing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Zeroing.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_Zeroing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Zeroing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Zeroing.FlatAppearance.BorderSize = 0;
            this.btn_Zeroing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Zeroing.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Zeroing.ForeColor = System.Drawing.Color.White;
            this.btn_Zeroing.Location = new System.Drawing.Point(451, 4);
            this.btn_Zeroing.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Zeroing.Name = "btn_Zeroing";
            this.btn_Zeroing.Size = new System.Drawing.Size(83, 50);
            this.btn_Zeroing.TabIndex = 31;
            this.btn_Zeroing.Text = "AI识别";
            this.btn_Zeroing.UseVisualStyleBackColor = false;
            this.btn_Zeroing.Click += new System.EventHandler(this.btn_Zeroing_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(330, 60);
            this.button3.Margin = new System.Windows.Forms.Padding(0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 36);
            this.button3.TabIndex = 18;
            this.button3.Text = "钱箱(F8)";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(412, 60);
            this.button4.Margin = new System.Windows.Forms.Padding(0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(88, 36);
            this.button4.TabIndex = 19;
            this.button4.Text = "标签打印";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btn_GoodsOne
            // 
            this.btn_GoodsOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_GoodsOne.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_GoodsOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GoodsOne.bDefaultPic = true;
            this.btn_GoodsOne.ButtonText = "无码商品";
            this.btn_GoodsOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GoodsOne.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btn_GoodsOne.ForeColor = System.Drawing.Color.White;
            this.btn_GoodsOne.Location = new System.Drawing.Point(285, 413);
            this.btn_GoodsOne.Margin = new System.Windows.Forms.Padding(1);
            this.btn_GoodsOne.Name = "btn_GoodsOne";
            this.btn_GoodsOne.Size = new System.Drawing.Size(95, 45);
            this.btn_GoodsOne.TabIndex = 23;
            this.btn_GoodsOne.Click += new System.EventHandler(this.btn_GoodsOne_Click);
            // 
            // btnPrintLable
            // 
            this.btnPrintLable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintLable.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnPrintLable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintLable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintLable.FlatAppearance.BorderSize = 0;
            this.btnPrintLable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintLable.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintLable.ForeColor = System.Drawing.Color.White;
            this.btnPrintLable.Location = new System.Drawing.Point(381, 413);
            this.btnPrintLable.Margin = new System.Windows.Forms.Padding(1);
            this.btnPrintLable.Name = "btnPrintLable";
            this.btnPrintLable.Size = new System.Drawing.Size(94, 45);
            this.btnPrintLable.TabIndex = 24;
            this.btnPrintLable.Text = "打印标签";
            this.btnPrintLable.UseVisualStyleBackColor = false;
            this.btnPrintLable.Visible = false;
            this.btnPrintLable.Click += new System.EventHandler(this.btnPrintLable_Click);
            // 
            // btnAddMember
            // 
            this.btnAddMember.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnAddMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddMember.FlatAppearance.BorderSize = 0;
            this.btnAddMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddMember.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddMember.ForeColor = System.Drawing.Color.White;
            this.btnAddMember.Location = new System.Drawing.Point(1022, 5);
            this.btnAddMember.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddMember.Name = "btnAddMember";
            this.btnAddMember.Size = new System.Drawing.Size(78, 42);
            this.btnAddMember.TabIndex = 35;
            this.btnAddMember.Text = "新增会员";
            this.btnAddMember.UseVisualStyleBackColor = false;
            this.btnAddMember.Visible = false;
            this.btnAddMember.Click += new System.EventHandler(this.btn_NewMember_Click);
            // 
            // btnGetGoodsInfo
            // 
            this.btnGetGoodsInfo.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnGetGoodsInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetGoodsInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetGoodsInfo.FlatAppearance.BorderSize = 0;
            this.btnGetGoodsInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetGoodsInfo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetGoodsInfo.ForeColor = System.Drawing.Color.White;
            this.btnGetGoodsInfo.Location = new System.Drawing.Point(1022, 49);
            this.btnGetGoodsInfo.Margin = new System.Windows.Forms.Padding(0);
            this.btnGetGoodsInfo.Name = "btnGetGoodsInfo";
            this.btnGetGoodsInfo.Size = new System.Drawing.Size(78, 42);
            this.btnGetGoodsInfo.TabIndex = 36;
            this.btnGetGoodsInfo.Text = "商品查询";
            this.btnGetGoodsInfo.UseVisualStyleBackColor = false;
            this.btnGetGoodsInfo.Visible = false;
            this.btnGetGoodsInfo.Click += new System.EventHandler(this.btn_GetGoodsInfo_Click);
            // 
            // btnGetForFace
            // 
            this.btnGetForFace.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnGetForFace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetForFace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetForFace.FlatAppearance.BorderSize = 0;
            this.btnGetForFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetForFace.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetForFace.ForeColor = System.Drawing.Color.White;
            this.btnGetForFace.Location = new System.Drawing.Point(334, 4);
            this.btnGetForFace.Margin = new System.Windows.Forms.Padding(0);
            this.btnGetForFace.Name = "btnGetForFace";
            this.btnGetForFace.Size = new System.Drawing.Size(72, 31);
            this.btnGetForFace.TabIndex = 27;
            this.btnGetForFace.Text = "刷脸";
            this.btnGetForFace.UseVisualStyleBackColor = false;
            this.btnGetForFace.Visible = false;
            this.btnGetForFace.Click += new System.EventHandler(this.btnGetForFace_Click);
            // 
            // pnl_MallBill
            // 
            this.pnl_MallBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_MallBill.BackColor = System.Drawing.Color.White;
            this.pnl_MallBill.Controls.Add(this.grid_MallBill);
            this.pnl_MallBill.Controls.Add(this.chb_UnTip);
            this.pnl_MallBill.Controls.Add(this.btn_hidemallbill);
            this.pnl_MallBill.Location = new System.Drawing.Point(703, 326);
            this.pnl_MallBill.Name = "pnl_MallBill";
            this.pnl_MallBill.Size = new System.Drawing.Size(400, 220);
            this.pnl_MallBill.TabIndex = 17;
            this.pnl_MallBill.Text = "NewPanel";
            this.pnl_MallBill.Visible = false;
            // 
            // grid_MallBill
            // 
            this.grid_MallBill.AllowUserToAddRows = false;
            this.grid_MallBill.AllowUserToDeleteRows = false;
            this.grid_MallBill.AllowUserToResizeRows = false;
            this.grid_MallBill.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_MallBill.AutoGenerateColumns = false;
            this.grid_MallBill.BackgroundColor = System.Drawing.Color.White;
            this.grid_MallBill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.FBillNO});
            this.grid_MallBill.DataSource = this.binMallBillList;
            this.grid_MallBill.Location = new System.Drawing.Point(0, 34);
            this.grid_MallBill.MultiSelect = false;
            this.grid_MallBill.Name = "grid_MallBill";
            this.grid_MallBill.ReadOnly = true;
            this.grid_MallBill.RowHeadersVisible = false;
            this.grid_MallBill.RowTemplate.Height = 30;
            this.grid_MallBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_MallBill.Size = new System.Drawing.Size(400, 186);
            this.grid_MallBill.TabIndex = 2;
            this.grid_MallBill.DoubleClick += new System.EventHandler(this.grid_MallBill_DoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "KInterID";
            this.dataGridViewTextBoxColumn1.HeaderText = "KInterID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // FBillNO
            // 
            this.FBillNO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FBillNO.DataPropertyName = "FBillNo";
            this.FBillNO.HeaderText = "新订单号(双击查看)";
            this.FBillNO.Name = "FBillNO";
            this.FBillNO.ReadOnly = true;
            // 
            // chb_UnTip
            // 
            this.chb_UnTip.AutoSize = true;
            this.chb_UnTip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_UnTip.Location = new System.Drawing.Point(8, 8);
            this.chb_UnTip.Name = "chb_UnTip";
            this.chb_UnTip.Size = new System.Drawing.Size(124, 18);
            this.chb_UnTip.TabIndex = 0;
            this.chb_UnTip.Text = "不再提示新订单";
            this.chb_UnTip.UseVisualStyleBackColor = true;
            this.chb_UnTip.Click += new System.EventHandler(this.chb_UnTip_Click);
            // 
            // btn_hidemallbill
            // 
            this.btn_hidemallbill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_hidemallbill.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_hidemallbill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_hidemallbill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_hidemallbill.FlatAppearance.BorderSize = 0;
            this.btn_hidemallbill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_hidemallbill.ForeColor = System.Drawing.Color.White;
            this.btn_hidemallbill.Location = new System.Drawing.Point(322, 3);
            this.btn_hidemallbill.Margin = new System.Windows.Forms.Padding(0);
            this.btn_hidemallbill.Name = "btn_hidemallbill";
            this.btn_hidemallbill.Size = new System.Drawing.Size(75, 28);
            this.btn_hidemallbill.TabIndex = 1;
            this.btn_hidemallbill.Text = "关闭";
            this.btn_hidemallbill.UseVisualStyleBackColor = false;
            this.btn_hidemallbill.Click += new System.EventHandler(this.btn_hidemallbill_Click);
            // 
            // frmMainWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(1103, 646);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_MallBill);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlGoods);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.pnlHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "frmMainWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "前台收银系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainWin_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainWin_FormClosed);
            this.Load += new System.EventHandler(this.frmMainWin_Load);
            this.EnabledChanged += new System.EventHandler(this.frmMainWin_EnabledChanged);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainWin_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.Resize += new System.EventHandler(this.frmMainWin_Resize);
            this.cmsMenu.ResumeLayout(false);
            this.met_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.binDetail.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.binDetail_ListChanged);
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binRsPos)).EndInit();
            this.pnlData.ResumeLayout(false);
            this.pnlData_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            this.pnlGoods_Btn.ResumeLayout(false);
            this.pnlChange.ResumeLayout(false);
            this.pnlChange1.ResumeLayout(false);
            this.pnlChange1.PerformLayout();
            this.pnlData_Footer.ResumeLayout(false);
            this.pnlData_Footer.PerformLayout();
            this.pnlData_FooterQty.ResumeLayout(false);
            this.pnlData_FooterQty2.ResumeLayout(false);
            this.pnlData_FooterQty1.ResumeLayout(false);
            this.pnlData_FooterQty1.PerformLayout();
            this.pnlData_FooterBtn.ResumeLayout(false);
            this.pnlGoods.ResumeLayout(false);
            this.pnlCommand.ResumeLayout(false);
            this.pnlCommand.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnl_Member.ResumeLayout(false);
            this.pnl_Member.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_WSStatus)).EndInit();
            this.pnl_toolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_TopLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Logo)).EndInit();
            this.pnl_MallBill.ResumeLayout(false);
            this.pnl_MallBill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_MallBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binMallBillList)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
