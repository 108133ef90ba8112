/*
 * Reads weights from a serial scale, shows them on the sale screen and passes them on to
 * listeners, and also handles AI recognition requests, barcode-scale codes, grid layout and
 * incoming mall orders. The constructor builds the controls, attaches port_DataReceived to
 * comport, runs A_UserInit and installs an application-wide message filter. Serial text arrives
 * off the UI thread and goes to one of three parsers, chosen by iScaleType and
 * SysVar.mFGetScaleQtyType, all sharing the InputData buffer. Each accepted weight is marshalled
 * to the UI with Invoke, written to lblScaleQty and, in two parsers, to googsScale and the
 * setWeighQty event. AI_SetReboot compares the shown weight with the last one sent to
 * mFrmGoodsAIList and asks it for a recognition when the change is large enough.
 */
namespace POS
{
    using AForge.Video.DirectShow;
    using BaseLib;
    using ControlLib;
    using KSSecurity;
    using LitJson;
    using Microsoft.Win32;
    using Microsoft.Win32.SafeHandles;
    using Newtonsoft.Json;
    using NPOI.HSSF.UserModel;
    using POS.Models;
    using RestSharp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Imaging;
    using System.IO.Ports;
    using System.Linq;
    using System.Management;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Speech.Synthesis;
    using System.Speech.Synthesis.TtsEngine;
    using System.Threading;
    using System.Web;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;

    public partial class frmMainWin : BaseLib.BaseForm
    {
        /// <summary>
        /// Controls created by InitializeComponent; the public ones can also be reached from other
        /// classes, and the grid columns below are looked up by name in A_GetGridPos and
        /// A_GridColSetup.
        /// </summary>
        public Button btn_Discount;
        private Button btn_CencelBill1;
        private Button btn_DelRow1;
        private Button btn_RowEdit1;
        public Button btnClearingZero;
        public Button btnOpenAI;
        public Button btnOpenPort;
        public Button btnShowAI;
        public Button btn_Discount1;
        public Button btn_NewBill;
        public Button btn_SendQty;
        public Button button2;
        private Button button3;
        private Button button4;
        private ControlLib.KsButton btn_exit;
        private Button btn_Refresh;
        public Button btn_Zeroing;
        private ControlLib.KsButton btnBigNext;
        private ControlLib.KsButton btnBigPre;
        private Button btnGetForFace;
        private ControlLib.KsButton btnGoodsNext;
        private ControlLib.KsButton btnGoodsPre;
        private ControlLib.KsButton btnSalePromList;
        private ControlLib.KsButton kbt_Others;
        private System.Windows.Forms.Timer tmrStatus;
        private System.Windows.Forms.Timer tmr_runDataEx;
        private ControlLib.KsButton btnSetHand;
        private ContextMenuStrip cmsMenu;
        private ColumnHeader columnHeader1;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label lbl_RealAmount;
        private Label label4;
        private Label lbl_MmbIntg;
        private Label lbl_MmbAmount;
        private Label lbl_MmbPhone;
        private Label label3;
        private Label lbl_MmbName;
        private Label lbl_Employee;
        private Label lbl_ShopName;
        private Label lbl_Casher;
        private Label label11;
        private Label lbl_MmbQty;
        private Label label8;
        private Label label9;
        private Label label10;
        public Label lbStatus;
        private Label label2;
        private Label label1;
        private Label lblAmount;
        private Label lblBillNo;
        private Label lbMoney;
        private Label lbQty;
        private Label lblChange;
        private Label lblLast;
        private Label lbTip;
        public Label lblScaleQty;
        public Label lblScaleQty1;
        private ListView lvw_Help;
        private NewPanel pnlHead;
        private NewPanel pnl_advert;
        private NewPanel pnl_MallBill;
        private NewPanel pnl_Member;
        private NewPanel pnl_toolbar;
        private NewPanel pnlChange;
        private NewPanel pnlChange1;
        private NewPanel pnlCommand;
        private NewPanel pnlData;
        private NewPanel pnlData_Footer;
        private NewPanel pnlData_FooterQty;
        private NewPanel pnlData_FooterQty1;
        private NewPanel pnlData_FooterQty2;
        private NewPanel pnlData_Grid;
        private NewPanel pnlGoods;
        private NewPanel pnlGoods_Btn;
        private NewPanel pnl_LineQty;
        private Button btnOther;
        private ksPageGroup pcGoods;
        private ksPageGroup pcSmallType;
        private ksPageGroup pcType;
        private ToolStripMenuItem tmi_helps;
        private ToolStripMenuItem tmi_logs;
        private ToolStripMenuItem tmi_ProSales;
        private ToolStripMenuItem tsm_ContactUs;
        private ToolStripMenuItem tsExit;
        private ToolStripMenuItem tsm_Refresh;
        private ToolStripMenuItem tsm_SetNetStatus;
        private Button btn_DelRow;
        public BindingSource binDetail;
        private BindingSource binMaster;
        private BindingSource binMallBillList;
        private BindingSource binRsPos;
        private ControlLib.KsButton btnPosBill;
        private Button btnPrintLable;
        private System.Windows.Forms.Button btnWebMain;
        private WaterTextBox txtCardNo;
        private WaterTextBox txt_Employee;
        private System.Windows.Forms.TextBox txtGetQty;
        private WaterTextBox txtSendKey;
        private System.Windows.Forms.TextBox txtTotalAmt;
        private System.Windows.Forms.CheckBox chb_UnTip;
        private System.Windows.Forms.Button btn_GetGoods;
        private System.Windows.Forms.Button btn_GetMember;
        private System.Windows.Forms.Button btn_GetSaleProm;
        private System.Windows.Forms.Button btn_hidemallbill;
        private System.Windows.Forms.Button btn_NewMember;
        private System.Windows.Forms.Button btn_SetClass;
        private ToolStripMenuItem tmi_orderlist;
        private ToolStripMenuItem tmi_Exit;
        private System.Windows.Forms.DataGridView grid_MallBill;
        private ControlLib.NewPanel panel1;
        private ControlLib.NewPanel panel2;
        private ControlLib.NewPanel panel3;
        private System.Windows.Forms.PictureBox pcb_Logo;
        private System.Windows.Forms.PictureBox pic_TopLine;
        private System.Windows.Forms.PictureBox pic_WSStatus;
        private System.Windows.Forms.DataGridView gridPos;
        private ToolStripMenuItem tsSyn;
        private ControlLib.KsButton btnVIP;
        private ControlLib.KsButton btnExit;
        public System.Windows.Forms.TextBox txtBillNo;
        private Button button1;
        private ColumnHeader columnHeader2;
        private ToolStripMenuItem 其它功能ToolStripMenuItem;
        private ToolStripMenuItem 退出系统ToolStripMenuItem;
        private Button btn_Reback;
        private Button btn_PosBill;
        private ControlLib.KsButton ksButton3;
        private ControlLib.KsButton ksButton4;
        private Button btn_GetEmployee;
        private Button btn_GetMemberInfo;
        private Button btn_SetIntegral;
        private Button btn_SetDeposit;
        private Button btn_RowEdit;
        private Button btn_CencelBill;
        private Button btn_GetGoodsInfo;
        private Button btn_MemberTime;
        private Button btn_Memu;
        private ContextMenuStrip met_Menu;
        private Button btn_Memu1;
        private Button btn_SetDepositTime;
        private ControlLib.KsButton btn_TimeSet;
        private ControlLib.NewPanel pnlData_FooterBtn;
        private RichTextBox rtb_log;
        private Button btnAddMember;
        private Button btnGetGoodsInfo;
        private NewPanel newPanel2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn FBillNO;
        private DataGridViewTextBoxColumn mEntryNO;
        private DataGridViewTextBoxColumn mFNumber;
        private DataGridViewTextBoxColumn mFCode;
        private DataGridViewTextBoxColumn mFName;
        private DataGridViewTextBoxColumn ggxh;
        private DataGridViewTextBoxColumn mUnitName;
        private DataGridViewTextBoxColumn mFQty;
        private DataGridViewTextBoxColumn mFPrice;
        private DataGridViewTextBoxColumn mFDiscount;
        private DataGridViewTextBoxColumn mFActualPrice;
        private DataGridViewTextBoxColumn mFActualAmount;
        private DataGridViewTextBoxColumn mFAmount;
        private DataGridViewTextBoxColumn mFCode1;
        private DataGridViewTextBoxColumn mFDisAmount;
        private DataGridViewTextBoxColumn mFReduceAmount;
        private DataGridViewTextBoxColumn mFDiscount2;
        private DataGridViewTextBoxColumn mFLast;
        private ToolStripSeparator toolStripMenuItem1;
        private ControlLib.KsButton btn_GoodsOne;
        private ControlLib.KsButton btn_refreshgoods;
        /// <summary>
        /// Scale port. DataReceived is raised on a secondary thread rather than the UI thread,
        /// which is why every parser touches lblScaleQty only through Invoke.
        /// </summary>
        private SerialPort comport = new SerialPort();
        /// <summary>
        /// Backing delegates for the three events declared at the end; each is null while no
        /// handler is attached, so the code checks for null before calling it.
        /// </summary>
        private frmMainWin.SetMemberCustDisp onSetMemberCustDisp;
        private frmMainWin.SetWeighQty onSetWeighQty;
        private frmMainWin.SetWeighQtyAI onSetWeighQtyAI;
        // The short names the code raises the three events by: hs the member info for the
        // customer display, hu the weight for the row being edited, hv the weight for AI.
        private SetMemberCustDisp hs { get { return this.onSetMemberCustDisp; } }
        /// <summary>
        /// Only hu has a setter, and assigning it replaces every handler on setWeighQty at once,
        /// bypassing the synchronized add and remove accessors.
        /// </summary>
        private SetWeighQty hu { get { return this.onSetWeighQty; } set { this.onSetWeighQty = value; } }
        private SetWeighQtyAI hv { get { return this.onSetWeighQtyAI; } }
        private IContainer components = null;
        /// <summary>
        /// Read only by SetPortText_DH: the multi-field frame format is used for the weight only
        /// while this is true; it starts false.
        /// </summary>
        private Boolean iCustDispFlag = false; //客显
        /// <summary>
        /// Chooses the parser in SetPortText: 1 for SetPortText_DH, 2 for SetPortText_DJ; any other
        /// value, including the starting 0, drops incoming data.
        /// </summary>
        private int iScaleType = 0;
        /// <summary>
        /// Counts AI_SetReboot calls that see a non-empty scale; it is reset to 0 when the weight
        /// falls to zero while sNumberAI is set, and it delays recognition in the first few
        /// readings.
        /// </summary>
        public int sPortQtyTime = 0;
        public string sNumberAI = "";
        private DateTime dLastTime = DateTime.Now;
        private Boolean isShowEditRow = false;
        private string sLastCardNo = "";
        private Boolean LoadForm = false;

        /// <summary>
        /// ThisQty holds the latest weight in grams, kg × 1000 cast to int (1.2345 kg gives 1234),
        /// written by the DH and DJ parsers.
        /// </summary>
        public GoodsScaleModel googsScale = new GoodsScaleModel(0, 0);

        /// <summary>
        /// Must be assigned before AI_SetReboot or A_ShowGoodsAIList runs; while it is null,
        /// AI_SetReboot throws on its first access and only logs the error.
        /// </summary>
        private frmGoodsAIList mFrmGoodsAIList = null;
        /// <summary>
        /// 1 means the layout from t_DataGridEDict was applied; A_GetGridPos sets 0 just before
        /// calling A_GridColSetup, which returns at once for any other value.
        /// </summary>
        private int iGridSetupFlag = 1;
        /// <summary>
        /// Holds partial scale frames between DataReceived calls, since one read can end mid-frame.
        /// It is cleared after a weight is taken, or once it grows past 50 characters for DH or 20
        /// for the DJ parsers.
        /// </summary>
        private string InputData = string.Empty;

        /// <summary>
        /// InitializeComponent must run first because A_UserInit uses gridPos, tmrStatus and
        /// lbl_Casher. Any exception in the setup steps shows a message box, and the form is still
        /// created with whatever setup had finished.
        /// </summary>
        public frmMainWin()
        {
            InitializeComponent();

            base.SetFormICO();

            try
            {
                this.comport.DataReceived += new SerialDataReceivedEventHandler(this.port_DataReceived);

                A_UserInit();

                MsgFilter mMsgFilter = new MsgFilter();
                mMsgFilter.ShowFormHandle += ShowFormHandle;
                // AddMessageFilter applies to the whole application's message loop, so
                // ShowFormHandle is reached through the filter no matter which form has focus.
                Application.AddMessageFilter(mMsgFilter);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误002");
            }
        }


        /// <summary>
        /// When msgID equals the checked value, BindGoodsPrice runs on a new thread with a
        /// 524288-byte (512 KB) stack, named "Thread" followed by "G" and a timestamp, so the
        /// message loop is not held up while prices load.
        /// </summary>
        private void ShowFormHandle()
        {
            if (msgID == 37104)//消息类型
            {
                string formatStr = "G" + SysFunction.GetTimeStamp2000();
                new Thread(() => BindGoodsPrice(), 524288) { Name = string.Format("Thread{0}", formatStr) }.Start();
            }
        }

        /// <summary>
        /// Windows reads CreateParams when the window handle is created, so the extended-style bit
        /// ORed in here applies to this form's window from the start, on top of whatever styles the
        /// base form sets.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Can be called from any thread: Invoke runs the append on the UI thread and blocks the
        /// caller until it finishes. If the log box has no handle yet, Invoke throws and a message
        /// box appears instead.
        /// </summary>
        public void A_SetLog(string msg)
        {
            try
            {
                this.rtb_log.Invoke((Action)(() =>
                {
                    // Each entry is "HH:mm:ss  msg" plus a line break. Callers that already end
                    // msg with "\r\n" add a blank line, which also counts toward the limit below.
                    this.rtb_log.AppendText(string.Format("{0}  {1}\r\n", System.DateTime.Now.ToString("HH:mm:ss"), msg));
                    this.rtb_log.ScrollToCaret();
                    // Once the box holds more than 50 lines, all of it is cleared rather than
                    // trimmed, so the log restarts empty.
                    if (this.rtb_log.Lines.Length > 50)
                    {
                        this.rtb_log.Clear();
                    }
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误003");
            }
        }

        //条码秤获取商品信息
        public void AI_GetGoods(string sGoodsID)
        {
            // The quantity comes from txtGetQty for both paths; the value passed as the second
            // argument to AddDataRow records which kind of code was found.
            decimal dQty = CommFunc.ConvertDBNullToDecimal(this.txtGetQty.Text.ToString());
            // In trade type 3 the ID is treated as FItemID and looked up among ProductK rows with
            // isuse above 0 and below 3. A non-numeric ID becomes 0 through TryParse. If a row
            // matches, its FNumber is added with 0; otherwise, or in any other trade type, the raw
            // ID is added with 1.
            if (SysVar.mFTradeType == 3)
            {
                long iGoodsID;
                long.TryParse(sGoodsID, out iGoodsID);
                string sSqlWhere = " SELECT FNumber FROM ProductK where " +
                        " (isuse > 0) and (isuse < 3) and (FItemID = " + iGoodsID.ToString() + ")";
                DataTable dtCategory = DataHelperLocal.GetDataTable(sSqlWhere);
                if (dtCategory.Rows.Count > 0)
                {
                    string sGoodsNumber = CommFunc.ConvertDBNullToString(dtCategory.Rows[0]["FNumber"]);
                    AddDataRow(sGoodsNumber, 0, dQty);
                    return;
                }
            }
            AddDataRow(sGoodsID, 1, dQty);
        }

        //设置重量，解决连续秤不同的问题
        private void AI_SetReboot()
        {
            try
            {
                // Hidden again on every reading; it comes back only when the AI connection is
                // found to be down below.
                this.btnOpenAI.Visible = false;

                // AI recognition is off when mFAI_Type is zero or negative, so nothing below runs
                // and no counters change.
                if (SysVar.mFAI_Type <= 0) return;

                decimal dThisQty = CommFunc.ConvertDBNullToDecimal(this.lblScaleQty.Text);
                string setTime = "";
                setTime = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "开始AI识别,last={0},this = {1};";
                A_SetLog(string.Format(setTime, mFrmGoodsAIList.sAI_WeighQty, dThisQty));

                // Weight in whole grams, rounded down: 0.0015 kg gives 1. Below both mScaleSpeech
                // and 2 g the scale counts as empty: the pending AI number and counter are reset
                // at zero, the list form's last weight is cleared so the next item counts as a
                // change, and no request is sent.
                decimal dThisQty1 = Math.Floor(dThisQty * 1000);
                if (dThisQty1 < SysVar.mScaleSpeech && dThisQty1 < 2)
                {
                    if (dThisQty1 <= 0 && this.sNumberAI != "")
                    {
                        this.sNumberAI = "";
                        this.sPortQtyTime = 0;
                    }
                    if (SysVar.mFAIGoodsListType > 0)
                    {

                        mFrmGoodsAIList.sAI_WeighQty = 0;
                        mFrmGoodsAIList.Hide();
                    }
                    bSendAiFlag = false;
                    this.A_SetLog(string.Format("0.dThisQty = {0},", dThisQty1) + "\r\n");
                    this.A_SetLog("1.bSendAiFlag = false," + this.sPortQtyTime.ToString() + "\r\n");
                    return;
                }

                // Only readings above the empty threshold reach this counter.
                sPortQtyTime++;
                //当电子称数值小于2kg的时候，默认为放物 4s以后继续进行AI识别。
                if (SysVar.mScaleSpeech < 2 && this.sPortQtyTime < 4)
                {
                    this.A_SetLog("2.sPortQtyTime < 4," + this.sPortQtyTime.ToString() + "\r\n");
                    return;
                }

                // Change since the last weight sent, in grams: last 0.500 kg and now 0.620 kg give
                // 120, which is then compared with mScaleSpeech.
                decimal dThisQty2 = Math.Abs(dThisQty - mFrmGoodsAIList.sAI_WeighQty) * 1000;

                // With the AI link down, no request is sent this round; the open button is shown
                // and its click handler is run directly to reconnect.
                if (!mFrmGoodsAIList.sAI_ConnStatus)
                {
                    this.A_SetLog("sAI_ConnStatus=false\r\n");
                    this.btnOpenAI.Visible = true;
                    this.btnOpenAI_Click(null, null);
                    return;
                }

                // The new weight is stored as the last one before the request goes out, so later
                // readings of the same weight give a diff near zero and do not send it again.
                if (dThisQty2 > SysVar.mScaleSpeech)
                {
                    setTime = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "开始AI识别,last={0},this = {1},diff={2};";
                    A_SetLog(string.Format(setTime, mFrmGoodsAIList.sAI_WeighQty, dThisQty, dThisQty2));
                    mFrmGoodsAIList.sAI_WeighQty = dThisQty;
                    mFrmGoodsAIList.AI_SendMsg("21", "", "");  //21 通过图片获取识别结果
                }
            }
            catch (Exception ex)
            {
                A_SetLog("错误004:" + ex.Message);
            }
        }

        //条码秤获取商品信息
        public void AI_GetDataList(string sNumbers)
        {
            try
            {
                // An empty list is replaced by a quoted placeholder so BindGoodsInfo never gets an
                // empty argument.
                if (sNumbers == "") sNumbers = "'NothingInHere'";
                BindGoodsInfo(0, 0, sNumbers, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误005");
            }
        }


        //条码秤获取商品信息
        private void A_ShowGoodsAIList(string hNumbers)
        {
            // The hNumbers argument is not used; the list form is only shown.
            mFrmGoodsAIList.Show();
        }



        private void SetPortText(string data)//设置重量
        {
            // Data arriving while the weight panel is hidden is dropped, not buffered, because
            // ReadExisting has already removed it from the port.
            if (!this.pnlData_FooterQty.Visible) return;
            switch (this.iScaleType)
            {
                case 1:
                    SetPortText_DH(data);
                    break;

                case 2:
                    SetPortText_DJ(data);
                    break;
            }
        }

        /// <summary>
        /// Frames end with "\n". Example: buffer "x\n1.250\n" is trimmed to "x\n1.250", becomes
        /// "x,1.250" and splits into ["x","1.250"]; since the buffer ends in "\n", Count is 2 and
        /// token 1 gives 1.250.
        /// </summary>
        private void SetPortText_DH(string data)//设置重量
        {
            try
            {
                this.InputData = this.InputData + data;
                string[] strArray1;

                string str = this.InputData.Trim().Replace("\n", ",").Trim();
                char[] chArray1 = new char[] { ',' };

                strArray1 = str.Split(chArray1);
                //增加英特广告一体机重量获取
                if (strArray1.Length > 1)
                {
                    // Without a trailing "\n" the last token may be a partial frame, so it is left
                    // out. Token 0 is always skipped because it may be the tail of an earlier
                    // frame.
                    int Count = this.InputData.EndsWith("\n") ? strArray1.Length : strArray1.Length - 1;
                    for (int i = 1; i < Count; i++)
                    {
                        str = strArray1[i].Trim().Replace(" ", "");
                        // A token with at least four non-space characters is read as the weight
                        // and shown to three decimals, for example "1.25" as "1.250".
                        if (str.Length >= 4)
                        {
                            this.lblScaleQty.Invoke(new Action(() =>
                            {
                                try
                                {
                                    this.lblScaleQty.Text = CommFunc.ConvertDBNullToDecimal(str).ToString("0.000");
                                    decimal dThisQty = CommFunc.ConvertDBNullToDecimal(this.lblScaleQty.Text) * 1000;
                                    googsScale.ThisQty = (int)dThisQty;

                                    if (this.onSetWeighQty != null)
                                    {
                                        string strContext = this.lblScaleQty.Text;
                                        this.onSetWeighQty(CommFunc.ConvertDBNullToDecimal(strContext));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "错误003");
                                    throw ex;
                                }
                            }));
                            // The buffer is cleared after a weight is taken, but the loop still
                            // goes over the rest of the tokens already split, so a later token in
                            // the same batch can overwrite the shown weight.
                            this.InputData = string.Empty;
                        }
                        else
                        {
                            // Shorter tokens are split on spaces instead; with more than five
                            // fields, and only while iCustDispFlag is set, field 3 is taken as the
                            // weight.
                            string[] strArray2 = strArray1[i].Trim().Replace(" ", ",").Split(new char[] { ',' });
                            if (strArray2.Length > 5)
                            {
                                this.lblScaleQty.Invoke(new Action(() =>
                                {
                                    try
                                    {
                                        if (this.iCustDispFlag)
                                        {
                                            this.lblScaleQty.Text = CommFunc.ConvertDBNullToDecimal(strArray2[3]).ToString("0.000");
                                            decimal dThisQty = CommFunc.ConvertDBNullToDecimal(this.lblScaleQty.Text) * 1000;
                                            googsScale.ThisQty = (int)dThisQty;

                                            if (this.onSetWeighQty != null)
                                            {
                                                string strContext = this.lblScaleQty.Text;
                                                this.onSetWeighQty(CommFunc.ConvertDBNullToDecimal(strContext));
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message, "错误003");
                                        throw ex;
                                    }
                                }));
                                this.InputData = string.Empty;
                            }
                        }
                    }
                }

                // Limits the buffer when no newline arrives, so unrelated text cannot pile up
                // forever.
                if (this.InputData.Length > 50)
                {
                    this.InputData = string.Empty;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "错误006");
            }
        }

        private void SetPortText_DJ(string data)//设置重量
        {
            // When the scale-reading type is 1, the fixed-width format parser handles all data
            // instead.
            if (SysVar.mFGetScaleQtyType == 1)
            {
                SetPortText_DJ_Time(data);
                return;
            }
            try
            {
                InputData = InputData + data;
                ///<summary>
                ///InputData = ststus: SNT,+  0.000kg
                ///InputData = ststus: ST ,+  0.000kg
                /// </summary>
                int nPos = InputData.LastIndexOf("S");
                int nPos1 = InputData.LastIndexOf("kg");
                // Needs a "kg" after the last "S", and that "S" must not be the buffer's first
                // character. Otherwise the text stays buffered until more arrives or the size
                // limit clears it.
                if (nPos > 0 && nPos1 > nPos)
                {
                    // Takes the characters from the last "S" up to and including "kg". The weight
                    // is accepted only if "kg" falls inside that span.
                    string sQtyStr = InputData.Substring(nPos, nPos1 + 2 - nPos);
                    nPos1 = sQtyStr.IndexOf("kg");
                    if (nPos1 > 0)
                    {
                        // The weight follows the last comma, if any. For example, "ST ,+  1.250kg"
                        // gives "1.250".
                        sQtyStr = sQtyStr.Substring(sQtyStr.LastIndexOf(',') + 1).Replace("S", "").Replace("kg", "").Replace(" ", "").TrimStart('+');
                        this.lblScaleQty.Invoke(new Action(() =>
                        {
                            try
                            {
                                // Unlike the DH parser, the text is shown as received, not
                                // reformatted to three decimals; googsScale and listeners get the
                                // same value converted.
                                lblScaleQty.Text = sQtyStr;
                                decimal dThisQty = CommFunc.ConvertDBNullToDecimal(lblScaleQty.Text) * 1000;
                                googsScale.ThisQty = (int)dThisQty;

                                if (this.onSetWeighQty != null)
                                {
                                    string strContext = this.lblScaleQty.Text;
                                    //触发重量审计事件        
                                    this.onSetWeighQty(CommFunc.ConvertDBNullToDecimal(strContext));
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "错误003");
                                throw ex;
                            }
                        }));
                        InputData = string.Empty;
                    }
                }


                // Checked after parsing, so a complete frame is read before the limit can discard
                // it; unmatched text longer than 20 characters is dropped.
                if (InputData.Length > 20)
                {
                    InputData = string.Empty;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "错误007");
            }
        }

        /// <summary>
        /// Takes the weight from a fixed position: the seven characters just before "kg" within the
        /// last 16 buffered characters. Example: a tail of "+0001.250kg00000" has "kg" at index 9
        /// and gives "001.250". This parser sets only lblScaleQty, not googsScale or setWeighQty.
        /// </summary>
        private void SetPortText_DJ_Time(string data)//设置重量
        {
            try
            {
                InputData = InputData + data;
                //1000.300kg.5.0.0d.0003db75
                //          kg 冲外 7个才是重量数据
                if (InputData.Length > 16)
                {
                    string s = InputData.Substring(InputData.Length - 16); //截取最后一段有效字符数
                    int nPos = s.IndexOf("kg");
                    // Requires at least seven characters before "kg" in that tail; otherwise the
                    // buffer is kept until more data arrives or passes 20 characters.
                    if (nPos > 6)
                    {
                        string sQtyStr = s.Substring(nPos - 7, 7); //分析后得到想要的重量3位数

                        this.lblScaleQty.Invoke(new Action(() =>
                        {
                            lblScaleQty.Text = sQtyStr;
                        }));
                        InputData = string.Empty;
                    }
                }
                if (InputData.Length > 20)
                {
                    InputData = string.Empty;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "错误008");
            }
        }


        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadExisting returns whatever characters are buffered, which may be part of a frame
            // or several frames, which is why the parsers buffer their input.
            string data = comport.ReadExisting();
            SetPortText(data);
        }

        /// <summary>
        /// Column layout is applied before AutoGenerateColumns is turned off, and the status timer
        /// starts only after A_GetStatus has run once.
        /// </summary>
        private void A_UserInit()
        {
            A_GetGridPos();
            gridPos.AutoGenerateColumns = false;
            A_GetStatus();
            this.tmrStatus.Enabled = true;
            this.lbl_Casher.Text = SysVar.sUName;
        }

        /// <summary>
        /// Maps a barcode-scale code to an item number by checking only its first seven characters
        /// (six in mode 2).
        /// Input shorter than seven characters makes Substring throw; the catch then shows a
        /// message and returns "". An empty result also means no priced item matched.
        /// </summary>
        private string A_GetBalanceCode(string sNumber)
        {
            try
            {
                string sSqlWhere = "";
                string sFNumber = "";
                DataTable dtCategory;
                // Each branch below assigns its own query, so only the branch chosen by
                // iBalanceMode decides the lookup.
                sSqlWhere = "SELECT FNumber FROM ProductK where (FNumber like '"
                    + SysVar.iBalanceInfo + "%') and (FPriceMode > 0)";
                if (SysVar.iBalanceMode == 7)
                {
                    // Mode 7 takes characters 2 to 6 of the code as a numeric FItemID: "2012345…"
                    // gives "12345" and then 12345.
                    sFNumber = sNumber.Substring(0, 7);
                    sFNumber = sFNumber.Substring(2, 5);
                    int iValue = CommFunc.ConvertDBNullToInt32(sFNumber);
                    sSqlWhere = "SELECT FNumber FROM ProductK where (FItemID = " + iValue.ToString() + ") and (FPriceMode > 0)";
                }
                else if (SysVar.iBalanceMode == 10)
                {
                    // Mode 10 compares the same five characters with the last five of FNumber: for
                    // "A0012345" (length 8), substr from position 4, counting from 1, gives
                    // "12345".
                    sFNumber = sNumber.Substring(0, 7);
                    sFNumber = sFNumber.Substring(2, 5);
                    sSqlWhere = "SELECT FNumber FROM ProductK where  (substr(FNumber,length(FNumber)-4,5) = '" + sFNumber.Replace("'", "''") + "') and (FPriceMode > 0)";

                }
                else
                {
                    sFNumber = sNumber.Substring(0, SysVar.iBalanceMode == 2 ? 6 : 7);
                    // Modes 8 and 9 match the seven-character prefix against prtm. Mode 2 matches
                    // the six-character prefix and other modes the seven-character one against
                    // FNumber. Both return prtm.
                    if ((SysVar.iBalanceMode == 8) || (SysVar.iBalanceMode == 9))
                    {
                        sSqlWhere = "SELECT prtm as FNumber FROM ProductK where (prtm = '" + sFNumber.ToString().Replace("'", "''") + "') and (FPriceMode > 0)";
                    }
                    else
                    {
                        sSqlWhere = "SELECT prtm as FNumber FROM ProductK where (FNumber = '" + sFNumber.ToString().Replace("'", "''") + "') and (FPriceMode > 0)";
                    }
                }
                dtCategory = DataHelperLocal.GetDataTable(sSqlWhere);
                if (dtCategory.Rows.Count > 0)
                {
                    // When several items match, only the first returned row is used.
                    return dtCategory.Rows[0]["FNumber"].ToString();
                }
                else
                {
                    return "";
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误009");
                return "";
            }
        }

        private void A_GetGoodsListType(int iType)
        {
            try
            {
                // Only type 0 does anything: it saves whether the goods panel is visible, as
                // "true" or "false", under Local/Goods in the INI file.
                if (iType == 0)
                {
                    if (this.pnlGoods.Visible)
                    {
                        API.IniWriteValueEn("Local", "Goods", "true", API.sIniFile);
                    }
                    else
                    {
                        API.IniWriteValueEn("Local", "Goods", "false", API.sIniFile);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误010");
            }
        }
        private void A_GetGridPos()
        {
            try
            {
                string sSqlWhere = "SELECT * FROM t_DataGridEDict WHERE (FDBName = 'PosSales')";
                DataTable dt = DataHelperLocal.GetDataTable(sSqlWhere);
                // With no PosSales rows, the designer's column setup is left as it is and
                // A_GridColSetup is not called.
                if (dt.Rows.Count <= 0) return;
                // The flag on the first row decides for every row. Rows naming a column that
                // gridPos lacks are skipped, and header, width and visibility are applied to the
                // rest.
                if (CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mFGridSetupFlag"]) == 1)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (gridPos.Columns.Contains(dr["FFieldName"].ToString()))
                        {
                            bool bVisible = CommFunc.ConvertDBNullToBooten(dr["FVisible"]);
                            gridPos.Columns[dr["FFieldName"].ToString()].HeaderText = Convert.ToString(dr["FHeaderText"]);
                            gridPos.Columns[dr["FFieldName"].ToString()].Width = CommFunc.ConvertDBNullToInt32(dr["FWidth"]);
                            gridPos.Columns[dr["FFieldName"].ToString()].Visible = CommFunc.ConvertDBNullToBooten(dr["FVisible"]);
                        }
                    }
                }
                else
                {
                    // With the flag off, iGridSetupFlag must be set to 0 first, or A_GridColSetup
                    // returns without doing anything.
                    iGridSetupFlag = 0;
                    A_GridColSetup();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误011");
            }
        }

        private void A_GridColSetup()
        {
            try
            {
                if (iGridSetupFlag != 0) return;
                int iWidth = this.Width;
                int i = 0;
                DataTable dtStyle = DataHelperLocal.GetDataTable("SELECT mFSysStyle,mFGoodListWidth FROM Parameter");
                // Only the first Parameter row is read; an empty table throws here and the catch
                // shows a message, leaving the columns as they were.
                DataRow dr = dtStyle.Rows[0];

                switch (CommFunc.ConvertDBNullToInt32(dr["mFSysStyle"]))
                {
                    case 0:
                        iWidth = this.Width - CommFunc.ConvertDBNullToInt32(dr["mFGoodListWidth"]) - 10;
                        gridPos.Columns["mEntryNO"].Visible = false;
                        gridPos.Columns["mFCode"].Visible = false;
                        gridPos.Columns["mFName"].Width = 160;
                        gridPos.Columns["mUnitName"].Visible = false;
                        gridPos.Columns["mFQty"].Width = 60;
                        gridPos.Columns["mFPrice"].Visible = false;
                        gridPos.Columns["mFDiscount"].Visible = false;
                        gridPos.Columns["mFActualPrice"].Visible = false;
                        gridPos.Columns["mFActualPrice"].Width = 70;
                        gridPos.Columns["mFActualAmount"].Width = 90;
                        break;
                    case 2:
                        iWidth = this.Width - CommFunc.ConvertDBNullToInt32(dr["mFGoodListWidth"]) - 10;
                        gridPos.Columns["mEntryNO"].Visible = false;
                        gridPos.Columns["mFCode"].Visible = true;
                        gridPos.Columns["mFCode"].Width = 140;
                        gridPos.Columns["mFName"].Width = 215;
                        gridPos.Columns["mUnitName"].Visible = false;
                        gridPos.Columns["mFQty"].Width = 60;
                        gridPos.Columns["mFPrice"].Visible = false;
                        gridPos.Columns["mFDiscount"].Visible = false;
                        gridPos.Columns["mFActualPrice"].Visible = false;
                        gridPos.Columns["mFActualPrice"].Width = 70;
                        gridPos.Columns["mFActualAmount"].Width = 90;
                        gridPos.Columns["mFLast"].Visible = false;
                        break;
                    case 3:
                        iWidth = this.Width - CommFunc.ConvertDBNullToInt32(dr["mFGoodListWidth"]) - 10;
                        gridPos.Columns["mEntryNO"].Visible = false;
                        gridPos.Columns["mFCode"].Visible = false;
                        gridPos.Columns["mFName"].Width = 240;
                        gridPos.Columns["mUnitName"].Visible = true;
                        gridPos.Columns["mFQty"].Width = 60;
                        gridPos.Columns["mFPrice"].Visible = false;
                        gridPos.Columns["mFDiscount"].Visible = false;
                        gridPos.Columns["mFActualPrice"].Visible = true;
                        gridPos.Columns["mFActualPrice"].Width = 70;
                        gridPos.Columns["mFActualAmount"].Width = 90;
                        gridPos.Columns["mFLast"].Visible = false;
                        break;
                    // Any style not listed, 1 included, sizes nine columns by share of the form
                    // width: at 1000 px they get 50, 150, 300, 60, 70, 90, 70, 90 and 100, which
                    // is 98% of the width. Column mFLast is left untouched.
                    default:
                        i = (int)Math.Floor(iWidth * 0.05);
                        gridPos.Columns["mEntryNO"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.15);
                        gridPos.Columns["mFCode"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.3);
                        gridPos.Columns["mFName"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.06);
                        gridPos.Columns["mUnitName"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.07);
                        gridPos.Columns["mFQty"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.09);
                        gridPos.Columns["mFPrice"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.07);
                        gridPos.Columns["mFDiscount"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.09);
                        gridPos.Columns["mFActualPrice"].Width = i;

                        i = (int)Math.Floor(iWidth * 0.10);
                        gridPos.Columns["mFActualAmount"].Width = i;
                        break;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误012");
            }

        }
        public void A_ShowMallBill(DataTable dt)
        {
            try
            {
                // Runs the panel changes on the UI thread, so mall orders can be reported from a
                // background thread; the spoken alert starts only after Invoke returns.
                this.Invoke(new Action(() =>
                {
                    if (!pnl_MallBill.Visible)
                    {
                        this.pnl_MallBill.Show();
                    }
                    this.btn_hidemallbill.Visible = true;
                    A_GetMallBill(dt);
                }));
                SoundHelper.SetSpeechGoods("你有新的订单，请及时处理。");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误013");
            }
        }

        /// <summary>
        /// Lists the new mall orders (KInterID, FBillNo) in grid_MallBill and shows the panel
        /// in front of the sale.
        /// </summary>
        private void A_GetMallBill(DataTable dt)
        {
            this.binMallBillList.DataSource = dt;
            // Mono's grid maps its columns to the data only when its own DataSource is set.
            this.grid_MallBill.DataSource = null;
            this.grid_MallBill.DataSource = this.binMallBillList;
            this.pnl_MallBill.Visible = true;
            this.pnl_MallBill.BringToFront();
        }

        /// <summary>
        /// Lock-free add and remove: each pass combines the handler with a snapshot of the field
        /// and stores the result only if the field still equals that snapshot. Otherwise it retries
        /// with the current value, so handlers added at the same moment are not lost.
        /// </summary>
        public event SetMemberCustDisp setMemberCustDisp
        {
            add
            {
                SetMemberCustDisp setMemberCustDisp2 = this.onSetMemberCustDisp;
                SetMemberCustDisp comparand;
                do
                {
                    comparand = setMemberCustDisp2;
                    SetMemberCustDisp value2 = (SetMemberCustDisp)Delegate.Combine(comparand, value);
                    setMemberCustDisp2 = Interlocked.CompareExchange<SetMemberCustDisp>(ref this.onSetMemberCustDisp, value2, comparand);
                }
                while (setMemberCustDisp2 != comparand);
            }
            remove
            {
                SetMemberCustDisp setMemberCustDisp2 = this.onSetMemberCustDisp;
                SetMemberCustDisp comparand;
                do
                {
                    comparand = setMemberCustDisp2;
                    SetMemberCustDisp value2 = (SetMemberCustDisp)Delegate.Remove(comparand, value);
                    setMemberCustDisp2 = Interlocked.CompareExchange<SetMemberCustDisp>(ref this.onSetMemberCustDisp, value2, comparand);
                }
                while (setMemberCustDisp2 != comparand);
            }
        }

        /// <summary>
        /// These accessors are marked Synchronized, so add and remove lock on this form instance.
        /// The parsers raise the event inside Invoke, on the UI thread.
        /// </summary>
        public event SetWeighQty setWeighQty
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onSetWeighQty = (SetWeighQty)Delegate.Combine(this.onSetWeighQty, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onSetWeighQty = (SetWeighQty)Delegate.Remove(this.onSetWeighQty, value);
            }
        }
        public event SetWeighQtyAI setWeighQtyAI
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onSetWeighQtyAI = (SetWeighQtyAI)Delegate.Combine(this.onSetWeighQtyAI, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onSetWeighQtyAI = (SetWeighQtyAI)Delegate.Remove(this.onSetWeighQtyAI, value);
            }
        }
    }
}
