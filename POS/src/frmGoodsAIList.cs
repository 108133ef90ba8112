/*
 * Shows a touch-screen product picker whose choices come from a local recognition engine, reached
 * either over a TCP socket (engine type 1) or over HTTP (engine type 2). Type 1 sends
 * newline-ended JSON commands and reads replies on a background thread that marshals each reply
 * onto the UI thread. Type 2 polls the HTTP service for camera frames and predicted names, and
 * posts the user's pick back as feedback. Both paths reduce a reply to a quoted list of product
 * codes. That list is either handed to the owning frmMainWin or used to query ProductK and fill
 * the paged goods control. The code assumes Owner is a frmMainWin, since most logging and
 * hand-offs go through it.
 */
using System;
using System.Net.Sockets;
using BaseForm;
using ControlLib;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Drawing.Imaging;

namespace POS
{
    /// <summary>
    /// Dialog that is hidden rather than closed, so one instance keeps its socket, loaded goods
    /// table and engine state between uses.
    /// </summary>
    public class frmGoodsAIList : BaseForm.BaseForm
    {
        private Socket client;
        /// <summary>
        /// Base address prefixed to every HTTP path used for type 2.
        /// </summary>
        public static string url = "http://127.0.0.1:17339";
        /// <summary>
        /// Static, so it is shared by every instance of the form. It is set by the connect loop and
        /// by IsConnected, and checked before every socket send.
        /// </summary>
        private static bool IsconnectSuccess = false;

        public frmGoodsAIList.SetWeighQtyAI setWeighQtyAI;

        /// <summary>
        /// Signature for a callback that passes a scale weight as a decimal.
        /// </summary>
        public delegate void SetWeighQtyAI(decimal dQty);

        private System.Windows.Forms.Panel pnlTool;
        public System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFiler;
        private System.Windows.Forms.Button btnGoodsPre;
        private System.Windows.Forms.Button btnGoodsNext;
        private System.Windows.Forms.Button btnCancel;
        private ControlLib.KsKeyBoardXP ksKeyBoardXP1;
        /// <summary>
        /// Paged grid of goods buttons. Its KeyField FItemID is the id that reaches ItemClick, and
        /// NameField prmc is the caption column.
        /// </summary>
        private ControlLib.ksPageGroupXp pcGoods;
        private System.Windows.Forms.Button btn_cleartxt;
        /// <summary>
        /// Watches the owner's weight while the list is shown. It is enabled only from the type-1
        /// connect path.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private ControlLib.KsButton btnBigPre;
        /// <summary>
        /// Type 2 frames are put in Image, while type-1 reply files go into BackgroundImage.
        /// SaveGoodsImg reads Image.
        /// </summary>
        public System.Windows.Forms.PictureBox picGoods;
        private System.Windows.Forms.Button btn_GetGoods;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_DeleteAll;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Prediction status text (正常, 无效, 异常). Clicking it reruns a logged prediction.
        /// </summary>
        private System.Windows.Forms.Label lbl_getmsg;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Weight shown on this form. Each change of its text rebinds the per-button amounts.
        /// </summary>
        public System.Windows.Forms.Label lblScaleQty;
        /// <summary>
        /// When checked, the next pick also stores the current camera frame as that product's
        /// image.
        /// </summary>
        private System.Windows.Forms.CheckBox chb_UserImg;

        /// <summary>
        /// Null until the first search or refresh loads it. Keyword filtering runs against this
        /// in-memory copy rather than the database.
        /// </summary>
        public DataTable dtGoods = null;//所有商品资料
        /// <summary>
        /// Key of the most recently picked goods button, kept as the string the control passes.
        /// </summary>
        public string sGoodsID = "";
        /// <summary>
        /// While false, txtKey_TextChanged returns at once. This lets code change txtKey or reload
        /// dtGoods without triggering a refilter.
        /// </summary>
        bool bGetGoodsFlag = true;
        /// <summary>
        /// Stays false until the first type-1 command is sent. Before that, the receive loop checks
        /// this flag without reading.
        /// </summary>
        bool bSendClientFlag = false;

        /// <summary>
        /// Set true after a successful registration, prediction or camera fetch. Nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool sAI_ConnStatus = false;
        public decimal sAI_WeighQty = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Socket creation and engine start-up wait for Load, where Owner
        /// is available.
        /// </summary>
        public frmGoodsAIList()
        {
            InitializeComponent();
        }

        #region 数据

        #region 有米
        /// <summary>
        /// Runs on a background thread started by AI_Start, and also on the receive thread after
        /// the engine disconnects. It leaves only once a connect succeeds or the current socket
        /// already tests as connected.
        /// </summary>
        private void AI_Start_Yoyo()
        {
            while (true)
            {
                // Returns at once if the socket is already usable, so a repeat call does not open
                // a second receive thread.
                IsconnectSuccess = IsSocketConnected(client);
                if (IsconnectSuccess) return;

                //使用ip端点来连接远程服务器127.0.0.1
                IPAddress ip = IPAddress.Parse("127.0.0.1");
                // The engine endpoint is fixed: loopback address, port 9999.
                IPEndPoint endpoint = new IPEndPoint(ip, int.Parse("9999"));
                //建立连接
                try
                {
                    client.Connect(endpoint);
                    // The new thread receives the socket as its argument, but AI_ReciveMsg reads
                    // the client field rather than that argument.
                    Thread ReceiveThread = new Thread(new ParameterizedThreadStart(AI_ReciveMsg));
                    ReceiveThread.IsBackground = true;
                    ReceiveThread.Start(client);
                    // The weight-watch timer only runs when this form shows the list itself (list
                    // type above 0).
                    if(SysVar.mFAIGoodsListType > 0)  this.Invoke(new MethodInvoker(delegate { timer.Enabled = true; }));
                    // Set only after the receive thread is running, so sends allowed by this flag
                    // have a reader waiting.
                    IsconnectSuccess = true;

                    (base.Owner as frmMainWin).A_SetLog("连接AI正常。\r\n");
                    break; 
                }
                catch (Exception ex)
                {
                    (base.Owner as frmMainWin).A_SetLog("连接AI失败,AI地址或端口错误：" + ex.Message + "\r\n");
                    // Failed connects are retried every 5 seconds with no limit, so this call
                    // blocks until the service answers.
                    Thread.Sleep(5000);
                    continue;
                }
            }           

        }
        /// <summary>
        /// Poll waits up to 1000 microseconds (1 ms) for readability. A readable socket with no
        /// bytes available is how a closed peer shows up.
        /// </summary>
        private static bool IsSocketConnected(Socket s)
        {
            // Reads as disconnected when the socket reports readable with zero bytes available
            // (the peer closed), or when Connected is false.
            return !((s.Poll(1000, SelectMode.SelectRead) && (s.Available == 0)) || !s.Connected);
        } 
        //测试客户端是否连接到服务器
        public bool IsConnected(Socket socket)
        {
            // A null or not-connected socket returns false at once and leaves the shared
            // IsconnectSuccess flag untouched. The other paths update that flag as a side effect.
            if (socket == null || !socket.Connected) return false;
            //当socket已经断开时，检测服务器返回值的测试方式  
            //判断此时socket是否可读，如果不可读则表示服务端已关闭  
            bool _oldState = socket.Blocking;

            try
            {
                // The one-byte buffer only satisfies Send's signature; zero bytes are sent from
                // it.
                byte[] tmp = new byte[1];
                //设置Socket为非阻塞模式  
                socket.Blocking = false;
                // A zero-byte send tests the connection without putting any payload on the wire.
                socket.Send(tmp, 0, SocketFlags.None);
                IsconnectSuccess = true;
                return true;
            }
            catch (SocketException e)
            {
                // A would-block error still counts as connected; only the zero-byte send could not
                // finish at once.
                if (e.NativeErrorCode.Equals(10035))//WSAEWOULDBLOCK  可能是操作阻塞
                {
                    IsconnectSuccess = true;
                    return true;
                }
                else//可能断网了
                {
                    IsconnectSuccess = false;
                    return false;
                }
            }
            finally
            {
                // The original blocking mode is restored on every path, including when the send
                // throws.
                socket.Blocking = _oldState;
            }
        }
        //获取AI识别结果
        public void AI_ReciveMsg(object objSocket)
        {
            // Runs on its own background thread for one socket. It ends by break either after a
            // reconnect has started a new receive thread or after a receive error.
            while (true)
            {
                try
                {
                    // Reading only begins after the first command has been sent, which sets this
                    // flag.
                    if (bSendClientFlag)
                    {
                        // Each Receive result is decoded and handled as one whole message. A reply
                        // is therefore expected to arrive in a single read of at most 1,048,576
                        // bytes.
                        byte[] b = new byte[1024 * 1024];
                        //接收服务端返回的信息
                        int r = client.Receive(b);
                        if (r == 0)
                        {
                            // The engine closed the connection: a new socket waits until it
                            // answers again, and its connect starts a new receive thread.
                            client.Close();
                            client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                            // This blocks the current receive thread until the engine answers
                            // again. The new connect starts a fresh receive thread, and this one
                            // then breaks out.
                            AI_Start_Yoyo();
                            break;
                        }
                        string sMsg = Encoding.UTF8.GetString(b, 0, r);
                        (base.Owner as frmMainWin).A_SetLog("AI返回数据：" + sMsg);

                        // Invoke is needed because AI_GetDataList touches controls. It also blocks
                        // this thread until the list has been rebound, so replies are handled one
                        // at a time.
                        this.Invoke(new MethodInvoker(delegate { AI_GetDataList(sMsg); }));
                    }
                }
                catch (System.Exception ex)
                {
                    // Any receive error closes the socket and ends this thread; nothing here
                    // restarts it.
                    client.Close();
                    (base.Owner as frmMainWin).A_SetLog("AI_ReciveMsg接收AI失败," + ex.Message);
                    break;
                }
            }      
        }
        //发送指令，获取AI数据
        private void AI_SetReboot()
        {
            // Logs the start of a recognition, then sends command 21 when the shared flag says the
            // socket is up.
            string msgStr = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "开始AI识别;";
            (base.Owner as frmMainWin).A_SetLog(msgStr);

            if (!IsconnectSuccess)
            {
                msgStr = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "AI无法连接;";
                (base.Owner as frmMainWin).A_SetLog(msgStr);
                return;
            }
            // Goes through the three-argument dispatcher, so under engine type 2 this runs an HTTP
            // prediction instead.
            AI_SendMsg("21", "", "");
        }
        //发送数据包
        public void AI_SendMsg_Yoyo(string sCMD, string sDATA1, string sDATA2)
        {
            // Builds the JSON envelope for a type-1 command. It does nothing but log when the
            // socket is not marked connected.
            if (!IsconnectSuccess)
            {
                string msgStr = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "AI无法连接;";
                (base.Owner as frmMainWin).A_SetLog(msgStr);
                return;
            }

            // Set before the send so the receive thread starts reading for the reply.
            bSendClientFlag = true;
            Dictionary<string, object> pms = new Dictionary<string, object>();
            // Every message carries this fixed PID value alongside CMD.
            pms.Add("PID", "BZAICLIEND");
            pms.Add("CMD", sCMD);
            // Command 21 is sent without DATA1/DATA2; every other command carries both.
            if (sCMD != "21")
            {
                pms.Add("DATA1", sDATA1);
                pms.Add("DATA2", sDATA2);
            }
            // For command 21 this gives {"PID":"BZAICLIEND","CMD":"21"}. Keys come out in the
            // order they were added.
            string prvJsonData = JsonConvert.SerializeObject(pms);
            // Each JSON message ends with a newline.
            AI_SendMsg(prvJsonData + "\n");
        }
        //发送字符
        private void AI_SendMsg(string str)
        {
            // Lowest-level send for type 1. It checks both the shared flag and the socket's own
            // Connected property before writing.
            if (!IsconnectSuccess)
            {
                string msgStr = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "AI无法连接;";
                (base.Owner as frmMainWin).A_SetLog(msgStr);
                return;
            }

            // Connected reflects the socket's last operation, so this catches a socket that has
            // failed since the flag was set.
            if (!client.Connected)
            {
                (base.Owner as frmMainWin).A_SetLog("无法连接AI。\r\n"); 
            }
            else
            {
                // Outgoing text is encoded as GBK, while replies are decoded as UTF-8.
                byte[] b = Encoding.GetEncoding("GBK").GetBytes(str);
                client.Send(b);
                (base.Owner as frmMainWin).A_SetLog(System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss_发送识别：") + str + "\r\n");
            }
        }

        #endregion

        /// <summary>
        /// Takes a bare file name from a type-1 reply. An empty name clears the picture.
        /// </summary>
        private void onShowCameraImg(string filename)
        {
            if (filename == "")
            {
                picGoods.BackgroundImage = null;
                return;
            }

            // Image names from the service are looked up under StartupPath\BZAIWeigh\api\pic; a
            // missing file clears the picture.
            string sImgPath = Application.StartupPath + "\\BZAIWeigh\\api\\pic\\" + filename;
            (base.Owner as frmMainWin).A_SetLog(sImgPath);
            if(System.IO.File.Exists(sImgPath))
            {
                // An image loaded with Image.FromFile keeps its file open for as long as the Image
                // object lives.
                picGoods.BackgroundImage = Image.FromFile(sImgPath);
            }
            else
                picGoods.BackgroundImage = null;
        }

        //开始识别
        public void AI_Start()
        {
            // Type 1 connects on a background thread. Type 2 runs its three HTTP calls in order on
            // the calling thread. Any other type does nothing.
            if (SysVar.mFAI_Type == 1)
            {
                // The connect retries until the engine answers, so it runs on its own thread and
                // the till stays usable meanwhile.
                Thread StartThread = new Thread(new ThreadStart(AI_Start_Yoyo));
                StartThread.IsBackground = true;
                StartThread.Start();
            }
            else if (SysVar.mFAI_Type == 2)
            {
                // Config sets the connection label, register sets the activation label, and the
                // camera call shows the first frame.
                Czl_SetStart();
                Czl_GetRegister();
                Czl_GetCameraImg();
            }
        }
        //批鹭AI
        public void Czl_GetRegister()
        {
            // GETs /register and checks the deviceId field. If deviceId is absent, GetValue
            // returns null and reading Type throws; the catch then logs, and label8 keeps its
            // previous text.
            try
            {
                WebRequest wReq = WebRequest.Create(url + "/register");
                wReq.Method = "GET";

                // A non-success HTTP status makes GetResponse throw a WebException, which lands in
                // the catch below.
                HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse();
                string prvJsonData;
                using (StreamReader readerWReq = new StreamReader(wResp.GetResponseStream()))
                {
                    prvJsonData = readerWReq.ReadToEnd();
                }

                JObject OJ = JObject.Parse(prvJsonData);
                // The device counts as activated only when deviceId comes back as a string; any
                // other token type shows the failure text.
                if (OJ.GetValue("deviceId").Type == JTokenType.String)
                {
                    label8.Text = "已激活";
                    sAI_ConnStatus = true;
                }
                else
                {
                    label8.Text = "激活失败";
                }
            }
            catch (Exception e)
            {
                (base.Owner as frmMainWin).A_SetLog(" 错误号：register:" + e.Message);
            }
        }
        /// <summary>
        /// GETs /config. label4 reads 已连接 only when the body parses as a JSON object; the parsed
        /// values themselves are not used.
        /// </summary>
        private void Czl_SetStart()
        {
            string prvJsonData = "";
            try
            {
                WebRequest wReq = WebRequest.Create(url + "/config");
                wReq.Method = "GET";

                HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse();
                using (StreamReader readerWReq = new StreamReader(wResp.GetResponseStream()))
                {
                    prvJsonData = readerWReq.ReadToEnd();
                }

                // JObject.Parse throws on an empty body or a non-object body, so the label keeps
                // its previous text.
                JObject OJ = JObject.Parse(prvJsonData);
                label4.Text = "已连接";
            }
            catch (Exception e)
            {
                (base.Owner as frmMainWin).A_SetLog(e.Message + " Czl_SetStart:" + prvJsonData);
            }
        }
        //获取客户端发送过来的信息  返回商品清单
        private void AI_GetDataList(string mjson)
        {
            // Always runs on the UI thread: it is invoked from the receive thread, or called
            // directly from Czl_GetProducts. Type 1 expects an object with data1 (image file name)
            // and data3 (array of objects with code). Type 2 expects a top-level array of objects
            // with code.
            try
            {
                string sNumbers = "";
                ArrayList list = new ArrayList();
                if (SysVar.mFAI_Type == 1)//有米  JOSN转化
                {
                    Hashtable connData = (Hashtable)PluSoft.Utils.JSON.Decode(mjson);
                    // A missing data3 leaves list null, so the foreach below throws and the catch
                    // path runs.
                    list = (System.Collections.ArrayList)connData["data3"];
                    string sFileName = CommFunc.ConvertDBNullToString(connData["data1"]);
                    onShowCameraImg(sFileName);
                }
                else if(SysVar.mFAI_Type == 2)//批鹭
                {
                    list = (ArrayList)PluSoft.Utils.JSON.Decode(mjson);
                }
                else
                {
                    return;
                }

                // Each element must decode to a Hashtable. Any other element type throws and goes
                // to the catch.
                foreach (Hashtable oItem in list)
                {
                    if (sNumbers != "") sNumbers += ",";
                    // Each code is quoted and its single quotes are doubled so the list can go
                    // straight into an SQL IN clause, e.g. codes A1 and O'K give 'A1','O''K'.
                    sNumbers += "'" + oItem["code"].ToString().Replace("'", "''") + "'";
                    (base.Owner as frmMainWin).A_SetLog("AI返回数据_商品编码：" + oItem["code"].ToString() + "\r\n");
                }
                // The placeholder keeps the IN list non-empty, so the query matches only rows
                // whose FNumber equals that literal.
                if (sNumbers == "")  sNumbers = "'NothinsInhere'";

                // List type 0 hands the codes to the owner form; any other type binds them here
                // and shows this form.
                if (SysVar.mFAIGoodsListType == 0)
                {
                    (base.Owner as frmMainWin).AI_GetDataList(sNumbers);
                }
                else
                {
                    // Price type 1 limits the shown list to items with FPriceMode above 0.
                    BindGoodsInfo(0, 0, sNumbers, 1);
                    // Show on an already visible form leaves it shown, so each reply just
                    // refreshes the list in place.
                    this.Show();
                }
            }
            catch (Exception ex)
            {

                // On a parse or cast failure the list is rebound with the placeholder and price
                // type 0.
                if (SysVar.mFAIGoodsListType != 0)
                {
                    // Price type 0 drops the FPriceMode filter. The placeholder code still leaves
                    // the list matching only a row with that literal FNumber.
                    BindGoodsInfo(0, 0, "'NothinsInhere'", 0);
                }
                (base.Owner as frmMainWin).A_SetLog("AI_GetDataList接收AI失败,"+ex.Message);
            }
        }

        //发送指令，获取AI数据
        public void AI_SendMsg(string sCMD, string sDATA1, string sDATA2)
        {
            // Routes a command by engine type. Type 2 ignores all three arguments and runs an
            // unlogged prediction.
            if (SysVar.mFAI_Type == 1)
            {
                AI_SendMsg_Yoyo(sCMD, sDATA1, sDATA2);
            }
            else if (SysVar.mFAI_Type == 2)//批鹭
            {
                Czl_GetProducts(false);
            }
        }
        //批鹭AI所有请求，返回Json字符或为""
        public string Czl_Request(string api,string sMethod)
        {
            // Generic HTTP call against url, used for the save and reset endpoints. The caller
            // gets the raw body, or "" on any failure.
            string prvJsonData = "";
            try
            {
                WebRequest wReq = WebRequest.Create(url+api);
                wReq.Method = sMethod;

                HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse();
                using (StreamReader readerWReq = new StreamReader(wResp.GetResponseStream()))
                {
                    prvJsonData = readerWReq.ReadToEnd();
                }
               
            }
            catch
            {
            }
            // Any failure, including a non-success status, returns "".
            return prvJsonData;
        }
        //批鹭AI获取指定格式的商品编码
        public void Czl_GetProducts(bool logFlag)
        {
            // The camera frame is fetched before the prediction request, so picGoods is updated
            // even when the prediction fails.
            Czl_GetCameraImg();

            // Declared outside the try so the emptiness check after the catch can see it.
            string prvJsonData = "";
            try
            {
                WebRequest wReq = WebRequest.Create(url + "/predict-product-names");
                wReq.Method = "GET";

                HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse();
                using (StreamReader readerWReq = new StreamReader(wResp.GetResponseStream()))
                {
                    prvJsonData = readerWReq.ReadToEnd();
                }


                // An empty body marks the result 无效 and returns before any rebind, so the current
                // list stays.
                if (string.IsNullOrEmpty(prvJsonData))
                {
                    lbl_getmsg.Text = "无效";
                    return;
                }
            }
            catch 
            {
                lbl_getmsg.Text = "异常";
            }

            // This covers the exception path, where prvJsonData stays empty and the label already
            // reads 异常.
            if (string.IsNullOrEmpty(prvJsonData)) return;


            try
            {
                ArrayList list = new ArrayList();
                JObject OJ = JObject.Parse(prvJsonData);

                // If products is missing or is not an array, jt is null and the foreach throws.
                // The label then reads 异常 and the list is not rebound.
                JArray jt = OJ.GetValue("products") as JArray;
                foreach (JToken item in jt)
                {
                    // Only entries containing a comma are kept, and the text before the first
                    // comma is the code, e.g. "1001,Apple" gives 1001; entries without a comma are
                    // dropped.
                    string Temp = CommFunc.ConvertDBNullToString(item);
                    // Only the first comma matters for the code: "1001,Apple,Red" splits into
                    // three parts and yields 1001.
                    string[] arrTemp = Temp.Split(',');
                    if (arrTemp.Length > 1)
                    {
                        Hashtable data = new Hashtable();
                        data["code"] = arrTemp[0];
                        list.Add(data);
                    }
                }

                // An empty result is still passed on as "[]" so the shown list is rebound with the
                // placeholder.
                if (list.Count > 0)
                {
                    // The codes are re-encoded as an array of {code: ...} objects. AI_GetDataList
                    // then parses them exactly like a direct type-2 reply.
                    string sJsonData = PluSoft.Utils.JSON.Encode(list);
                    AI_GetDataList(sJsonData);
                }
                else
                {
                    AI_GetDataList("[]");
                }

                // AI_GetDataList catches its own parse errors, so the status can read 正常 even when
                // the rebind fell back to the placeholder.
                lbl_getmsg.Text = "正常";
                sAI_ConnStatus = true;
            }
            catch 
            {
                lbl_getmsg.Text = "异常";
            }

            // Button and label clicks pass true; the dispatcher path passes false. The log line
            // includes the raw reply body, which is empty on the error paths.
            if (logFlag)
            {
                string msgStr = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "AI识别：" + prvJsonData;
                (base.Owner as frmMainWin).A_SetLog(msgStr);
            }
        }
        //批鹭AI逐步保存，不需要
        public void Czl_Save()
        {
            // POSTs to /save and discards the reply. Errors are swallowed inside Czl_Request.
            string prvJsonData = Czl_Request("/save", "POST");
        }

        //批鹭AI获取摄像头图像  
        public void Czl_GetCameraImg()
        {
            // GETs /camera-images and decodes the body directly as an image into picGoods.Image.
            // Any failure is logged, and the old frame stays shown.
            Image mImage;
            string a = "";
            try
            {
                WebRequest wReq = WebRequest.Create(url + "/camera-images");
                wReq.Method = "GET";
                HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse();
                Stream s = wResp.GetResponseStream();
                // An image made by Image.FromStream reads from its stream for as long as it lives.
                // The response stream is not closed here.
                mImage = Image.FromStream(s);

                picGoods.Image = mImage;
                sAI_ConnStatus = true;

                // A full collection runs after every frame swap; the previous Image is not
                // disposed explicitly.
                GC.Collect();
            }
            catch (Exception e)
            {
                a = e.ToString();
                (base.Owner as frmMainWin).A_SetLog(" 错误号：Czl_GetCameraImg:"+e.Message);
            }
        }

        //手工培训反馈
        public void Czl_SetFeedback(long mGoodsId)
        { 
            // Sends the engine the list currently shown plus the entry the user picked. Example:
            // rows (1, 1001, Apple) and (2, 1002, Pear) with mGoodsId 2 give feedback "1002,Pear"
            // and displays ["1001,Apple","1002,Pear"].
            try
            {
                // DataSource holds whichever table was bound last, either an AI result or a
                // keyword search.
                DataTable dt = pcGoods.DataSource;
                if (dt == null) return;
                if (dt.Rows.Count == 0) return;

                string strFeedback = "";
                string[] strDisplays = new string[0];
                JArray arryDIS = new JArray();
                foreach (DataRow dr in dt.Rows)
                {
                    // Entries are built as "FNumber,prmc", the same comma form that the prediction
                    // reply is split on.
                    string s = CommFunc.ConvertDBNullToString(dr["FNumber"]) + "," + CommFunc.ConvertDBNullToString(dr["prmc"]);
                    arryDIS.Add(s);
                    // If several rows share the id, the last one wins.
                    if (mGoodsId == CommFunc.ConvertDBNullToInt64(dr["FItemID"]))
                    {
                        strFeedback = s;
                    }
                }
                // If the chosen item is not in the list currently shown, no feedback is sent.
                if (string.IsNullOrEmpty(strFeedback)) return;

                WebRequest request = WebRequest.Create(url+ "/prediction-feedback-name"); ;//设置HTTP POST方式的请求
                request.ContentType = "application/json";
                request.Method = "POST";

                JObject postData = new JObject();
                postData["feedback"] = strFeedback;
                postData["displays"] = arryDIS;
                postData["backpropagation"] = true;
                using (Stream postStream = request.GetRequestStream())
                {
                    string p = JsonConvert.SerializeObject(postData);
                    var data = System.Text.Encoding.UTF8.GetBytes(p);
                    postStream.Write(data, 0, data.Length);
                }

                // The reply body is read and then discarded.
                HttpWebResponse webresponse = (HttpWebResponse)request.GetResponse();
                string retString = webresponse.StatusCode.ToString();
                using (StreamReader srd = new StreamReader(webresponse.GetResponseStream()))
                {
                    retString = srd.ReadToEnd();
                }
            }
            catch (System.Net.WebException ex)
            {
                // Only WebException is handled here, by writing any error body to the console.
                // Other exceptions reach ItemClick, which shows them in a message box.
                var errorResponse = ex.Response;//如果响应不为空(400错误)则通过GetResponseStream获取到错误信息  
                if (errorResponse != null)
                {
                    using (errorResponse)
                    {
                        var httpErrorResponse = (HttpWebResponse)errorResponse;
                        Console.WriteLine("Error code: {0}", httpErrorResponse.StatusCode);
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            var text = reader.ReadToEnd();
                            Console.WriteLine(text);
                        }
                    }
                }
            }
        }

        #region 公共赋值
        /// <summary>
        /// Target of the owner's weight delegate. Setting the text raises TextChanged, which
        /// rebinds the amounts.
        /// </summary>
        public void A_SetWeighQtyAI(decimal dQty)
        {
            lblScaleQty.Text = dQty.ToString();
        }
        #endregion;

        #region 商品信息界面



        /// <summary>
        /// Load runs once per instance, because closing is cancelled and the form is only hidden.
        /// The owner's delegate therefore gets this handler once.
        /// </summary>
        private void frmGoods_Load(object sender, EventArgs e)
        {
            (base.Owner as frmMainWin). setWeighQtyAI += new frmMainWin.SetWeighQtyAI(A_SetWeighQtyAI);

            this.Width = 1100;
            this.Height = 710;

            // A type of 0 leaves the engine untouched and hides the retry button.
            if (SysVar.mFAI_Type > 0)
            {
                // A raw socket is only created for type 1; type 2 talks to the service over HTTP
                // only.
                if (SysVar.mFAI_Type == 1) { client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP); }
                this.AI_Start();
            }
            else
            {
                this.btnFiler.Visible = false;
            }

            // Flag 3 and the 208x183 button size are set again before every later BindGoodsItemXP
            // call.
            this.pcGoods.Flag = 3;
            this.pcGoods.childBtnSize = new Size(208, 183);
            this.pcGoods.BindGoodsItemEx();
        }
        #region 绑定商品信息
        /// <summary>
        /// Builds one SQL query from its arguments. Example: type 5, big type 2, codes 'A1' and
        /// price type 1 give ... where isuse &gt; 0 and (prlbID = 5 or prlbID = 2) and (FNumber in
        /// ('A1')) and (FPriceMode &gt; 0) order by FNumber. sBigTypeID has no effect when sTypeID
        /// is 0.
        /// </summary>
        private void BindGoodsInfo(long sBigTypeID, long sTypeID, string sNumbers, int mPriceType)
        {
            try
            {
                string sql = "select FItemID,FNumber,prtm,prmc,lsj,FProImage,UnitName,FGoodsImg from ProductK where isuse > 0";
                // With show type 1, prtm is returned under the FNumber column name, but the IN
                // filter and ordering below still use the table's FNumber column.
                if (SysVar.mFGoodsAIShowType == 1)  sql = "select FItemID,prtm as FNumber,prtm,prmc,lsj,FProImage,UnitName,FGoodsImg from ProductK where isuse > 0";
                // A type filter matches either the subtype or the big type id.
                if (sTypeID > 0) sql += string.Format(" and (prlbID = {0} or prlbID = {1})", sTypeID, sBigTypeID);
                // sNumbers must already be a quoted, comma-separated list, as AI_GetDataList
                // builds it; it is inserted as is.
                if (sNumbers != "") sql += string.Format(" and (FNumber in ({0}))",sNumbers);
                // Price type above 0 limits the list to items with FPriceMode above 0.
                if (mPriceType > 0) sql += " and (FPriceMode > 0)";
                sql += " order by FNumber";
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                // The code list is passed to the owner only when at least one product matched.
                if (dt.Rows.Count > 0) (base.Owner as frmMainWin).sNumberAI = sNumbers;//传出NUmbers

                //+单价
                foreach (DataRow dr in dt.Rows)
                {
                    // Only the in-memory lsj is replaced by the adjusted price; the database row
                    // is left as it is.
                    dr["lsj"] = SysGetGoodsPrice.GetAdjustPrice(CommFunc.ConvertToBigInt(dr["FItemID"]), CommFunc.ConvertDBNullToDecimal(dr["lsj"]), 13);
                }
                // The table is rebound into the paged control, then the amounts are recomputed
                // from the current weight.
                pcGoods.DataSource = dt;
                pcGoods.Flag = 3;
                pcGoods.childBtnSize = new Size(208, 183);
                pcGoods.BindGoodsItemXP();
                SetBindItemAmount();

            }
            catch (Exception ex)
            {
                // On error the message box appears and the previously bound list stays.
                MessageBox.Show(ex.Message, "错误号：BindGoodsInfo");
            }
        }
        #endregion

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
        }
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
        }

        /// <summary>
        /// Clears the search without refiltering, then hides the form for reuse.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SetTxtKeyClear();
            this.Hide();
        }
        /// <summary>
        /// Manual retry: type 1 sends command 21 over the socket, and type 2 runs a logged HTTP
        /// prediction.
        /// </summary>
        private void btnFiler_Click(object sender, EventArgs e)
        {
            if (SysVar.mFAI_Type == 1)
            {
                AI_SendMsg("21", "", "");
            }
            else if (SysVar.mFAI_Type == 2)//批鹭
            {
                Czl_GetProducts(true);
            }
        }

        #region 点击商品类别
        private void btnGoodsPre_Click(object sender, EventArgs e)
        {
            this.pcGoods.PreGoodsPageXp();
        }
        /// <summary>
        /// Called after each rebind, page change and weight change, so the visible buttons show
        /// amounts for the current weight.
        /// </summary>
        private void SetBindItemAmount()
        {
            //称重实际重量
            decimal dQty = CommFunc.ConvertDBNullToDecimal(lblScaleQty.Text);
            // With weight conversion 1 the reading is doubled, e.g. 0.75 becomes 1.5.
            if (SysVar.mFWeightConvert == 1) dQty = dQty * 2;
            this.pcGoods.BindItemAmount(dQty);
        }
        private void btnGoodsNext_Click(object sender, EventArgs e)
        {
            this.pcGoods.NextGoodsPageXp();
            // Amounts are recomputed for the buttons of the newly shown page.
            SetBindItemAmount();
        }

        //清除过滤商品的关键字
        private void btn_cleartxt_Click(object sender, EventArgs e)
        {
            // Unlike SetTxtKeyClear, this leaves bGetGoodsFlag on, so the change refilters with an
            // empty key. That shows every loaded row with a non-null value in a searched column.
            txtKey.Text = "";
        }

        #endregion

        #region 选中了某个商品
        /// <summary>
        /// Called with the key field value (FItemID) of the clicked goods button. The form is
        /// hidden and the owner informed before any type-2 feedback or photo save runs.
        /// </summary>
        public override void ItemClick(string sID, int iFlag)
        {
            try
            {
                sGoodsID = sID;
                this.SetTxtKeyClear();
                this.Hide();

                //+点数量结果传递到主界面
                (base.Owner as frmMainWin).AI_GetGoods(sGoodsID);
                if (SysVar.mFAI_Type == 2)
                {
                    // Feedback is sent after the form is hidden and the owner has received the
                    // pick.
                    Czl_SetFeedback(CommFunc.ConvertDBNullToInt64(sGoodsID));

                    // The saved photo is whatever frame picGoods.Image holds at the moment of the
                    // pick.
                    if (chb_UserImg.Checked == true)
                    {
                        // The photo is saved before the box is unchecked, so the option applies to
                        // one pick only.
                        SaveGoodsImg(sGoodsID);
                        chb_UserImg.Checked = false;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误号：ItemClick");
            }
        }

        #region 保存图片
        //+保存图片
        public void SaveGoodsImg(string mGoodsID)
        {
            // Stores the current frame as StartupPath\LocaleImg\<id>_<timestamp>.jpg, e.g. id 15
            // and timestamp 12345 give 15_12345.jpg. It then points ProductK.FGoodsImg at that
            // file and refreshes the search list. It does nothing without a frame, and any error
            // is swallowed.
            try
            {
                //保存照片
                string saveName = mGoodsID.ToString() + "_" + SysFunction.GetTimeStamp2000().ToString() + ".jpg";
                string strPath = Application.StartupPath + "\\LocaleImg";
                string filePath = strPath + "\\" + saveName;

                if (picGoods.Image != null)
                {
                    // A file with the same name is deleted first so the save writes a new file.
                    if (System.IO.File.Exists(filePath)) System.IO.File.Delete(filePath);
                    if (!System.IO.Directory.Exists(strPath)) System.IO.Directory.CreateDirectory(strPath);

                    Image testphoto = picGoods.Image;
                    // The photo is stretched to 200x200 whatever its aspect ratio.
                    Bitmap bitmap = new Bitmap(testphoto, new Size(200, 200));

                    //按质量存储
                    SaveAsJPEG(bitmap, filePath, 100);

                    // FTimeStamp is reset to 0 with the new image name.
                    string sql = "update {0} Set FGoodsImg = '{1}',FTimeStamp = 0 where FItemID = {2}";
                    // mGoodsID is placed unquoted as the FItemID value, so it has to be the
                    // numeric id string.
                    sql = string.Format(sql, "ProductK",saveName, mGoodsID);
                    DataHelperLocal.ExecuteSQL(sql);

                    //刷新
                    btn_GetGoods_Click(null, null);
                }
                
            }
            catch (Exception)
            {
            }
            finally
            { 
                GC.Collect();
            }

        }

        //按JPG带质量存储
        public static bool SaveAsJPEG(Bitmap bmp, string FileName, int Qty)
        {
            // Qty is the JPEG quality, 100 from SaveGoodsImg. Any exception, including a null
            // codec from GetCodecInfo, returns false.
            try
            {
                ImageCodecInfo myIciInfo = GetCodecInfo("image/jpeg");
                EncoderParameters myEncoderParameters = new EncoderParameters(1);
                EncoderParameter myeEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Qty);
                myEncoderParameters.Param[0] = myeEncoderParameter;
                bmp.Save(FileName, myIciInfo, myEncoderParameters);
                return true;
            }
            catch
            {
                return false;
            }
        }
        //获取图片编码信息
        public static ImageCodecInfo GetCodecInfo(string mimeType)
        {
            // Scans the installed encoders and compares MIME types exactly, so case matters.
            ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in CodecInfo)
            {
                if (ici.MimeType == mimeType) return ici;
            }
            // Returns null when no encoder has the given MIME type.
            return null; 
        }
        #endregion

        #endregion

        #region 过滤商品
        //清空所有输入框
        public void SetTxtKeyClear()
        {
            // Any exception while clearing is swallowed, and the flag may then stay false.
            try
            {
                // The flag stops TextChanged from filtering while the box is being cleared.
                bGetGoodsFlag = false;
                txtKey.Text = "";
                bGetGoodsFlag = true;
            }
            catch (Exception)
            {
            }
        }
        //绑定所有商品
        public void BindGoods()
        {
            // Loads every active item with FPriceMode above 0, including prpym for keyword search.
            // The flag is off so the load cannot trigger a filter.
            bGetGoodsFlag = false;
            string sql = "select FItemID,FNumber,prtm,prmc,lsj,FProImage,UnitName,prpym,FGoodsImg from ProductK where isuse > 0 and (FPriceMode > 0) order by FNumber"; 
            dtGoods = DataHelperLocal.GetDataTable(sql);
            bGetGoodsFlag = true;
        }
        /// <summary>
        /// Runs on every keystroke and on calls from refresh or clear, filtering dtGoods in memory.
        /// It loads dtGoods on first use.
        /// </summary>
        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            //+DJ//进入编辑时
            if (bGetGoodsFlag == false)
            {
                return;
            }

            try
            {
                if (dtGoods == null) BindGoods();
                //+从所有商品中过滤
                var dataView = new DataView(dtGoods);
                // Quotes are doubled for the RowFilter literal, e.g. O'K becomes O''K.
                string sKey = txtKey.Text.Replace("'", "''");
                // Example: key ap gives FNumber like '%ap%' or prtm like '%ap%' or prmc like
                // '%ap%' or prpym like '%ap%'.
                string rowFilter = "FNumber like '%" + sKey + "%' or prtm like '%"+ sKey + "%' or prmc like '%"+ sKey + "%' or prpym like '%" + sKey + "%'";
                dataView.RowFilter = rowFilter;
                // OriginalRows leaves out rows added to dtGoods after it was loaded.
                dataView.RowStateFilter = System.Data.DataViewRowState.OriginalRows;
                // ToTable copies the matching rows, so the control gets its own table separate
                // from dtGoods.
                DataTable dt = dataView.ToTable();

                pcGoods.DataSource = dt;
                pcGoods.Flag = 3;
                pcGoods.childBtnSize = new Size(208, 183);
                pcGoods.BindGoodsItemXP();
                SetBindItemAmount();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误号：4006");
            }
        }
        #endregion

        /// <summary>
        /// Focus is pulled back whenever the search box loses it, so typed keys keep landing there.
        /// </summary>
        private void txtKey_Leave(object sender, EventArgs e)
        {
            this.txtKey.Focus();
            // A SelectionStart past the text length puts the caret at the end.
            this.txtKey.SelectionStart = 1000;
        }
        /// <summary>
        /// Cancelling every close means this instance lives as long as its owner. Each closing
        /// attempt leaves it hidden with an empty search.
        /// </summary>
        private void frmGoodsAIList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled; the form is hidden and reused.
            e.Cancel = true;
            this.SetTxtKeyClear();
            this.Hide();
        }

        /// <summary>
        /// Ticks at the default 100 ms interval, since no Interval is set, and keeps running while
        /// the form is hidden.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The list closes once the owner's scale weight drops to 0 or below.
                if (CommFunc.ConvertDBNullToDecimal((base.Owner as frmMainWin).lblScaleQty.Text) <= 0)
                {
                    this.SetTxtKeyClear();
                    this.Hide(); 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误号：4007");
            }
        }
        #endregion
        #endregion

        //刷新检索商品列表
        private void btn_GetGoods_Click(object sender, EventArgs e)
        {
            // Rereads the same sellable-goods query that BindGoods uses, then reapplies the
            // current keyword.
            try
            {
                string sql = "select FItemID,FNumber,prtm,prmc,lsj,FProImage,UnitName,prpym,FGoodsImg from ProductK where isuse > 0 and (FPriceMode > 0) order by FNumber"; 
                dtGoods = DataHelperLocal.GetDataTable(sql);
                // Reruns the current search against the freshly loaded table.
                txtKey_TextChanged(null, null);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误号：4008");
            }
        }

        //提前刷新AI图片
        private void btnBigPre_Click(object sender, EventArgs e)
        {
            // Fetches only a new camera frame; no prediction is run.
            Czl_GetCameraImg();
        }

        //刷新重量
        private void BindItemPrice(decimal sQty)
        {
            // Builds a delegate that walks the goods control's child controls and writes fixed
            // text and sQty into each KsGoodsButtonXP's labels.
            MethodInvoker mi = delegate
            {
                foreach (Control ctl in (this.pcGoods as Control).Controls)
                {
                    if (ctl is KsGoodsButtonXP)
                    {
                        KsGoodsButtonXP kb = ctl as KsGoodsButtonXP;
                        string iID = kb.Tag.ToString();
                        kb.lbName.Text = "哈哈";
                        kb.lbPrice.Text = sQty.ToString();
                    }
                }
            };
            try
            {
                // Invoke runs the update on the UI thread; any error from it is ignored.
                this.Invoke(mi);
            }
            catch
            {
            }
        }

        //清除AI学习信息
        private void btn_DeleteAll_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with OK.
            if (MessageBox.Show("确定要清空所有AI学习的信息吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            // The reply is not checked, and Czl_Request returns "" on failure, so the completion
            // message appears either way.
            string prvJsonData = Czl_Request("/reset-dynamic-mapping", "GET"); 
            MessageBox.Show("清空完成，请重新学习。");
        }

        /// <summary>
        /// Clicking the status label reruns a logged prediction.
        /// </summary>
        private void lbl_getmsg_Click(object sender, EventArgs e)
        {
            Czl_GetProducts(true);
        }

        /// <summary>
        /// Clicking the activation label retries registration and updates its text.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            Czl_GetRegister();
        }

        /// <summary>
        /// Keeps the button amounts in step with weight updates pushed by the owner.
        /// </summary>
        private void lblScaleQty_TextChanged(object sender, EventArgs e)
        {
            SetBindItemAmount();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The components container owns the timer, so disposing it also stops and releases the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pcGoods starts with Flag 2 and KeyField FItemID, and Load switches Flag
        /// to 3 before the first bind.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGoodsAIList));
            this.pnlTool = new System.Windows.Forms.Panel();
            this.btn_DeleteAll = new System.Windows.Forms.Button();
            this.btn_GetGoods = new System.Windows.Forms.Button();
            this.btn_cleartxt = new System.Windows.Forms.Button();
            this.btnGoodsNext = new System.Windows.Forms.Button();
            this.btnGoodsPre = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnFiler = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.picGoods = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_getmsg = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblScaleQty = new System.Windows.Forms.Label();
            this.chb_UserImg = new System.Windows.Forms.CheckBox();
            this.btnBigPre = new ControlLib.KsButton();
            this.ksKeyBoardXP1 = new ControlLib.KsKeyBoardXP();
            this.pcGoods = new ControlLib.ksPageGroupXp();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btn_DeleteAll);
            this.pnlTool.Controls.Add(this.btn_GetGoods);
            this.pnlTool.Controls.Add(this.btn_cleartxt);
            this.pnlTool.Controls.Add(this.btnGoodsNext);
            this.pnlTool.Controls.Add(this.btnGoodsPre);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Location = new System.Drawing.Point(0, 427);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(1095, 59);
            this.pnlTool.TabIndex = 0;
            // 
            // btn_DeleteAll
            // 
            this.btn_DeleteAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_DeleteAll.BackgroundImage")));
            this.btn_DeleteAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_DeleteAll.FlatAppearance.BorderSize = 0;
            this.btn_DeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DeleteAll.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_DeleteAll.ForeColor = System.Drawing.Color.White;
            this.btn_DeleteAll.Location = new System.Drawing.Point(826, 3);
            this.btn_DeleteAll.Name = "btn_DeleteAll";
            this.btn_DeleteAll.Size = new System.Drawing.Size(121, 56);
            this.btn_DeleteAll.TabIndex = 47;
            this.btn_DeleteAll.Text = "清空学习";
            this.btn_DeleteAll.UseVisualStyleBackColor = true;
            this.btn_DeleteAll.Click += new System.EventHandler(this.btn_DeleteAll_Click);
            // 
            // btn_GetGoods
            // 
            this.btn_GetGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_GetGoods.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_GetGoods.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_GetGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GetGoods.FlatAppearance.BorderSize = 0;
            this.btn_GetGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetGoods.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_GetGoods.ForeColor = System.Drawing.Color.White;
            this.btn_GetGoods.Location = new System.Drawing.Point(409, 4);
            this.btn_GetGoods.Name = "btn_GetGoods";
            this.btn_GetGoods.Size = new System.Drawing.Size(100, 52);
            this.btn_GetGoods.TabIndex = 46;
            this.btn_GetGoods.Text = "刷新";
            this.btn_GetGoods.UseVisualStyleBackColor = false;
            this.btn_GetGoods.Click += new System.EventHandler(this.btn_GetGoods_Click);
            // 
            // btn_cleartxt
            // 
            this.btn_cleartxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_cleartxt.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cleartxt.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_cleartxt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_cleartxt.FlatAppearance.BorderSize = 0;
            this.btn_cleartxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cleartxt.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cleartxt.ForeColor = System.Drawing.Color.White;
            this.btn_cleartxt.Location = new System.Drawing.Point(308, 4);
            this.btn_cleartxt.Name = "btn_cleartxt";
            this.btn_cleartxt.Size = new System.Drawing.Size(96, 52);
            this.btn_cleartxt.TabIndex = 45;
            this.btn_cleartxt.Text = "清空";
            this.btn_cleartxt.UseVisualStyleBackColor = false;
            this.btn_cleartxt.Click += new System.EventHandler(this.btn_cleartxt_Click);
            // 
            // btnGoodsNext
            // 
            this.btnGoodsNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGoodsNext.BackgroundImage")));
            this.btnGoodsNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoodsNext.FlatAppearance.BorderSize = 0;
            this.btnGoodsNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoodsNext.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGoodsNext.ForeColor = System.Drawing.Color.White;
            this.btnGoodsNext.Location = new System.Drawing.Point(632, 3);
            this.btnGoodsNext.Name = "btnGoodsNext";
            this.btnGoodsNext.Size = new System.Drawing.Size(121, 56);
            this.btnGoodsNext.TabIndex = 44;
            this.btnGoodsNext.Text = "下一页";
            this.btnGoodsNext.UseVisualStyleBackColor = true;
            this.btnGoodsNext.Click += new System.EventHandler(this.btnGoodsNext_Click);
            // 
            // btnGoodsPre
            // 
            this.btnGoodsPre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGoodsPre.BackgroundImage")));
            this.btnGoodsPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoodsPre.FlatAppearance.BorderSize = 0;
            this.btnGoodsPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoodsPre.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGoodsPre.ForeColor = System.Drawing.Color.White;
            this.btnGoodsPre.Location = new System.Drawing.Point(515, 3);
            this.btnGoodsPre.Name = "btnGoodsPre";
            this.btnGoodsPre.Size = new System.Drawing.Size(115, 56);
            this.btnGoodsPre.TabIndex = 43;
            this.btnGoodsPre.Text = "上一页";
            this.btnGoodsPre.UseVisualStyleBackColor = true;
            this.btnGoodsPre.Click += new System.EventHandler(this.btnGoodsPre_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(971, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 55);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("宋体", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKey.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKey.Location = new System.Drawing.Point(71, 7);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(236, 47);
            this.txtKey.TabIndex = 0;
            this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);
            this.txtKey.Leave += new System.EventHandler(this.txtKey_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(5, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "搜索:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(945, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 27;
            this.label8.Text = "未知";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(887, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "激活状态:";
            // 
            // btnFiler
            // 
            this.btnFiler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFiler.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btnFiler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFiler.FlatAppearance.BorderSize = 0;
            this.btnFiler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFiler.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFiler.ForeColor = System.Drawing.Color.White;
            this.btnFiler.Location = new System.Drawing.Point(880, 336);
            this.btnFiler.Name = "btnFiler";
            this.btnFiler.Size = new System.Drawing.Size(218, 44);
            this.btnFiler.TabIndex = 8;
            this.btnFiler.Text = "重新识别";
            this.btnFiler.UseVisualStyleBackColor = true;
            this.btnFiler.Click += new System.EventHandler(this.btnFiler_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // picGoods
            // 
            this.picGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picGoods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.picGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGoods.Location = new System.Drawing.Point(881, 150);
            this.picGoods.Name = "picGoods";
            this.picGoods.Size = new System.Drawing.Size(214, 186);
            this.picGoods.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picGoods.TabIndex = 23;
            this.picGoods.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(887, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "连接状态:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(945, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "未连接";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(993, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "识别状态:";
            // 
            // lbl_getmsg
            // 
            this.lbl_getmsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_getmsg.AutoSize = true;
            this.lbl_getmsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_getmsg.Location = new System.Drawing.Point(1050, 51);
            this.lbl_getmsg.Name = "lbl_getmsg";
            this.lbl_getmsg.Size = new System.Drawing.Size(41, 12);
            this.lbl_getmsg.TabIndex = 29;
            this.lbl_getmsg.Text = "未连接";
            this.lbl_getmsg.Click += new System.EventHandler(this.lbl_getmsg_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DarkCyan;
            this.label5.Location = new System.Drawing.Point(882, 389);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 27);
            this.label5.TabIndex = 30;
            this.label5.Text = "重量:";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // lblScaleQty
            // 
            this.lblScaleQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScaleQty.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleQty.Font = new System.Drawing.Font("Times New Roman", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaleQty.ForeColor = System.Drawing.Color.Crimson;
            this.lblScaleQty.Location = new System.Drawing.Point(960, 383);
            this.lblScaleQty.Name = "lblScaleQty";
            this.lblScaleQty.Size = new System.Drawing.Size(122, 38);
            this.lblScaleQty.TabIndex = 31;
            this.lblScaleQty.Text = "0.00";
            this.lblScaleQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScaleQty.TextChanged += new System.EventHandler(this.lblScaleQty_TextChanged);
            // 
            // chb_UserImg
            // 
            this.chb_UserImg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_UserImg.Location = new System.Drawing.Point(995, 67);
            this.chb_UserImg.Name = "chb_UserImg";
            this.chb_UserImg.Size = new System.Drawing.Size(107, 43);
            this.chb_UserImg.TabIndex = 32;
            this.chb_UserImg.Text = "使用拍图";
            this.chb_UserImg.UseVisualStyleBackColor = true;
            // 
            // btnBigPre
            // 
            this.btnBigPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBigPre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBigPre.BackgroundImage")));
            this.btnBigPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigPre.bDefaultPic = true;
            this.btnBigPre.ButtonText = "获取图片";
            this.btnBigPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigPre.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBigPre.ForeColor = System.Drawing.Color.White;
            this.btnBigPre.Location = new System.Drawing.Point(883, 111);
            this.btnBigPre.Margin = new System.Windows.Forms.Padding(4);
            this.btnBigPre.Name = "btnBigPre";
            this.btnBigPre.Size = new System.Drawing.Size(216, 37);
            this.btnBigPre.TabIndex = 22;
            this.btnBigPre.Click += new System.EventHandler(this.btnBigPre_Click);
            // 
            // ksKeyBoardXP1
            // 
            this.ksKeyBoardXP1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ksKeyBoardXP1.BackgroundImage")));
            this.ksKeyBoardXP1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ksKeyBoardXP1.InputControl = null;
            this.ksKeyBoardXP1.Location = new System.Drawing.Point(4, 487);
            this.ksKeyBoardXP1.Name = "ksKeyBoardXP1";
            this.ksKeyBoardXP1.Size = new System.Drawing.Size(1089, 219);
            this.ksKeyBoardXP1.TabIndex = 20;
            // 
            // pcGoods
            // 
            this.pcGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pcGoods.BackColor = System.Drawing.Color.Gainsboro;
            this.pcGoods.DataSource = null;
            this.pcGoods.Flag = 2;
            this.pcGoods.GroupText = "";
            this.pcGoods.KeyField = "FItemID";
            this.pcGoods.Location = new System.Drawing.Point(2, 44);
            this.pcGoods.Margin = new System.Windows.Forms.Padding(4);
            this.pcGoods.Name = "pcGoods";
            this.pcGoods.NameField = "prmc";
            this.pcGoods.Size = new System.Drawing.Size(879, 409);
            this.pcGoods.TabIndex = 21;
            // 
            // frmGoodsAIList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1086, 696);
            this.Controls.Add(this.chb_UserImg);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblScaleQty);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_getmsg);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.picGoods);
            this.Controls.Add(this.btnBigPre);
            this.Controls.Add(this.ksKeyBoardXP1);
            this.Controls.Add(this.pnlTool);
            this.Controls.Add(this.pcGoods);
            this.Controls.Add(this.btnFiler);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmGoodsAIList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "AI商品识别";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGoodsAIList_FormClosing);
            this.Load += new System.EventHandler(this.frmGoods_Load);
            this.Controls.SetChildIndex(this.btnFiler, 0);
            this.Controls.SetChildIndex(this.pcGoods, 0);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.Controls.SetChildIndex(this.ksKeyBoardXP1, 0);
            this.Controls.SetChildIndex(this.btnBigPre, 0);
            this.Controls.SetChildIndex(this.picGoods, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lbl_getmsg, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lblScaleQty, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.chb_UserImg, 0);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
