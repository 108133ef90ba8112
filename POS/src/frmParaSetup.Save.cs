/*
 * Writes the settings dialog's control values to the local SQLite database and handles the
 * dialog's other buttons and selection events. Two save routines reload the Parameter table,
 * change its first row and write it back through an adapter with a command builder; a third runs
 * one parameterised UPDATE on t_SystemPara inside a transaction. Some saves also copy values into
 * SysVar statics so the running program sees them at once, and one writes an INI file. The other
 * handlers show or hide group boxes by combo index, open .grf templates in the report designer and
 * pass them to SetReportFileToHost, or start a payment SDK. IsLoadFinish, set when the form is
 * first shown, lets payment-type changes fill default vendor fields only after loading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BaseForm;
using System.IO;
using System.Xml;
using System.Drawing.Printing;
using System.Management;
using System.Data.SQLite;
using System.Web.Services.Protocols;

namespace POS
{
    /// <summary>
    /// 功能：系统参数设置
    /// </summary>
    public partial class frmParaSetup : BaseForm.BaseForm
    {
        /// <summary>
        /// Saves the POS page into the first row of Parameter. The table must hold at least one
        /// row: with none, Rows[0] throws an exception that the SQLiteException handler below does
        /// not catch.
        /// </summary>
        void A_SaveParaPos()//保存 POS参数
        {
            // A blank POS number is stored as "0", so the column never gets an empty string.
            if (txtPosNumber.Text == "") txtPosNumber.Text = "0";  // 2017-01-08 增加POS机编号
            SQLiteConnection dbConn = null;
            string sqlStr = "select * from Parameter";
            DataTable mTable = DataHelperLocal.GetDataTable(sqlStr);
            try
            {
                dbConn = new System.Data.SQLite.SQLiteConnection(SysVar.sLocalCon);

                SQLiteDataAdapter DataAdapter = new System.Data.SQLite.SQLiteDataAdapter();

                DataAdapter.SelectCommand = new SQLiteCommand(sqlStr, dbConn);

                // The builder is not used by name, but creating it ties it to the adapter, so
                // Update can build the UPDATE statement from the select. SQLiteCommandBuilder
                // needs a primary key in the selected table to do this.
                SQLiteCommandBuilder cb = new SQLiteCommandBuilder(DataAdapter);

                dbConn.Open();

                DataAdapter.Fill(mTable);


                // Only the first row is read and written; any other rows in Parameter are left
                // unchanged.
                DataRow Dr = mTable.Rows[0];

                Dr.BeginEdit();

                // Most combo boxes are stored by SelectedIndex, so the saved number is the item's
                // position in the list. Reordering the items changes what stored values mean, and
                // a combo with nothing selected stores -1.
                Dr["LED_ComNeber"] = cboLedPort.SelectedIndex;
                Dr["LED_ComMode"] = cboBaudRate.SelectedIndex;
                Dr["LED_Type"] = cboLedType.SelectedIndex;

                Dr["PrinterSpec"] = cboPrinterSpec.SelectedIndex;
                Dr["MoneyBoxOut"] = cboOpenCashbox.SelectedIndex;
                Dr["mFPrDecimal"] = cbomFPrDecimal.SelectedIndex;
                Dr["FPrinterPortID"] = cboPrinterPort.SelectedIndex;
                Dr["PrinCodeMode"] = cboPrinCodeMode.SelectedIndex;
                Dr["PrinVIPInfo"] = cboPrinVIPInfo.SelectedIndex;
                Dr["PrinPaperSpec"] = cboPaperSpec.SelectedIndex;
                Dr["PrinYwyInfo"] = cboYwyInfo.SelectedIndex;
                Dr["PrinMode"] = cboPrinMode.SelectedIndex;
                Dr["PrinUserInfo"] = cboUserInfo.SelectedIndex;
                Dr["PayType"] = cboPayType.SelectedIndex;

                Dr["PrinterMode"] = cboPrinterMode.SelectedIndex;
                Dr["mFSysStyle"] = cboSysStyle.SelectedIndex;
                Dr["mFGetRightType"] = cboGetRightType.SelectedIndex;
                // NumericUpDown.Value is a decimal; the row's column type decides how it is
                // converted when assigned.
                Dr["PrinNullRows"] = nudNullRows.Value;

                if (cboPrinterSpec.SelectedIndex == 0)
                {
                    Dr["PrinTitle1"] = txtmFBillTitle.Text;
                    Dr["PrinFooter1"] = txtmFStAddress.Text;
                }
                else
                {
                    Dr["PrinTitle1"] = txtPrinTitle1.Text;
                    Dr["PrinFooter1"] = txtFooter1.Text;
                }

                Dr["PrinTitle2"] = txtPrinTitle2.Text;
                Dr["PrinFooter2"] = txtFooter2.Text;

                // The printer is stored by its text, not its index, so a typed name is also kept.
                Dr["Printer_COM"] = cboPrinter.Text;


                Dr["mFullScreeFlag"] = chkmFullScreeFlag.Checked;
                Dr["FShowMinType"] = chb_FShowMinType.Checked;
                Dr["FClearMemory"] = chb_FClearMemory.Checked;
                Dr["mFMergedRowFlag"] = chkMergedRowFlag.Checked;
                Dr["FUnMinPriceVIP"] = chbUnMinPriceVIP.Checked;

                Dr["CustShowSpec"] = cboCustShowSpec.SelectedIndex;
                // The text is stored as entered; only the blank case above is changed.
                Dr["mFPosNumber"] = txtPosNumber.Text;

                Dr["mFScaleType"] = cmbmFScaleType.SelectedIndex;
                Dr["mFBaudRate"] = cmbmFBaudRate.Text;
                Dr["mFScalePort"] = txtmFScalePort.Text;
                Dr["mFiled_05"] = cboGetCoupon.SelectedIndex;      // 小票券
                Dr["mFCodeBarVerify"] = cboCodeBarVerify.SelectedIndex;  // 判断商品条码是否存在

                Dr["mFPay_type"] = cmomFPay_type.SelectedIndex;     // 支付方式
                Dr["mFShowGoodsList"] = cbomFShowGoodsList.SelectedIndex;
                Dr["mFMPayRtTime"] = nud_mFMPayRtTime.Value;

                Dr["mFUPOS_Type"] = cmbmFUPOS_Type.SelectedIndex;     // 银联POS类型

                Dr["mFUPOSNumber"] = txtUPOSNumber.Text;           // 设备编号
                Dr["mFUPOSComPort"] = cboUPOSComPort.SelectedIndex;  // 串口
                Dr["mFUPOSComBaudRate"] = nudComBaudRate.Value;   // 波特率

                Dr["mFUPOSComTimeOut"] = nudComTimeOut.Value;   // 通讯超时

                Dr["mFScaleSpPrice"] = cbomFScaleSpPrice.SelectedIndex;     

                Dr["mFTradeType"] = cbomFTradeType.SelectedIndex;      // 交易类型 0：正常   1：演示
                Dr["mFMbPayShowFlag"] = cbomFMbPayShowFlag.SelectedIndex;      // 格式化显示
                // SysVar is set here, before the database update, so the running program keeps
                // this value even if the save below fails.
                SysVar.iMbPayShowFlag = cbomFMbPayShowFlag.SelectedIndex;      // 格式化显示

                Dr["mFCardReaderID"] = cbomFCardReaderID.SelectedIndex;   // 读卡器ID

                Dr["mFCstShow_Left"] = nudFCustdispLeft.Value;   // 客显左边距
                Dr["mFCstShow_Height"] = nudFCustdispHeight.Value;   // 客显高度
                Dr["mFCstShow_Width"] = nudFCustdispWidth.Value;   // 客显宽度
                Dr["mFCstShow_Top"] = nudFCustdispTop.Value;   // 客显右上

                Dr["mFCstShow_Show"] = chbmFCstShow_Show.Checked;   // 客显广告
                Dr["mFCstShow_Flag"] = chbmFCstShow_Flag.Checked;   // 显示购物
                Dr["mFRebateCvtFlag"] = chbRebateCvtFlag.Checked;   // 支持会员等级折率
                Dr["mFCreditFlag"] = chbCreditFlag.Checked;   // 积分开关
                Dr["mFCstShow_Auto"] = chbmFCstShow_Auto.Checked;

                Dr["mFBillTemplateID"] = cbo_mFBillTemplateID.SelectedIndex;
                Dr["mFBillFileName"] = txtmFBillFileName.Text;

                Dr["mFEmpHintFlag"] = cbo_mFEmpHint.SelectedIndex;
                Dr["mFAdvertiseID"] = cbo_mFAdvertiseID.SelectedIndex;
                Dr["mFVipBirthdHint"] = cbo_mFVipBirthdHint.SelectedIndex;
                Dr["mFMtJoinFlag"] = cbo_mFMtJoinFlag.SelectedIndex;

                Dr["mFMemberGRCode"] = cmb_MemberGRCode.SelectedIndex;
                Dr["mFMemberNetType"] = cmb_FMemberNetType.SelectedIndex;

                Dr["mFMalShortcut1"] = cmb_FMalShortcut1.SelectedIndex;    // 外卖会员
                Dr["mFMalShortcut2"] = cmb_FMalShortcut2.SelectedIndex;    // 外卖商城
                Dr["FPhoneMark"] = chbPhoneMark.Checked;             // 外卖上传手机号

                Dr["mFPay_storeid"] = txtMCHID.Text;           // 商户编号
                Dr["mFPay_appid"] = txtAPPID.Text;             //  APPID: 或whuipay里的whuipayAppId
                Dr["mFPay_appkey"] = txtKEY.Text;              // APPKEY
                // For payment types 5, 10, 11 and 12 this value is replaced further down by the
                // store number box.
                Dr["mFPay_shopid"] = txtShopID.Text;
                Dr["FHttpPostType"] = cbmHttpPostType.SelectedIndex; // 微付 HTTP 方式;0:POST/GET; 1:POST OR GET

                Dr["mFPay_endor_sn"] = txtFPay_endor_sn.Text;    // 市侧厂商编号
                Dr["mFPay_vendor_key"] = txtFPay_vendor_key.Text;   // SDK分配的秘钥KEY
                Dr["mFPay_activate_code"] = txtFPay_activate_code.Text; ///SDK的激活码

                // The same two text boxes feed two different column pairs. For indexes 5, 10, 11
                // and 12 they go into the XJL columns and the CaiBo columns are blanked. Every
                // other index does the reverse and also saves the operator ID. Either way, only
                // one pair holds values after a save.
                if (cmomFPay_type.SelectedIndex == 5 || cmomFPay_type.SelectedIndex == 10 || cmomFPay_type.SelectedIndex == 11 || cmomFPay_type.SelectedIndex == 12)  // 微支付新大陆
                {
                    Dr["mFPay_XJL_Code"] = txtmFPay_XJL_Code.Text;
                    Dr["mFPay_XJL_Key"] = txtmFPay_XJL_Key.Text;
                    Dr["mFPay_CaiBo_App"] = "";
                    Dr["mFPay_CaiBo_Key"] = "";
                    Dr["mFPay_CaiBo_OperatorId"] = "";
                    // This overwrites the shop ID set above with the store number box. The store
                    // number box is only visible for index 11 on the payment page.
                    Dr["mFPay_shopid"] = txtStoreNum.Text;   //门店号
                }
                else  // 微支付缤纷
                {
                    Dr["mFPay_XJL_Code"] = "";
                    Dr["mFPay_XJL_Key"] = "";
                    Dr["mFPay_CaiBo_App"] = txtmFPay_XJL_Code.Text;
                    Dr["mFPay_CaiBo_Key"] = txtmFPay_XJL_Key.Text;
                    Dr["mFPay_CaiBo_OperatorId"] = txtOperatorID.Text;
                }

                Dr["mFDcPointQty"] = nu_mFDcPointQty.Value;   // 小数点位
                Dr["mFDcPointQtyUn"] = nu_mFDcPointQtyUn.Value;

                // The two decimal places settings are copied into SysVar as integers so they take
                // effect without reloading Parameter.
                SysVar.iDcPointQty = CommFunc.ConvertDBNullToInt32(nu_mFDcPointQty.Value);
                SysVar.iDcPointQtyUn = CommFunc.ConvertDBNullToInt32(nu_mFDcPointQtyUn.Value);

                SysVar.mbPay_type = cmomFPay_type.SelectedIndex;
                SysVar.iPrDecimal = cbomFPrDecimal.SelectedIndex;

                // DefaultStBm is written only when the stock box's Tag converts to a nonzero
                // number. The warehouse picker sets that Tag, so if no warehouse was picked, the
                // stored default stays as it was.
                if (SysFunction.ConvertToInt(txtStock.Tag) != 0)
                {
                    Dr["DefaultStBm"] = SysFunction.ConvertToInt(txtStock.Tag);
                }

                Dr.EndEdit();

                // Update sends only rows whose state is Modified, which here is the one edited
                // row. AcceptChanges then marks the table clean.
                DataAdapter.Update(mTable);

                mTable.AcceptChanges();
                // 直接写微付铜钱配置文档

                if (cmomFPay_type.SelectedIndex == 8)
                {
                    string strPath = Application.StartupPath + "\\APAY.Ini";
                    API.IniWriteValue("System", "saasid", txtFPay_endor_sn.Text, strPath);
                    API.IniWriteValue("System", "KeyCode", txtFPay_vendor_key.Text, strPath);
                    API.IniWriteValue("System", "marketid", txtFPay_activate_code.Text, strPath);
                }
            }
            catch (SQLiteException ee)
            {
                // Only SQLite errors are reported here; any other exception leaves the method
                // after the finally block runs.
                MessageBox.Show("错误：" + ee.Message);
            }
            finally
            {
                dbConn.Close();
            }

        }

        /// <summary>
        /// Saves the system page with one UPDATE that has no WHERE clause, so every row of
        /// t_SystemPara gets the same values. The command runs in a transaction that is committed
        /// on success and rolled back on any exception.
        /// </summary>
        void A_SaveParaSys()//保存 系统参数
        {
            SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            System.Data.SQLite.SQLiteTransaction transaction = conn.BeginTransaction();

            try
            {
                // Parameters are bound by name, so the order of the Add calls below does not have
                // to match their order in this statement. Each @name added must appear here
                // exactly as written.
                string SQL = "Update t_SystemPara Set FPosBillNoType = @FPosBillNoType,FPosBillNoLeft = @FPosBillNoLeft,FPosBillNoLen = @FPosBillNoLen,FAI_Type = @FAI_Type,FSpeechGoods = @FSpeechGoods,FGoodsBtnType = @FGoodsBtnType,"
                    + "FGoodsImgType = @FGoodsImgType,FAIGoodsListType = @FAIGoodsListType,FGetScaleQtyType = @FGetScaleQtyType,FClearBillType = @FClearBillType,FMallBillTipFlag = @FMallBillTipFlag,FMallBillPrinFlag=@FMallBillPrinFlag,FWeightConvert=@FWeightConvert,"
                    + "FPriceHint=@FPriceHint,FCouponCount=@FCouponCount,FSpeechPayInfo = @FSpeechPayInfo,FSpeechRate =@FSpeechRate,FMallShopType=@FMallShopType,FLableTmplID=@FLableTmplID,FLablePrinter=@FLablePrinter,FLablePrintType=@FLablePrintType,"
                    + "FMemberPsdType=@FMemberPsdType,FScaleMore=@FScaleMore,FScaleSpeech=@FScaleSpeech,FScaleQtyShow=@FScaleQtyShow,FGoodsAIShowType=@FGoodsAIShowType,FTiktokShopID=@FTiktokShopID"
                    + ",FSynGoodsImgFlag=@FSynGoodsImgFlag,FCashMaxValue = @FCashMaxValue";

                int result = 0;

                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.Transaction = transaction;
                cmd.CommandText = SQL;

                // Combo selections are stored as their index, with -1 when nothing is selected.
                cmd.Parameters.Add("@FPosBillNoType", System.Data.DbType.Int32).Value = cmb_FPosBillNoType.SelectedIndex;
                cmd.Parameters.Add("@FPosBillNoLeft", System.Data.DbType.String).Value =txt_FPosBillLeft.Text;
                // Decimal values from NumericUpDown controls are sent with DbType.Int32, so the
                // provider converts them to whole numbers.
                cmd.Parameters.Add("@FPosBillNoLen", System.Data.DbType.Int32).Value =nud_FPosBillNoLen.Value ;
                cmd.Parameters.Add("@FAI_Type", System.Data.DbType.Int32).Value = cmb_FAI_Type.SelectedIndex;          //电脑系统型号
                cmd.Parameters.Add("@FSpeechGoods", System.Data.DbType.Int32).Value = cmb_FSpeechGoods.SelectedIndex;
                cmd.Parameters.Add("@FSpeechPayInfo", System.Data.DbType.Int32).Value = cmb_FSpeechPayInfo.SelectedIndex;     //语音播报支付金额信息
                cmd.Parameters.Add("@FGoodsBtnType", System.Data.DbType.Int32).Value = cmb_FGoodsBtnType.SelectedIndex;
                cmd.Parameters.Add("@FGoodsImgType", System.Data.DbType.Int32).Value = cmb_FGoodsImgType.SelectedIndex;
                cmd.Parameters.Add("@FAIGoodsListType", System.Data.DbType.Int32).Value = cmb_FAIGoodsListType.SelectedIndex;
                cmd.Parameters.Add("@FGetScaleQtyType", System.Data.DbType.Int32).Value = cmb_FGetScaleQtyType.SelectedIndex;  //电子秤获数据方式
                cmd.Parameters.Add("@FClearBillType", System.Data.DbType.Int32).Value = cmb_FClearBillType.SelectedIndex;  //闭店处理单据方式
                cmd.Parameters.Add("@FMallBillTipFlag", System.Data.DbType.Int32).Value = cmb_FMallBillTipFlag.SelectedIndex;
                cmd.Parameters.Add("@FMallBillPrinFlag", System.Data.DbType.Int32).Value = cmbFMallBillPrinFlag.SelectedIndex;       //外卖单打印方式
                cmd.Parameters.Add("@FWeightConvert", System.Data.DbType.Int32).Value = cmb_FWeightConvert.SelectedIndex;
                cmd.Parameters.Add("@FPriceHint", System.Data.DbType.Int32).Value = cmb_FPriceHint.SelectedIndex;
                cmd.Parameters.Add("@FMallShopType", System.Data.DbType.Int32).Value = cmb_FMallShopType.SelectedIndex;
                cmd.Parameters.Add("@FLableTmplID", System.Data.DbType.Int32).Value = cmb_FLableTmplID.SelectedIndex;       //标签打印模板方式
                cmd.Parameters.Add("@FLablePrinter", System.Data.DbType.String).Value = cboPrinterLable.Text;       //标签打印机
                cmd.Parameters.Add("@FCouponCount", System.Data.DbType.Int32).Value = nud_FCouponCount.Value;       //优惠券有效天数
                cmd.Parameters.Add("@FSpeechRate", System.Data.DbType.Int32).Value = nud_FSpeechRate.Value;       //播报语速
                cmd.Parameters.Add("@FLablePrintType", System.Data.DbType.Int32).Value = cmb_FLablePrintType.SelectedIndex;        //标签打印方式
                cmd.Parameters.Add("@FMemberPsdType", System.Data.DbType.Int32).Value = cmb_FMemberPsdType.SelectedIndex;        //会员密码方式
                cmd.Parameters.Add("@FScaleMore", System.Data.DbType.Int32).Value = cmb_FScaleMore.SelectedIndex;        //过磅开关
                cmd.Parameters.Add("@FScaleQtyShow", System.Data.DbType.Int32).Value = cmb_FScaleQtyShow.SelectedIndex;        //电子秤重量显示方式
                cmd.Parameters.Add("@FScaleSpeech", System.Data.DbType.Int32).Value = nud_FScaleSpeech.Value;      //电子秤重量播报
                cmd.Parameters.Add("@FGoodsAIShowType", System.Data.DbType.Int32).Value = cmb_FGoodsAIShowType.SelectedIndex;      //商品背景显示方式
                cmd.Parameters.Add("@FSynGoodsImgFlag", System.Data.DbType.Int32).Value = cmb_FSynGoodsImgFlag.SelectedIndex;
                // The shop ID text is converted to a 64-bit integer before binding, matching the
                // Int64 parameter type.
                cmd.Parameters.Add("@FTiktokShopID", System.Data.DbType.Int64).Value = CommFunc.ConvertDBNullToInt64(txtTiktokShopID.Text);
                cmd.Parameters.Add("@FCashMaxValue", System.Data.DbType.Int32).Value = nudCashMaxValue.Value;

                // A timeout of 0 removes the time limit, so a locked database makes the command
                // wait instead of failing after a set time.
                cmd.CommandTimeout = 0;
                result = cmd.ExecuteNonQuery();
                transaction.Commit();
            }
            catch (Exception ee)
            {
                // The rollback leaves t_SystemPara as it was. The error is only shown, not
                // rethrown, so the caller cannot tell that the save failed.
                transaction.Rollback();
                MessageBox.Show(ee.Message);
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Saves the scale mode and scale identifier into the first row of Parameter, using the
        /// same reload-and-update pattern as the POS save.
        /// </summary>
        void A_SaveParaMain()   // 保存主页参数
        {
            int iKey2Money = 0;

            // The identifier must parse as an int; for example "12" passes while "A1" or an empty
            // box shows the message and saves nothing. The parsed number is not used; the raw text
            // is what gets stored.
            if (!int.TryParse(txtBalanceInfo.Text, out iKey2Money))
            {
                MessageBox.Show("电子秤标识码必须是数字！");
                return;
            }
            SQLiteConnection dbConn = null;
            string sqlStr = "select * from Parameter";
            DataTable mTable = DataHelperLocal.GetDataTable(sqlStr);
            try
            {
                dbConn = new System.Data.SQLite.SQLiteConnection(SysVar.sLocalCon);

                SQLiteDataAdapter DataAdapter = new System.Data.SQLite.SQLiteDataAdapter();

                DataAdapter.SelectCommand = new SQLiteCommand(sqlStr, dbConn);

                SQLiteCommandBuilder cb = new SQLiteCommandBuilder(DataAdapter);

                dbConn.Open();

                DataAdapter.Fill(mTable);


                // As in the POS save, Parameter must contain at least one row.
                DataRow Dr = mTable.Rows[0];

                Dr.BeginEdit();

                Dr["BalanceMode"] = cboBalanceMode.SelectedIndex;
                Dr["BalanceInfo"] = txtBalanceInfo.Text;

                Dr.EndEdit();

                DataAdapter.Update(mTable);

                mTable.AcceptChanges();
            }
            catch (SQLiteException ee)
            {
                MessageBox.Show("错误：" + ee.Message);
            }
            finally
            {
                dbConn.Close();
            }
        }

        /// <summary>
        /// Printer spec 0 shows the report group, 1 shows the port group, and 2 hides both. Any
        /// other index, such as -1, leaves visibility as it was.
        /// </summary>
        private void cboPrin_SelectedIndexChanged(object sender, EventArgs e)  //选择小票规格
        {
            switch (cboPrinterSpec.SelectedIndex)
            {
                case 0:   // 2mm*40mm 标签打印
                    grbPort.Visible = false; ;;
                    grbReport.Visible = true;
                    break;
                case 1:
                    grbPort.Visible = true; ;;
                    grbReport.Visible = false;
                    break;
                case 2:   // 小票机
                    grbPort.Visible = false; ;;
                    grbReport.Visible = false;
                    break;
            }
        }

        private void btnStockSel_Click(object sender, EventArgs e)     // 选择 仓库
        {
            // The picker's code goes into the Tag, which the POS save reads as DefaultStBm, and
            // its name goes into the visible text. Cancelling leaves both unchanged.
            frmStockSel f = new frmStockSel();

            if (f.ShowDialog() == DialogResult.OK)
            {
                txtStock.Tag = f.txtResult.Text;
                txtStock.Text = f.txtResultName.Text;
            }

            f.Dispose();
        }
        
        /// <summary>
        /// 选择小票打印机端口
        /// </summary>
        /// <param name="sender" ></param>//
        /// <param name="e" >47 微型打印机 400 网络端口9100</param>// 
        private void cboPrinterPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Port indexes above 7 enable the printer name combo; for example index 8 enables it
            // and index 7 disables it.
            if (cboPrinterPort.SelectedIndex > 7)
            {
                cboPrinter.Enabled = true;
            }
            else
            {
                cboPrinter.Enabled = false;
            }

        }
        /// <summary>
        /// /打开 报表设计界面
        /// </summary>
        /// <param name="sender" ></param>//
        /// <param name="e" ></param>// 
        private void btnReportDesign_Click(object sender, EventArgs e)
        {
            // The template path is built from the file name box, so the designer opens whatever
            // name is typed there. After the designer closes, the same file is handed to
            // SetReportFileToHost under that name.
            string grfFileName = Application.StartupPath + "\\Report\\" + txtmFBillFileName.Text; 
            // Report is one shared object that each designer button reloads before attaching it to
            // a new DesignForm.
            Report.LoadFromFile(grfFileName);
            DesignForm DesignForm = new DesignForm();
            DesignForm.AttachReport(Report, grfFileName);
            DesignForm.ShowDialog();
            SetReportFileToHost(grfFileName, txtmFBillFileName.Text);
        }

        private void btnScale_Click(object sender, EventArgs e)
        {
            frmScaleInfo f = new frmScaleInfo();
            // Opens the scale information dialog modally and disposes it once it closes.
            f.ShowDialog();
            f.Dispose();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Upgrading is refused while the main window (this form's owner's owner, when opened
            // from it) still holds unsettled lines; from the login there is no sale yet.
            if (this.Owner?.Owner is frmMainWin && !(((frmMainWin)this.Owner.Owner).checkExit(false)))    // 检查是否有未结帐的明细；
            {
                MessageBox.Show("有未结帐的明细，不能升级！");
                return;
            }
                // The upgrade service is started only if the user confirms with OK; cancelling
                // does nothing.
                string m="确定要启动系统自动升级服务吗？";

                if (MessageBox.Show(m, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The true flag and the number are passed to SysClass as they stand.
                    SysClass.setNorlaDor(true, 33010);
                }
        }

        private void btnClassSet_Click(object sender, EventArgs e)
        {
       
            // The class report uses the 58 template unless paper spec index 1 is selected, which
            // switches to the 80 template. Every other index, including -1, keeps 58.
            string grfFileName = Application.StartupPath + "\\Report\\ClassData_58.grf"; 
               if(cboPaperSpec.SelectedIndex==1)
               {
                grfFileName = Application.StartupPath + "\\Report\\ClassData_80.grf"; 
               }
            Report.LoadFromFile(grfFileName);
            DesignForm DesignForm = new DesignForm();
            DesignForm.AttachReport(Report, grfFileName);
            DesignForm.ShowDialog();
            // Only the bare file name is passed as the upload name, not the full path.
            SetReportFileToHost(grfFileName, Path.GetFileName(grfFileName));

        }

        private void btnSpareSet_Click(object sender, EventArgs e)  // 备用打印模版
        {
            // The backup template is always MemberDeposit.grf; no setting changes the path.
            string grfFileName = Application.StartupPath + "\\Report\\MemberDeposit.grf"; 
            Report.LoadFromFile(grfFileName);
            DesignForm DesignForm = new DesignForm();
            DesignForm.AttachReport(Report, grfFileName);
            DesignForm.ShowDialog();
            SetReportFileToHost(grfFileName, Path.GetFileName(grfFileName));
        }

        /// <summary>
        /// Loads an XML file into an XmlDocument, then reads its InnerXml into a DataSet, so
        /// ReadXml infers the tables from the element structure. Setting XmlResolver to null on
        /// both readers stops external entities and DTDs from being fetched. Any exception is
        /// passed on to the caller.
        /// </summary>
        public static DataSet ConvertXMLFileToDataSet(string xmlFile)
        {
            StringReader stream = null;
            XmlTextReader reader = null;
            try
            {
                XmlDocument xmld = new XmlDocument();
                xmld.XmlResolver = null;
                xmld.Load(xmlFile);
                DataSet xmlDS = new DataSet();
                stream = new StringReader(xmld.InnerXml);

                reader = new XmlTextReader(stream);
                reader.XmlResolver = null;
                xmlDS.ReadXml(reader);
                return xmlDS;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing the XmlTextReader also closes the StringReader it wraps.
                if (reader != null) reader.Close();
            }
        }

        private void cboBalanceMode_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With any handler attached, DataGridView does not show its default error dialog for cell
        /// data errors, so they pass silently.
        /// </summary>
        private void DGV2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void txtMCHID_TextChanged(object sender, EventArgs e)
        {
            // Each edit of the merchant ID copies it into the certificate password box, replacing
            // whatever was typed there.
            txtSSLCERT_PASSWORD.Text = txtMCHID.Text;
        }

        private void btn_AccSetup_Click(object sender, EventArgs e)
        {
            // The finance account template is opened for design only; no SetReportFileToHost call
            // follows, so edits stay in the local file.
            string grfFileName = Application.StartupPath + "\\Report\\FinanceAccount.grf"; 
            Report.LoadFromFile(grfFileName);
            DesignForm DesignForm = new DesignForm();
            DesignForm.AttachReport(Report, grfFileName);
            DesignForm.ShowDialog();
        }

        private void btnGetSn_Click(object sender, EventArgs e)
        {

        }

        private void txtRead_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Hides all three payment groups, then shows the one for the selected index. Indexes below
        /// 3 show the first group; 4, 6, 7 and 8 show the activation group; 5, 9, 10, 11 and 12
        /// show the XJL group. Index 3 shows none.
        /// </summary>
        private void cmomFPay_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 视图隐藏
            gbx_wocai.Visible = false;
            gbx_wocai20.Visible = false;
            gbx_XJL.Visible = false ;

            if (cmomFPay_type.SelectedIndex < 3)
            {
                gbx_wocai.Visible = true;
            }
            if (cmomFPay_type.SelectedIndex == 4 || cmomFPay_type.SelectedIndex == 6 || cmomFPay_type.SelectedIndex == 7 || cmomFPay_type.SelectedIndex == 8)
            {
                gbx_wocai20.Visible = true;
                // The activation group defaults to the activation code label with the activate
                // button shown; index 8 changes both further down.
                label71.Text = "激活码：";
                btn_active.Visible = true;
                // Default vendor values are filled only after the form has been shown. Index
                // changes made while the form loads its saved settings therefore leave the stored
                // values in the boxes. Index 8 gets no defaults.
                if (IsLoadFinish)
                {
                    if (cmomFPay_type.SelectedIndex == 4|| cmomFPay_type.SelectedIndex == 6)
                    {
                        txtFPay_endor_sn.Text = "<VENDOR_SN_1>";
                        txtFPay_vendor_key.Text = "<VENDOR_KEY_1>";
                    }
                    else if (cmomFPay_type.SelectedIndex == 7)
                    {
                        txtFPay_endor_sn.Text = "<VENDOR_SN_2>";
                        txtFPay_vendor_key.Text = "<VENDOR_KEY_2>";
                    }
                }



                if (cmomFPay_type.SelectedIndex == 8)
                {
                    // For index 8 the third box is labelled as a store number and cannot be
                    // activated. The POS save writes this box to the INI file as marketid.
                    label71.Text = "门店号：";
                    btn_active.Visible = false;
                }
            }
            if (cmomFPay_type.SelectedIndex == 5 || cmomFPay_type.SelectedIndex == 10 || cmomFPay_type.SelectedIndex==11)
            {
                gbx_XJL.Visible = true;
                label70.Text = "商户编号:";
                label72.Text = "登录密码:";
                // Types 5, 10 and 11 hide the operator ID, keep the key box visible and hide the
                // store number. Index 11 then brings the store number back and relabels the key as
                // a terminal number.
                label74.Visible = txtOperatorID.Visible = false;
                label72.Visible = true;
                txtmFPay_XJL_Key.Visible = true;
                label118.Visible = false;      // 环境 street
                txtStoreNum.Visible = false;   // 环境 street
                if (cmomFPay_type.SelectedIndex == 11)
                {
                    label72.Visible = true;
                    txtmFPay_XJL_Key.Visible = true;
                    label72.Text = "终端编号:";
                    label118.Visible = true;      // 环境 street
                    txtStoreNum.Visible = true;   // 环境 street
                }
            }
            // Type 12 relabels both boxes and hides the operator ID. The store number keeps
            // whatever visibility an earlier selection left.
            if (cmomFPay_type.SelectedIndex == 12)   // 联迪微支付
            {
                gbx_XJL.Visible = true;
                label70.Text = "商户开放平台ID:";
                label72.Text = "商户平台Secret:";
                label74.Visible = txtOperatorID.Visible = false;
                label72.Visible = true;
                txtmFPay_XJL_Key.Visible = true;
            }
           

            // Type 9 only changes the key label and shows the operator ID. The first label keeps
            // whatever text an earlier selection set.
            if (cmomFPay_type.SelectedIndex == 9)
            {
                gbx_XJL.Visible = true;
                label72.Text = "合作秘钥:";
                label74.Visible = txtOperatorID.Visible = true;
            } 
        }

        /// <summary>
        /// Only indexes 4, 6 and 7 act; any other selection does nothing. The box values are copied
        /// into SysVar before the SDK object is created, so they stay set even if activation
        /// throws.
        /// </summary>
        private void btn_active_Click(object sender, EventArgs e)
        {
            switch(cmomFPay_type.SelectedIndex)
            {
                case 4:   // 联迪 
                    try
                    {
                        SysVar.mbPay_endor_sn = txtFPay_endor_sn.Text;
                        SysVar.mbPay_vendor_key = txtFPay_vendor_key.Text;
                        SysVar.mbPay_activate_code = txtFPay_activate_code.Text;

                        // The new SDK instance replaces whatever SysVar.pay2 held, and Start runs
                        // before success is reported.
                        SysVar.pay2 = new TPaySDK.TPay2(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code);

                        SysVar.pay2.Start();
                        MessageBox.Show("激活成功");
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                    }

                    break;
                case 6:   // 收钱吧
                case 7:
                    try
                    {
                        SysVar.mbPay_endor_sn = txtFPay_endor_sn.Text;
                        SysVar.mbPay_vendor_key = txtFPay_vendor_key.Text;
                        SysVar.mbPay_activate_code = txtFPay_activate_code.Text;
                        // Index 6 uses the first base address and index 7 replaces it with the
                        // second before the web pay object is built.
                        SysVar.mbPay_WebAPI_Http = "https://api.shouqianba.com";
                        if (cmomFPay_type.SelectedIndex == 7)
                            SysVar.mbPay_WebAPI_Http = "https://api.hemayun.com";

                        SysVar.pay_web = new TPaySDK.WoSai_WebPay(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code, SysVar.mbPay_WebAPI_Http);
                        // The SDK gets the application's base directory with a trailing backslash,
                        // then activate must run before Start.
                        SysVar.pay_web.StartupPath = AppDomain.CurrentDomain.BaseDirectory + "\\";
                        SysVar.pay_web.activate();

                        SysVar.pay_web.Start();

                        MessageBox.Show("激活成功");
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                    }
                    break;
            }
        }

        /// <summary>
        /// 小票模版选择事件
        /// </summary>
        /// <param name="sender" ></param>//
        /// <param name="e" ></param>// 
        private void cbo_mFBillTemplateID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Template changes and paper spec changes both go through getBillFileName, so the bill
            // file name is worked out in one place.
            getBillFileName();
        }

        /// <summary>
        /// 小票规格选择事件
        /// </summary>
        /// <param name="sender" ></param>//
        /// <param name="e" ></param>// 
        private void cboPaperSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            getBillFileName();
        }

        private void frmParaSetup_Shown(object sender, EventArgs e)
        {
            // From here on, payment type changes may overwrite vendor fields with defaults.
            IsLoadFinish = true;
            
        }

        private void btn_BillSet1_Click(object sender, EventArgs e)
        {

           // Same design-then-upload steps as the other template buttons, applied to the member
           // consumption template.
           string grfFileName = Application.StartupPath + "\\Report\\MemberConsume.grf"; 
            Report.LoadFromFile(grfFileName);
            DesignForm DesignForm = new DesignForm();
            DesignForm.AttachReport(Report, grfFileName);
            DesignForm.ShowDialog();
            SetReportFileToHost(grfFileName, Path.GetFileName(grfFileName));
        }


        /// <summary>
        /// Reads one byte at a time from the stream's current position until ReadByte returns -1,
        /// copying into a MemoryStream. A 3-byte stream yields a 3-element array, and an empty
        /// stream yields an empty one. The input stream is left open for the caller.
        /// </summary>
        public static byte[] ConvertStreamToByteBuffer(Stream stream)
        {
           int i;
           MemoryStream ms = new MemoryStream();
           while ((i = stream.ReadByte()) != -1)
           {
               ms.WriteByte((byte)i);
           }
            return ms.ToArray();
        }
        /// <summary>
        /// 得到一个报表的文件内容
        /// </summary>
        /// <param name="uploadPath">报表文件路径</param>
        /// <returns>报表文件内容</returns>
        public byte[] GetReportFile(string uploadPath)
        {
            // Both a missing file and a read failure return an empty array, never null, so an
            // empty result cannot be told apart from an empty file.
            FileStream stream = null;

            //检查路径是否有效
            if (File.Exists(uploadPath))
            {
                try
                {
                    stream = File.OpenRead(uploadPath);
                    return ConvertStreamToByteBuffer(stream);
                }
                catch
                {
                    return new byte[0];
                }
                finally
                {
                    if (stream != null) stream.Close();
                }
            }
            return new byte[0];
        }

        private void btnReportSet_Click(object sender, EventArgs e)
        {
            // With an empty grid there is no current row, so the method stops before reading one.
            if (gridReport.Rows.Count == 0)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            int iCurrNum = gridReport.CurrentRow.Index;
            // The file name comes from the FReportFile cell of the current row and is joined to
            // the local Report folder.
            string sReportFileName = gridReport.Rows[iCurrNum].Cells["FReportFile"].Value.ToString();
            string filename = Application.StartupPath + "\\Report\\" + sReportFileName;
            string reportPath = string.Format("Common\\grf\\{0}\\", SysVar.iCorpID.ToString()) + sReportFileName;
            string sPath = Application.StartupPath + "\\Report\\";
            string cgj07jLocal = sPath + sReportFileName;
            try
            {
                SysDataService dService = new SysDataService();
                // The file is first downloaded from the service. The designer opens only if the
                // download reports success, and the upload runs only if SetDesignReport returns
                // true. The success message therefore needs all three steps to succeed.
                if (!dService.A_DownPosReportFile(sReportFileName))
                {
                    MessageBox.Show("报表文件加载失败.");
                    return ;
                }
                if (SetDesignReport(filename))
                {
                    if (SetReportFileToHost(filename, sReportFileName))
                    {
                        MessageBox.Show("保存成功.");
                    }
                }
            }
            catch (Exception ex) {
                // Exceptions from the service, the designer or the upload are shown as messages
                // and end the handler.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
