/*
 * Drives a local AI recognition service from a settings form, mostly over HTTP to the address in
 * url and once through a native library call that starts the service. On load, the form reads the
 * stored passphrase from the local SQLite table, starts the service if its status probe fails,
 * then queries registration, the camera image, the config and the camera list, with fixed pauses
 * between them. The buttons post activation, the result mode, the crop polygon, the sync mode and
 * the camera choice back to the service. The static fields tie the steps together:
 * btnSaveDomainSize only works after Czl_GetConfig has filled config, and SetPoints scales clicks
 * by the image size that Czl_GetCameraImg recorded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using System.Net;
using System.IO;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using RestSharp;
using System.Data.SQLite;



namespace POS
{
    public partial class frmSetupCzlAi : Form
    {
        #region dll

        /// <summary>
        /// Called only from Czl_SetStart, and only when Czl_GetStatus reports no running service;
        /// its return value is not checked.
        /// </summary>
        [DllImport("craft_cata.dll",CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        static extern int start_service(string assets_root, string version);

        [DllImport("craft_cata.dll", CharSet = CharSet.Auto)]
        static extern int product_import(bool clear, byte[] data);

        [DllImport("craft_cata.dll")]
        internal static extern int feedback(byte[] sku, byte[] name, bool backpropagation);
        
        #endregion

        /// <summary>
        /// Base address that the HttpWebRequest calls join with paths such as /config and
        /// /register; the RestSharp calls build their own full address on the same port.
        /// </summary>
        public static string url = "http://127.0.0.1:17339";
        /// <summary>
        /// Whole service config decoded into nested Hashtables by Czl_GetConfig; btnSaveDomainSize
        /// edits its "model" entry in place and posts the entire table back. It stays null until a
        /// config body longer than 100 characters has been read.
        /// </summary>
        public static Hashtable config = null;
        /// <summary>
        /// Normalized corner points for the crop area, filled by SetPoints and restarted on the
        /// first click of each polygon; btnSaveAreaXY posts them only when there are exactly four.
        /// </summary>
        public static ArrayList ImagePoints = new ArrayList();
        /// <summary>
        /// Defaults of 640x480 until Czl_GetCameraImg replaces them with the real camera image
        /// size; SetPoints divides click positions by these.
        /// </summary>
        public static int ImageWidth = 640;
        public static int ImageHeight = 480;

        public frmSetupCzlAi()
        {
            InitializeComponent();
        }

        #region 初始化及参数设置
        #region 获取AI状态
        /// <summary>
        /// Returns true only when GET /status yields a JSON object containing a "system" key; an
        /// empty body, a non-object body (the Hashtable cast throws) or any other exception gives
        /// false.
        /// </summary>
        private bool Czl_GetStatus()
        {
            try
            {
                RestClient client = new RestClient("http://localhost:17339/status");
                client.Timeout = -1;
                RestRequest request = new RestRequest(Method.GET);
                IRestResponse response = client.Execute(request);
                if (String.IsNullOrEmpty(CommFunc.ConvertDBNullToString(response.Content)))
                    return false;
                var result = (Hashtable)PluSoft.Utils.JSON.Decode(response.Content);
                if (result.Contains("system"))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return false;
        }
        #endregion
        #region 设置AI服务

        /// <summary>
        /// Starts the service through the native call only if the status probe fails, then reads
        /// /config. Parsing the body with JObject.Parse is the only check, and only when it
        /// succeeds does label6 switch to connected; any failure shows the message together with
        /// the raw body.
        /// </summary>
        private void Czl_SetStart()
        {
            var content = "";
            try
            {
                //启动AI服务
                if (!Czl_GetStatus())
                    start_service("c:\\", "Unknown");

                WebRequest request = System.Net.WebRequest.Create(url + "/config");
                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    content = sr.ReadToEnd();
                }
                var jsonObj = JObject.Parse(content);
                this.Invoke(new Action(() =>
                {
                    label6.Text = "已连接";
                }));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " content:" + content);
            }
        }
         #endregion

        #region 获取AI激活状态
        /// <summary>
        /// Sets the activation label from GET /register: a string deviceId means activated, any
        /// other token type means failed. If deviceId is absent, GetValue returns null and the
        /// exception is swallowed, so the label keeps its initial unknown text.
        /// </summary>
        private void Czl_GetRegister()
        {
            try
            {
                WebRequest request = System.Net.WebRequest.Create(url + "/register");
                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string content;
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    content = sr.ReadToEnd();
                }
                var jsonObj = JObject.Parse(content);

                if (jsonObj.GetValue("deviceId").Type == JTokenType.String)
                {
                    this.Invoke(new Action(() =>
                    {
                        lbl_RegisterState.Text = "已激活";
                    }));
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        lbl_RegisterState.Text = "激活失败";
                    }));
                }
            }
            catch
            {
            }
        }
        #endregion
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 保存参数(FAiPassphrase)
        /// <summary>
        /// Writes the passphrase to every row of t_SystemPara inside one transaction, then asks the
        /// owner form to save its settings and closes this form. The form expects to be opened with
        /// a frmParaSetup owner; any exception here is swallowed and leads to a rollback attempt.
        /// </summary>
        private void SavePara()
        {
            String sSql = "UPDATE t_SystemPara  SET FAiPassphrase=@FAiPassphrase";

            SQLiteConnection sqlCon = new SQLiteConnection(SysVar.sLocalCon);
            sqlCon.Open();
            SQLiteTransaction tran = sqlCon.BeginTransaction();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlCon;
                cmd.Transaction = tran;
                cmd.CommandText = sSql;
                cmd.Parameters.Add("@FAiPassphrase", DbType.String).Value = this.passphraseInput.Text;
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
                tran.Commit();
                (this.Owner as frmParaSetup).A_SaveParaPos_Svr();
                this.Close();

            }
            catch
            {
                tran.Rollback();
            }
            finally
            {
                // Runs on both success and failure, so the connection is always closed.
                sqlCon.Close();
                sqlCon = null;
            }
        }
        #endregion
        #region 激活
        /// <summary>
        /// Activation is a chain of three service calls: POST /register with the passphrase, then
        /// /update-config, then /update-classifier. Each later call must return 204 NoContent, and
        /// the chain stops at the first failure. HttpWebRequest throws WebException for error
        /// status codes, so those failures land in the catch and show up in a message box instead
        /// of setting the label.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The text box is disabled in the designer, so its text comes only from the stored
                // value or from btn_GetAiPass.
                if (string.IsNullOrEmpty(passphraseInput.Text))
                {
                    MessageBox.Show("激活码不能为空.");
                    return;
                }
                WebRequest request = System.Net.WebRequest.Create(url + "/register");
                request.ContentType = "application/json";
                request.Method = "POST";
                var activate = new JObject();
                activate["passphrase"] = passphraseInput.Text;
                using (Stream sw = request.GetRequestStream())
                {
                    var data = Encoding.UTF8.GetBytes(activate.ToString());
                    sw.Write(data, 0, data.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string content;
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    content = sr.ReadToEnd();
                }
                var jsonObj = JObject.Parse(content);

                // A null deviceId means the passphrase was rejected; if deviceId is missing
                // entirely, GetValue returns null and the catch reports the exception.
                if (jsonObj.GetValue("deviceId").Type == JTokenType.Null)
                {
                    lbl_RegisterState.Text = "激活失败";
                    return;
                }

                request = System.Net.WebRequest.Create(url + "/update-config");
                request.Method = "POST";
                using (Stream sw = request.GetRequestStream())
                {
                    // An empty body is still written so the POST goes out with a zero-length
                    // payload.
                    var data = Encoding.UTF8.GetBytes("");
                    sw.Write(data, 0, data.Length);
                }
                 response = (HttpWebResponse)request.GetResponse();
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    content = sr.ReadToEnd();
                }

                if (response.StatusCode != HttpStatusCode.NoContent)
                {
                    lbl_RegisterState.Text = "激活失败";
                    return;
                }


                request = System.Net.WebRequest.Create(url + "/update-classifier");
                request.Method = "POST";
                // Unlike the previous call, no request stream is opened, so this POST is sent
                // without a body.
                response = (HttpWebResponse)request.GetResponse();
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    content = sr.ReadToEnd();
                }

                if (response.StatusCode != HttpStatusCode.NoContent)
                {
                    lbl_RegisterState.Text = "激活失败";
                    return;
                }


                lbl_RegisterState.Text = "已激活";
                // SavePara also closes the form and notifies the owner, and Environment.Exit then
                // ends the whole process after the restart notice is dismissed.
                SavePara();
                SysClass.setNorlaDor(true, 33009u);
                MessageBox.Show("激活成功，需要重新启动前台系统");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region 窗体初始化
        /// <summary>
        /// The drawing surfaces are created first, so clicking and painting on the area tab still
        /// work if a later network step fails. The fixed sleeps of 5, 3 and 1 seconds run on the UI
        /// thread, which keeps the form blocked for at least nine seconds while the splash is
        /// shown. Any exception skips the remaining steps silently, and the splash is closed in
        /// finally either way.
        /// </summary>
        private void frmRegisterCzlAi_Load(object sender, EventArgs e)
        {
            frm_flash flash = new frm_flash("正在启动AI，请稍候....");
            flash.Show();
            flash.Refresh();
            try
            {
                // The polygon mode string contains no fill marker, so draw_ploy outlines the area
                // instead of filling it.
                action_type = "多边形";
                // bg_image is a blank bitmap and is not the camera picture; the camera image is
                // the PictureBox background, and the merged overlay is drawn over it.
                bg_image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                tmp_bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                draw_paint = Graphics.FromImage(tmp_bitmap);

                //读取AI激活码
                var sSql = "Select FAiPassphrase From t_SystemPara";
                DataTable dtTmp = DataHelperLocal.GetDataTable(sSql);
                if (dtTmp.Rows.Count > 0)
                {
                    passphraseInput.Text = CommFunc.ConvertDBNullToString(dtTmp.Rows[0]["FAiPassphrase"]);
                }
                //设置AI启动
                Czl_SetStart();
                System.Threading.Thread.Sleep(5000);
                Czl_GetRegister();

                System.Threading.Thread.Sleep(3000);

                Czl_GetCameraImg();

                System.Threading.Thread.Sleep(1000);
                Czl_GetConfig();
                GetAiCamera();
            }
            catch { }
            finally
            {
                flash.Close();
                flash.Dispose();
                flash = null;
            }

        }
        #endregion

        #region 获取设置图片
        /// <summary>
        /// Decodes GET /camera-images as an image, shows it as the background at its natural size
        /// (layout None, top-left) and records its size for SetPoints. On failure the exception
        /// text is only kept in a local variable, so the 640x480 defaults stay in place.
        /// </summary>
        public void Czl_GetCameraImg()
        {
            var content = "";
            try
            {
                WebRequest request = System.Net.WebRequest.Create(url + "/camera-images");
                request.Method = "GET";

                var response = (HttpWebResponse)request.GetResponse();
                Stream ms = response.GetResponseStream();
                var result = Image.FromStream(ms);
                this.Invoke(new Action(() =>
                {
                    pictureBox1.BackgroundImage = result;
                    ImageWidth = result.Width;
                    ImageHeight = result.Height;
                }));
            }
            catch (Exception ex)
            {
                content = ex.ToString();
            }
        }
        #endregion
        #region 获取参数配置
        /// <summary>
        /// A body longer than 100 characters counts as a valid config. The model's pair
        /// (activityDomainSize, logarithmActivityDomain) maps to the combo as follows: (1, true)
        /// selects index 0, (25, false) selects index 2, and anything else selects index 1; for
        /// example, (10, true) selects index 1. If either key is missing, the combo is left unset.
        /// The sync combo is restored from the CzlSyncData ini key in a separate try, so a bad or
        /// out-of-range value there is ignored.
        /// </summary>
        public void Czl_GetConfig()
        {
            try
            {
                WebRequest request = System.Net.WebRequest.Create(url + "/config");
                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string content;
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    content = sr.ReadToEnd();
                }
                if (content.Length > 100)
                {
                    config = (Hashtable)PluSoft.Utils.JSON.Decode(content);
                    var jsonObj = JObject.Parse(content);
                    var model = config["model"] as Hashtable;
                    if (model != null && model.Contains("activityDomainSize") && model.Contains("logarithmActivityDomain"))
                    {
                        var domain = CommFunc.ConvertDBNullToInt32(model["activityDomainSize"]);
                        var logarithm = CommFunc.ConvertDBNullToBooten(model["logarithmActivityDomain"]);

                        if (domain == 1 && logarithm)
                        {
                            cboDomainSize.SelectedIndex = 0;
                        }
                        else if (domain == 25 && !logarithm)
                        {
                            cboDomainSize.SelectedIndex = 2;
                        }
                        else
                            cboDomainSize.SelectedIndex = 1;
                    }

                    label6.Text = "已连接";
                }
                else
                    cboDomainSize.SelectedIndex = 1;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            try
            {
                cmbSyncData.SelectedIndex = CommFunc.ConvertDBNullToInt32(API.IniReadValue("Local", "CzlSyncData", API.sIniFile));
            }
            catch { }
        }
        #endregion
        #region 获取日志信息
        /// <summary>
        /// Called each time the log tab is selected; the text box is replaced with the full body of
        /// GET /logs.
        /// </summary>
        public void Czl_GetLogs()
        {
            try
            {
                WebRequest request = System.Net.WebRequest.Create(url + "/logs");
                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string content;
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    content = sr.ReadToEnd();
                }
                this.rtb_log.Text = content;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region 设置识别模式
        //识别结果模式：1.单一结果模式 2.正常模式 3. 多结果模式
        private void btnSaveDomainSize_Click(object sender, EventArgs e)
        {
            // Needs a config with at least three top-level entries. Index 0 writes (1, true),
            // index 2 writes (25, false) and any other index writes (10, true), which
            // Czl_GetConfig reads back as index 1. Only a 200 OK counts as success, and a missing
            // "model" entry or a network exception ends silently in the empty catch.
            if (config == null || config.Count < 3)
            {
                MessageBox.Show("未获取到AI参数配置，无法提交.");
                return;
            }
            try
            {
                var model = config["model"] as Hashtable;
                if (cboDomainSize.SelectedIndex == 0)
                {
                    model["activityDomainSize"] = 1;
                    model["logarithmActivityDomain"] = true;
                }
                else if (cboDomainSize.SelectedIndex == 2)
                {
                    model["activityDomainSize"] = 25;
                    model["logarithmActivityDomain"] = false;
                }
                else
                {
                    model["activityDomainSize"] = 10;
                    model["logarithmActivityDomain"] = true;
                }

                WebRequest request = System.Net.WebRequest.Create(url + "/config");
                request.ContentType = "application/json";
                request.Method = "POST";
                using (Stream sw = request.GetRequestStream())
                {
                    var content = JsonConvert.SerializeObject(config);
                    var data = Encoding.UTF8.GetBytes(content);
                    sw.Write(data, 0, data.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Appending an empty string turns the HttpStatusCode enum into its name, such as
                // "OK" or "NoContent", which is what the string compare tests.
                var result = response.StatusCode + "";
                if (result == "OK")
                {
                    MessageBox.Show("提交成功。");
                }
                else
                {
                    MessageBox.Show("保存失败：" + response);
                }


            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region 选择区域

        #region 控件定义及全局变量
        /// <summary>
        /// Draws onto tmp_bitmap, the overlay that holds finished polygons until btn_cleare
        /// replaces it.
        /// </summary>
        Graphics draw_paint;
        Graphics merge_paint;
        Image tmp_bitmap;
        Rectangle rectA;
        Image bg_image;
        /// <summary>
        /// end holds the current mouse position while a polygon is in progress; the Paint handler
        /// draws its preview lines to it.
        /// </summary>
        Point start, end;
        int line_width = 10;
        Color fill_color = Color.Black;
        SolidBrush fill_brush = new SolidBrush(Color.Black);
        Pen line_color = new Pen(new SolidBrush(Color.Black));
        SolidBrush eraser_brush = new SolidBrush(Color.Transparent);
        /// <summary>
        /// Picture-box coordinates of the clicks for the polygon being drawn; null between
        /// polygons.
        /// </summary>
        List<Point> polyPoints = null;
        string action_type = "";
        /// <summary>
        /// need_draw_tmp is true while a polygon is in progress and enables the preview;
        /// is_first_down means the next left click starts a new polygon.
        /// </summary>
        bool need_draw_tmp = false;
        bool is_first_down = true;
        bool press_move_flag = false;
        #endregion

        #region 画线
       
        /// <summary>
        /// Turns a picture-box pixel into a fraction of the image size, rounded to one decimal
        /// place with decimal Math.Round's default to-even rule. With ImageWidth 640, X 200 gives
        /// 0.3125 and becomes 0.3, X 160 gives 0.25 and becomes 0.2, and X 700 (at or past the
        /// width) becomes 1. Because the background is drawn unscaled from the top-left corner, box
        /// pixels line up with image pixels.
        /// </summary>
        private void SetPoints(Point point, bool isFirst)
        {
            if (isFirst)
            {
                // Starting a new polygon discards the points of any earlier one, so only the
                // latest polygon can be saved.
                ImagePoints = new ArrayList();
            }

            Hashtable tmp = new Hashtable();
            decimal px = 1;
            if (point.X < ImageWidth && ImageWidth > 1)
            {
                decimal tx = CommFunc.ConvertDBNullToDecimal(point.X.ToString());
                px = Math.Round(tx / ImageWidth, 1);
            }
            decimal py = 1;
            if (point.Y < ImageHeight && ImageHeight > 1)
            {
                decimal ty = CommFunc.ConvertDBNullToDecimal(point.Y.ToString());
                py = Math.Round(ty / ImageHeight, 1);
            }
            tmp["x"] = px;
            tmp["y"] = py;
            ImagePoints.Add(tmp);

        }
        /// <summary>
        /// The first left click starts a polygon, and further left clicks add corners until there
        /// are four. The fourth click commits the shape through draw_ploy, which resets the state
        /// so the next click starts over. Other mouse buttons add no points.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (is_first_down)
            {
                if (e.Button == MouseButtons.Left)
                {
                    is_first_down = false;
                    if (polyPoints == null) polyPoints = new List<Point>();
                    polyPoints.Add(e.Location);
                    SetPoints(e.Location, true);
                    need_draw_tmp = true;
                }
            }
            else
            {
                if (e.Button == MouseButtons.Left && polyPoints.Count < 4)
                {
                    
                    Point po = new Point(e.X, e.Y);
                    polyPoints.Add(po);
                    SetPoints(po, false);
                }

                if (polyPoints.Count == 4)
                {
                    // In practice this is reached only right after the fourth point is added,
                    // since draw_ploy sets polyPoints back to null.
                    draw_ploy(action_type.IndexOf("填充") >= 0);
                }
            }
        }
        #endregion

        #region 鼠标移动
        /// <summary>
        /// Mouse moves are tracked only while a polygon is in progress; the invalidate triggers the
        /// Paint handler to redraw the rubber-band lines.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (need_draw_tmp)
            {
                end = e.Location;
                pictureBox1.Invalidate();
            }
        }
        #endregion

        #region 绘制临时边框
        /// <summary>
        /// Draws the preview only: a yellow line from the first point to the cursor, a red line
        /// from the last point to the cursor, and yellow segments between consecutive clicks. After
        /// one click, both cursor lines start from the same point. Committed polygons live in
        /// pictureBox1.Image, not here.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pictureBox = (sender as PictureBox);
            if (polyPoints != null)
            {
                if (need_draw_tmp)
                {
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.DrawLine(Pens.Yellow, polyPoints.First(), end);
                    e.Graphics.DrawLine(Pens.Red, polyPoints.Last(), end);

                    if (polyPoints.Count > 1)
                    {
                        for (int each = 0; each < polyPoints.Count - 1; each++)
                        {
                            e.Graphics.DrawLine(Pens.Yellow, polyPoints[each], polyPoints[each + 1]);
                        }
                    }
                }
            }
        }
        #endregion
        #region 绘制截取框
        /// <summary>
        /// Draws onto the persistent overlay, so polygons accumulate until cleared, then shows the
        /// merged result as the box Image over the camera background. ImagePoints keeps the four
        /// normalized corners for btnSaveAreaXY after polyPoints is reset.
        /// </summary>
        private void draw_ploy(bool fill = true)
        {
            draw_paint.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            if (fill)
            {
                draw_paint.FillPolygon(fill_brush, polyPoints.ToArray());
            }
            else
            {
                draw_paint.DrawPolygon(line_color, polyPoints.ToArray());
            }
            pictureBox1.Image = get_merge_bitmap();
            is_first_down = true;
            need_draw_tmp = false;
            polyPoints = null;

        }
        #endregion
        #region 获取合并图片
        /// <summary>
        /// new Bitmap creates a 32bpp ARGB image that starts fully transparent, so the merged copy
        /// is clear except for the drawn polygons and the camera background shows through; the
        /// caller receives the new bitmap.
        /// </summary>
        private Bitmap get_merge_bitmap()
        {
            Bitmap merge_bitmap = (Bitmap)bg_image.Clone();
            merge_paint = Graphics.FromImage(merge_bitmap);
            merge_paint.DrawImage(tmp_bitmap, 0, 0);
            merge_paint.Dispose();
            return merge_bitmap;
        }
        #endregion

        /// <summary>
        /// Posts {"points":[{x,y},...]} to /config/image-crop; either 200 or 204 counts as success.
        /// A polygon still in progress leaves fewer than four points and is rejected, and network
        /// exceptions are swallowed silently.
        /// </summary>
        private void btnSaveAreaXY_Click(object sender, EventArgs e)
        {
            if (ImagePoints == null)
            {
                MessageBox.Show("没有选择区域，不能保存。");
            }
            else if (ImagePoints.Count != 4)
            {
                MessageBox.Show("选择区域无效，不能保存。");
            }
            else
            {
                try
                {
                    Hashtable point = new Hashtable();
                    point["points"] = ImagePoints;

                    WebRequest request = System.Net.WebRequest.Create(url + "/config/image-crop");
                    request.ContentType = "application/json";
                    request.Method = "POST";
                    using (Stream sw = request.GetRequestStream())
                    {
                        var content = JsonConvert.SerializeObject(point);
                        var data = Encoding.UTF8.GetBytes(content);
                        sw.Write(data, 0, data.Length);
                    }
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    var result = response.StatusCode + "";
                    if (result == "OK" || result == "NoContent")
                    {
                        MessageBox.Show("保存成功。");
                    }
                    else
                    {
                        MessageBox.Show("保存失败：" + response);
                    }
                }
                catch (Exception ex)
                { }
            }
        }
        #endregion

        #region 清除选择
        /// <summary>
        /// Replaces both bitmaps and the overlay Graphics with new ones sized to the current box
        /// and removes the overlay Image, leaving only the camera background. It also resets the
        /// polygon state; ImagePoints is not touched, so the last four saved points can still be
        /// posted.
        /// </summary>
        private void btn_cleare_Click(object sender, EventArgs e)
        {
            draw_paint.Clear(Color.White);
            bg_image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            tmp_bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            draw_paint = Graphics.FromImage(tmp_bitmap);
            pictureBox1.Image = null;
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
            polyPoints = null;
            is_first_down = true;
            need_draw_tmp = false;
        }
        #endregion
        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is the third page added to the tab control, the log page.
            if (this.tabControl1.SelectedIndex == 2)
            {
                Czl_GetLogs();
            }
        }

        /// <summary>
        /// Looks up the current user's passphrase by SysVar.iUserID through the remote data call
        /// and only fills the text box; activation still needs the activate button.
        /// </summary>
        private void btn_GetAiPass_Click(object sender, EventArgs e)
        {
            try
            {
                string sSql = @"select FItemID,FAiPassphrase from t_User where FItemID = {0}";
                sSql = string.Format(sSql, SysVar.iUserID);
                DataTable dt = SysWcfSevice.GetPosDataTableBySql(sSql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    this.passphraseInput.Text = CommFunc.ConvertDBNullToString(dt.Rows[0]["FAiPassphrase"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Index 1 sends mode "auto" and anything else sends "grouping". Only a 204 NoContent
        /// counts as success, and only then is the index written to the CzlSyncData ini key that
        /// Czl_GetConfig restores on the next load.
        /// </summary>
        private void btnSyncData_Click(object sender, EventArgs e)
        {
            try
            {
                RestClient client = new RestClient("http://localhost:17339/config/sync-config");
                client.Timeout = -1;
                RestRequest request = new RestRequest(Method.POST);
                client.UserAgent = "Apifox/1.0.0 (https://apifox.com)";
                request.AddHeader("Content-Type", "application/json");
                string mode = "grouping";
                if (cmbSyncData.SelectedIndex == 1) mode = "auto";
                var body = "{\n" + String.Format("    \"mode\":\"{0}\"", mode) + "\n}";
                request.AddParameter("application/json", body, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                var content = response.Content;
                var result = response.StatusCode + "";
                if (result == "NoContent")
                {
                    API.IniWriteValue("Local", "CzlSyncData", cmbSyncData.SelectedIndex.ToString(), API.sIniFile);
                    MessageBox.Show("提交成功。");
                }
                else
                {
                    MessageBox.Show("保存失败：" + response);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message);
            }

        }

        /// <summary>
        /// Decodes GET /config/cameras into a list of Hashtables; any failure shows a message and
        /// returns null, so callers must check for null.
        /// </summary>
        private ArrayList GetCameras()
        {
            try
            {
                RestClient client = new RestClient("http://localhost:17339/config/cameras");
                client.Timeout = -1;
                RestRequest request = new RestRequest(Method.GET);
                IRestResponse response = client.Execute(request);
                ArrayList camera = (ArrayList)PluSoft.Utils.JSON.Decode(response.Content);
                return camera;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "初始化摄像头出错");
                return null;
            }
        }
        /// <summary>
        /// Replaces the designer's combo items with the camera names from the service, then tries
        /// to select the name saved in the AICamera ini key.
        /// </summary>
        private void GetAiCamera()
        {
            this.cbo_camera.Items.Clear();
            this.cbo_camera.Text = "默认";
            try
            {
                ArrayList camera = GetCameras();
                if (camera == null) return;
                foreach (Hashtable tab in camera)
                {
                    this.cbo_camera.Items.Add(tab["name"]);
                }

                string cameraVal = CommFunc.ConvertDBNullToString(API.IniReadValue("Local", "AICamera", API.sIniFile));
                if (!String.IsNullOrEmpty(cameraVal))
                    this.cbo_camera.Text = cameraVal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "初始化摄像头出错");
            }
        }

        /// <summary>
        /// Refuses a camera whose name equals the FaceCamera ini value. If the camera list cannot
        /// be fetched, the name is still saved to the ini but nothing is posted; if no entry
        /// matches, nothing is saved at all. Otherwise the matching entry is marked widescreen and
        /// active, its serial is cleared, and it is posted to /config/camera-config, where only 204
        /// counts as success.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string faceCamera = CommFunc.ConvertDBNullToString(API.IniReadValue("Local", "FaceCamera", API.sIniFile));

            if (this.cbo_camera.Text == faceCamera)
            {
                MessageBox.Show("人脸识别摄像头与AI摄像头冲突。无法提交");
                return;
            }
            string currcamera = this.cbo_camera.Text;
            ArrayList camera = GetCameras();
            if (camera == null)
            {
                API.IniWriteValue("Local", "AICamera", currcamera, API.sIniFile);
                MessageBox.Show("获取摄像头出错");
                return;
            }

            Hashtable tab = null;
            // The loop does not stop at the first match, so with duplicate names the last matching
            // entry is used.
            foreach (Hashtable tab0 in camera)
            {
                if (CommFunc.ConvertDBNullToString(tab0["name"]) == currcamera)
                {
                    tab = tab0;
                }
            }
            if (tab == null)
            {
                MessageBox.Show("获取摄像头出错");
                return;
            }
            API.IniWriteValue("Local", "AICamera", currcamera, API.sIniFile);
            try
            {
                tab["widescreen"] = true;
                tab["serial"] = null;
                tab["active"] = true;
                string json = JsonConvert.SerializeObject(tab);
                RestClient client = new RestClient(url + "/config/camera-config");
                client.Timeout = -1;
                RestRequest request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                var content = response.Content;
                var result = response.StatusCode + "";
                if (result == "NoContent")
                {
                    MessageBox.Show("提交成功。");
                }
                else
                {
                    MessageBox.Show("保存失败：" + response);
                }
            }
            catch (Exception ex)
            { }
        }

    }

}
