using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AForge.Video.DirectShow;

namespace POS
{
    /// <summary>
    /// 会员人脸: shows the face camera set in 参数设置 (SysVar.faceCamera, the first camera when
    /// that name is not found). Opened with a member id it enrols that member's face: the picture
    /// goes to the member service as base64 JPEG (AddMemberFace, or UpdateMemberFace when the
    /// member already has a face). Opened with 0 it is the lookup from the main window, which
    /// reads memberId after OK; the code names no face search service, so the lookup can only
    /// say so. With no camera the dialog says so and returns Cancel.
    /// </summary>
    public partial class frmUserFace : BaseForm.BaseForm
    {
        public long memberId = 0;

        private bool bEnrol = false;
        private VideoCaptureDevice videoDevice = null;

        /// <summary>
        /// 人脸登记 for the member hMemberID.
        /// </summary>
        public frmUserFace(long hMemberID)
        {
            InitializeComponent();
            memberId = hMemberID;
            bEnrol = true;
            btnGet.Text = "拍照登记";
            this.Title = "会员人脸登记";
        }

        /// <summary>
        /// 人脸识别: finds a member by face (the main window passes 0).
        /// </summary>
        public frmUserFace(int iDataType)
        {
            InitializeComponent();
            bEnrol = false;
            btnGet.Text = "识别";
            this.Title = "会员人脸识别";
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            try
            {
                FilterInfoCollection videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if (videoDevices.Count == 0)
                {
                    MessageBox.Show("没有找到摄像头！", "提示");
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                int index = 0;
                for (int i = 0; i < videoDevices.Count; i++)
                {
                    if (videoDevices[i].Name == SysVar.faceCamera) index = i;
                }
                videoDevice = new VideoCaptureDevice(videoDevices[index].MonikerString);
                videoPlayer.VideoSource = videoDevice;
                videoPlayer.Start();
                lbl_msg.Text = "请正对摄像头";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "初始化摄像头出错");
                this.DialogResult = DialogResult.Cancel;
            }
        }

        public override void DoOK()
        {
            if (videoDevice == null) return;
            if (!bEnrol)
            {
                MessageBox.Show("未开通人脸识别服务，请用会员卡号或手机号查找会员。");
                return;
            }
            try
            {
                string sBase64 = A_GetFaceBase64();
                string sSql = "SELECT FFaceUrl FROM VIP_UserInfo WHERE VIP_InterID = @VIP_InterID";
                SQLiteParameter[] pars = { new SQLiteParameter("@VIP_InterID", memberId) };
                DataTable dt = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
                bool bHasFace = dt.Rows.Count > 0 && CommFunc.ConvertDBNullToString(dt.Rows[0]["FFaceUrl"]) != "";
                POS.Models.FaceResultModel fr = bHasFace
                    ? SysWcfSevice.UpdateMemberFace(sBase64, memberId)
                    : SysWcfSevice.AddMemberFace(sBase64, memberId);
                if (fr == null || fr.code <= 0)
                {
                    lbl_msg.Text = "人脸登记失败：" + (fr == null ? "" : fr.msg);
                    return;
                }
                MessageBox.Show("人脸登记成功！");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                lbl_msg.Text = "人脸登记失败：" + ex.Message;
            }
        }

        /// <summary>
        /// The picture the player shows now, as base64 JPEG.
        /// </summary>
        private string A_GetFaceBase64()
        {
            using (Bitmap bmp = new Bitmap(videoPlayer.Width, videoPlayer.Height))
            {
                videoPlayer.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmUserFace_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }

        private void frmUserFace_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (videoPlayer.VideoSource != null)
            {
                videoPlayer.SignalToStop();
                videoPlayer.WaitForStop();
                videoPlayer.VideoSource = null;
            }
        }
    }
}
