/*
 * Runs the current sale in the POS main window. A_SetNewBill builds a blank master row in
 * binMaster and an empty detail table in binDetail, and A_CalTotal and A_CalChange later read
 * those back to fill the totals and change labels. Category and goods buttons come from the local
 * SQLite tables and narrow step by step (big type, then small type, then goods) through ItemClick,
 * and a goods click adds a detail row. A_GetRsPos checks the rows that BindRsPos loaded before a
 * function is allowed, and it can ask for authorization. MainForm_Shown sets the start-up order,
 * and checkExit decides whether the window may close.
 */
using BaseLib;
using ControlLib;
using POS.CardInteface;
using POS.Models;
using POS.Properties;
using RestSharp;
using System;
using System.Drawing;
using System.Data;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using LitJson;

namespace POS
{
    public partial class frmMainWin : BaseLib.BaseForm
    {
        /// <summary>
        /// Shows the date and the online or offline state. GetWSStatus runs first so that
        /// SysVar.sWSStatus, read just after it, is current. Any exception shows the offline state.
        /// </summary>
        private void A_GetStatus()
        {
            try
            {
                string sDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff");
                // The timestamp keeps the first 16 characters, which are the "yyyy-MM-dd HH:mm"
                // part. Seconds and fractions are dropped.
                label4.Text = "日期:" + sDate.Substring(0, 16);
                SysWcfSevice.GetWSStatus();
                if (SysVar.sWSStatus)
                {
                    lbStatus.Text = "状态:联机";
                    pic_WSStatus.Image = global::POS.Properties.Resources.WSStatus;
                }
                else
                {
                    lbStatus.Text = "状态:脱机";
                    pic_WSStatus.Image = global::POS.Properties.Resources.WSStatusNot;
                }
            }
            catch (System.Exception e)
            {
                lbStatus.Text = "状态:脱机";
                pic_WSStatus.Image = global::POS.Properties.Resources.WSStatusNot;
            }
        }

        /// <summary>
        /// Starts a new bill. BindMaster replaces the master data source, so the row added here
        /// becomes binMaster.Current. A_CalTotal and A_SetClearData rely on that. A_CalChange
        /// instead reads the first row of the master table.
        /// </summary>
        private void A_SetNewBill()
        {
            try
            {
                if (this.pnlChange.Visible) this.pnlChange.Visible = false;
                BindMaster();
                // AddNew returns a DataRowView. Every column is then filled: the current class,
                // stock and user, today's date and the current time, the reckoning year and month,
                // an empty bill number, and zero for all other IDs and flags.
                DataRow drM = ((DataRowView)binMaster.AddNew()).Row;
                drM["PBillNo"] = "";
                drM["KInterID"] = 0;
                drM["mClassID"] = SysVar.iClassID;
                drM["PPosDate"] = DateTime.Now.ToShortDateString();
                drM["PPosTime"] = DateTime.Now;
                drM["PStID"] = SysVar.iStockID;
                drM["mczyID"] = SysVar.iUserID;
                drM["mywyID"] = 0;
                drM["mposID"] = 0;
                drM["mVIP_ID"] = 0;
                drM["mPayTypeID"] = 0;
                drM["POSreck_Year"] = System.DateTime.Now.Year;
                drM["POSreck_Month"] = System.DateTime.Now.Month;
                drM["POSreckon_bz"] = 0;
                drM["DayReckon_bz"] = 0;
                drM["VIP_Integral"] = 0;
                drM["FHeaQ_InterID"] = 0;
                drM["FSourceInterID"] = 0;
                drM["mClassInfoID"] = 0;
                drM["K_UpBz"] = 0;
                txtGetQty.Text = "1";
                // EndEdit commits the new row into the table, so code that reads Rows[0] or
                // binMaster.Current afterwards finds a complete row.
                binMaster.EndEdit();
                BindPos();				//绑定明细内容
                // Must run after the master row exists, because A_SetClearData writes mVIP_ID on
                // binMaster.Current.
                A_SetClearData();       //清空会员信息和称重标志
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("应用程序异常！" + e.Message, "系统消息");
            }
        }

        /// <summary>
        /// Resets the scale weights, the member card fields, the quantity (back to 1) and the
        /// employee fields. It also clears the member ID on the current master row and empties the
        /// scale's send buffer. With no current master row the cast throws, and the message "错误014"
        /// is shown.
        /// </summary>
        private void A_SetClearData()
        {
            try
            {
                googsScale.FAllWeighQty = 0;
                googsScale.FCurrentQty = 0;
                lblScaleQty1.Text = "";
                lblScaleQty.Text = "0";
                sLastCardNo = "";
                txtCardNo.Text = "";
                txtCardNo.Tag = "0";
                lbl_MmbName.Text = "";
                lbl_MmbPhone.Text = "";
                lbl_MmbAmount.Text = "";
                lbl_MmbQty.Text = "";
                lbl_MmbIntg.Text = "";
                iPosMemberID = 0;
                txtGetQty.Text = "1";
                lbl_Employee.Text = "";
                txt_Employee.Text = "";
                SysFunction f = new SysFunction();
                // The largest MInterID in t_UserLog is kept as text in txtBillNo.Tag.
                int iPosLogID = f.GetMaxID("t_UserLog", "MInterID");
                txtBillNo.Tag = iPosLogID.ToString();
                // The bill number text is cleared only when mFClearBillType is 2. Otherwise the
                // previous bill number stays on screen.
                if (SysVar.mFClearBillType == 2)
                    txtBillNo.Text = "";
                DataRow drM = ((DataRowView)binMaster.Current).Row;
                drM["mVIP_ID"] = 0;
                A_SetNoVipData();           //设置会员
                // Buffers are discarded only on a port that exists and is open.
                if ((comport != null) && (comport.IsOpen))
                {
                    comport.DiscardOutBuffer();//清空发送缓冲区
                }
            }
            catch (System.Exception Err)
            {
                MessageBox.Show(Err.Message,"错误014");
            }
        }

        /// <summary>
        /// Returns whether the current user may use the function named by key. The key is always
        /// logged first, and the authorization dialog frmGetRight can grant access where the stored
        /// flag does not. An error shows a message and returns false, for example when binRsPos has
        /// no table yet or the key's column holds DBNull.
        /// </summary>
        public bool A_GetRsPos(string key, bool IsSetCheck = true, bool warning = true, decimal dDiscount = 0)
        {
            try
            {
                bool IsSetReduce = true;
                SysVar.iMyResult = 0;		//初始化权限
                //更改为增加插入用户操作日志到本地数据库表
                string sSQL = string.Format("Insert into t_UserLog(FUserID,FDate,FKey) values({0},datetime('now','localtime'),'{1}')",
                                            SysVar.iUserID, (key ?? "").Replace("'", "''"));
                DataHelperLocal.ExecuteSQL(sSQL);
                // The two discount keys also compare dDiscount with the user's mMaxPr_Agio.
                // Example: a maximum of 0.8 and a requested 0.7 gives 0.7 < 0.8, so IsSetReduce
                // becomes false and authorization is required even if the flag allows the key.
                // With the default dDiscount of 0, any positive maximum requires it.
                if ((key == "mOnePr_Agio") || (key == "mOrderAgio"))
                {
                    sSQL = string.Format(@"SELECT ha_RestrictPos.mMaxPr_Agio
                        FROM ha_RestrictPos INNER JOIN
                        handlers ON ha_RestrictPos.MPos_haID = handlers.haID where handlers.haid ={0}",
                    SysVar.iUserID);
                    DataTable dt = DataHelperLocal.GetDataTable(sSQL);
                    if (dt.Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("用户权限不存在！");
                        return false;
                    }
                    if (dDiscount < CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["mMaxPr_Agio"]))
                    {
                        IsSetReduce = false;
                    }
                }
                // When BindRsPos found no restriction row for the user, every function is allowed.
                if ((binRsPos.DataSource as DataTable).Rows.Count < 1) return true;
                // Each column of the first restriction row is a function key. A false flag or a
                // discount below the user's maximum leads to the dialog when IsSetCheck is set.
                // Otherwise the call is denied without a dialog.
                if ((!Convert.ToBoolean((binRsPos.DataSource as DataTable).Rows[0][key])) || (!IsSetReduce) )
                {
                    bool IsReturn = false;
                    if (IsSetCheck)
                    {
                        frmGetRight frm = new frmGetRight();
                        frm.sKey = key;
                        frm.dDiscount = dDiscount;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            IsReturn = true;
                        }
                        frm.Dispose();
                    }
                    // The denial message appears only when warning is set and the dialog did not
                    // return OK.
                    if ((warning) && (!IsReturn))
                    {
                        MessageBox.Show("没有使用该功能的权限！");
                    }
                    return IsReturn;
                }
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误015");
                return false;
            }
            // Reached only when the check completed without error and the function is allowed.
            return true;
        }

        /// <summary>
        /// Loads the user's ha_RestrictPos row (joined to handlers) into binRsPos. A_GetRsPos reads
        /// the first row's columns as permission flags. It must run before permission checks are
        /// made.
        /// </summary>
        private void BindRsPos()
        {
            try
            {
                string sSQL = @"SELECT ha_RestrictPos.*, handlers.haID AS haID
                        FROM ha_RestrictPos INNER JOIN
                        handlers ON ha_RestrictPos.MPos_haID = handlers.haID where handlers.haID ="
                        + SysVar.iUserID.ToString();
                DataTable dt = DataHelperLocal.GetDataTable(sSQL);
                binRsPos.DataSource = dt;
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误016");
            }
        }

        /// <summary>
        /// Refreshes the AI goods list only when mFAI_Type is positive and that window exists.
        /// Errors are reported, not thrown.
        /// </summary>
        public void BindGoodsPrice()
        {
            if ((SysVar.mFAI_Type > 0) && (mFrmGoodsAIList != null))
            {
                try
                {
                    mFrmGoodsAIList.BindGoods();
                }
                catch (System.Exception Err)
                {
                    System.Windows.Forms.MessageBox.Show(Err.Message, "错误号：BindGoodsPrice");
                }
            }
        }

        /// <summary>
        /// Fills the top-level category buttons and then cascades to the small types. It does
        /// nothing when mFSysStyle is 1 or the goods panel is hidden.
        /// </summary>
        public void BindGoodsType()
        {
            try
            {
                if (SysVar.mFSysStyle == 1) return;
                if (!this.pnlGoods.Visible) return;
                // Lists top-level classes (ParentID = 0, FDeleted > 0), leaving out classes listed
                // for this user in t_UserGoodClass, ordered by lb_zdm.
                string sSQL = string.Format(@"SELECT LB_ID, lb_zdm, lb_mc
                            FROM ProductLb WHERE ParentID = 0 and FDeleted > 0 and LB_ID not in 
                            (select FGoodClassID from t_UserGoodClass where FUserID={0})
                            GROUP BY LB_ID, lb_zdm, lb_mc Order by lb_zdm", SysVar.iUserID);
                DataTable dt = DataHelperLocal.GetDataTable(sSQL);
                pcType.DataSource = dt;
                // Flag 0 is the value ItemClick receives for a big-type click.
                pcType.Flag = 0;
                pcType.childBtnSize = new Size(100, 62);
                pcType.BindBigTypeItem();
                // The first big type is selected automatically. If there are none, 0 is passed,
                // which means "no parent filter" in BindSmallType.
                long sTypeID = 0;
                if (dt.Rows.Count > 0)
                    sTypeID = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["LB_ID"]);
                BindSmallType(sTypeID);
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误017");
            }
        }

        /// <summary>
        /// Fills the small-type buttons with classes that have at least one product with isuse &gt;
        /// 0. The user's hidden classes are left out. Rows are grouped so that each class appears
        /// once even when it has many products.
        /// </summary>
        private void BindSmallType(long sTypeID)
        {
            try
            {
                if (!this.pnlGoods.Visible) return;
                string sSQL = string.Format(@"SELECT ProductLb.LB_ID, ProductLb.lb_zdm, ProductLb.lb_mc
                            FROM ProductLb INNER JOIN ProductK ON ProductLb.LB_ID = ProductK.prlbID
                            WHERE (ProductK.isuse > 0) and ProductLb.LB_ID not in 
                            (select FGoodClassID from t_UserGoodClass where FUserID={0}) ", SysVar.iUserID);
                // The parent filter is added only for a positive big type. With 0, small types
                // from every parent are listed.
                if (sTypeID > 0)		//指定大类
                {
                    sSQL += string.Format(" and ProductLb.ParentID = {0}", sTypeID);
                }
                sSQL += " GROUP BY ProductLb.LB_ID, ProductLb.lb_zdm, ProductLb.lb_mc ";
                sSQL += " Order by ProductLb.lb_zdm ";
                DataTable dt = DataHelperLocal.GetDataTable(sSQL);
                pcSmallType.DataSource = dt;
                pcSmallType.Flag = 1;
                pcSmallType.childBtnSize = new Size(120, 62);
                pcSmallType.BindSmallTypeItem();
                // Goods for the first small type are shown next. With no small types, the big type
                // is passed as both IDs so that goods filed directly under it are listed. With 0
                // and no rows, all goods are shown.
                if (dt.Rows.Count > 0)
                {
                    BindGoodsInfo(sTypeID, CommFunc.ConvertDBNullToInt64(dt.Rows[0]["LB_ID"]), "", 0);
                }
                else
                {
                    BindGoodsInfo(sTypeID, sTypeID, "", 0);
                }
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误018");
            }
        }

        /// <summary>
        /// Fills the goods buttons. The price comes from the current price adjustment when one
        /// exists, and from lsj otherwise. It returns at once when the goods panel is hidden.
        /// </summary>
        private void BindGoodsInfo(long sBigTypeID, long sTypeID, string sNumbers, int mPriceType)
        {
            try
            {
                if (!this.pnlGoods.Visible) return;
                string sSQL = string.Format(@"select FItemID,FNumber,prtm,prmc,lsj,FProImage,UnitName from ProductK where isuse > 0 
                and prlbID not in (select FGoodClassID from t_UserGoodClass where FUserID={0}) ", SysVar.iUserID);
                if (sTypeID > 0)		//指定小类
                    sSQL += string.Format(" and (prlbID = {0} or prlbID = {1})", sTypeID, sBigTypeID);
                if (sNumbers != "")		//指定物料编号
                    sSQL += string.Format(" and (FNumber in ({0}))", sNumbers);
                if (mPriceType > 0)		//只读出计价单位的商品
                    sSQL += " and (FPriceMode > 0)";
                sSQL += " order by FNumber";
                // For each good, subquery b takes the highest MEntryID among rows of type 13 for
                // this stock that have state 1 and a time window containing the local time now.
                // ifnull falls back to the list price lsj, and dividing by 1.0000 makes SQLite
                // return a real value. Goods with FItemID 0 or 1 are excluded.
                sSQL = @"select g.FItemID,g.FNumber,g.prtm,g.prmc,ifnull(c.FPrice,g.lsj)/1.0000 as lsj,
                g.FProImage,g.UnitName,g.FGoodsImg from ProductK as g LEFT OUTER JOIN 
                 (Select FGoodID,FPrice From  y_AdjPriceDetail as a INNER JOIN 
                    (Select Max(MEntryID) as MEntryID from y_AdjPriceDetail where (FDatatype = 13) and FStockID = {0} and (FState = 1) 
                    and FStarTime <= datetime('now','localtime') and FEndTime >= datetime('now','localtime') Group by FGoodID) as b ON a.MEntryID = b.MEntryID
                    ) as c On g.FItemID = c.FGoodID  where (g.FItemID > 1) and g.isuse > 0 and g.prlbID not in (select FGoodClassID from t_UserGoodClass where FUserID={1})";
                sSQL = string.Format(sSQL, SysVar.iStockID, SysVar.iUserID);
                // A good matches when its class equals either the small type or the big type.
                if (sTypeID > 0)		//指定小类
                    sSQL += string.Format(" and (g.prlbID = {0} or g.prlbID = {1})", sTypeID, sBigTypeID);
                // sNumbers is placed unchanged inside IN (...), so callers must pass an already
                // formatted list. An empty string means no filter.
                if (sNumbers != "")		//指定物料编号
                    sSQL += string.Format(" and (g.FNumber in ({0}))", sNumbers);
                if (mPriceType > 0)		//只读出计价单位的商品
                    sSQL += " and (g.FPriceMode > 0)";
                sSQL += " order by g.FNumber";
                DataTable dt = DataHelperLocal.GetDataTable(sSQL);
                // sNumberAI is updated only when the number filter returned goods. An empty result
                // keeps the earlier value.
                if (dt.Rows.Count > 0)
                    sNumberAI = sNumbers;
                // Button width is derived from the panel width with a base of 182 and a height of
                // 72. Button style 1 uses 210 and 100 for larger buttons.
                int iProductBtnLength = SysFunction.GetGoodsBtnWidth(pcGoods.Width, 182);
                int iHeigth = 72;
                if (SysVar.mFGoodsBtnType == 1)
                {
                    iProductBtnLength = SysFunction.GetGoodsBtnWidth(pcGoods.Width, 210);
                    iHeigth = 100;
                }
                pcGoods.DataSource = dt;
                pcGoods.Flag = 2;
                pcGoods.childBtnSize = new Size(iProductBtnLength, iHeigth);
                pcGoods.BindItem(SysVar.mFGoodsBtnType, SysVar.mFGoodsImgType);
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误019");
            }
        }

        /// <summary>
        /// 设置称重端口
        /// </summary>
        private void A_SetPricingScale()				//设置称重端口
        {
            // Configures the scale port from the first Parameter row. An empty Parameter table
            // throws at Rows[0] outside the try, which reaches the caller.
            string sSQL = "SELECT mFScaleType, mFScalePort, mFBaudRate FROM Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sSQL);
            DataRow dr = dt.Rows[0];
            // With no scale (type 0), the quantity footer is hidden and the footer shrinks to 42
            // pixels.
            if (CommFunc.ConvertDBNullToInt32(dr["mFScaleType"]) == 0)	//没有电子称
            {
                pnlData_FooterQty.Visible = false;
                pnlData_Footer.Height = 42;
            }
            else
            {
                try
                {
                    iScaleType = CommFunc.ConvertDBNullToInt32(dr["mFScaleType"]);//电子秤是左、右秤
                    string portname = CommFunc.ConvertDBNullToString(dr["mFScalePort"]);
                    // A port that is already open is only closed here and not reopened in this
                    // call. Only a closed port is configured and opened.
                    if (comport.IsOpen)
                        comport.Close();
                    else
                    {
                        try
                        {
                            comport.BaudRate = CommFunc.ConvertDBNullToInt32(dr["mFBaudRate"]);	//波特率
                            // The frame is fixed at 8 data bits, one stop bit and no parity. Only
                            // the baud rate and port name come from Parameter.
                            comport.DataBits = 8;
                            comport.StopBits = (StopBits)Enum.Parse(typeof(StopBits), "One");
                            comport.Parity = (Parity)Enum.Parse(typeof(Parity), "None");
                            comport.PortName = portname;
                            if (!comport.IsOpen)
                            {
                                comport.Open();
                                comport.DiscardOutBuffer();			//清空发送缓冲区
                                A_SetLog(portname + ".Open()");
                            }
                        }
                        catch (Exception ex)//捕获异常错误
                        {
                            // On a failed open, the port is closed, the error is logged and the
                            // manual open button is shown. A background thread also retries after
                            // a delay. IsBackground keeps that thread from holding the process
                            // open at exit.
                            comport.Close();
                            A_SetLog(portname + ".Err:" + ex.Message);
                            btnOpenPort.Visible = true;
                            System.Threading.Thread mThread = new System.Threading.Thread(A_AutoOpenPort);
                            mThread.IsBackground = true;
                            mThread.Start();
                        }
                    }
                }
                catch (System.Exception Err)
                {
                    System.Windows.Forms.MessageBox.Show(Err.Message, "提示：错误代码：4002");
                }
            }
        }

        /// <summary>
        /// Runs on the background thread started by A_SetPricingScale. After 5000 ms it calls the
        /// open-port button handler with null arguments.
        /// </summary>
        private void A_AutoOpenPort()
        {
            Thread.Sleep(5000);
            btnOpenPort_Click(null, null);
        }

        /// <summary>
        /// 处理自定义控件传来的事件，被各个按钮调用
        /// </summary>
        public override void ItemClick(string sID, int iFlag)
        {
            // iFlag matches the Flag set on each button panel: 0 for big types, 1 for small types,
            // 2 for goods. A small-type click passes 0 as the big type, so only that class's goods
            // are listed.
            try
            {
                if (iFlag == 0)			//大类
                {
                    BindSmallType(CommFunc.ConvertToBigInt(sID));
                }
                if (iFlag == 1)			//小类
                {
                    BindGoodsInfo(0, CommFunc.ConvertToBigInt(sID), "", 0);
                }
                if (iFlag == 2)			//产品ID
                {
                    long lItemID;
                    long.TryParse(sID, out lItemID);
                    string sSQL = string.Format("SELECT FItemID FROM ProductK where (isuse > 0) and (isuse < 3) and (FPriceMode = 1) and FItemID = {0}", lItemID);
                    DataTable dtpd = DataHelperLocal.GetDataTable(sSQL);
                    // The quantity comes from the quantity box, which A_SetNewBill and
                    // A_SetClearData reset to 1.
                    decimal dQty = CommFunc.ConvertDBNullToDecimal(txtGetQty.Text.ToString());
                    AddDataRow(sID, 1, dQty);
                }
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误020");
            }
        }

        /// <summary>
        /// Rebinds the master table to Pr_PosK rows whose KInterID is 0. Three empty text columns
        /// are added for the operator name, VIP card number and PC name.
        /// </summary>
        private void BindMaster()
        {
            try
            {
                DataTable dt = DataHelperLocal.GetDataTable("select *,'' as mczymc,'' as mVIPCardNo,'' as mPCName from Pr_PosK where KInterID = 0");
                binMaster.DataSource = dt;
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show("应用程序异常！" + Err.Message, "系统消息");
            }
        }

        /// <summary>
        /// Rebinds the detail table to Pr_PosMx rows whose MInterID is 0, joined to product and
        /// class. The inner joins drop any detail row whose product or class is missing.
        /// </summary>
        private void BindPos()			//绑定明细表信息
        {
            try
            {
                // Quantity and amount columns are selected again under other names, such as
                // mFLastQty, mFPromAmount and mFPriceFor. This gives the table working columns of
                // matching type without schema changes.
                string sSQL = @"SELECT a.*, b.FNumber AS mFNumber, b.prmc AS mFName, b.prtm AS mFCode, c.lb_mc,b.ggxh, 
                    b.lsj,b.UnitName as mUnitName,b.mPrB_ID,a.mFQty as mFLastQty,a.mFPOSType as mFPromType,
                    a.MInterID as mFSchemeID,a.mFAmount as mFPromAmount,a.mFQty as mFPromMaxQty,b.FProImage,
                    a.mFAmount as mFPriceFor,a.mFAmount as mFAmountFor,a.mFAmount as mFDiscountFor,b.FPriceMode
                    FROM Pr_PosMx a INNER JOIN
                          ProductK b ON a.mFItemID = b.FItemID INNER JOIN
                          ProductLb c ON b.prlbID = c.LB_ID
                    WHERE (a.MInterID = 0)";
                DataTable dt = DataHelperLocal.GetDataTable(sSQL);
                binDetail.DataSource = dt;
                // Mono's grid binds its columns to the list's fields only when its DataSource is set.
                gridPos.DataSource = null;
                gridPos.DataSource = binDetail;
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误021");
            }
        }

        /// <summary>
        /// Tag "0" is used when the bill is already settled (change panel shown) or has no lines.
        /// Tag "1" is used when there are open lines to hold.
        /// </summary>
        private void A_SetHandState()
        {
            DataTable dt = (DataTable)binDetail.DataSource;
            if ((pnlChange.Visible) || (dt.Rows.Count == 0))
            {
                btnSetHand.Tag = "0";
                btnSetHand.ButtonText = "取单";
            }
            else
            {
                btnSetHand.Tag = "1";
                btnSetHand.ButtonText = "挂单";
            }
        }

        /// <summary>
        /// Recomputes the line numbers and totals from the detail table. It also refreshes the hold
        /// button and sends the amount to the customer display when the total changes.
        /// </summary>
        private void A_CalTotal()			//计算小计
        {
            try
            {
                string sAmount = txtTotalAmt.Text;
                A_SetHandState();
                DataTable dt = (DataTable)binDetail.DataSource;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Lines are renumbered from 1 in table order, so deleting a row closes the
                    // gap.
                    dt.Rows[i]["mEntryNO"] = i + 1;
                }
                // On an empty table, Compute returns DBNull for each sum, and pAmount then stores
                // DBNull.
                object dQty = dt.Compute("sum(mFQty)", "");
                object dActualAmount = dt.Compute("sum(mFActualAmount)", "");
                object dAmount = dt.Compute("sum(mFAmount)", "");
                DataRow drM = ((DataRowView)binMaster.Current).Row;
                drM.BeginEdit();
                drM["pAmount"] = dAmount;
                drM.EndEdit();
                // The quantity is rounded to SysVar.iDcPointQty decimals. The subtotal uses
                // "#0.00#", so 12.5 shows as "12.50" and 12.345 as "12.345".
                lbQty.Text = System.Math.Round(CommFunc.ConvertDBNullToDecimal(dQty), SysVar.iDcPointQty).ToString();
                lblAmount.Text = CommFunc.ConvertDBNullToDecimal(dAmount).ToString("#0.00#");	//设置小计
                SysFunction f = new SysFunction();
                lbMoney.Text = f.GetRealAmount(CommFunc.ConvertDBNullToDecimal(dActualAmount)).ToString("#0.00#");	//设置总计
                lbl_RealAmount.Text = lbMoney.Text;
                // txtTotalAmt holds the unrounded actual sum. lbMoney and lbl_RealAmount hold the
                // value after GetRealAmount.
                txtTotalAmt.Text = CommFunc.ConvertDBNullToDecimal(dActualAmount).ToString();
                //四舍五入处理
                lbl_RealAmount.Text = f.GetRealAmount(CommFunc.ConvertDBNullToDecimal(lbl_RealAmount.Text)).ToString("#0.00##");	//设置实收
                // The display is updated only when the total differs from its value before this
                // call and is not empty. Recomputing an unchanged bill sends nothing.
                if ((sAmount != txtTotalAmt.Text) && (txtTotalAmt.Text != ""))
                {
                    sAmount = CommFunc.ConvertDBNullToDecimal(lbl_RealAmount.Text).ToString("#0.00");
                    SysClass C = new SysClass();
                    C.SetLedShow(sAmount, 2);
                }
            }
            catch (System.Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        /// <summary>
        /// Shows the finished bill: its number, the amount paid and the change, taken from the
        /// master table's first row, with two decimals. Showing pnlChange marks the bill as settled
        /// for A_SetHandState and checkExit.
        /// </summary>
        private void A_CalChange()			//计算找零情况
        {
            try
            {
                DataTable dtM = (DataTable)binMaster.DataSource;
                txtBillNo.Text = dtM.Rows[0]["PBillNo"].ToString();
                pnlChange.Visible = true;
                lblChange.Text = "支付:" + CommFunc.ConvertDBNullToDecimal(dtM.Rows[0]["PPayAmount"]).ToString("#0.00") +
                        "    找零:" + CommFunc.ConvertDBNullToDecimal(dtM.Rows[0]["PChangeAmount"]).ToString("#0.00");
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误022");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Undoes the A_GetGoodsListType(1) made at start-up before the window closes.
            A_GetGoodsListType(0);
            this.Close();
        }

        /// <summary>
        /// Returns false to keep the window open. When the bill is not settled, any detail line
        /// blocks exit.
        /// </summary>
        public bool checkExit(bool isShowMsg)
        {
            try
            {
                if (!pnlChange.Visible)
                {
                    DataTable dt = (DataTable)binDetail.DataSource;
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("有未结帐的明细，不能退出，请取消单据数据后退出！");
                        return false;
                    }
                }
                if (isShowMsg && SysVar.iClassID > 0)
                {
                    // Button2 makes "No" (exit without ending the shift) the default. Yes ends the
                    // shift first, and Cancel stays in the program. The question is asked only
                    // when isShowMsg is set and a shift is open.
                    DialogResult result = MessageBox.Show("要交班并退出系统吗？选择：[是]-交班并退出系统，[否]- 不交班并退出系统，[取消]-不退出系统。", "提示：", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        A_setClassTo();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                // The online flag and window geometry are written to the INI file's Local section.
                // An exception there is reported, and exit is still allowed.
                int IsOnLine = 1;
                if (!SysVar.sIsOnLine) IsOnLine = 0;
                // Concatenation writes the enum name, such as "Maximized".
                string sWindowState = "" + (this.WindowState);
                API.IniWriteValue("Local", "IsOnLine", IsOnLine.ToString(), API.sIniFile);
                API.IniWriteValue("Local", "FormWidth", this.Width.ToString(), API.sIniFile);
                API.IniWriteValue("Local", "FormHeight", this.Height.ToString(), API.sIniFile);
                API.IniWriteValue("Local", "FormTop", this.Top.ToString(), API.sIniFile);
                API.IniWriteValue("Local", "FormLeft", this.Left.ToString(), API.sIniFile);
                API.IniWriteValue("Local", "WindowState", sWindowState, API.sIniFile);
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误023");
            }
            return true;
        }

        /// <summary>
        /// Start-up sequence. The scale port is opened before the new bill because A_SetClearData
        /// uses it, and the new bill is created before anything reads binMaster. An exception skips
        /// all later steps.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.ForeColor = Color.FromArgb(0, 102, 153);
                foreach (DataGridViewColumn item in this.gridPos.Columns)
                {
                    item.HeaderCell.Style = style;
                }
                // Header visual styles are turned off so that the custom header colour takes
                // effect.
                this.gridPos.EnableHeadersVisualStyles = false;
                this.Text = SysVar.sVersion;
                A_SetPricingScale();
                A_SetNewBill();
                A_GetGoodsListType(1);
                BindRsPos();
                this.txtSendKey.Focus();
                A_SetDataExchange();	//设置软交换路径
                mwrf32.icdev = 0;       //设置初始会员卡设备号
                ShowBirthdayMember();   //生日会员提醒
                BindGoodsType();
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message, "错误024");
            }
        }

        private void LabelClicked(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sends text to the input box by placing it on the clipboard and pasting at the caret.
        /// This replaces whatever the clipboard held before.
        /// </summary>
        private void SetText(string sChar)//把要输入的字符转换成Clipboard的字符，当前的Windows操作系统中的统一代码编码是Unicode字符串格式的
        {
            Clipboard.SetText(sChar);
            txtSendKey.Paste();
        }
    }
}
