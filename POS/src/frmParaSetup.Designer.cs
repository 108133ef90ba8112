namespace POS
{
    partial class frmParaSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmParaSetup()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tctlList = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.btnStockSel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPosNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSysStyle = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbomFTradeType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboGetRightType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboCodeBarVerify = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbomFPrDecimal = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboCustShowSpec = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nu_mFDcPointQty = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.nu_mFDcPointQtyUn = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.cbo_mFEmpHint = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbomFShowGoodsList = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmb_FClearBillType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmb_FPriceHint = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.nudCashMaxValue = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.cmb_FGoodsBtnType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmb_FGoodsImgType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_FSynGoodsImgFlag = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmb_FMalShortcut1 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb_FMalShortcut2 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmb_FPosBillNoType = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_FPosBillLeft = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.nud_FPosBillNoLen = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb_FSpeechGoods = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmb_FSpeechPayInfo = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.nud_FSpeechRate = new System.Windows.Forms.NumericUpDown();
            this.chkmFullScreeFlag = new System.Windows.Forms.CheckBox();
            this.chb_FShowMinType = new System.Windows.Forms.CheckBox();
            this.chb_FClearMemory = new System.Windows.Forms.CheckBox();
            this.chkMergedRowFlag = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.cboGetCoupon = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.nud_FCouponCount = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.cbo_mFMtJoinFlag = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbo_mFVipBirthdHint = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cmb_FMemberPsdType = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmb_MemberGRCode = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cbomFCardReaderID = new System.Windows.Forms.ComboBox();
            this.chbRebateCvtFlag = new System.Windows.Forms.CheckBox();
            this.chbCreditFlag = new System.Windows.Forms.CheckBox();
            this.chbUnMinPriceVIP = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cmb_FMallBillTipFlag = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbFMallBillPrinFlag = new System.Windows.Forms.ComboBox();
            this.btnMallBillSet = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.cmb_FMallShopType = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtTiktokShopID = new System.Windows.Forms.TextBox();
            this.chbPhoneMark = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmb_FMemberNetType = new System.Windows.Forms.ComboBox();
            this.chk_readme = new System.Windows.Forms.CheckBox();
            this.btn_SaveMemberNet = new System.Windows.Forms.Button();
            this.btn_SetPosClient = new System.Windows.Forms.Button();
            this.btn_clearMemberUrl = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label39 = new System.Windows.Forms.Label();
            this.cboPrinterSpec = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cboPaperSpec = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cboPrinMode = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cboOpenCashbox = new System.Windows.Forms.ComboBox();
            this.btnClassSet = new System.Windows.Forms.Button();
            this.btnSpareSet = new System.Windows.Forms.Button();
            this.btnDepTimeSet = new System.Windows.Forms.Button();
            this.btn_BillSet1 = new System.Windows.Forms.Button();
            this.grbReport = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cboPrinterMode = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cbo_mFBillTemplateID = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtmFBillFileName = new System.Windows.Forms.TextBox();
            this.btnReportDesign = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.txtmFBillTitle = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtmFStAddress = new System.Windows.Forms.TextBox();
            this.btn_AccSetup = new System.Windows.Forms.Button();
            this.grbPort = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cboPrinterPort = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cboPrinter = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtPrinTitle1 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtPrinTitle2 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtFooter1 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtFooter2 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.nudNullRows = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.cboPrinCodeMode = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cboUserInfo = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cboYwyInfo = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cboPrinVIPInfo = new System.Windows.Forms.ComboBox();
            this.tctScale = new System.Windows.Forms.TabPage();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbmFScaleType = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtmFScalePort = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbmFBaudRate = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.cmb_FGetScaleQtyType = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.cmb_FWeightConvert = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.cmb_FScaleMore = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cmb_FScaleQtyShow = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.nud_FScaleSpeech = new System.Windows.Forms.NumericUpDown();
            this.label67 = new System.Windows.Forms.Label();
            this.cboBalanceMode = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtBalanceInfo = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.cbomFScaleSpPrice = new System.Windows.Forms.ComboBox();
            this.btnScale = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.cmb_FAI_Type = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.cmb_FAIGoodsListType = new System.Windows.Forms.ComboBox();
            this.label76 = new System.Windows.Forms.Label();
            this.cmb_FGoodsAIShowType = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label77 = new System.Windows.Forms.Label();
            this.cboLedType = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.cboLedPort = new System.Windows.Forms.ComboBox();
            this.label79 = new System.Windows.Forms.Label();
            this.cboBaudRate = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.cbo_mFAdvertiseID = new System.Windows.Forms.ComboBox();
            this.label81 = new System.Windows.Forms.Label();
            this.cbo_camera = new System.Windows.Forms.ComboBox();
            this.chbmFCstShow_Flag = new System.Windows.Forms.CheckBox();
            this.chbmFCstShow_Show = new System.Windows.Forms.CheckBox();
            this.chbmFCstShow_Auto = new System.Windows.Forms.CheckBox();
            this.label82 = new System.Windows.Forms.Label();
            this.nudFCustdispLeft = new System.Windows.Forms.NumericUpDown();
            this.label83 = new System.Windows.Forms.Label();
            this.nudFCustdispTop = new System.Windows.Forms.NumericUpDown();
            this.label84 = new System.Windows.Forms.Label();
            this.nudFCustdispWidth = new System.Windows.Forms.NumericUpDown();
            this.label85 = new System.Windows.Forms.Label();
            this.nudFCustdispHeight = new System.Windows.Forms.NumericUpDown();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label86 = new System.Windows.Forms.Label();
            this.cboPayType = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.cmomFPay_type = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.cbomFMbPayShowFlag = new System.Windows.Forms.ComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.nud_mFMPayRtTime = new System.Windows.Forms.NumericUpDown();
            this.label90 = new System.Windows.Forms.Label();
            this.cbmHttpPostType = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.cmbmFUPOS_Type = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.txtUPOSNumber = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.cboUPOSComPort = new System.Windows.Forms.ComboBox();
            this.label94 = new System.Windows.Forms.Label();
            this.nudComBaudRate = new System.Windows.Forms.NumericUpDown();
            this.label95 = new System.Windows.Forms.Label();
            this.nudComTimeOut = new System.Windows.Forms.NumericUpDown();
            this.gbx_wocai = new System.Windows.Forms.GroupBox();
            this.label96 = new System.Windows.Forms.Label();
            this.txtMCHID = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.txtAPPID = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.txtKEY = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.txtSSLCERT_PASSWORD = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.txtShopID = new System.Windows.Forms.TextBox();
            this.gbx_wocai20 = new System.Windows.Forms.GroupBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txtFPay_endor_sn = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.txtFPay_vendor_key = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.txtFPay_activate_code = new System.Windows.Forms.TextBox();
            this.btn_active = new System.Windows.Forms.Button();
            this.gbx_XJL = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtmFPay_XJL_Code = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.txtmFPay_XJL_Key = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txtOperatorID = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.txtStoreNum = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label103 = new System.Windows.Forms.Label();
            this.cmb_FLableTmplID = new System.Windows.Forms.ComboBox();
            this.btn_LableSet = new System.Windows.Forms.Button();
            this.label104 = new System.Windows.Forms.Label();
            this.cmb_FLablePrintType = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.cboPrinterLable = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.cmFlag = new System.Windows.Forms.ComboBox();
            this.gridReport = new System.Windows.Forms.DataGridView();
            this.btn_GetReportData = new System.Windows.Forms.Button();
            this.btnReportSet = new System.Windows.Forms.Button();
            this.btnSaveReport = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label107 = new System.Windows.Forms.Label();
            this.txt_mFHostUrl = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.txt_mFIsMain = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.txt_mFHostID = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.txtAdvUrlShop = new System.Windows.Forms.TextBox();
            this.lbl_PosVersion = new System.Windows.Forms.Label();
            this.btn_DownPara = new System.Windows.Forms.Button();
            this.btn_ExecSql = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btn_GridSet = new System.Windows.Forms.Button();
            this.btnUserContext = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tctlList.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grbReport.SuspendLayout();
            this.grbPort.SuspendLayout();
            this.tctScale.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.gbx_wocai.SuspendLayout();
            this.gbx_wocai20.SuspendLayout();
            this.gbx_XJL.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nu_mFDcPointQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nu_mFDcPointQtyUn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCashMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FPosBillNoLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FSpeechRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FCouponCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNullRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FScaleSpeech)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mFMPayRtTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComBaudRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).BeginInit();
            this.SuspendLayout();
            // 
            // tctlList
            // 
            this.tctlList.Controls.Add(this.tabPage1);
            this.tctlList.Controls.Add(this.tabPage2);
            this.tctlList.Controls.Add(this.tabPage3);
            this.tctlList.Controls.Add(this.tctScale);
            this.tctlList.Controls.Add(this.tabPage4);
            this.tctlList.Controls.Add(this.tabPage5);
            this.tctlList.Controls.Add(this.tabPage6);
            this.tctlList.Controls.Add(this.tabPage7);
            this.tctlList.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tctlList.Location = new System.Drawing.Point(8, 48);
            this.tctlList.Name = "tctlList";
            this.tctlList.SelectedIndex = 0;
            this.tctlList.Size = new System.Drawing.Size(804, 540);
            this.tctlList.TabIndex = 0;
            this.tctlList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tctlList_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtStock);
            this.tabPage1.Controls.Add(this.btnStockSel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtPosNumber);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cboSysStyle);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cbomFTradeType);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cboGetRightType);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cboCodeBarVerify);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.cbomFPrDecimal);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.cboCustShowSpec);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.nu_mFDcPointQty);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.nu_mFDcPointQtyUn);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.cbo_mFEmpHint);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cbomFShowGoodsList);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.cmb_FClearBillType);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.cmb_FPriceHint);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.nudCashMaxValue);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.cmb_FGoodsBtnType);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.cmb_FGoodsImgType);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.cmb_FSynGoodsImgFlag);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.cmb_FMalShortcut1);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.cmb_FMalShortcut2);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.cmb_FPosBillNoType);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.txt_FPosBillLeft);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.nud_FPosBillNoLen);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.cmb_FSpeechGoods);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.cmb_FSpeechPayInfo);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.nud_FSpeechRate);
            this.tabPage1.Controls.Add(this.chkmFullScreeFlag);
            this.tabPage1.Controls.Add(this.chb_FShowMinType);
            this.tabPage1.Controls.Add(this.chb_FClearMemory);
            this.tabPage1.Controls.Add(this.chkMergedRowFlag);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(796, 510);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.cboGetCoupon);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.nud_FCouponCount);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.cbo_mFMtJoinFlag);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.cbo_mFVipBirthdHint);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.cmb_FMemberPsdType);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.cmb_MemberGRCode);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.cbomFCardReaderID);
            this.tabPage2.Controls.Add(this.chbRebateCvtFlag);
            this.tabPage2.Controls.Add(this.chbCreditFlag);
            this.tabPage2.Controls.Add(this.chbUnMinPriceVIP);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.cmb_FMallBillTipFlag);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.cmbFMallBillPrinFlag);
            this.tabPage2.Controls.Add(this.btnMallBillSet);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.cmb_FMallShopType);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.txtTiktokShopID);
            this.tabPage2.Controls.Add(this.chbPhoneMark);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.cmb_FMemberNetType);
            this.tabPage2.Controls.Add(this.chk_readme);
            this.tabPage2.Controls.Add(this.btn_SaveMemberNet);
            this.tabPage2.Controls.Add(this.btn_SetPosClient);
            this.tabPage2.Controls.Add(this.btn_clearMemberUrl);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(796, 510);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "会员商城";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.cboPrinterSpec);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.cboPaperSpec);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.cboPrinMode);
            this.tabPage3.Controls.Add(this.label42);
            this.tabPage3.Controls.Add(this.cboOpenCashbox);
            this.tabPage3.Controls.Add(this.btnClassSet);
            this.tabPage3.Controls.Add(this.btnSpareSet);
            this.tabPage3.Controls.Add(this.btnDepTimeSet);
            this.tabPage3.Controls.Add(this.btn_BillSet1);
            this.tabPage3.Controls.Add(this.grbReport);
            this.tabPage3.Controls.Add(this.grbPort);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(796, 510);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "打印设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tctScale
            // 
            this.tctScale.Controls.Add(this.label59);
            this.tctScale.Controls.Add(this.cmbmFScaleType);
            this.tctScale.Controls.Add(this.label60);
            this.tctScale.Controls.Add(this.txtmFScalePort);
            this.tctScale.Controls.Add(this.label61);
            this.tctScale.Controls.Add(this.cmbmFBaudRate);
            this.tctScale.Controls.Add(this.label62);
            this.tctScale.Controls.Add(this.cmb_FGetScaleQtyType);
            this.tctScale.Controls.Add(this.label63);
            this.tctScale.Controls.Add(this.cmb_FWeightConvert);
            this.tctScale.Controls.Add(this.label64);
            this.tctScale.Controls.Add(this.cmb_FScaleMore);
            this.tctScale.Controls.Add(this.label65);
            this.tctScale.Controls.Add(this.cmb_FScaleQtyShow);
            this.tctScale.Controls.Add(this.label66);
            this.tctScale.Controls.Add(this.nud_FScaleSpeech);
            this.tctScale.Controls.Add(this.label67);
            this.tctScale.Controls.Add(this.cboBalanceMode);
            this.tctScale.Controls.Add(this.label68);
            this.tctScale.Controls.Add(this.txtBalanceInfo);
            this.tctScale.Controls.Add(this.label69);
            this.tctScale.Controls.Add(this.cbomFScaleSpPrice);
            this.tctScale.Controls.Add(this.btnScale);
            this.tctScale.Controls.Add(this.label73);
            this.tctScale.Controls.Add(this.cmb_FAI_Type);
            this.tctScale.Controls.Add(this.label75);
            this.tctScale.Controls.Add(this.cmb_FAIGoodsListType);
            this.tctScale.Controls.Add(this.label76);
            this.tctScale.Controls.Add(this.cmb_FGoodsAIShowType);
            this.tctScale.Controls.Add(this.button1);
            this.tctScale.Location = new System.Drawing.Point(4, 26);
            this.tctScale.Name = "tctScale";
            this.tctScale.Size = new System.Drawing.Size(796, 510);
            this.tctScale.TabIndex = 3;
            this.tctScale.Text = "电子秤";
            this.tctScale.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label77);
            this.tabPage4.Controls.Add(this.cboLedType);
            this.tabPage4.Controls.Add(this.label78);
            this.tabPage4.Controls.Add(this.cboLedPort);
            this.tabPage4.Controls.Add(this.label79);
            this.tabPage4.Controls.Add(this.cboBaudRate);
            this.tabPage4.Controls.Add(this.label80);
            this.tabPage4.Controls.Add(this.cbo_mFAdvertiseID);
            this.tabPage4.Controls.Add(this.label81);
            this.tabPage4.Controls.Add(this.cbo_camera);
            this.tabPage4.Controls.Add(this.chbmFCstShow_Flag);
            this.tabPage4.Controls.Add(this.chbmFCstShow_Show);
            this.tabPage4.Controls.Add(this.chbmFCstShow_Auto);
            this.tabPage4.Controls.Add(this.label82);
            this.tabPage4.Controls.Add(this.nudFCustdispLeft);
            this.tabPage4.Controls.Add(this.label83);
            this.tabPage4.Controls.Add(this.nudFCustdispTop);
            this.tabPage4.Controls.Add(this.label84);
            this.tabPage4.Controls.Add(this.nudFCustdispWidth);
            this.tabPage4.Controls.Add(this.label85);
            this.tabPage4.Controls.Add(this.nudFCustdispHeight);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(796, 510);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "顾显";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label86);
            this.tabPage5.Controls.Add(this.cboPayType);
            this.tabPage5.Controls.Add(this.label87);
            this.tabPage5.Controls.Add(this.cmomFPay_type);
            this.tabPage5.Controls.Add(this.label88);
            this.tabPage5.Controls.Add(this.cbomFMbPayShowFlag);
            this.tabPage5.Controls.Add(this.label89);
            this.tabPage5.Controls.Add(this.nud_mFMPayRtTime);
            this.tabPage5.Controls.Add(this.label90);
            this.tabPage5.Controls.Add(this.cbmHttpPostType);
            this.tabPage5.Controls.Add(this.label91);
            this.tabPage5.Controls.Add(this.cmbmFUPOS_Type);
            this.tabPage5.Controls.Add(this.label92);
            this.tabPage5.Controls.Add(this.txtUPOSNumber);
            this.tabPage5.Controls.Add(this.label93);
            this.tabPage5.Controls.Add(this.cboUPOSComPort);
            this.tabPage5.Controls.Add(this.label94);
            this.tabPage5.Controls.Add(this.nudComBaudRate);
            this.tabPage5.Controls.Add(this.label95);
            this.tabPage5.Controls.Add(this.nudComTimeOut);
            this.tabPage5.Controls.Add(this.gbx_wocai);
            this.tabPage5.Controls.Add(this.gbx_wocai20);
            this.tabPage5.Controls.Add(this.gbx_XJL);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(796, 510);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "支付设置";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label103);
            this.tabPage6.Controls.Add(this.cmb_FLableTmplID);
            this.tabPage6.Controls.Add(this.btn_LableSet);
            this.tabPage6.Controls.Add(this.label104);
            this.tabPage6.Controls.Add(this.cmb_FLablePrintType);
            this.tabPage6.Controls.Add(this.label105);
            this.tabPage6.Controls.Add(this.cboPrinterLable);
            this.tabPage6.Controls.Add(this.label106);
            this.tabPage6.Controls.Add(this.cmFlag);
            this.tabPage6.Controls.Add(this.gridReport);
            this.tabPage6.Controls.Add(this.btn_GetReportData);
            this.tabPage6.Controls.Add(this.btnReportSet);
            this.tabPage6.Controls.Add(this.btnSaveReport);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(796, 510);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "单据报表";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label107);
            this.tabPage7.Controls.Add(this.txt_mFHostUrl);
            this.tabPage7.Controls.Add(this.label108);
            this.tabPage7.Controls.Add(this.txt_mFIsMain);
            this.tabPage7.Controls.Add(this.label109);
            this.tabPage7.Controls.Add(this.txt_mFHostID);
            this.tabPage7.Controls.Add(this.label110);
            this.tabPage7.Controls.Add(this.txtAdvUrlShop);
            this.tabPage7.Controls.Add(this.lbl_PosVersion);
            this.tabPage7.Controls.Add(this.btn_DownPara);
            this.tabPage7.Controls.Add(this.btn_ExecSql);
            this.tabPage7.Controls.Add(this.btnUp);
            this.tabPage7.Controls.Add(this.btn_GridSet);
            this.tabPage7.Controls.Add(this.btnUserContext);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(796, 510);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "系统维护";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "默认仓库:";
            // 
            // txtStock
            // 
            this.txtStock.Location = new System.Drawing.Point(130, 14);
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(140, 21);
            this.txtStock.TabIndex = 1;
            // 
            // btnStockSel
            // 
            this.btnStockSel.Location = new System.Drawing.Point(275, 12);
            this.btnStockSel.Name = "btnStockSel";
            this.btnStockSel.Size = new System.Drawing.Size(55, 25);
            this.btnStockSel.TabIndex = 2;
            this.btnStockSel.Text = "选择";
            this.btnStockSel.UseVisualStyleBackColor = true;
            this.btnStockSel.Click += new System.EventHandler(this.btnStockSel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "POS机编号:";
            // 
            // txtPosNumber
            // 
            this.txtPosNumber.Location = new System.Drawing.Point(130, 44);
            this.txtPosNumber.Name = "txtPosNumber";
            this.txtPosNumber.Size = new System.Drawing.Size(200, 21);
            this.txtPosNumber.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "界面风格:";
            // 
            // cboSysStyle
            // 
            this.cboSysStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSysStyle.Items.AddRange(new object[] {
            "触屏简洁版",
            "键盘收银版",
            "触屏标准版"});
            this.cboSysStyle.Location = new System.Drawing.Point(130, 74);
            this.cboSysStyle.Name = "cboSysStyle";
            this.cboSysStyle.Size = new System.Drawing.Size(200, 21);
            this.cboSysStyle.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "交易类型:";
            // 
            // cbomFTradeType
            // 
            this.cbomFTradeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomFTradeType.Items.AddRange(new object[] {
            "正常",
            "演示",
            "其它",
            "AI识别(按商品ID)"});
            this.cbomFTradeType.Location = new System.Drawing.Point(130, 104);
            this.cbomFTradeType.Name = "cbomFTradeType";
            this.cbomFTradeType.Size = new System.Drawing.Size(200, 21);
            this.cbomFTradeType.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "授权方式:";
            // 
            // cboGetRightType
            // 
            this.cboGetRightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGetRightType.Items.AddRange(new object[] {
            "输入密码授权",
            "扫码授权"});
            this.cboGetRightType.Location = new System.Drawing.Point(130, 134);
            this.cboGetRightType.Name = "cboGetRightType";
            this.cboGetRightType.Size = new System.Drawing.Size(200, 21);
            this.cboGetRightType.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "生鲜条码校验:";
            // 
            // cboCodeBarVerify
            // 
            this.cboCodeBarVerify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodeBarVerify.Items.AddRange(new object[] {
            "不校验",
            "校验条码校验位"});
            this.cboCodeBarVerify.Location = new System.Drawing.Point(130, 164);
            this.cboCodeBarVerify.Name = "cboCodeBarVerify";
            this.cboCodeBarVerify.Size = new System.Drawing.Size(200, 21);
            this.cboCodeBarVerify.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 197);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "单行金额处理:";
            // 
            // cbomFPrDecimal
            // 
            this.cbomFPrDecimal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomFPrDecimal.Items.AddRange(new object[] {
            "保留三位小数",
            "舍去到分",
            "舍去到角",
            "舍去到元",
            "四舍五入到分",
            "四舍五入到角",
            "四舍五入到元"});
            this.cbomFPrDecimal.Location = new System.Drawing.Point(130, 194);
            this.cbomFPrDecimal.Name = "cbomFPrDecimal";
            this.cbomFPrDecimal.Size = new System.Drawing.Size(200, 21);
            this.cbomFPrDecimal.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 227);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "整单金额处理:";
            // 
            // cboCustShowSpec
            // 
            this.cboCustShowSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustShowSpec.Items.AddRange(new object[] {
            "舍去到分",
            "舍去到角",
            "舍去到元",
            "四舍五入到角",
            "四舍五入到元",
            "四舍五入到分"});
            this.cboCustShowSpec.Location = new System.Drawing.Point(130, 224);
            this.cboCustShowSpec.Name = "cboCustShowSpec";
            this.cboCustShowSpec.Size = new System.Drawing.Size(200, 21);
            this.cboCustShowSpec.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "数量小数位:";
            // 
            // nu_mFDcPointQty
            // 
            this.nu_mFDcPointQty.Location = new System.Drawing.Point(130, 254);
            this.nu_mFDcPointQty.Name = "nu_mFDcPointQty";
            this.nu_mFDcPointQty.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nu_mFDcPointQty.Size = new System.Drawing.Size(200, 21);
            this.nu_mFDcPointQty.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 287);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(111, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "单价小数位:";
            // 
            // nu_mFDcPointQtyUn
            // 
            this.nu_mFDcPointQtyUn.Location = new System.Drawing.Point(130, 284);
            this.nu_mFDcPointQtyUn.Name = "nu_mFDcPointQtyUn";
            this.nu_mFDcPointQtyUn.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nu_mFDcPointQtyUn.Size = new System.Drawing.Size(200, 21);
            this.nu_mFDcPointQtyUn.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 317);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "导购员提示:";
            // 
            // cbo_mFEmpHint
            // 
            this.cbo_mFEmpHint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_mFEmpHint.Items.AddRange(new object[] {
            "不提示",
            "提示选择导购员"});
            this.cbo_mFEmpHint.Location = new System.Drawing.Point(130, 314);
            this.cbo_mFEmpHint.Name = "cbo_mFEmpHint";
            this.cbo_mFEmpHint.Size = new System.Drawing.Size(200, 21);
            this.cbo_mFEmpHint.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 347);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "商品列表:";
            // 
            // cbomFShowGoodsList
            // 
            this.cbomFShowGoodsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomFShowGoodsList.Items.AddRange(new object[] {
            "不显示",
            "显示"});
            this.cbomFShowGoodsList.Location = new System.Drawing.Point(130, 344);
            this.cbomFShowGoodsList.Name = "cbomFShowGoodsList";
            this.cbomFShowGoodsList.Size = new System.Drawing.Size(200, 21);
            this.cbomFShowGoodsList.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 377);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "结账后清屏:";
            // 
            // cmb_FClearBillType
            // 
            this.cmb_FClearBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FClearBillType.Items.AddRange(new object[] {
            "不清屏",
            "清屏",
            "清屏并清除单号"});
            this.cmb_FClearBillType.Location = new System.Drawing.Point(130, 374);
            this.cmb_FClearBillType.Name = "cmb_FClearBillType";
            this.cmb_FClearBillType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FClearBillType.TabIndex = 26;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 407);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "零售价为零:";
            // 
            // cmb_FPriceHint
            // 
            this.cmb_FPriceHint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FPriceHint.Items.AddRange(new object[] {
            "不提示",
            "提示"});
            this.cmb_FPriceHint.Location = new System.Drawing.Point(130, 404);
            this.cmb_FPriceHint.Name = "cmb_FPriceHint";
            this.cmb_FPriceHint.Size = new System.Drawing.Size(200, 21);
            this.cmb_FPriceHint.TabIndex = 28;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 437);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(111, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "现金最大面额:";
            // 
            // nudCashMaxValue
            // 
            this.nudCashMaxValue.Location = new System.Drawing.Point(130, 434);
            this.nudCashMaxValue.Name = "nudCashMaxValue";
            this.nudCashMaxValue.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudCashMaxValue.Size = new System.Drawing.Size(200, 21);
            this.nudCashMaxValue.TabIndex = 30;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(400, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(111, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "商品按钮:";
            // 
            // cmb_FGoodsBtnType
            // 
            this.cmb_FGoodsBtnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FGoodsBtnType.Items.AddRange(new object[] {
            "标准按钮",
            "大按钮"});
            this.cmb_FGoodsBtnType.Location = new System.Drawing.Point(515, 14);
            this.cmb_FGoodsBtnType.Name = "cmb_FGoodsBtnType";
            this.cmb_FGoodsBtnType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FGoodsBtnType.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(400, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(111, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "商品图片:";
            // 
            // cmb_FGoodsImgType
            // 
            this.cmb_FGoodsImgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FGoodsImgType.Items.AddRange(new object[] {
            "不显示图片",
            "显示图片",
            "无图片时隐藏"});
            this.cmb_FGoodsImgType.Location = new System.Drawing.Point(515, 44);
            this.cmb_FGoodsImgType.Name = "cmb_FGoodsImgType";
            this.cmb_FGoodsImgType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FGoodsImgType.TabIndex = 34;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(400, 77);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(111, 12);
            this.label18.TabIndex = 35;
            this.label18.Text = "同步商品图片:";
            // 
            // cmb_FSynGoodsImgFlag
            // 
            this.cmb_FSynGoodsImgFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FSynGoodsImgFlag.Items.AddRange(new object[] {
            "不同步",
            "同步"});
            this.cmb_FSynGoodsImgFlag.Location = new System.Drawing.Point(515, 74);
            this.cmb_FSynGoodsImgFlag.Name = "cmb_FSynGoodsImgFlag";
            this.cmb_FSynGoodsImgFlag.Size = new System.Drawing.Size(200, 21);
            this.cmb_FSynGoodsImgFlag.TabIndex = 36;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(400, 107);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(111, 12);
            this.label19.TabIndex = 37;
            this.label19.Text = "快捷按钮1:";
            // 
            // cmb_FMalShortcut1
            // 
            this.cmb_FMalShortcut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FMalShortcut1.Items.AddRange(new object[] {
            "促销活动",
            "订单核销",
            "店庆活动"});
            this.cmb_FMalShortcut1.Location = new System.Drawing.Point(515, 104);
            this.cmb_FMalShortcut1.Name = "cmb_FMalShortcut1";
            this.cmb_FMalShortcut1.Size = new System.Drawing.Size(200, 21);
            this.cmb_FMalShortcut1.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(400, 137);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(111, 12);
            this.label20.TabIndex = 39;
            this.label20.Text = "快捷按钮2:";
            // 
            // cmb_FMalShortcut2
            // 
            this.cmb_FMalShortcut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FMalShortcut2.Items.AddRange(new object[] {
            "零售退货",
            "服务记录"});
            this.cmb_FMalShortcut2.Location = new System.Drawing.Point(515, 134);
            this.cmb_FMalShortcut2.Name = "cmb_FMalShortcut2";
            this.cmb_FMalShortcut2.Size = new System.Drawing.Size(200, 21);
            this.cmb_FMalShortcut2.TabIndex = 40;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(400, 167);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(111, 12);
            this.label21.TabIndex = 41;
            this.label21.Text = "小票单号:";
            // 
            // cmb_FPosBillNoType
            // 
            this.cmb_FPosBillNoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FPosBillNoType.Items.AddRange(new object[] {
            "不启用",
            "连续编号",
            "按班次重新编号",
            "按日重新编号"});
            this.cmb_FPosBillNoType.Location = new System.Drawing.Point(515, 164);
            this.cmb_FPosBillNoType.Name = "cmb_FPosBillNoType";
            this.cmb_FPosBillNoType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FPosBillNoType.TabIndex = 42;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(400, 197);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(111, 12);
            this.label22.TabIndex = 43;
            this.label22.Text = "单号前缀:";
            // 
            // txt_FPosBillLeft
            // 
            this.txt_FPosBillLeft.Location = new System.Drawing.Point(515, 194);
            this.txt_FPosBillLeft.Name = "txt_FPosBillLeft";
            this.txt_FPosBillLeft.Size = new System.Drawing.Size(200, 21);
            this.txt_FPosBillLeft.TabIndex = 44;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(400, 227);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(111, 12);
            this.label23.TabIndex = 45;
            this.label23.Text = "单号长度:";
            // 
            // nud_FPosBillNoLen
            // 
            this.nud_FPosBillNoLen.Location = new System.Drawing.Point(515, 224);
            this.nud_FPosBillNoLen.Name = "nud_FPosBillNoLen";
            this.nud_FPosBillNoLen.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nud_FPosBillNoLen.Size = new System.Drawing.Size(200, 21);
            this.nud_FPosBillNoLen.TabIndex = 46;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(400, 257);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(111, 12);
            this.label24.TabIndex = 47;
            this.label24.Text = "播报商品:";
            // 
            // cmb_FSpeechGoods
            // 
            this.cmb_FSpeechGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FSpeechGoods.Items.AddRange(new object[] {
            "不播报",
            "播报商品名称"});
            this.cmb_FSpeechGoods.Location = new System.Drawing.Point(515, 254);
            this.cmb_FSpeechGoods.Name = "cmb_FSpeechGoods";
            this.cmb_FSpeechGoods.Size = new System.Drawing.Size(200, 21);
            this.cmb_FSpeechGoods.TabIndex = 48;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(400, 287);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(111, 12);
            this.label25.TabIndex = 49;
            this.label25.Text = "播报支付:";
            // 
            // cmb_FSpeechPayInfo
            // 
            this.cmb_FSpeechPayInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FSpeechPayInfo.Items.AddRange(new object[] {
            "不播报",
            "播报支付信息"});
            this.cmb_FSpeechPayInfo.Location = new System.Drawing.Point(515, 284);
            this.cmb_FSpeechPayInfo.Name = "cmb_FSpeechPayInfo";
            this.cmb_FSpeechPayInfo.Size = new System.Drawing.Size(200, 21);
            this.cmb_FSpeechPayInfo.TabIndex = 50;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(400, 317);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(111, 12);
            this.label26.TabIndex = 51;
            this.label26.Text = "播报语速:";
            // 
            // nud_FSpeechRate
            // 
            this.nud_FSpeechRate.Location = new System.Drawing.Point(515, 314);
            this.nud_FSpeechRate.Name = "nud_FSpeechRate";
            this.nud_FSpeechRate.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nud_FSpeechRate.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nud_FSpeechRate.Size = new System.Drawing.Size(200, 21);
            this.nud_FSpeechRate.TabIndex = 52;
            // 
            // chkmFullScreeFlag
            // 
            this.chkmFullScreeFlag.Location = new System.Drawing.Point(400, 344);
            this.chkmFullScreeFlag.Name = "chkmFullScreeFlag";
            this.chkmFullScreeFlag.Size = new System.Drawing.Size(150, 21);
            this.chkmFullScreeFlag.TabIndex = 53;
            this.chkmFullScreeFlag.Text = "全屏显示";
            this.chkmFullScreeFlag.UseVisualStyleBackColor = true;
            // 
            // chb_FShowMinType
            // 
            this.chb_FShowMinType.Location = new System.Drawing.Point(400, 374);
            this.chb_FShowMinType.Name = "chb_FShowMinType";
            this.chb_FShowMinType.Size = new System.Drawing.Size(150, 21);
            this.chb_FShowMinType.TabIndex = 54;
            this.chb_FShowMinType.Text = "显示商品小类";
            this.chb_FShowMinType.UseVisualStyleBackColor = true;
            // 
            // chb_FClearMemory
            // 
            this.chb_FClearMemory.Location = new System.Drawing.Point(400, 404);
            this.chb_FClearMemory.Name = "chb_FClearMemory";
            this.chb_FClearMemory.Size = new System.Drawing.Size(150, 21);
            this.chb_FClearMemory.TabIndex = 55;
            this.chb_FClearMemory.Text = "自动清理内存";
            this.chb_FClearMemory.UseVisualStyleBackColor = true;
            // 
            // chkMergedRowFlag
            // 
            this.chkMergedRowFlag.Location = new System.Drawing.Point(400, 434);
            this.chkMergedRowFlag.Name = "chkMergedRowFlag";
            this.chkMergedRowFlag.Size = new System.Drawing.Size(150, 21);
            this.chkMergedRowFlag.TabIndex = 56;
            this.chkMergedRowFlag.Text = "相同商品合并行";
            this.chkMergedRowFlag.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 17);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(111, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "购物券:";
            // 
            // cboGetCoupon
            // 
            this.cboGetCoupon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGetCoupon.Items.AddRange(new object[] {
            "不使用",
            "小票券",
            "提示选择购物券",
            "自动使用购物券"});
            this.cboGetCoupon.Location = new System.Drawing.Point(130, 14);
            this.cboGetCoupon.Name = "cboGetCoupon";
            this.cboGetCoupon.Size = new System.Drawing.Size(200, 21);
            this.cboGetCoupon.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 47);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(111, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "购物券有效天数:";
            // 
            // nud_FCouponCount
            // 
            this.nud_FCouponCount.Location = new System.Drawing.Point(130, 44);
            this.nud_FCouponCount.Name = "nud_FCouponCount";
            this.nud_FCouponCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nud_FCouponCount.Size = new System.Drawing.Size(200, 21);
            this.nud_FCouponCount.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 77);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(111, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "次卡结存合并:";
            // 
            // cbo_mFMtJoinFlag
            // 
            this.cbo_mFMtJoinFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_mFMtJoinFlag.Items.AddRange(new object[] {
            "不合并",
            "自动合并",
            "询问后合并"});
            this.cbo_mFMtJoinFlag.Location = new System.Drawing.Point(130, 74);
            this.cbo_mFMtJoinFlag.Name = "cbo_mFMtJoinFlag";
            this.cbo_mFMtJoinFlag.Size = new System.Drawing.Size(200, 21);
            this.cbo_mFMtJoinFlag.TabIndex = 5;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 107);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(111, 12);
            this.label30.TabIndex = 6;
            this.label30.Text = "会员生日提醒:";
            // 
            // cbo_mFVipBirthdHint
            // 
            this.cbo_mFVipBirthdHint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_mFVipBirthdHint.Items.AddRange(new object[] {
            "不提醒",
            "提醒"});
            this.cbo_mFVipBirthdHint.Location = new System.Drawing.Point(130, 104);
            this.cbo_mFVipBirthdHint.Name = "cbo_mFVipBirthdHint";
            this.cbo_mFVipBirthdHint.Size = new System.Drawing.Size(200, 21);
            this.cbo_mFVipBirthdHint.TabIndex = 7;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 137);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(111, 12);
            this.label31.TabIndex = 8;
            this.label31.Text = "会员消费验证:";
            // 
            // cmb_FMemberPsdType
            // 
            this.cmb_FMemberPsdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FMemberPsdType.Items.AddRange(new object[] {
            "不验证",
            "会员密码",
            "短信验证码"});
            this.cmb_FMemberPsdType.Location = new System.Drawing.Point(130, 134);
            this.cmb_FMemberPsdType.Name = "cmb_FMemberPsdType";
            this.cmb_FMemberPsdType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FMemberPsdType.TabIndex = 9;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 167);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(111, 12);
            this.label32.TabIndex = 10;
            this.label32.Text = "会员二维码:";
            // 
            // cmb_MemberGRCode
            // 
            this.cmb_MemberGRCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MemberGRCode.Items.AddRange(new object[] {
            "不打印",
            "打印"});
            this.cmb_MemberGRCode.Location = new System.Drawing.Point(130, 164);
            this.cmb_MemberGRCode.Name = "cmb_MemberGRCode";
            this.cmb_MemberGRCode.Size = new System.Drawing.Size(200, 21);
            this.cmb_MemberGRCode.TabIndex = 11;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 197);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(111, 12);
            this.label33.TabIndex = 12;
            this.label33.Text = "会员读卡器:";
            // 
            // cbomFCardReaderID
            // 
            this.cbomFCardReaderID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomFCardReaderID.Items.AddRange(new object[] {
            "不使用",
            "明华读卡器"});
            this.cbomFCardReaderID.Location = new System.Drawing.Point(130, 194);
            this.cbomFCardReaderID.Name = "cbomFCardReaderID";
            this.cbomFCardReaderID.Size = new System.Drawing.Size(200, 21);
            this.cbomFCardReaderID.TabIndex = 13;
            // 
            // chbRebateCvtFlag
            // 
            this.chbRebateCvtFlag.Location = new System.Drawing.Point(15, 224);
            this.chbRebateCvtFlag.Name = "chbRebateCvtFlag";
            this.chbRebateCvtFlag.Size = new System.Drawing.Size(150, 21);
            this.chbRebateCvtFlag.TabIndex = 14;
            this.chbRebateCvtFlag.Text = "支持会员等级折率";
            this.chbRebateCvtFlag.UseVisualStyleBackColor = true;
            // 
            // chbCreditFlag
            // 
            this.chbCreditFlag.Location = new System.Drawing.Point(15, 254);
            this.chbCreditFlag.Name = "chbCreditFlag";
            this.chbCreditFlag.Size = new System.Drawing.Size(150, 21);
            this.chbCreditFlag.TabIndex = 15;
            this.chbCreditFlag.Text = "启用积分";
            this.chbCreditFlag.UseVisualStyleBackColor = true;
            // 
            // chbUnMinPriceVIP
            // 
            this.chbUnMinPriceVIP.Location = new System.Drawing.Point(15, 284);
            this.chbUnMinPriceVIP.Name = "chbUnMinPriceVIP";
            this.chbUnMinPriceVIP.Size = new System.Drawing.Size(150, 21);
            this.chbUnMinPriceVIP.TabIndex = 16;
            this.chbUnMinPriceVIP.Text = "会员不受最低售价限制";
            this.chbUnMinPriceVIP.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(400, 17);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(111, 12);
            this.label34.TabIndex = 17;
            this.label34.Text = "新订单提示:";
            // 
            // cmb_FMallBillTipFlag
            // 
            this.cmb_FMallBillTipFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FMallBillTipFlag.Items.AddRange(new object[] {
            "不提示",
            "提示",
            "提示并播报"});
            this.cmb_FMallBillTipFlag.Location = new System.Drawing.Point(515, 14);
            this.cmb_FMallBillTipFlag.Name = "cmb_FMallBillTipFlag";
            this.cmb_FMallBillTipFlag.Size = new System.Drawing.Size(200, 21);
            this.cmb_FMallBillTipFlag.TabIndex = 18;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(400, 47);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(111, 12);
            this.label35.TabIndex = 19;
            this.label35.Text = "外卖单打印:";
            // 
            // cmbFMallBillPrinFlag
            // 
            this.cmbFMallBillPrinFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFMallBillPrinFlag.Items.AddRange(new object[] {
            "出库单",
            "小票"});
            this.cmbFMallBillPrinFlag.Location = new System.Drawing.Point(515, 44);
            this.cmbFMallBillPrinFlag.Name = "cmbFMallBillPrinFlag";
            this.cmbFMallBillPrinFlag.Size = new System.Drawing.Size(140, 21);
            this.cmbFMallBillPrinFlag.TabIndex = 20;
            // 
            // btnMallBillSet
            // 
            this.btnMallBillSet.Location = new System.Drawing.Point(660, 42);
            this.btnMallBillSet.Name = "btnMallBillSet";
            this.btnMallBillSet.Size = new System.Drawing.Size(55, 25);
            this.btnMallBillSet.TabIndex = 21;
            this.btnMallBillSet.Text = "模板";
            this.btnMallBillSet.UseVisualStyleBackColor = true;
            this.btnMallBillSet.Click += new System.EventHandler(this.btnMallBillSet_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(400, 77);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(111, 12);
            this.label36.TabIndex = 22;
            this.label36.Text = "商城类型:";
            // 
            // cmb_FMallShopType
            // 
            this.cmb_FMallShopType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FMallShopType.Items.AddRange(new object[] {
            "不对接",
            "对接商城"});
            this.cmb_FMallShopType.Location = new System.Drawing.Point(515, 74);
            this.cmb_FMallShopType.Name = "cmb_FMallShopType";
            this.cmb_FMallShopType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FMallShopType.TabIndex = 23;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(400, 107);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(111, 12);
            this.label37.TabIndex = 24;
            this.label37.Text = "抖音门店ID:";
            // 
            // txtTiktokShopID
            // 
            this.txtTiktokShopID.Location = new System.Drawing.Point(515, 104);
            this.txtTiktokShopID.Name = "txtTiktokShopID";
            this.txtTiktokShopID.Size = new System.Drawing.Size(200, 21);
            this.txtTiktokShopID.TabIndex = 25;
            // 
            // chbPhoneMark
            // 
            this.chbPhoneMark.Location = new System.Drawing.Point(400, 134);
            this.chbPhoneMark.Name = "chbPhoneMark";
            this.chbPhoneMark.Size = new System.Drawing.Size(150, 21);
            this.chbPhoneMark.TabIndex = 26;
            this.chbPhoneMark.Text = "外卖上传手机号";
            this.chbPhoneMark.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(400, 167);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(111, 12);
            this.label38.TabIndex = 27;
            this.label38.Text = "会员池:";
            // 
            // cmb_FMemberNetType
            // 
            this.cmb_FMemberNetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FMemberNetType.Items.AddRange(new object[] {
            "云服务器",
            "本地会员池"});
            this.cmb_FMemberNetType.Location = new System.Drawing.Point(515, 164);
            this.cmb_FMemberNetType.Name = "cmb_FMemberNetType";
            this.cmb_FMemberNetType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FMemberNetType.TabIndex = 28;
            // 
            // chk_readme
            // 
            this.chk_readme.Location = new System.Drawing.Point(400, 194);
            this.chk_readme.Name = "chk_readme";
            this.chk_readme.Size = new System.Drawing.Size(220, 21);
            this.chk_readme.TabIndex = 29;
            this.chk_readme.Text = "已阅读并同意本地会员池协议";
            this.chk_readme.UseVisualStyleBackColor = true;
            this.chk_readme.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // btn_SaveMemberNet
            // 
            this.btn_SaveMemberNet.Location = new System.Drawing.Point(515, 221);
            this.btn_SaveMemberNet.Name = "btn_SaveMemberNet";
            this.btn_SaveMemberNet.Size = new System.Drawing.Size(120, 26);
            this.btn_SaveMemberNet.TabIndex = 30;
            this.btn_SaveMemberNet.Text = "启用本地会员池";
            this.btn_SaveMemberNet.UseVisualStyleBackColor = true;
            this.btn_SaveMemberNet.Enabled = false;
            this.btn_SaveMemberNet.Click += new System.EventHandler(this.btn_SaveMemberNet_Click);
            // 
            // btn_SetPosClient
            // 
            this.btn_SetPosClient.Location = new System.Drawing.Point(515, 251);
            this.btn_SetPosClient.Name = "btn_SetPosClient";
            this.btn_SetPosClient.Size = new System.Drawing.Size(120, 26);
            this.btn_SetPosClient.TabIndex = 31;
            this.btn_SetPosClient.Text = "取消本地会员池";
            this.btn_SetPosClient.UseVisualStyleBackColor = true;
            this.btn_SetPosClient.Enabled = false;
            this.btn_SetPosClient.Click += new System.EventHandler(this.btn_SetPosClient_Click);
            // 
            // btn_clearMemberUrl
            // 
            this.btn_clearMemberUrl.Location = new System.Drawing.Point(515, 281);
            this.btn_clearMemberUrl.Name = "btn_clearMemberUrl";
            this.btn_clearMemberUrl.Size = new System.Drawing.Size(120, 26);
            this.btn_clearMemberUrl.TabIndex = 32;
            this.btn_clearMemberUrl.Text = "清空会员池地址";
            this.btn_clearMemberUrl.UseVisualStyleBackColor = true;
            this.btn_clearMemberUrl.Click += new System.EventHandler(this.btn_clearMemberUrl_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(15, 17);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(111, 12);
            this.label39.TabIndex = 0;
            this.label39.Text = "打印方式:";
            // 
            // cboPrinterSpec
            // 
            this.cboPrinterSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinterSpec.Items.AddRange(new object[] {
            "模板打印",
            "端口打印",
            "不打印"});
            this.cboPrinterSpec.Location = new System.Drawing.Point(130, 14);
            this.cboPrinterSpec.Name = "cboPrinterSpec";
            this.cboPrinterSpec.Size = new System.Drawing.Size(200, 21);
            this.cboPrinterSpec.TabIndex = 1;
            this.cboPrinterSpec.SelectedIndexChanged += new System.EventHandler(this.cboPrin_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 47);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(111, 12);
            this.label40.TabIndex = 2;
            this.label40.Text = "小票规格:";
            // 
            // cboPaperSpec
            // 
            this.cboPaperSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperSpec.Items.AddRange(new object[] {
            "58mm",
            "80mm"});
            this.cboPaperSpec.Location = new System.Drawing.Point(130, 44);
            this.cboPaperSpec.Name = "cboPaperSpec";
            this.cboPaperSpec.Size = new System.Drawing.Size(200, 21);
            this.cboPaperSpec.TabIndex = 3;
            this.cboPaperSpec.SelectedIndexChanged += new System.EventHandler(this.cboPaperSpec_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 77);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(111, 12);
            this.label41.TabIndex = 4;
            this.label41.Text = "结账打印:";
            // 
            // cboPrinMode
            // 
            this.cboPrinMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinMode.Items.AddRange(new object[] {
            "打印小票",
            "不打印小票"});
            this.cboPrinMode.Location = new System.Drawing.Point(130, 74);
            this.cboPrinMode.Name = "cboPrinMode";
            this.cboPrinMode.Size = new System.Drawing.Size(200, 21);
            this.cboPrinMode.TabIndex = 5;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(15, 107);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(111, 12);
            this.label42.TabIndex = 6;
            this.label42.Text = "钱箱:";
            // 
            // cboOpenCashbox
            // 
            this.cboOpenCashbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenCashbox.Items.AddRange(new object[] {
            "不使用",
            "LPT1",
            "LPT2",
            "LPT3",
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6",
            "COM7",
            "COM8",
            "COM9",
            "USB钱箱(默认打印机)"});
            this.cboOpenCashbox.Location = new System.Drawing.Point(130, 104);
            this.cboOpenCashbox.Name = "cboOpenCashbox";
            this.cboOpenCashbox.Size = new System.Drawing.Size(200, 21);
            this.cboOpenCashbox.TabIndex = 7;
            // 
            // btnClassSet
            // 
            this.btnClassSet.Location = new System.Drawing.Point(515, 11);
            this.btnClassSet.Name = "btnClassSet";
            this.btnClassSet.Size = new System.Drawing.Size(120, 26);
            this.btnClassSet.TabIndex = 8;
            this.btnClassSet.Text = "交班单模板";
            this.btnClassSet.UseVisualStyleBackColor = true;
            this.btnClassSet.Click += new System.EventHandler(this.btnClassSet_Click);
            // 
            // btnSpareSet
            // 
            this.btnSpareSet.Location = new System.Drawing.Point(515, 41);
            this.btnSpareSet.Name = "btnSpareSet";
            this.btnSpareSet.Size = new System.Drawing.Size(120, 26);
            this.btnSpareSet.TabIndex = 9;
            this.btnSpareSet.Text = "储值单模板";
            this.btnSpareSet.UseVisualStyleBackColor = true;
            this.btnSpareSet.Click += new System.EventHandler(this.btnSpareSet_Click);
            // 
            // btnDepTimeSet
            // 
            this.btnDepTimeSet.Location = new System.Drawing.Point(515, 71);
            this.btnDepTimeSet.Name = "btnDepTimeSet";
            this.btnDepTimeSet.Size = new System.Drawing.Size(120, 26);
            this.btnDepTimeSet.TabIndex = 10;
            this.btnDepTimeSet.Text = "次卡充值模板";
            this.btnDepTimeSet.UseVisualStyleBackColor = true;
            this.btnDepTimeSet.Click += new System.EventHandler(this.btnDepTimeSet_Click);
            // 
            // btn_BillSet1
            // 
            this.btn_BillSet1.Location = new System.Drawing.Point(515, 101);
            this.btn_BillSet1.Name = "btn_BillSet1";
            this.btn_BillSet1.Size = new System.Drawing.Size(120, 26);
            this.btn_BillSet1.TabIndex = 11;
            this.btn_BillSet1.Text = "次卡消费模板";
            this.btn_BillSet1.UseVisualStyleBackColor = true;
            this.btn_BillSet1.Click += new System.EventHandler(this.btn_BillSet1_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 25);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(96, 12);
            this.label43.TabIndex = 0;
            this.label43.Text = "打印模式:";
            // 
            // cboPrinterMode
            // 
            this.cboPrinterMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinterMode.Items.AddRange(new object[] {
            "不打印",
            "默认模板",
            "自定义模板"});
            this.cboPrinterMode.Location = new System.Drawing.Point(110, 22);
            this.cboPrinterMode.Name = "cboPrinterMode";
            this.cboPrinterMode.Size = new System.Drawing.Size(250, 21);
            this.cboPrinterMode.TabIndex = 1;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 54);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(96, 12);
            this.label44.TabIndex = 2;
            this.label44.Text = "小票模板:";
            // 
            // cbo_mFBillTemplateID
            // 
            this.cbo_mFBillTemplateID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_mFBillTemplateID.Items.AddRange(new object[] {
            "默认模板",
            "模板1",
            "模板2"});
            this.cbo_mFBillTemplateID.Location = new System.Drawing.Point(110, 51);
            this.cbo_mFBillTemplateID.Name = "cbo_mFBillTemplateID";
            this.cbo_mFBillTemplateID.Size = new System.Drawing.Size(250, 21);
            this.cbo_mFBillTemplateID.TabIndex = 3;
            this.cbo_mFBillTemplateID.SelectedIndexChanged += new System.EventHandler(this.cbo_mFBillTemplateID_SelectedIndexChanged);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 83);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(96, 12);
            this.label45.TabIndex = 4;
            this.label45.Text = "模板文件:";
            // 
            // txtmFBillFileName
            // 
            this.txtmFBillFileName.Location = new System.Drawing.Point(110, 80);
            this.txtmFBillFileName.Name = "txtmFBillFileName";
            this.txtmFBillFileName.Size = new System.Drawing.Size(250, 21);
            this.txtmFBillFileName.TabIndex = 5;
            // 
            // btnReportDesign
            // 
            this.btnReportDesign.Location = new System.Drawing.Point(110, 106);
            this.btnReportDesign.Name = "btnReportDesign";
            this.btnReportDesign.Size = new System.Drawing.Size(120, 26);
            this.btnReportDesign.TabIndex = 6;
            this.btnReportDesign.Text = "设计模板";
            this.btnReportDesign.UseVisualStyleBackColor = true;
            this.btnReportDesign.Click += new System.EventHandler(this.btnReportDesign_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 141);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(96, 12);
            this.label46.TabIndex = 7;
            this.label46.Text = "小票标题:";
            // 
            // txtmFBillTitle
            // 
            this.txtmFBillTitle.Location = new System.Drawing.Point(110, 138);
            this.txtmFBillTitle.Name = "txtmFBillTitle";
            this.txtmFBillTitle.Size = new System.Drawing.Size(250, 21);
            this.txtmFBillTitle.TabIndex = 8;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 170);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(96, 12);
            this.label47.TabIndex = 9;
            this.label47.Text = "门店地址:";
            // 
            // txtmFStAddress
            // 
            this.txtmFStAddress.Location = new System.Drawing.Point(110, 167);
            this.txtmFStAddress.Name = "txtmFStAddress";
            this.txtmFStAddress.Size = new System.Drawing.Size(250, 21);
            this.txtmFStAddress.TabIndex = 10;
            // 
            // btn_AccSetup
            // 
            this.btn_AccSetup.Location = new System.Drawing.Point(110, 193);
            this.btn_AccSetup.Name = "btn_AccSetup";
            this.btn_AccSetup.Size = new System.Drawing.Size(120, 26);
            this.btn_AccSetup.TabIndex = 11;
            this.btn_AccSetup.Text = "财务对账模板";
            this.btn_AccSetup.UseVisualStyleBackColor = true;
            this.btn_AccSetup.Click += new System.EventHandler(this.btn_AccSetup_Click);
            // 
            // grbReport
            // 
            this.grbReport.Controls.Add(this.label43);
            this.grbReport.Controls.Add(this.cboPrinterMode);
            this.grbReport.Controls.Add(this.label44);
            this.grbReport.Controls.Add(this.cbo_mFBillTemplateID);
            this.grbReport.Controls.Add(this.label45);
            this.grbReport.Controls.Add(this.txtmFBillFileName);
            this.grbReport.Controls.Add(this.btnReportDesign);
            this.grbReport.Controls.Add(this.label46);
            this.grbReport.Controls.Add(this.txtmFBillTitle);
            this.grbReport.Controls.Add(this.label47);
            this.grbReport.Controls.Add(this.txtmFStAddress);
            this.grbReport.Controls.Add(this.btn_AccSetup);
            this.grbReport.Location = new System.Drawing.Point(15, 135);
            this.grbReport.Name = "grbReport";
            this.grbReport.Size = new System.Drawing.Size(370, 340);
            this.grbReport.TabIndex = 12;
            this.grbReport.TabStop = false;
            this.grbReport.Text = "模板打印";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 25);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(96, 12);
            this.label48.TabIndex = 0;
            this.label48.Text = "打印端口:";
            // 
            // cboPrinterPort
            // 
            this.cboPrinterPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinterPort.Items.AddRange(new object[] {
            "LPT1",
            "LPT2",
            "LPT3",
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "USB打印机(驱动)"});
            this.cboPrinterPort.Location = new System.Drawing.Point(110, 22);
            this.cboPrinterPort.Name = "cboPrinterPort";
            this.cboPrinterPort.Size = new System.Drawing.Size(260, 21);
            this.cboPrinterPort.TabIndex = 1;
            this.cboPrinterPort.SelectedIndexChanged += new System.EventHandler(this.cboPrinterPort_SelectedIndexChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 54);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(96, 12);
            this.label49.TabIndex = 2;
            this.label49.Text = "打印机:";
            // 
            // cboPrinter
            // 
            this.cboPrinter.Location = new System.Drawing.Point(110, 51);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.Size = new System.Drawing.Size(260, 21);
            this.cboPrinter.TabIndex = 3;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 83);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(96, 12);
            this.label50.TabIndex = 4;
            this.label50.Text = "标题1:";
            // 
            // txtPrinTitle1
            // 
            this.txtPrinTitle1.Location = new System.Drawing.Point(110, 80);
            this.txtPrinTitle1.Name = "txtPrinTitle1";
            this.txtPrinTitle1.Size = new System.Drawing.Size(260, 21);
            this.txtPrinTitle1.TabIndex = 5;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 112);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(96, 12);
            this.label51.TabIndex = 6;
            this.label51.Text = "标题2:";
            // 
            // txtPrinTitle2
            // 
            this.txtPrinTitle2.Location = new System.Drawing.Point(110, 109);
            this.txtPrinTitle2.Name = "txtPrinTitle2";
            this.txtPrinTitle2.Size = new System.Drawing.Size(260, 21);
            this.txtPrinTitle2.TabIndex = 7;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 141);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(96, 12);
            this.label52.TabIndex = 8;
            this.label52.Text = "尾注1:";
            // 
            // txtFooter1
            // 
            this.txtFooter1.Location = new System.Drawing.Point(110, 138);
            this.txtFooter1.Name = "txtFooter1";
            this.txtFooter1.Size = new System.Drawing.Size(260, 21);
            this.txtFooter1.TabIndex = 9;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 170);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(96, 12);
            this.label53.TabIndex = 10;
            this.label53.Text = "尾注2:";
            // 
            // txtFooter2
            // 
            this.txtFooter2.Location = new System.Drawing.Point(110, 167);
            this.txtFooter2.Name = "txtFooter2";
            this.txtFooter2.Size = new System.Drawing.Size(260, 21);
            this.txtFooter2.TabIndex = 11;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 199);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(96, 12);
            this.label54.TabIndex = 12;
            this.label54.Text = "结尾空行:";
            // 
            // nudNullRows
            // 
            this.nudNullRows.Location = new System.Drawing.Point(110, 196);
            this.nudNullRows.Name = "nudNullRows";
            this.nudNullRows.Size = new System.Drawing.Size(260, 21);
            this.nudNullRows.TabIndex = 13;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 228);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(96, 12);
            this.label55.TabIndex = 14;
            this.label55.Text = "商品代码:";
            // 
            // cboPrinCodeMode
            // 
            this.cboPrinCodeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinCodeMode.Items.AddRange(new object[] {
            "不打印",
            "打印条码",
            "打印编码"});
            this.cboPrinCodeMode.Location = new System.Drawing.Point(110, 225);
            this.cboPrinCodeMode.Name = "cboPrinCodeMode";
            this.cboPrinCodeMode.Size = new System.Drawing.Size(260, 21);
            this.cboPrinCodeMode.TabIndex = 15;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 257);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(96, 12);
            this.label56.TabIndex = 16;
            this.label56.Text = "收银员:";
            // 
            // cboUserInfo
            // 
            this.cboUserInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserInfo.Items.AddRange(new object[] {
            "不打印",
            "打印编码",
            "打印姓名"});
            this.cboUserInfo.Location = new System.Drawing.Point(110, 254);
            this.cboUserInfo.Name = "cboUserInfo";
            this.cboUserInfo.Size = new System.Drawing.Size(260, 21);
            this.cboUserInfo.TabIndex = 17;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(10, 286);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(96, 12);
            this.label57.TabIndex = 18;
            this.label57.Text = "导购员:";
            // 
            // cboYwyInfo
            // 
            this.cboYwyInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYwyInfo.Items.AddRange(new object[] {
            "不打印",
            "打印编码",
            "打印姓名"});
            this.cboYwyInfo.Location = new System.Drawing.Point(110, 283);
            this.cboYwyInfo.Name = "cboYwyInfo";
            this.cboYwyInfo.Size = new System.Drawing.Size(260, 21);
            this.cboYwyInfo.TabIndex = 19;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 315);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(96, 12);
            this.label58.TabIndex = 20;
            this.label58.Text = "会员信息:";
            // 
            // cboPrinVIPInfo
            // 
            this.cboPrinVIPInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinVIPInfo.Items.AddRange(new object[] {
            "不打印",
            "打印"});
            this.cboPrinVIPInfo.Location = new System.Drawing.Point(110, 312);
            this.cboPrinVIPInfo.Name = "cboPrinVIPInfo";
            this.cboPrinVIPInfo.Size = new System.Drawing.Size(260, 21);
            this.cboPrinVIPInfo.TabIndex = 21;
            // 
            // grbPort
            // 
            this.grbPort.Controls.Add(this.label48);
            this.grbPort.Controls.Add(this.cboPrinterPort);
            this.grbPort.Controls.Add(this.label49);
            this.grbPort.Controls.Add(this.cboPrinter);
            this.grbPort.Controls.Add(this.label50);
            this.grbPort.Controls.Add(this.txtPrinTitle1);
            this.grbPort.Controls.Add(this.label51);
            this.grbPort.Controls.Add(this.txtPrinTitle2);
            this.grbPort.Controls.Add(this.label52);
            this.grbPort.Controls.Add(this.txtFooter1);
            this.grbPort.Controls.Add(this.label53);
            this.grbPort.Controls.Add(this.txtFooter2);
            this.grbPort.Controls.Add(this.label54);
            this.grbPort.Controls.Add(this.nudNullRows);
            this.grbPort.Controls.Add(this.label55);
            this.grbPort.Controls.Add(this.cboPrinCodeMode);
            this.grbPort.Controls.Add(this.label56);
            this.grbPort.Controls.Add(this.cboUserInfo);
            this.grbPort.Controls.Add(this.label57);
            this.grbPort.Controls.Add(this.cboYwyInfo);
            this.grbPort.Controls.Add(this.label58);
            this.grbPort.Controls.Add(this.cboPrinVIPInfo);
            this.grbPort.Location = new System.Drawing.Point(400, 135);
            this.grbPort.Name = "grbPort";
            this.grbPort.Size = new System.Drawing.Size(380, 340);
            this.grbPort.TabIndex = 13;
            this.grbPort.TabStop = false;
            this.grbPort.Text = "端口打印";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(15, 17);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(111, 12);
            this.label59.TabIndex = 0;
            this.label59.Text = "收银秤:";
            // 
            // cmbmFScaleType
            // 
            this.cmbmFScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbmFScaleType.Items.AddRange(new object[] {
            "不使用",
            "大华收银秤",
            "顶尖收银秤"});
            this.cmbmFScaleType.Location = new System.Drawing.Point(130, 14);
            this.cmbmFScaleType.Name = "cmbmFScaleType";
            this.cmbmFScaleType.Size = new System.Drawing.Size(200, 21);
            this.cmbmFScaleType.TabIndex = 1;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(15, 47);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(111, 12);
            this.label60.TabIndex = 2;
            this.label60.Text = "收银秤端口:";
            // 
            // txtmFScalePort
            // 
            this.txtmFScalePort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6",
            "COM7",
            "COM8",
            "COM9"});
            this.txtmFScalePort.Location = new System.Drawing.Point(130, 44);
            this.txtmFScalePort.Name = "txtmFScalePort";
            this.txtmFScalePort.Size = new System.Drawing.Size(200, 21);
            this.txtmFScalePort.TabIndex = 3;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(15, 77);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(111, 12);
            this.label61.TabIndex = 4;
            this.label61.Text = "波特率:";
            // 
            // cmbmFBaudRate
            // 
            this.cmbmFBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbmFBaudRate.Location = new System.Drawing.Point(130, 74);
            this.cmbmFBaudRate.Name = "cmbmFBaudRate";
            this.cmbmFBaudRate.Size = new System.Drawing.Size(200, 21);
            this.cmbmFBaudRate.TabIndex = 5;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(15, 107);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(111, 12);
            this.label62.TabIndex = 6;
            this.label62.Text = "取重方式:";
            // 
            // cmb_FGetScaleQtyType
            // 
            this.cmb_FGetScaleQtyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FGetScaleQtyType.Items.AddRange(new object[] {
            "连续读取",
            "定长读取"});
            this.cmb_FGetScaleQtyType.Location = new System.Drawing.Point(130, 104);
            this.cmb_FGetScaleQtyType.Name = "cmb_FGetScaleQtyType";
            this.cmb_FGetScaleQtyType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FGetScaleQtyType.TabIndex = 7;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(15, 137);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(111, 12);
            this.label63.TabIndex = 8;
            this.label63.Text = "重量单位:";
            // 
            // cmb_FWeightConvert
            // 
            this.cmb_FWeightConvert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FWeightConvert.Items.AddRange(new object[] {
            "公斤",
            "斤"});
            this.cmb_FWeightConvert.Location = new System.Drawing.Point(130, 134);
            this.cmb_FWeightConvert.Name = "cmb_FWeightConvert";
            this.cmb_FWeightConvert.Size = new System.Drawing.Size(200, 21);
            this.cmb_FWeightConvert.TabIndex = 9;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(15, 167);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(111, 12);
            this.label64.TabIndex = 10;
            this.label64.Text = "累计过磅:";
            // 
            // cmb_FScaleMore
            // 
            this.cmb_FScaleMore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FScaleMore.Items.AddRange(new object[] {
            "不启用",
            "启用"});
            this.cmb_FScaleMore.Location = new System.Drawing.Point(130, 164);
            this.cmb_FScaleMore.Name = "cmb_FScaleMore";
            this.cmb_FScaleMore.Size = new System.Drawing.Size(200, 21);
            this.cmb_FScaleMore.TabIndex = 11;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(15, 197);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(111, 12);
            this.label65.TabIndex = 12;
            this.label65.Text = "称重确认:";
            // 
            // cmb_FScaleQtyShow
            // 
            this.cmb_FScaleQtyShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FScaleQtyShow.Items.AddRange(new object[] {
            "不弹出",
            "称重商品弹出"});
            this.cmb_FScaleQtyShow.Location = new System.Drawing.Point(130, 194);
            this.cmb_FScaleQtyShow.Name = "cmb_FScaleQtyShow";
            this.cmb_FScaleQtyShow.Size = new System.Drawing.Size(200, 21);
            this.cmb_FScaleQtyShow.TabIndex = 13;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(15, 227);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(111, 12);
            this.label66.TabIndex = 14;
            this.label66.Text = "称重阈值(克):";
            // 
            // nud_FScaleSpeech
            // 
            this.nud_FScaleSpeech.Location = new System.Drawing.Point(130, 224);
            this.nud_FScaleSpeech.Name = "nud_FScaleSpeech";
            this.nud_FScaleSpeech.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nud_FScaleSpeech.Size = new System.Drawing.Size(200, 21);
            this.nud_FScaleSpeech.TabIndex = 15;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(400, 17);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(111, 12);
            this.label67.TabIndex = 16;
            this.label67.Text = "条码秤格式:";
            // 
            // cboBalanceMode
            // 
            this.cboBalanceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBalanceMode.Items.AddRange(new object[] {
            "7+5 编码+金额",
            "7+5 编码+重量",
            "6+6 编码+金额",
            "模式3",
            "模式4",
            "模式5",
            "模式6",
            "7+5 商品ID+金额",
            "7+5 条码+金额",
            "7+5 条码+重量",
            "7+5 编码末五位+金额"});
            this.cboBalanceMode.Location = new System.Drawing.Point(515, 14);
            this.cboBalanceMode.Name = "cboBalanceMode";
            this.cboBalanceMode.Size = new System.Drawing.Size(200, 21);
            this.cboBalanceMode.TabIndex = 17;
            this.cboBalanceMode.SelectedIndexChanged += new System.EventHandler(this.cboBalanceMode_SelectedIndexChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(400, 47);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(111, 12);
            this.label68.TabIndex = 18;
            this.label68.Text = "条码秤标识码:";
            // 
            // txtBalanceInfo
            // 
            this.txtBalanceInfo.Location = new System.Drawing.Point(515, 44);
            this.txtBalanceInfo.Name = "txtBalanceInfo";
            this.txtBalanceInfo.Size = new System.Drawing.Size(200, 21);
            this.txtBalanceInfo.TabIndex = 19;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(400, 77);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(111, 12);
            this.label69.TabIndex = 20;
            this.label69.Text = "条码计价:";
            // 
            // cbomFScaleSpPrice
            // 
            this.cbomFScaleSpPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomFScaleSpPrice.Items.AddRange(new object[] {
            "按金额反算数量",
            "按档案价计算"});
            this.cbomFScaleSpPrice.Location = new System.Drawing.Point(515, 74);
            this.cbomFScaleSpPrice.Name = "cbomFScaleSpPrice";
            this.cbomFScaleSpPrice.Size = new System.Drawing.Size(200, 21);
            this.cbomFScaleSpPrice.TabIndex = 21;
            // 
            // btnScale
            // 
            this.btnScale.Location = new System.Drawing.Point(515, 101);
            this.btnScale.Name = "btnScale";
            this.btnScale.Size = new System.Drawing.Size(120, 26);
            this.btnScale.TabIndex = 22;
            this.btnScale.Text = "条码秤管理";
            this.btnScale.UseVisualStyleBackColor = true;
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(400, 137);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(111, 12);
            this.label73.TabIndex = 23;
            this.label73.Text = "AI识别设备:";
            // 
            // cmb_FAI_Type
            // 
            this.cmb_FAI_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FAI_Type.Items.AddRange(new object[] {
            "不使用",
            "有米AI",
            "批鹭AI"});
            this.cmb_FAI_Type.Location = new System.Drawing.Point(515, 134);
            this.cmb_FAI_Type.Name = "cmb_FAI_Type";
            this.cmb_FAI_Type.Size = new System.Drawing.Size(200, 21);
            this.cmb_FAI_Type.TabIndex = 24;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(400, 167);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(111, 12);
            this.label75.TabIndex = 25;
            this.label75.Text = "AI识别列表:";
            // 
            // cmb_FAIGoodsListType
            // 
            this.cmb_FAIGoodsListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FAIGoodsListType.Items.AddRange(new object[] {
            "不显示",
            "显示"});
            this.cmb_FAIGoodsListType.Location = new System.Drawing.Point(515, 164);
            this.cmb_FAIGoodsListType.Name = "cmb_FAIGoodsListType";
            this.cmb_FAIGoodsListType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FAIGoodsListType.TabIndex = 26;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(400, 197);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(111, 12);
            this.label76.TabIndex = 27;
            this.label76.Text = "AI商品对应:";
            // 
            // cmb_FGoodsAIShowType
            // 
            this.cmb_FGoodsAIShowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FGoodsAIShowType.Items.AddRange(new object[] {
            "按商品编码",
            "按商品条码"});
            this.cmb_FGoodsAIShowType.Location = new System.Drawing.Point(515, 194);
            this.cmb_FGoodsAIShowType.Name = "cmb_FGoodsAIShowType";
            this.cmb_FGoodsAIShowType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FGoodsAIShowType.TabIndex = 28;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(515, 221);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 26);
            this.button1.TabIndex = 29;
            this.button1.Text = "AI设备设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(15, 17);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(111, 12);
            this.label77.TabIndex = 0;
            this.label77.Text = "顾显类型:";
            // 
            // cboLedType
            // 
            this.cboLedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLedType.Items.AddRange(new object[] {
            "不使用",
            "LED顾显",
            "VFD顾显",
            "USB顾显"});
            this.cboLedType.Location = new System.Drawing.Point(130, 14);
            this.cboLedType.Name = "cboLedType";
            this.cboLedType.Size = new System.Drawing.Size(200, 21);
            this.cboLedType.TabIndex = 1;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(15, 47);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(111, 12);
            this.label78.TabIndex = 2;
            this.label78.Text = "顾显端口:";
            // 
            // cboLedPort
            // 
            this.cboLedPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLedPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6",
            "COM7",
            "COM8",
            "COM9"});
            this.cboLedPort.Location = new System.Drawing.Point(130, 44);
            this.cboLedPort.Name = "cboLedPort";
            this.cboLedPort.Size = new System.Drawing.Size(200, 21);
            this.cboLedPort.TabIndex = 3;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(15, 77);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(111, 12);
            this.label79.TabIndex = 4;
            this.label79.Text = "波特率:";
            // 
            // cboBaudRate
            // 
            this.cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cboBaudRate.Location = new System.Drawing.Point(130, 74);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new System.Drawing.Size(200, 21);
            this.cboBaudRate.TabIndex = 5;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(15, 107);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(111, 12);
            this.label80.TabIndex = 6;
            this.label80.Text = "广告浏览器:";
            // 
            // cbo_mFAdvertiseID
            // 
            this.cbo_mFAdvertiseID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_mFAdvertiseID.Items.AddRange(new object[] {
            "WebKit",
            "IE"});
            this.cbo_mFAdvertiseID.Location = new System.Drawing.Point(130, 104);
            this.cbo_mFAdvertiseID.Name = "cbo_mFAdvertiseID";
            this.cbo_mFAdvertiseID.Size = new System.Drawing.Size(200, 21);
            this.cbo_mFAdvertiseID.TabIndex = 7;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(15, 137);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(111, 12);
            this.label81.TabIndex = 8;
            this.label81.Text = "人脸识别摄像头:";
            // 
            // cbo_camera
            // 
            this.cbo_camera.Items.AddRange(new object[] {
            "不连接"});
            this.cbo_camera.Location = new System.Drawing.Point(130, 134);
            this.cbo_camera.Name = "cbo_camera";
            this.cbo_camera.Size = new System.Drawing.Size(200, 21);
            this.cbo_camera.TabIndex = 9;
            this.cbo_camera.Text = "不连接";
            // 
            // chbmFCstShow_Flag
            // 
            this.chbmFCstShow_Flag.Location = new System.Drawing.Point(400, 14);
            this.chbmFCstShow_Flag.Name = "chbmFCstShow_Flag";
            this.chbmFCstShow_Flag.Size = new System.Drawing.Size(150, 21);
            this.chbmFCstShow_Flag.TabIndex = 10;
            this.chbmFCstShow_Flag.Text = "启用双屏顾显";
            this.chbmFCstShow_Flag.UseVisualStyleBackColor = true;
            // 
            // chbmFCstShow_Show
            // 
            this.chbmFCstShow_Show.Location = new System.Drawing.Point(400, 44);
            this.chbmFCstShow_Show.Name = "chbmFCstShow_Show";
            this.chbmFCstShow_Show.Size = new System.Drawing.Size(150, 21);
            this.chbmFCstShow_Show.TabIndex = 11;
            this.chbmFCstShow_Show.Text = "顾显显示广告";
            this.chbmFCstShow_Show.UseVisualStyleBackColor = true;
            // 
            // chbmFCstShow_Auto
            // 
            this.chbmFCstShow_Auto.Location = new System.Drawing.Point(400, 74);
            this.chbmFCstShow_Auto.Name = "chbmFCstShow_Auto";
            this.chbmFCstShow_Auto.Size = new System.Drawing.Size(150, 21);
            this.chbmFCstShow_Auto.TabIndex = 12;
            this.chbmFCstShow_Auto.Text = "顾显自动定位";
            this.chbmFCstShow_Auto.UseVisualStyleBackColor = true;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(400, 107);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(111, 12);
            this.label82.TabIndex = 13;
            this.label82.Text = "左边距:";
            // 
            // nudFCustdispLeft
            // 
            this.nudFCustdispLeft.Location = new System.Drawing.Point(515, 104);
            this.nudFCustdispLeft.Name = "nudFCustdispLeft";
            this.nudFCustdispLeft.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFCustdispLeft.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudFCustdispLeft.Size = new System.Drawing.Size(200, 21);
            this.nudFCustdispLeft.TabIndex = 14;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(400, 137);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(111, 12);
            this.label83.TabIndex = 15;
            this.label83.Text = "上边距:";
            // 
            // nudFCustdispTop
            // 
            this.nudFCustdispTop.Location = new System.Drawing.Point(515, 134);
            this.nudFCustdispTop.Name = "nudFCustdispTop";
            this.nudFCustdispTop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFCustdispTop.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudFCustdispTop.Size = new System.Drawing.Size(200, 21);
            this.nudFCustdispTop.TabIndex = 16;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(400, 167);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(111, 12);
            this.label84.TabIndex = 17;
            this.label84.Text = "宽度:";
            // 
            // nudFCustdispWidth
            // 
            this.nudFCustdispWidth.Location = new System.Drawing.Point(515, 164);
            this.nudFCustdispWidth.Name = "nudFCustdispWidth";
            this.nudFCustdispWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFCustdispWidth.Size = new System.Drawing.Size(200, 21);
            this.nudFCustdispWidth.TabIndex = 18;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(400, 197);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(111, 12);
            this.label85.TabIndex = 19;
            this.label85.Text = "高度:";
            // 
            // nudFCustdispHeight
            // 
            this.nudFCustdispHeight.Location = new System.Drawing.Point(515, 194);
            this.nudFCustdispHeight.Name = "nudFCustdispHeight";
            this.nudFCustdispHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFCustdispHeight.Size = new System.Drawing.Size(200, 21);
            this.nudFCustdispHeight.TabIndex = 20;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(15, 17);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(111, 12);
            this.label86.TabIndex = 0;
            this.label86.Text = "默认结算方式:";
            // 
            // cboPayType
            // 
            this.cboPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayType.Items.AddRange(new object[] {
            "现金",
            "银行卡",
            "会员储值",
            "移动支付"});
            this.cboPayType.Location = new System.Drawing.Point(130, 14);
            this.cboPayType.Name = "cboPayType";
            this.cboPayType.Size = new System.Drawing.Size(200, 21);
            this.cboPayType.TabIndex = 1;
            this.cboPayType.SelectedIndexChanged += new System.EventHandler(this.cboPayType_SelectedIndexChanged);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(15, 47);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(111, 12);
            this.label87.TabIndex = 2;
            this.label87.Text = "移动支付:";
            // 
            // cmomFPay_type
            // 
            this.cmomFPay_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmomFPay_type.Items.AddRange(new object[] {
            "不使用",
            "收钱吧1.0",
            "收钱吧1.0(P10)",
            "收钱吧1.0 EX",
            "收钱吧2.0",
            "新绿豆",
            "收钱吧WEB API",
            "河马云WEB API",
            "米雅",
            "财博",
            "新绿豆2.0",
            "商行付",
            "富贝"});
            this.cmomFPay_type.Location = new System.Drawing.Point(130, 44);
            this.cmomFPay_type.Name = "cmomFPay_type";
            this.cmomFPay_type.Size = new System.Drawing.Size(200, 21);
            this.cmomFPay_type.TabIndex = 3;
            this.cmomFPay_type.SelectedIndexChanged += new System.EventHandler(this.cmomFPay_type_SelectedIndexChanged);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(15, 77);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(111, 12);
            this.label88.TabIndex = 4;
            this.label88.Text = "储值余额不足:";
            // 
            // cbomFMbPayShowFlag
            // 
            this.cbomFMbPayShowFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomFMbPayShowFlag.Items.AddRange(new object[] {
            "提示转现金",
            "余额全部支付",
            "填入余额",
            "仅选择卡"});
            this.cbomFMbPayShowFlag.Location = new System.Drawing.Point(130, 74);
            this.cbomFMbPayShowFlag.Name = "cbomFMbPayShowFlag";
            this.cbomFMbPayShowFlag.Size = new System.Drawing.Size(200, 21);
            this.cbomFMbPayShowFlag.TabIndex = 5;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(15, 107);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(111, 12);
            this.label89.TabIndex = 6;
            this.label89.Text = "支付查询秒数:";
            // 
            // nud_mFMPayRtTime
            // 
            this.nud_mFMPayRtTime.Location = new System.Drawing.Point(130, 104);
            this.nud_mFMPayRtTime.Name = "nud_mFMPayRtTime";
            this.nud_mFMPayRtTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nud_mFMPayRtTime.Size = new System.Drawing.Size(200, 21);
            this.nud_mFMPayRtTime.TabIndex = 7;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(15, 137);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(111, 12);
            this.label90.TabIndex = 8;
            this.label90.Text = "HTTP方式:";
            // 
            // cbmHttpPostType
            // 
            this.cbmHttpPostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmHttpPostType.Items.AddRange(new object[] {
            "POST",
            "HttpPost"});
            this.cbmHttpPostType.Location = new System.Drawing.Point(130, 134);
            this.cbmHttpPostType.Name = "cbmHttpPostType";
            this.cbmHttpPostType.Size = new System.Drawing.Size(200, 21);
            this.cbmHttpPostType.TabIndex = 9;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(400, 17);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(111, 12);
            this.label91.TabIndex = 10;
            this.label91.Text = "银行卡POS:";
            // 
            // cmbmFUPOS_Type
            // 
            this.cmbmFUPOS_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbmFUPOS_Type.Items.AddRange(new object[] {
            "不使用",
            "银联POS",
            "通联POS"});
            this.cmbmFUPOS_Type.Location = new System.Drawing.Point(515, 14);
            this.cmbmFUPOS_Type.Name = "cmbmFUPOS_Type";
            this.cmbmFUPOS_Type.Size = new System.Drawing.Size(200, 21);
            this.cmbmFUPOS_Type.TabIndex = 11;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(400, 47);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(111, 12);
            this.label92.TabIndex = 12;
            this.label92.Text = "POS设备编号:";
            // 
            // txtUPOSNumber
            // 
            this.txtUPOSNumber.Location = new System.Drawing.Point(515, 44);
            this.txtUPOSNumber.Name = "txtUPOSNumber";
            this.txtUPOSNumber.Size = new System.Drawing.Size(200, 21);
            this.txtUPOSNumber.TabIndex = 13;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(400, 77);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(111, 12);
            this.label93.TabIndex = 14;
            this.label93.Text = "POS串口:";
            // 
            // cboUPOSComPort
            // 
            this.cboUPOSComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUPOSComPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6",
            "COM7",
            "COM8",
            "COM9"});
            this.cboUPOSComPort.Location = new System.Drawing.Point(515, 74);
            this.cboUPOSComPort.Name = "cboUPOSComPort";
            this.cboUPOSComPort.Size = new System.Drawing.Size(200, 21);
            this.cboUPOSComPort.TabIndex = 15;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(400, 107);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(111, 12);
            this.label94.TabIndex = 16;
            this.label94.Text = "POS波特率:";
            // 
            // nudComBaudRate
            // 
            this.nudComBaudRate.Location = new System.Drawing.Point(515, 104);
            this.nudComBaudRate.Name = "nudComBaudRate";
            this.nudComBaudRate.Maximum = new decimal(new int[] {
            115200,
            0,
            0,
            0});
            this.nudComBaudRate.Size = new System.Drawing.Size(200, 21);
            this.nudComBaudRate.TabIndex = 17;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(400, 137);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(111, 12);
            this.label95.TabIndex = 18;
            this.label95.Text = "通讯超时(秒):";
            // 
            // nudComTimeOut
            // 
            this.nudComTimeOut.Location = new System.Drawing.Point(515, 134);
            this.nudComTimeOut.Name = "nudComTimeOut";
            this.nudComTimeOut.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudComTimeOut.Size = new System.Drawing.Size(200, 21);
            this.nudComTimeOut.TabIndex = 19;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(10, 25);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(81, 12);
            this.label96.TabIndex = 0;
            this.label96.Text = "商户号:";
            // 
            // txtMCHID
            // 
            this.txtMCHID.Location = new System.Drawing.Point(95, 22);
            this.txtMCHID.Name = "txtMCHID";
            this.txtMCHID.Size = new System.Drawing.Size(145, 21);
            this.txtMCHID.TabIndex = 1;
            this.txtMCHID.TextChanged += new System.EventHandler(this.txtMCHID_TextChanged);
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(10, 54);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(81, 12);
            this.label97.TabIndex = 2;
            this.label97.Text = "APPID:";
            // 
            // txtAPPID
            // 
            this.txtAPPID.Location = new System.Drawing.Point(95, 51);
            this.txtAPPID.Name = "txtAPPID";
            this.txtAPPID.Size = new System.Drawing.Size(145, 21);
            this.txtAPPID.TabIndex = 3;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(10, 83);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(81, 12);
            this.label98.TabIndex = 4;
            this.label98.Text = "KEY:";
            // 
            // txtKEY
            // 
            this.txtKEY.Location = new System.Drawing.Point(95, 80);
            this.txtKEY.Name = "txtKEY";
            this.txtKEY.Size = new System.Drawing.Size(145, 21);
            this.txtKEY.TabIndex = 5;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(10, 112);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(81, 12);
            this.label99.TabIndex = 6;
            this.label99.Text = "证书密码:";
            // 
            // txtSSLCERT_PASSWORD
            // 
            this.txtSSLCERT_PASSWORD.Location = new System.Drawing.Point(95, 109);
            this.txtSSLCERT_PASSWORD.Name = "txtSSLCERT_PASSWORD";
            this.txtSSLCERT_PASSWORD.Size = new System.Drawing.Size(145, 21);
            this.txtSSLCERT_PASSWORD.TabIndex = 7;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(10, 141);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(81, 12);
            this.label100.TabIndex = 8;
            this.label100.Text = "门店号:";
            // 
            // txtShopID
            // 
            this.txtShopID.Location = new System.Drawing.Point(95, 138);
            this.txtShopID.Name = "txtShopID";
            this.txtShopID.Size = new System.Drawing.Size(145, 21);
            this.txtShopID.TabIndex = 9;
            // 
            // gbx_wocai
            // 
            this.gbx_wocai.Controls.Add(this.label96);
            this.gbx_wocai.Controls.Add(this.txtMCHID);
            this.gbx_wocai.Controls.Add(this.label97);
            this.gbx_wocai.Controls.Add(this.txtAPPID);
            this.gbx_wocai.Controls.Add(this.label98);
            this.gbx_wocai.Controls.Add(this.txtKEY);
            this.gbx_wocai.Controls.Add(this.label99);
            this.gbx_wocai.Controls.Add(this.txtSSLCERT_PASSWORD);
            this.gbx_wocai.Controls.Add(this.label100);
            this.gbx_wocai.Controls.Add(this.txtShopID);
            this.gbx_wocai.Location = new System.Drawing.Point(15, 170);
            this.gbx_wocai.Name = "gbx_wocai";
            this.gbx_wocai.Size = new System.Drawing.Size(250, 200);
            this.gbx_wocai.TabIndex = 20;
            this.gbx_wocai.TabStop = false;
            this.gbx_wocai.Text = "收钱吧1.0";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(10, 25);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(81, 12);
            this.label101.TabIndex = 0;
            this.label101.Text = "厂商编号:";
            // 
            // txtFPay_endor_sn
            // 
            this.txtFPay_endor_sn.Location = new System.Drawing.Point(95, 22);
            this.txtFPay_endor_sn.Name = "txtFPay_endor_sn";
            this.txtFPay_endor_sn.Size = new System.Drawing.Size(145, 21);
            this.txtFPay_endor_sn.TabIndex = 1;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(10, 54);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(81, 12);
            this.label102.TabIndex = 2;
            this.label102.Text = "厂商KEY:";
            // 
            // txtFPay_vendor_key
            // 
            this.txtFPay_vendor_key.Location = new System.Drawing.Point(95, 51);
            this.txtFPay_vendor_key.Name = "txtFPay_vendor_key";
            this.txtFPay_vendor_key.Size = new System.Drawing.Size(145, 21);
            this.txtFPay_vendor_key.TabIndex = 3;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 83);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(81, 12);
            this.label71.TabIndex = 4;
            this.label71.Text = "激活码：";
            // 
            // txtFPay_activate_code
            // 
            this.txtFPay_activate_code.Location = new System.Drawing.Point(95, 80);
            this.txtFPay_activate_code.Name = "txtFPay_activate_code";
            this.txtFPay_activate_code.Size = new System.Drawing.Size(145, 21);
            this.txtFPay_activate_code.TabIndex = 5;
            // 
            // btn_active
            // 
            this.btn_active.Location = new System.Drawing.Point(95, 106);
            this.btn_active.Name = "btn_active";
            this.btn_active.Size = new System.Drawing.Size(120, 26);
            this.btn_active.TabIndex = 6;
            this.btn_active.Text = "激活";
            this.btn_active.UseVisualStyleBackColor = true;
            this.btn_active.Click += new System.EventHandler(this.btn_active_Click);
            // 
            // gbx_wocai20
            // 
            this.gbx_wocai20.Controls.Add(this.label101);
            this.gbx_wocai20.Controls.Add(this.txtFPay_endor_sn);
            this.gbx_wocai20.Controls.Add(this.label102);
            this.gbx_wocai20.Controls.Add(this.txtFPay_vendor_key);
            this.gbx_wocai20.Controls.Add(this.label71);
            this.gbx_wocai20.Controls.Add(this.txtFPay_activate_code);
            this.gbx_wocai20.Controls.Add(this.btn_active);
            this.gbx_wocai20.Location = new System.Drawing.Point(272, 170);
            this.gbx_wocai20.Name = "gbx_wocai20";
            this.gbx_wocai20.Size = new System.Drawing.Size(250, 200);
            this.gbx_wocai20.TabIndex = 21;
            this.gbx_wocai20.TabStop = false;
            this.gbx_wocai20.Text = "SDK激活";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(10, 25);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(81, 12);
            this.label70.TabIndex = 0;
            this.label70.Text = "商户编号:";
            // 
            // txtmFPay_XJL_Code
            // 
            this.txtmFPay_XJL_Code.Location = new System.Drawing.Point(95, 22);
            this.txtmFPay_XJL_Code.Name = "txtmFPay_XJL_Code";
            this.txtmFPay_XJL_Code.Size = new System.Drawing.Size(145, 21);
            this.txtmFPay_XJL_Code.TabIndex = 1;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(10, 54);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(81, 12);
            this.label72.TabIndex = 2;
            this.label72.Text = "登录密码:";
            // 
            // txtmFPay_XJL_Key
            // 
            this.txtmFPay_XJL_Key.Location = new System.Drawing.Point(95, 51);
            this.txtmFPay_XJL_Key.Name = "txtmFPay_XJL_Key";
            this.txtmFPay_XJL_Key.Size = new System.Drawing.Size(145, 21);
            this.txtmFPay_XJL_Key.TabIndex = 3;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(10, 83);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(81, 12);
            this.label74.TabIndex = 4;
            this.label74.Text = "操作员ID:";
            // 
            // txtOperatorID
            // 
            this.txtOperatorID.Location = new System.Drawing.Point(95, 80);
            this.txtOperatorID.Name = "txtOperatorID";
            this.txtOperatorID.Size = new System.Drawing.Size(145, 21);
            this.txtOperatorID.TabIndex = 5;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(10, 112);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(81, 12);
            this.label118.TabIndex = 6;
            this.label118.Text = "门店号:";
            // 
            // txtStoreNum
            // 
            this.txtStoreNum.Location = new System.Drawing.Point(95, 109);
            this.txtStoreNum.Name = "txtStoreNum";
            this.txtStoreNum.Size = new System.Drawing.Size(145, 21);
            this.txtStoreNum.TabIndex = 7;
            // 
            // gbx_XJL
            // 
            this.gbx_XJL.Controls.Add(this.label70);
            this.gbx_XJL.Controls.Add(this.txtmFPay_XJL_Code);
            this.gbx_XJL.Controls.Add(this.label72);
            this.gbx_XJL.Controls.Add(this.txtmFPay_XJL_Key);
            this.gbx_XJL.Controls.Add(this.label74);
            this.gbx_XJL.Controls.Add(this.txtOperatorID);
            this.gbx_XJL.Controls.Add(this.label118);
            this.gbx_XJL.Controls.Add(this.txtStoreNum);
            this.gbx_XJL.Location = new System.Drawing.Point(529, 170);
            this.gbx_XJL.Name = "gbx_XJL";
            this.gbx_XJL.Size = new System.Drawing.Size(250, 200);
            this.gbx_XJL.TabIndex = 22;
            this.gbx_XJL.TabStop = false;
            this.gbx_XJL.Text = "商户参数";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(15, 17);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(111, 12);
            this.label103.TabIndex = 0;
            this.label103.Text = "标签模板:";
            // 
            // cmb_FLableTmplID
            // 
            this.cmb_FLableTmplID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FLableTmplID.Items.AddRange(new object[] {
            "不使用",
            "标签模板1",
            "标签模板2"});
            this.cmb_FLableTmplID.Location = new System.Drawing.Point(130, 14);
            this.cmb_FLableTmplID.Name = "cmb_FLableTmplID";
            this.cmb_FLableTmplID.Size = new System.Drawing.Size(140, 21);
            this.cmb_FLableTmplID.TabIndex = 1;
            // 
            // btn_LableSet
            // 
            this.btn_LableSet.Location = new System.Drawing.Point(275, 12);
            this.btn_LableSet.Name = "btn_LableSet";
            this.btn_LableSet.Size = new System.Drawing.Size(55, 25);
            this.btn_LableSet.TabIndex = 2;
            this.btn_LableSet.Text = "设计";
            this.btn_LableSet.UseVisualStyleBackColor = true;
            this.btn_LableSet.Click += new System.EventHandler(this.btn_LableSet_Click);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(15, 47);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(111, 12);
            this.label104.TabIndex = 3;
            this.label104.Text = "标签打印后:";
            // 
            // cmb_FLablePrintType
            // 
            this.cmb_FLablePrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FLablePrintType.Items.AddRange(new object[] {
            "保留商品",
            "移除商品"});
            this.cmb_FLablePrintType.Location = new System.Drawing.Point(130, 44);
            this.cmb_FLablePrintType.Name = "cmb_FLablePrintType";
            this.cmb_FLablePrintType.Size = new System.Drawing.Size(200, 21);
            this.cmb_FLablePrintType.TabIndex = 4;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(15, 77);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(111, 12);
            this.label105.TabIndex = 5;
            this.label105.Text = "标签打印机:";
            // 
            // cboPrinterLable
            // 
            this.cboPrinterLable.Location = new System.Drawing.Point(130, 74);
            this.cboPrinterLable.Name = "cboPrinterLable";
            this.cboPrinterLable.Size = new System.Drawing.Size(200, 21);
            this.cboPrinterLable.TabIndex = 6;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(400, 17);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(111, 12);
            this.label106.TabIndex = 7;
            this.label106.Text = "套打方式:";
            // 
            // cmFlag
            // 
            this.cmFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmFlag.Items.AddRange(new object[] {
            "普通打印",
            "套打"});
            this.cmFlag.Location = new System.Drawing.Point(515, 14);
            this.cmFlag.Name = "cmFlag";
            this.cmFlag.Size = new System.Drawing.Size(200, 21);
            this.cmFlag.TabIndex = 8;
            // 
            // gridReport
            // 
            this.gridReport.AllowUserToAddRows = false;
            this.gridReport.AllowUserToDeleteRows = false;
            this.gridReport.Location = new System.Drawing.Point(15, 140);
            this.gridReport.Name = "gridReport";
            this.gridReport.Size = new System.Drawing.Size(765, 300);
            this.gridReport.TabIndex = 9;
            // 
            // btn_GetReportData
            // 
            this.btn_GetReportData.Location = new System.Drawing.Point(15, 450);
            this.btn_GetReportData.Name = "btn_GetReportData";
            this.btn_GetReportData.Size = new System.Drawing.Size(120, 26);
            this.btn_GetReportData.TabIndex = 10;
            this.btn_GetReportData.Text = "取单据数据";
            this.btn_GetReportData.UseVisualStyleBackColor = true;
            this.btn_GetReportData.Click += new System.EventHandler(this.btn_GetReportData_Click);
            // 
            // btnReportSet
            // 
            this.btnReportSet.Location = new System.Drawing.Point(145, 450);
            this.btnReportSet.Name = "btnReportSet";
            this.btnReportSet.Size = new System.Drawing.Size(120, 26);
            this.btnReportSet.TabIndex = 11;
            this.btnReportSet.Text = "设计模板";
            this.btnReportSet.UseVisualStyleBackColor = true;
            this.btnReportSet.Enabled = false;
            this.btnReportSet.Click += new System.EventHandler(this.btnReportSet_Click);
            // 
            // btnSaveReport
            // 
            this.btnSaveReport.Location = new System.Drawing.Point(275, 450);
            this.btnSaveReport.Name = "btnSaveReport";
            this.btnSaveReport.Size = new System.Drawing.Size(120, 26);
            this.btnSaveReport.TabIndex = 12;
            this.btnSaveReport.Text = "保存套打设置";
            this.btnSaveReport.UseVisualStyleBackColor = true;
            this.btnSaveReport.Enabled = false;
            this.btnSaveReport.Click += new System.EventHandler(this.btnSaveReport_Click);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(15, 17);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(111, 12);
            this.label107.TabIndex = 0;
            this.label107.Text = "服务器地址:";
            // 
            // txt_mFHostUrl
            // 
            this.txt_mFHostUrl.Location = new System.Drawing.Point(130, 14);
            this.txt_mFHostUrl.Name = "txt_mFHostUrl";
            this.txt_mFHostUrl.Size = new System.Drawing.Size(200, 21);
            this.txt_mFHostUrl.TabIndex = 1;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(15, 47);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(111, 12);
            this.label108.TabIndex = 2;
            this.label108.Text = "主机标志:";
            // 
            // txt_mFIsMain
            // 
            this.txt_mFIsMain.Location = new System.Drawing.Point(130, 44);
            this.txt_mFIsMain.Name = "txt_mFIsMain";
            this.txt_mFIsMain.Size = new System.Drawing.Size(200, 21);
            this.txt_mFIsMain.TabIndex = 3;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(15, 77);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(111, 12);
            this.label109.TabIndex = 4;
            this.label109.Text = "主机ID:";
            // 
            // txt_mFHostID
            // 
            this.txt_mFHostID.Location = new System.Drawing.Point(130, 74);
            this.txt_mFHostID.Name = "txt_mFHostID";
            this.txt_mFHostID.Size = new System.Drawing.Size(200, 21);
            this.txt_mFHostID.TabIndex = 5;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(15, 107);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(111, 12);
            this.label110.TabIndex = 6;
            this.label110.Text = "广告地址:";
            // 
            // txtAdvUrlShop
            // 
            this.txtAdvUrlShop.Location = new System.Drawing.Point(130, 104);
            this.txtAdvUrlShop.Name = "txtAdvUrlShop";
            this.txtAdvUrlShop.Size = new System.Drawing.Size(200, 21);
            this.txtAdvUrlShop.TabIndex = 7;
            // 
            // lbl_PosVersion
            // 
            this.lbl_PosVersion.Location = new System.Drawing.Point(15, 134);
            this.lbl_PosVersion.Name = "lbl_PosVersion";
            this.lbl_PosVersion.Size = new System.Drawing.Size(150, 21);
            this.lbl_PosVersion.TabIndex = 8;
            this.lbl_PosVersion.Text = "版本信息";
            this.lbl_PosVersion.DoubleClick += new System.EventHandler(this.lbl_PosVersion_DoubleClick);
            // 
            // btn_DownPara
            // 
            this.btn_DownPara.Location = new System.Drawing.Point(515, 11);
            this.btn_DownPara.Name = "btn_DownPara";
            this.btn_DownPara.Size = new System.Drawing.Size(120, 26);
            this.btn_DownPara.TabIndex = 9;
            this.btn_DownPara.Text = "下载参数";
            this.btn_DownPara.UseVisualStyleBackColor = true;
            this.btn_DownPara.Click += new System.EventHandler(this.btn_DownPara_Click);
            // 
            // btn_ExecSql
            // 
            this.btn_ExecSql.Location = new System.Drawing.Point(515, 41);
            this.btn_ExecSql.Name = "btn_ExecSql";
            this.btn_ExecSql.Size = new System.Drawing.Size(120, 26);
            this.btn_ExecSql.TabIndex = 10;
            this.btn_ExecSql.Text = "数据库升级";
            this.btn_ExecSql.UseVisualStyleBackColor = true;
            this.btn_ExecSql.Click += new System.EventHandler(this.btn_ExecSql_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(515, 71);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(120, 26);
            this.btnUp.TabIndex = 11;
            this.btnUp.Text = "系统升级";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btn_GridSet
            // 
            this.btn_GridSet.Location = new System.Drawing.Point(515, 101);
            this.btn_GridSet.Name = "btn_GridSet";
            this.btn_GridSet.Size = new System.Drawing.Size(120, 26);
            this.btn_GridSet.TabIndex = 12;
            this.btn_GridSet.Text = "表格设置";
            this.btn_GridSet.UseVisualStyleBackColor = true;
            this.btn_GridSet.Click += new System.EventHandler(this.btn_GridSet_Click);
            // 
            // btnUserContext
            // 
            this.btnUserContext.Location = new System.Drawing.Point(515, 131);
            this.btnUserContext.Name = "btnUserContext";
            this.btnUserContext.Size = new System.Drawing.Size(120, 26);
            this.btnUserContext.TabIndex = 13;
            this.btnUserContext.Text = "用户协议";
            this.btnUserContext.UseVisualStyleBackColor = true;
            this.btnUserContext.Click += new System.EventHandler(this.btnUserContext_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(600, 596);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(712, 596);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmParaSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 640);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tctlList);
            this.Name = "frmParaSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统参数设置";
            this.Load += new System.EventHandler(this.frmParaSetup_Load);
            this.Shown += new System.EventHandler(this.frmParaSetup_Shown);
            this.tctlList.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.grbReport.ResumeLayout(false);
            this.grbReport.PerformLayout();
            this.grbPort.ResumeLayout(false);
            this.grbPort.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tctScale.ResumeLayout(false);
            this.tctScale.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.gbx_wocai.ResumeLayout(false);
            this.gbx_wocai.PerformLayout();
            this.gbx_wocai20.ResumeLayout(false);
            this.gbx_wocai20.PerformLayout();
            this.gbx_XJL.ResumeLayout(false);
            this.gbx_XJL.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nu_mFDcPointQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nu_mFDcPointQtyUn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCashMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FPosBillNoLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FSpeechRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FCouponCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNullRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FScaleSpeech)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCustdispHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mFMPayRtTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComBaudRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tctlList;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Button btnStockSel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPosNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboSysStyle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbomFTradeType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboGetRightType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboCodeBarVerify;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbomFPrDecimal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboCustShowSpec;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nu_mFDcPointQty;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nu_mFDcPointQtyUn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbo_mFEmpHint;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbomFShowGoodsList;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmb_FClearBillType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmb_FPriceHint;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown nudCashMaxValue;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmb_FGoodsBtnType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmb_FGoodsImgType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmb_FSynGoodsImgFlag;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmb_FMalShortcut1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmb_FMalShortcut2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmb_FPosBillNoType;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt_FPosBillLeft;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown nud_FPosBillNoLen;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmb_FSpeechGoods;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmb_FSpeechPayInfo;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown nud_FSpeechRate;
        private System.Windows.Forms.CheckBox chkmFullScreeFlag;
        private System.Windows.Forms.CheckBox chb_FShowMinType;
        private System.Windows.Forms.CheckBox chb_FClearMemory;
        private System.Windows.Forms.CheckBox chkMergedRowFlag;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cboGetCoupon;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown nud_FCouponCount;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cbo_mFMtJoinFlag;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cbo_mFVipBirthdHint;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmb_FMemberPsdType;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cmb_MemberGRCode;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cbomFCardReaderID;
        private System.Windows.Forms.CheckBox chbRebateCvtFlag;
        private System.Windows.Forms.CheckBox chbCreditFlag;
        private System.Windows.Forms.CheckBox chbUnMinPriceVIP;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cmb_FMallBillTipFlag;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cmbFMallBillPrinFlag;
        private System.Windows.Forms.Button btnMallBillSet;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cmb_FMallShopType;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtTiktokShopID;
        private System.Windows.Forms.CheckBox chbPhoneMark;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmb_FMemberNetType;
        private System.Windows.Forms.CheckBox chk_readme;
        private System.Windows.Forms.Button btn_SaveMemberNet;
        private System.Windows.Forms.Button btn_SetPosClient;
        private System.Windows.Forms.Button btn_clearMemberUrl;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cboPrinterSpec;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cboPaperSpec;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox cboPrinMode;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cboOpenCashbox;
        private System.Windows.Forms.Button btnClassSet;
        private System.Windows.Forms.Button btnSpareSet;
        private System.Windows.Forms.Button btnDepTimeSet;
        private System.Windows.Forms.Button btn_BillSet1;
        private System.Windows.Forms.GroupBox grbReport;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cboPrinterMode;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cbo_mFBillTemplateID;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtmFBillFileName;
        private System.Windows.Forms.Button btnReportDesign;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtmFBillTitle;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtmFStAddress;
        private System.Windows.Forms.Button btn_AccSetup;
        private System.Windows.Forms.GroupBox grbPort;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox cboPrinterPort;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox cboPrinter;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtPrinTitle1;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtPrinTitle2;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtFooter1;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtFooter2;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.NumericUpDown nudNullRows;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox cboPrinCodeMode;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ComboBox cboUserInfo;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox cboYwyInfo;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.ComboBox cboPrinVIPInfo;
        private System.Windows.Forms.TabPage tctScale;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ComboBox cmbmFScaleType;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.ComboBox txtmFScalePort;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox cmbmFBaudRate;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox cmb_FGetScaleQtyType;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox cmb_FWeightConvert;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.ComboBox cmb_FScaleMore;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ComboBox cmb_FScaleQtyShow;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.NumericUpDown nud_FScaleSpeech;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.ComboBox cboBalanceMode;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtBalanceInfo;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.ComboBox cbomFScaleSpPrice;
        private System.Windows.Forms.Button btnScale;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox cmb_FAI_Type;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.ComboBox cmb_FAIGoodsListType;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.ComboBox cmb_FGoodsAIShowType;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.ComboBox cboLedType;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.ComboBox cboLedPort;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.ComboBox cboBaudRate;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.ComboBox cbo_mFAdvertiseID;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.ComboBox cbo_camera;
        private System.Windows.Forms.CheckBox chbmFCstShow_Flag;
        private System.Windows.Forms.CheckBox chbmFCstShow_Show;
        private System.Windows.Forms.CheckBox chbmFCstShow_Auto;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.NumericUpDown nudFCustdispLeft;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.NumericUpDown nudFCustdispTop;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.NumericUpDown nudFCustdispWidth;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.NumericUpDown nudFCustdispHeight;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.ComboBox cboPayType;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.ComboBox cmomFPay_type;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox cbomFMbPayShowFlag;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.NumericUpDown nud_mFMPayRtTime;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.ComboBox cbmHttpPostType;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.ComboBox cmbmFUPOS_Type;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox txtUPOSNumber;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.ComboBox cboUPOSComPort;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.NumericUpDown nudComBaudRate;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.NumericUpDown nudComTimeOut;
        private System.Windows.Forms.GroupBox gbx_wocai;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox txtMCHID;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.TextBox txtAPPID;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TextBox txtKEY;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox txtSSLCERT_PASSWORD;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox txtShopID;
        private System.Windows.Forms.GroupBox gbx_wocai20;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox txtFPay_endor_sn;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox txtFPay_vendor_key;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox txtFPay_activate_code;
        private System.Windows.Forms.Button btn_active;
        private System.Windows.Forms.GroupBox gbx_XJL;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txtmFPay_XJL_Code;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtmFPay_XJL_Key;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox txtOperatorID;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txtStoreNum;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox cmb_FLableTmplID;
        private System.Windows.Forms.Button btn_LableSet;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox cmb_FLablePrintType;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.ComboBox cboPrinterLable;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.ComboBox cmFlag;
        private System.Windows.Forms.DataGridView gridReport;
        private System.Windows.Forms.Button btn_GetReportData;
        private System.Windows.Forms.Button btnReportSet;
        private System.Windows.Forms.Button btnSaveReport;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox txt_mFHostUrl;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txt_mFIsMain;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.TextBox txt_mFHostID;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox txtAdvUrlShop;
        private System.Windows.Forms.Label lbl_PosVersion;
        private System.Windows.Forms.Button btn_DownPara;
        private System.Windows.Forms.Button btn_ExecSql;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btn_GridSet;
        private System.Windows.Forms.Button btnUserContext;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
