/*
 * Event handlers for a parameter-setup form that edit print templates, push edited templates to a
 * host web service, save per-report print flags and switch the member balance pool between local
 * storage and the server. Template handlers load a .grf file from the Report folder under the
 * startup path into the shared Report object, attach it to a DesignForm shown modally, then call
 * SetReportFileToHost, which uploads only when SysVar.mSaveToHostFlag is set. SQL goes two ways:
 * SysWcfSevice runs batches remotely and returns a DataTable whose null or empty result is read as
 * failure, while DataHelperLocal runs statements on the local database. The two local-pool buttons
 * depend on chk_readme being checked, and each successful switch disables its own button and the
 * checkbox.
 */
using System;
using System.IO;
using System.Data;
using System.Resources;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace POS
{
	/// <summary>
	/// frmParaSetup 的摘要说明。
	/// </summary>
    public partial class frmParaSetup : BaseForm.BaseForm
	{
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed designer components are released only on an explicit Dispose; on the
            // finalizer path (disposing false) they are left alone, and the base form cleans up in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces whatever the shared Report held with this file and returns the designer's
        /// IsSave flag; a missing file shows a message and returns false before Report is touched.
        /// </summary>
        private bool SetDesignReport(string sFile)
        {

            bool Result = false;
            if (System.IO.File.Exists(sFile) == false)
            {
                MessageBox.Show("文件下载失败!");
                return Result;
            }

            Report.LoadFromFile(sFile);
            DesignForm form1 = new DesignForm();
            form1.AttachReport(Report, sFile);
            form1.ShowDialog();
            // The flag is read before the dialog is disposed on the next line.
            Result= form1.IsSave;
            form1.Dispose();
            return Result;
        }

        /// <summary>
        /// Returns false without any network call when host saving is off; otherwise returns the
        /// service result. The remote path is the corp ID plus the given name, e.g. corp 12 and
        /// "MallTicket.grf" gives "12\MallTicket.grf".
        /// </summary>
        private bool SetReportFileToHost(string sFile, string sFileName)
        {
            if (SysVar.mSaveToHostFlag == false) return false;

            byte[] cFile = this.GetReportFile(sFile);
            string sFilePath = SysVar.iCorpID.ToString() + "\\" + sFileName;
            // A new proxy is built on every call from the current SysVar URL and timeout, so
            // changes to those values apply to the next upload.
            QualarexShopWebService.POSWebServiceEx wsev = new QualarexShopWebService.POSWebServiceEx();
            wsev.Url = SysVar.webServiceUrl;
            wsev.Timeout = SysVar.mTimeout;
            bool boolValue = wsev.SetReportFile(cFile, sFilePath);
            return boolValue;
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a '...' SQL literal, e.g. a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string SqlQuote(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

		/// <summary>
		/// 单据套打设置
		/// </summary>
		private void btnSaveReport_Click(object sender, System.EventArgs e)
		{
			// One UPDATE per grid row is appended to a single batch string and sent in one request
			// together with the refresh procedure below.
			string sqlUpdate = " Update t_ReportData set FUsedFlag = {0} where FItemID = {1}";
            string sMsg = "";
            string sSql = "";
			int iFlag = 1;
			for (int i = 0;i < gridReport.Rows.Count;i++)
			{
				// A row flagged 0 or less is written as 0; every row flagged 1 or more gets the
				// single mode chosen in cmFlag, index 0 giving 1 and index 1 giving 2.
				iFlag = 0;
				if (CommFunc.ConvertDBNullToInt32(gridReport.Rows[i].Cells["FUsedFlag"].Value) >= 1) 
					iFlag = cmFlag.SelectedIndex + 1;
                sSql += string.Format(sqlUpdate, iFlag,CommFunc.ConvertDBNullToBtInt(gridReport.Rows[i].Cells["FItemID"].Value));
			}
            // Ending the batch with the procedure makes the call return a table, and a non-null
            // table is what counts as success.
            sSql += string.Format(" Exec pr_Pos_GetReportData {0}", SysVar.iCorpID);

            DataTable dtTb = SysWcfSevice.GetPosDataTableBySql(sSql);

            if (dtTb != null)
            {
                MessageBox.Show("保存成功！");
                this.Close();
            }
            else
            {
                MessageBox.Show(sMsg);
            }
		}

        /// <summary>
        /// 取单据数据
        /// </summary>
        private void btn_GetReportData_Click(object sender, EventArgs e)
        {
            DataTable dtTb = SysWcfSevice.GetReportData(SysVar.sSystemAppID);
            // The grid is bound before the empty check, so a null or empty result still clears it.
            gridReport.DataSource = dtTb;
            if (dtTb == null || dtTb.Rows.Count == 0)
            {
                MessageBox.Show("无法取到单据数据!");
                return;
            }
            //从表里找出保存设置中套打设置的值，用于做初始值
            foreach (DataRow dr in dtTb.Rows)
            {
                // The loop never stops early, so the last row flagged 1 or 2 decides the combo;
                // rows with other values leave it unchanged.
                if (CommFunc.ConvertDBNullToInt32(dr["FUsedFlag"]) == 1) cmFlag.SelectedIndex = 0;
                else if (CommFunc.ConvertDBNullToInt32(dr["FUsedFlag"]) == 2) cmFlag.SelectedIndex = 1;
            }
            // Design and save stay disabled until data is loaded, and fetching is disabled
            // afterwards so it runs once per form instance.
            btnReportSet.Enabled  = true;
            btnSaveReport.Enabled = true;
            btn_GetReportData.Enabled = false;
        }

		/// <summary>
		/// 修改Grid显示格式
		/// </summary>
		private void btn_GridSet_Click(object sender, System.EventArgs e)
		{
             
			frmGridSet form1 = new frmGridSet();
			form1.ShowDialog();
			form1.Dispose();
		} 

		private void btnUserContext_Click(object sender, System.EventArgs e)
        { 
         
			frmParaUserContext form1 = new frmParaUserContext();
			// The dialog is shown only for registered users, and the instance is disposed in both
			// branches.
			if (form1.isRegUser())
				form1.ShowDialog();
			else
				MessageBox.Show("请登录注册用户设置");
			form1.Dispose();
		}
        private void lbl_PosVersion_DoubleClick(object sender, EventArgs e)
        {
            frmWin.FrmCustomSqlQuery form1 = new frmWin.FrmCustomSqlQuery();
            form1.ShowDialog();
            form1.Dispose();

        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            // Both local-pool buttons follow the checkbox; their handlers still recheck it before
            // acting.
            if (chk_readme.Checked)
            {
                btn_SaveMemberNet.Enabled = true;
                btn_SetPosClient.Enabled = true;
            }
            else
            {
                btn_SaveMemberNet.Enabled = false;
                btn_SetPosClient.Enabled = false;
            }
        }

        private void btn_SaveMemberNet_Click(object sender, EventArgs e)
        {
            if (chk_readme.Checked == false)
            {
                MessageBox.Show("未阅读并同意该协议，请阅读并同意该协议");
                return;
            }
            // Claims the local pool: the server procedure is asked for a POS client record keyed
            // by corp, user, computer name, IP and disk serial, and a non-empty result means a
            // slot was granted.
            string sMsg = "确定要选择本地会员池吗？";

            if (MessageBox.Show(sMsg, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            GetHardwareInfo cGetPosInfo = new GetHardwareInfo();
            String mAdapterExt = cGetPosInfo.GetDiskSerialNumber();
            String mComputerName = cGetPosInfo.GetComputerName();
            String mIpAddress = cGetPosInfo.GetIPAddress();

            string sSql = "Exec pr_Pos_GetClientInfo {0},{1},'{2}','{3}','{4}'";
            // Only the three text values are quoted; the corp and user IDs are numeric and
            // formatted directly.
            sSql = string.Format(sSql, SysVar.iCorpID, SysVar.iUserID, SqlQuote(mComputerName), SqlQuote(mIpAddress), SqlQuote(mAdapterExt));
            DataTable dtTb = SysWcfSevice.GetPosDataTableBySql(sSql);

            if (dtTb != null && dtTb.Rows.Count > 0)
            {
                // Combo index 1 matches the member net type 1 written to the local Parameter table
                // just below.
                cmb_FMemberNetType.SelectedIndex = 1;
                DataRow dr = dtTb.Rows[0];
                txtPosNumber.Text = CommFunc.ConvertDBNullToString(dr["FPosNumber"]);
                sSql = "Update Parameter set mFPosClientID = {0},mFPosNumber = '{1}',mFMemberNetType = 1";
                // The first returned row's FPosClientID and FPosNumber become the local client
                // settings.
                sSql = string.Format(sSql, CommFunc.ConvertDBNullToInt32(dr["FPosClientID"]), SqlQuote(CommFunc.ConvertDBNullToString(dr["FPosNumber"])));
                DataHelperLocal.ExecuteSQL(sSql);
                // Zeroes the FLastID and FLastTime markers of these four exchange rows.
                sSql = "update t_DataExchange set FLastID = 0,FLastTime = 0 where FItemID = 25 or FItemID = 26 or FItemID = 27 or FItemID = 29";
                DataHelperLocal.ExecuteSQL(sSql);

                btn_SaveMemberNet.Enabled = false;
                chk_readme.Enabled = false;
                // The in-memory pool type mirrors the stored setting: 1 here, 0 after a cancel.
                SysVar.sMemberPoolType = 1;
                MessageBox.Show("设置成功，会员储值与消费将暂存本地，请不要重装系统或删除本地文件。");

                bool bValue = SysClass.setNorlaDor(true, 33009);
            }
            else
            {
                MessageBox.Show("无法取得可用于本地会员储值的POS机台资料，本地池已被其它POS机占用。", "设置失败：", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btn_SetPosClient_Click(object sender, EventArgs e)
        {
            if (chk_readme.Checked == false)
            {
                MessageBox.Show("未阅读并同意该协议，请阅读并同意该协议", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string sMsg = "确定要取消本地会员池吗？";
            if (MessageBox.Show(sMsg, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            // Releasing is refused while any local deposit order for the corp is in state 2 with
            // FUploadFlag 0.
            string sSql = "Select * from t_MemberDepositOrder where FCorpID = {0} and FCurrentStateID = 2 and FUploadFlag = 0";
            sSql = string.Format(sSql, SysVar.iCorpID);
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("本地还有没处理的断网会员储值明细，不能取消本地会员池。", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Local count totals and their exchange marker are cleared before the server step, so
            // they stay cleared even if that step fails below.
            sSql = "delete from t_MemberTimeTotal";//清空本地次数数据
            DataHelperLocal.ExecuteSQL(sSql);
            sSql = "update t_DataExchange set FLastID = 0,FLastTime = 0 where FTableName ='t_MemberTimeTotal'";
            DataHelperLocal.ExecuteSQL(sSql);

            // One batch clears the corp's FPosClientID on the server and selects the rows now at
            // 0; a non-empty result confirms the release.
            sSql = "Update t_SystemPara set FPosClientID = 0 where FCorpID = {0} Select * from t_SystemPara where FCorpID = {0} and FPosClientID = 0 ";
            sSql =  string.Format( sSql,  SysVar.iCorpID);
            DataTable dtTb = SysWcfSevice.GetPosDataTableBySql(sSql);
            if (dtTb != null && dtTb.Rows.Count > 0)
            {
                txtPosNumber.Text = "0";
                cmb_FMemberNetType.SelectedIndex = 0;
                // Local Parameter is reset to client 0, number '0' and net type 0, matching combo
                // index 0.
                sSql = "Update Parameter set mFPosClientID = 0,mFPosNumber = '0',mFMemberNetType = 0";
                DataHelperLocal.ExecuteSQL(sSql);
                btn_SetPosClient.Enabled = false;
                chk_readme.Enabled = false;
                SysVar.sMemberPoolType = 0;
                MessageBox.Show("取消成功，会员池设置为云服务器。");
            }
            else
            {
                MessageBox.Show("取消失败，无法取得相关POS机台资料。");
            }
        }

        private void btn_clearMemberUrl_Click(object sender, EventArgs e)
        {
            string sMsg = "确定要清空本地会员池地址吗？";
            if (MessageBox.Show(sMsg, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            // Deletes the locally stored URL rows with FDataType 8, then ends the whole process
            // because the message asks the user to log in again.
            sMsg = "DELETE from t_SystemUrl where FDataType = 8";
            DataHelperLocal.ExecuteSQL(sMsg);
            MessageBox.Show("删除成功，请重新登录。");
            Environment.Exit(Environment.ExitCode);
        }

        private void btnMallBillSet_Click(object sender, EventArgs e)
        {
            string sFile = Application.StartupPath + "\\Report\\MallBillOut.grf";
            // Combo index 1 edits the ticket template; any other index edits the bill-out
            // template.
            if (cmbFMallBillPrinFlag.SelectedIndex == 1)
            {
                sFile = Application.StartupPath + "\\Report\\MallTicket.grf";
            }
            Report.LoadFromFile(sFile);
            DesignForm form1 = new DesignForm();
            form1.AttachReport(Report, sFile);
            form1.ShowDialog();
            // The file is uploaded whether or not the designer saved, and it is stored on the host
            // under its own file name.
            SetReportFileToHost(sFile, Path.GetFileName(sFile));
        }

        private void btnDepTimeSet_Click(object sender, EventArgs e)
        {
            string sFile = Application.StartupPath + "\\Report\\MemberDeposit.grf";
            string sFile2 = Application.StartupPath + "\\Report\\MemberDepositTime.grf";
            // The deposit-count template is created on first use as a copy of the deposit
            // template; once it exists it is never copied again, so later changes to the deposit
            // template do not reach it.
            if (System.IO.File.Exists(sFile2) == false)
            {
                System.IO.File.Copy(sFile, sFile2, true);
            }
            Report.LoadFromFile(sFile2);
            DesignForm form1 = new DesignForm();
            form1.AttachReport(Report, sFile2);
            form1.ShowDialog();
            // This uploads sFile2, the deposit-count template that was just edited, under its
            // own file name.
            SetReportFileToHost(sFile2, Path.GetFileName(sFile2));
        }

        private void cboPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
       
        /// <summary>
        /// Owner-draws all tab headers on each draw event: the whole control is filled white, then
        /// each tab gets its fill, centred bold text and a white border.
        /// </summary>
        private void tctlList_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush BackColor, FrontColor;
            Rectangle TabRec;
            Pen Pens = new Pen(Color.White);
            //填充整个TabControl的背景
            Font TextFont = new Font("微软雅黑", 13, FontStyle.Bold, GraphicsUnit.Pixel);
            e.Graphics.FillRectangle(new SolidBrush(Color.White), tctlList.ClientRectangle);
            //绘制标签栏
            for (int i = 0; i < tctlList.TabPages.Count; i++)
            {
                TabRec = tctlList.GetTabRect(i);
                // The fill is one pixel narrower than the tab so neighbouring fills leave a gap.
                Rectangle TempRec = new Rectangle(TabRec.X, TabRec.Y, TabRec.Width - 1, TabRec.Height);
                string TabHeadText = tctlList.TabPages[i].Text;
                if (tctlList.SelectedIndex == i)//判断是否是当前选中的标签,选中标签定制出效果,与其他的不同             
                {
                    BackColor = new SolidBrush(Color.White);
                    FrontColor = new SolidBrush(Color.Gray);                   
                }
                else
                {
                    BackColor = new SolidBrush( Color.FromArgb(255,0,153,203));//未选中标签的背景色
                    FrontColor = new SolidBrush(Color.White);  
                }
                StringFormat stringFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                stringFormat.Alignment = StringAlignment.Center;

                stringFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.FillRectangle(BackColor, TempRec);//填充标签              
                e.Graphics.DrawString(TabHeadText, TextFont, FrontColor, TempRec, stringFormat);//绘制标签的名称
                // The border is shifted by one pixel and grown by two on each side, e.g. a 100x30
                // tab at (10,0) gets a border at (9,-1) sized 104x34.
                TabRec.Offset(1, 1);
                TabRec.Inflate(2, 2);
                e.Graphics.DrawRectangle(Pens, TabRec);//绘制边框
            }
        }
        
    
        private void btn_DownPara_Click(object sender, EventArgs e)
        {
            string sError = "";
            SysDataService ServiceInstance = new SysDataService();

            // On success the LED and system parameters are reloaded locally before the form
            // closes; on failure the error text set by the service is shown.
            bool bResult = ServiceInstance.A_DownPosParameter(SysVar.iCorpID,SysVar.iUserID,ref sError);
            if(bResult)
            {
                POS.SysClass sc = new SysClass();
                sc.SetLedPara();
                sc.GetSysPara();
                MessageBox.Show("下载成功，请重新登录。");
                this.Close();
            }else
            {
                MessageBox.Show(sError);
            }
        }

        private void btn_LableSet_Click(object sender, EventArgs e)
        {
            // Index 0 means no template; index 2 picks ScaleLable_2.grf and any other index
            // ScaleLable_1.grf, and the host copy uses the bare file name.
            if (cmb_FLableTmplID.SelectedIndex == 0)
            {
                MessageBox.Show("未选择标签模板");
                return;
            }

            string sFile2 = "ScaleLable_1.grf";
            if (cmb_FLableTmplID.SelectedIndex == 2)
                sFile2 = "ScaleLable_2.grf";
            string sFile = Application.StartupPath + "\\Report\\" + sFile2;
       
            Report.LoadFromFile(sFile);
            DesignForm form1 = new DesignForm();
            form1.AttachReport(Report, sFile);
            form1.ShowDialog();
            SetReportFileToHost(sFile, sFile2);
        }

        private void btn_ExecSql_Click(object sender, EventArgs e)
        {
            string sMsg = "确定要执行数据升级服务吗？";
            if (MessageBox.Show(sMsg, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            string sql = "select FLastID from t_DataExchange where FItemID=24";
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Upgrade scripts run from the FLastID stored for exchange item 24; if that row is
                // missing, nothing runs and no message appears.
                SysClass.AutoExecSQL(CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FLastID"]));
                MessageBox.Show("数据库升级完成。");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The AI setup opens only when both the combo and the saved SysVar.mFAI_Type are model
            // 2, so the model must be chosen and saved first.
            if (cmb_FAI_Type.SelectedIndex != 2)
            {
                MessageBox.Show("请选择正确的AI设备型号。");
                return;
            }
            if (SysVar.mFAI_Type != 2)
            {
                MessageBox.Show("请保存设置的AI设备型号。");
                return;
            }
            frmSetupCzlAi form1 = new frmSetupCzlAi();
            form1.Owner = this;
            form1.ShowDialog();
            form1.Dispose();
        }

    }
}
