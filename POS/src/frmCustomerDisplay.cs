/*
 * Shows the main window's current bill on a customer-facing screen. The grid is bound to the
 * owner's binDetail BindingSource, and each row repaint or selection change recomputes the total
 * label and the product picture. The owner pushes member name, balance and points through its
 * setMemberCustDisp event, which is marshalled onto this form's thread. On load the form places
 * itself from the Parameter table or on the second monitor, may prepare a DirectShow camera and
 * may embed an advertising web page. The owner must be a frmMainWin for Load and FormClosed to
 * work.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AForge.Video.DirectShow;

namespace POS
{
    public partial class frmCustomerDisplay : Form
    {
        public frmCustomerDisplay()
        {
            InitializeComponent();
        }

        #region 初始化摄像头
        /// <summary>
        /// Filled by initVideoDevice; its order matches the items of cbo_camera, so a combo index
        /// selects a device directly.
        /// </summary>
        public FilterInfoCollection videoDevices;
        /// <summary>
        /// Created by cbo_camera_SelectedIndexChanged for the chosen device, and later given to the
        /// player by ShowVideoSource.
        /// </summary>
        public VideoCaptureDevice videoDevice;
        /// <summary>
        /// Set by GetDeviceResolution; element i matches item i of cbo_rate.
        /// </summary>
        public VideoCapabilities[] videoCapabilities;
        private void initVideoDevice()
        {
            try
            {
                int count = 0;
                //获取设备集合
                videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if (videoDevices.Count != 0)
                {
                    int index = 0;
                    // 添加所有可用的视频设备到摄像头下拉列表
                    foreach (FilterInfo device in videoDevices)
                    {
                        cbo_camera.Items.Add(device.Name);
                        // If several devices share the configured name, the last match wins.
                        if (device.Name == SysVar.faceCamera) count = index; //2018.03.14
                        index++;
                    }
                }
                else
                {
                    // With no devices, this placeholder keeps index 0 valid for the SelectedIndex
                    // assignment below.
                    cbo_camera.Items.Add("没有找到摄像头");
                }//end if

                // Setting SelectedIndex raises cbo_camera_SelectedIndexChanged, which creates
                // videoDevice and fills cbo_rate. That is why videoDevice can be non-null right
                // after this line.
                cbo_camera.SelectedIndex = count;    //2018.03.14
                //视频设备对应的分辨率列表赋值
                if (videoDevice != null)
                {
                    if (videoCapabilities != null && videoCapabilities.Length > 0)
                    {
                        //获得视频的分辨率和帧数，设置连接的设备的分辨率
                        //开始从连接的摄像头获取数据
                        videoDevice.VideoResolution = videoCapabilities[cbo_rate.SelectedIndex];
                        rgbVideoSource.VideoSource = videoDevice;
                        rgbVideoSource.Start();
                    }//end if
                }
            }
            catch (Exception ex)
            {
                // Any capture error is reported to the user and Load continues.
                MessageBox.Show(ex.Message, "初始化摄像头出错");
            }
        }

        /// <summary>
        /// 获取视频设备支持的分辨率
        /// </summary>
        /// <param name="videoCaptureDevice"></param>
        private void GetDeviceResolution(VideoCaptureDevice videoCaptureDevice)
        {
            // The list is rebuilt for each newly chosen device so its indexes stay aligned with
            // videoCapabilities.
            cbo_rate.Items.Clear();
            videoCapabilities = videoCaptureDevice.VideoCapabilities;

            foreach (VideoCapabilities capabilty in videoCapabilities)
            {
                // For example, a 640 by 480 capability is listed as "640x480".
                string str = capabilty.FrameSize.Width.ToString() + "x" + capabilty.FrameSize.Height.ToString();
                cbo_rate.Items.Add(str);
            }//end foreach

            // Defaults to the first resolution; an empty capability list makes this assignment
            // throw.
            cbo_rate.SelectedIndex = 0;
        }//end function
        #endregion

        #region 会员信息视数更新
        public delegate void SetMemberInfo(string sMemberName, decimal dAmount, decimal dIntegral);
        public void UpdateTxtMethod(string sMemberName, decimal dAmount, decimal dIntegral)
        {
            // Empty or guest names hide the balance and points panel.
            if ((sMemberName == "") || (sMemberName == "来宾"))
            {
                this.pnl_MemberAmt.Visible = false;
                // 112 is the name label (58) plus the total bar (54). The dropped 98 is the member
                // panel, so the grid docked below gains that height.
                this.pnlDataFooter.Height = 112;
                this.lbl_MemberName.Text = "您好!欢迎光临.";
                this.lbl_MemberAmt.Text = "¥0";
                this.lbl_MemberInt.Text = "0";
            }
            else
            {
                // 210 is 58 + 98 + 54, the full designer height with the member panel shown.
                this.pnlDataFooter.Height = 210;
                this.pnl_MemberAmt.Visible = true;
                this.lbl_MemberName.Text = "您好!" + sMemberName;
                this.lbl_MemberAmt.Text = "¥" + CommFunc.ConvertDBNullToDecimal(dAmount).ToString("#0.00");
                this.lbl_MemberInt.Text = dIntegral.ToString("#0.00");
            }
        }

        public void A_SetMemberInfo(string sMemberName, decimal dAmount, decimal dIntegral)
        {
            // The call is queued on the UI thread without waiting, so the owner may raise the
            // event from any thread. setMemberInfo must already be assigned, which Load does.
            this.BeginInvoke(setMemberInfo, new object[] { sMemberName, dAmount, dIntegral });
        }
        #endregion

        /// <summary>
        /// Target invoked by A_SetMemberInfo; it is null until Load runs.
        /// </summary>
        public SetMemberInfo setMemberInfo;

        #region 窗体载入
        private void frmCustomerDisplay_Load(object sender, EventArgs e)
        {
            // The delegate is created before subscribing, so an event raised straight after
            // subscription finds a target.
            setMemberInfo = new SetMemberInfo(UpdateTxtMethod);
            (Owner as frmMainWin).setMemberCustDisp += new frmMainWin.SetMemberCustDisp(A_SetMemberInfo);
            
            gridPos.AutoGenerateColumns = false;
            // Columns are not generated; the four designer columns bind by DataPropertyName.
            gridPos.DataSource = (Owner as frmMainWin).binDetail;
            // Mono's grid binds its columns to the list's fields only when its DataSource is set,
            // so it is set again whenever the main window gives binDetail a new bill table.
            (Owner as frmMainWin).binDetail.DataSourceChanged += delegate
            {
                gridPos.DataSource = null;
                gridPos.DataSource = (Owner as frmMainWin).binDetail;
            };
            string s1 = "select mFCstShow_Left,mFCstShow_Top,mFCstShow_Height,mFCstShow_Width,mFCstShow_Show,mFCstShow_Auto from Parameter";
            DataTable tbYops = DataHelperLocal.GetDataTable(s1);
            // Assumes Parameter has at least one row; an empty table throws here and stops Load.
            DataRow drMain = tbYops.Rows[0];

            if (CommFunc.ConvertDBNullToInt32(drMain["mFCstShow_Auto"]) == 1 && Screen.AllScreens.Count() > 1)//全自动，且大于1才运行，否则按设置参数值执行
            {
                // Index 1 is the second screen reported by the system.
                Screen screenLastScreen = Screen.AllScreens[1];//第1副屏

                Rectangle rect = screenLastScreen.WorkingArea;

                this.Left = rect.Left;
                this.Top = rect.Top;
                this.Height = rect.Height;
                this.Width = rect.Width;
            }
            else
            {
                // Manual placement reads the stored coordinates and size.
                this.Left = CommFunc.ConvertDBNullToInt32(drMain["mFCstShow_Left"]);
                this.Top = CommFunc.ConvertDBNullToInt32(drMain["mFCstShow_Top"]);
                this.Height = CommFunc.ConvertDBNullToInt32(drMain["mFCstShow_Height"]);
                this.Width = CommFunc.ConvertDBNullToInt32(drMain["mFCstShow_Width"]);
            }

            //设置会话人脸识别界面布局
            int iTop;
            // The layout and camera setup are skipped when the face camera is set to not connect.
            if (SysVar.faceCamera != "不连接")//2018.03.13
            {
                // Centres the player vertically. For example, a height of 449 with a 362-pixel
                // player gives 43.
                iTop = (this.Height - rgbVideoSource.Height) / 2;
                if (iTop < 0) iTop = 0;
                rgbVideoSource.Top = iTop;//摄像头的Top坐标

                //设置人脸识别使用设备
                initVideoDevice();
                // Only hides the player; ShowVideoSource shows it again.
                CloseVideoSource();
            }

            try
            {
                // A value of 1 enables product pictures in setGoodsImgShow.
                SysVar.sAdvGoodImg = CommFunc.ConvertDBNullToInt32(drMain["mFCstShow_Show"]);
                if (SysVar.sAdvUrlShop != "")
                {
                    // An ID of 0 selects the WebKit control; any other value selects the WinForms
                    // WebBrowser.
                    if (SysVar.mAdvertiseID == 0)
                    {
                        WebKit.WebKitBrowser webBrowser = new WebKit.WebKitBrowser();
                        webBrowser.Dock = DockStyle.Fill;
                        pnl_AdvUrl.Controls.Add(webBrowser);
                        webBrowser.Navigate(SysVar.sAdvUrlShop);
                    }
                    else
                    {
                        WebBrowser webBrowser = new WebBrowser();
                        webBrowser.ScriptErrorsSuppressed = true;
                        webBrowser.Dock = DockStyle.Fill;
                        pnl_AdvUrl.Controls.Add(webBrowser);
                        webBrowser.Navigate(SysVar.sAdvUrlShop);
                    }
                }
            }
            catch (Exception eSet) { eSet = null; }

            this.pic_GoodImg.Visible = false;//初始化为隐藏，等有商品添加/点击时根据有无图片判断是否显示
        }
        #endregion

        private void gridPos_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs on every painted row, so the total and picture follow each repaint of the grid.
            CallTotal();
            setGoodsImgShow();
        }

        public void ShowVideoSource()
        {
            // Reattaches the device chosen in the camera combo before starting playback.
            rgbVideoSource.VideoSource = videoDevice;
            rgbVideoSource.Start();
            rgbVideoSource.Visible = true;
        }

        public void CloseVideoSource()
        {
            rgbVideoSource.Visible = false;
        }

        #region 合计
        private void CallTotal()
        {
            // The grid's DataSource must be a BindingSource over a DataTable, as set in Load.
            // Mono's grid raises RowsRemoved while its DataSource is being set, also before the
            // main window has its bill table.
            if (!(gridPos.DataSource is BindingSource) || (gridPos.DataSource as BindingSource).DataSource == null) return;
            DataTable dt = (DataTable)(gridPos.DataSource as BindingSource).DataSource;

            // The empty filter sums the column over all rows.
            Object obj = dt.Compute("sum(mFActualAmount)", "");

            // "#0.00#" keeps two to three decimals. For example, 12.3456 becomes "12.346".
            lblDataSum.Text = CommFunc.ConvertDBNullToDecimal(obj).ToString("#0.00#");
            SysFunction FSYS = new SysFunction();

            // The label text is parsed back, so GetRealAmount receives the value rounded to at
            // most three decimals. Its result is shown with two to four decimals.
            lblDataSum.Text = FSYS.GetRealAmount(CommFunc.ConvertDBNullToDecimal(lblDataSum.Text)).ToString("#0.00##"); //2015.11.19
        }
        #endregion

        private void gridPos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CallTotal();
        }

        private void picFooter_DoubleClick(object sender, EventArgs e)
        {
        }

        private void setGoodsImgShow()
        {
            try
            {
                // Pictures stay hidden unless mFCstShow_Show was 1 at load.
                if (SysVar.sAdvGoodImg != 1)
                {
                    this.pic_GoodImg.Visible = false;
                    return;
                }

                DataTable dt = (DataTable)(gridPos.DataSource as BindingSource).DataSource;
                if (gridPos.RowCount == 0 || dt.Rows.Count < 1)
                {
                    this.pic_GoodImg.Visible = false;
                    return;
                }

                // Uses the BindingSource's current position as the row for the picture.
                DataRow rowSelected = ((gridPos.DataSource as BindingSource).Current as DataRowView).Row;
                string sFProImage = CommFunc.ConvertDBNullToString(rowSelected["FProImage"]);
                // Only the file name is kept. For example, "D:\img\a.jpg" becomes a.jpg under the
                // application's GoodsImg folder.
                string sImgName = Path.GetFileName(sFProImage);
                string sImgPath = Application.StartupPath + "\\GoodsImg\\" + sImgName;
                if (File.Exists(sImgPath))
                {
                    Image oldImg = pic_GoodImg.BackgroundImage;
                    pic_GoodImg.BackgroundImage = Image.FromFile(sImgPath);
                    // The old image is disposed only after the new one is assigned, so the box
                    // never paints a disposed image.
                    if (oldImg != null) oldImg.Dispose();
                    this.pic_GoodImg.Visible = true;
                }
                else
                {
                    this.pic_GoodImg.Visible = false;
                }
            }
            catch { }
        }

        private void gridPos_SelectionChanged(object sender, EventArgs e)
        {
            setGoodsImgShow();
        }

        private void gridPos_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                Graphics g = e.Graphics;

                Color foreColor, backColor;
                // The same colour as the header style set in the designer, 92, 46, 75.
                backColor = Color.FromArgb((int)(0x5C), (int)0x2E, (int)0x4B);
                foreColor = Color.White;
                FontFamily fontfamily = new FontFamily("宋体");
                Font font = new Font(fontfamily, 12, FontStyle.Bold);
                string scaleText = CommFunc.ConvertDBNullToString(e.Value);
                Size scaleSize = TextRenderer.MeasureText(e.Graphics, scaleText, font);

                int scaleLeft = (int)(e.CellBounds.Left + e.CellStyle.Padding.Left);
                // Despite its name, this is the text's top edge: the cell top plus top padding
                // plus 7 pixels.
                int scaleRight = (int)(e.CellBounds.Top + e.CellStyle.Padding.Top) + 7;
                int scaleWidth = (int)(e.CellBounds.Width -
                    (e.CellStyle.Padding.Left + e.CellStyle.Padding.Right));
                int scaleBarWidth = (int)(scaleSize.Height + (e.CellStyle.Padding.Top +
                    e.CellStyle.Padding.Bottom));
                g.FillRectangle(new SolidBrush(backColor), e.CellBounds);

                // Column 0 gets only the background fill, so its header text is not drawn.
                if (e.ColumnIndex > 0)
                {
                    TextRenderer.DrawText(e.Graphics, scaleText, font,//Scale刻度
                    new Rectangle(scaleLeft, scaleRight, //已降低高度
                    scaleWidth, scaleBarWidth),
                    foreColor, TextFormatFlags.EndEllipsis |
                    TextFormatFlags.Right | TextFormatFlags.PreserveGraphicsClipping);
                }

                // Suppresses the grid's default header painting so only this drawing shows.
                e.Handled = true;
            }
        }

        private void frmCustomerDisplay_Shown(object sender, EventArgs e)
        {
        }

        #region 事件
        /// <summary>
        /// 选择摄像头
        /// </summary>

        private void cbo_camera_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (videoDevices.Count != 0)
            {
                // Opens the device whose position matches the combo selection in videoDevices.
                videoDevice = new VideoCaptureDevice(videoDevices[cbo_camera.SelectedIndex].MonikerString);
                GetDeviceResolution(videoDevice);
            }//end if
        }
        #endregion

        #region 关闭窗体时
        private void frmCustomerDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            (Owner as frmMainWin).setMemberCustDisp -= new frmMainWin.SetMemberCustDisp(A_SetMemberInfo);
            // SignalToStop asks capture to end, WaitForStop blocks until it has, and then the
            // source is detached.
            if (rgbVideoSource.VideoSource != null)
            {
                rgbVideoSource.SignalToStop();
                rgbVideoSource.WaitForStop();
                rgbVideoSource.VideoSource = null;
            }//end if
        }
        #endregion
    }
}
