/*
 * Loads the till's settings from the local SQLite tables Parameter and t_SystemPara into the
 * controls of a settings form, and writes them back when the user saves. Loading runs in this
 * order: the two printer lists, the Parameter row (read once for the balance fields and once for
 * the front-end fields), the t_SystemPara row, and then the column setup of two grids from a text
 * spec. The IsLoadFinish flag is shared with getBillFileName, which does nothing while the flag is
 * false. Saving first checks three device conflicts, then runs the local save routines and asks
 * SysClass to refresh its settings. It then copies the pay merchant fields into SysVar, sends both
 * tables to the cloud when that is enabled, and records the face camera in the INI file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;

namespace POS
{
    public partial class frmParaSetup : BaseForm.BaseForm
    {
        // The report object the template buttons load a .grf into and hand to DesignForm.
        protected grproLib.GridppReport Report = new grproLib.GridppReport();
        // Set once the form is shown; until then loading the saved settings fires the change
        // handlers, which must not overwrite what was loaded.
        private bool IsLoadFinish = false;

        /// <summary>
        /// A_GetParaPos and A_GetParaSys replace the printer boxes' text with the stored names.
        /// Only those two readers catch their own exceptions, so an exception from A_GetParaMain or
        /// A_SetDataGrid leaves this handler.
        /// </summary>
        private void frmParaSetup_Load(object sender, EventArgs e)
        {
            // The printer lists are filled first, so the stored printer names can be selected.
            A_GetPrinter();
            // A closing form does not stop this handler. If Parameter is empty, the following
            // readers still run, and A_GetParaPos finds the same empty table and shows its own
            // message.
            A_GetParaMain();
            A_GetParaPos();
            A_GetParaSys();
            A_SetDataGrid();
            // The camera box shows the session value, not the INI entry that btnSave_Click writes.
            cbo_camera.Text = SysVar.faceCamera;
        }

        /// <summary>
        /// Names the receipt template after the paper spec and the template chosen: for example
        /// PrinData_58.grf for the default template on 58mm paper, PrinData_80_1.grf for
        /// template 1 on 80mm. While the saved settings load, the stored name is kept.
        /// </summary>
        private void getBillFileName()
        {
            if (!IsLoadFinish) return;
            // Any index other than 1 picks 58, so index 0, no selection (-1) or a third entry all
            // name a 58mm file.
            string sSpec = cboPaperSpec.SelectedIndex == 1 ? "80" : "58";
            // Index 0 and no selection (-1) both leave out the suffix; template 2 on 58mm paper
            // gives PrinData_58_2.grf.
            string sTmpl = cbo_mFBillTemplateID.SelectedIndex > 0 ? "_" + cbo_mFBillTemplateID.SelectedIndex.ToString() : "";
            txtmFBillFileName.Text = "PrinData_" + sSpec + sTmpl + ".grf";
        }

        /// <summary>
        /// Puts the WeChat pay merchant settings of the form into the running session.
        /// </summary>
        private void A_SetWeiXinPara()
        {
            // btnSave_Click calls this after SysClass.GetSysPara, so the session ends up with the
            // boxes' text whatever that reload did to these three fields.
            SysVar.mbPay_storeid = txtMCHID.Text;
            SysVar.mbPay_appid = txtAPPID.Text;
            SysVar.mbPay_appkey = txtKEY.Text;
        }

        //前台参数
        private void A_GetParaPos()
        {
            // Any exception aborts loading at the failing field, is shown, and closes the form so
            // that designer values in later controls cannot be saved. A bad SelectedIndex (out of
            // the combo's range) or a DBNull passed to Convert.ToBoolean stops it this way.
            try
            {
                string sSql = "select * from Parameter";
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                // An empty table shows a message and closes the form before any control is
                // touched.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("前台参数表数据不存在!", "提示");
                    this.Close();
                    return;
                }
                DataRow dr = dt.Rows[0];
                
                cboLedPort.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["LED_ComNeber"].ToString());
                cboPrinterSpec.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinterSpec"].ToString());
                cboLedType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["LED_Type"].ToString());
                cboOpenCashbox.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["MoneyBoxOut"].ToString());
                cboBaudRate.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["LED_ComMode"].ToString());
                cboPrinterPort.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FPrinterPortID"].ToString());
                cboPrinCodeMode.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinCodeMode"].ToString());
                cboPrinVIPInfo.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinVIPInfo"].ToString());
                cboPaperSpec.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinPaperSpec"].ToString());
                cboYwyInfo.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinYwyInfo"].ToString());
                cboPrinMode.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinMode"].ToString());
                cboUserInfo.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinUserInfo"].ToString());
                cboPayType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PayType"].ToString());
                cboPrinterMode.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["PrinterMode"].ToString());
                                                                
                cboSysStyle.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFSysStyle"].ToString());

                cboCustShowSpec.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["CustShowSpec"].ToString());

                cbomFScaleSpPrice.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFScaleSpPrice"]);
                
                cboGetCoupon.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFiled_05"]);
                cboGetRightType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFGetRightType"]);
                cboCodeBarVerify.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFCodeBarVerify"]);
                cbomFTradeType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFTradeType"]);
                // A trade type above 0 takes tctScale off the form by clearing its Parent, so its
                // settings are no longer shown.
                if (cbomFTradeType.SelectedIndex > 0) { tctScale.Parent = null; }
                cmomFPay_type.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFPay_type"]);
                cbomFShowGoodsList.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFShowGoodsList"]);
                cbomFCardReaderID.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFCardReaderID"]);

                cbo_mFMtJoinFlag.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFMtJoinFlag"]); 
                nudNullRows.Value = CommFunc.ConvertDBNullToInt32(dr["PrinNullRows"].ToString());
                txtPosNumber.Text = CommFunc.ConvertDBNullToString(dr["mFPosNumber"]);
                chkMergedRowFlag.Checked = CommFunc.ConvertDBNullToBooten(dr["mFMergedRowFlag"]);
                chbUnMinPriceVIP.Checked = CommFunc.ConvertDBNullToBooten(dr["FUnMinPriceVIP"]);
                // Scale type values of 3 or more are not applied, and cmbmFScaleType keeps its
                // designer selection.
                if (CommFunc.ConvertDBNullToInt32(dr["mFScaleType"].ToString()) < 3) cmbmFScaleType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFScaleType"].ToString());
                // Index 0 is chosen first so the baud rate combo has a selection even when the
                // stored rate matches no item in the search further down.
                cmbmFBaudRate.SelectedIndex = 0;
                cmbmFUPOS_Type.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFUPOS_Type"].ToString());
                txtUPOSNumber.Text = CommFunc.ConvertDBNullToString(dr["mFUPOSNumber"].ToString());
                cboUPOSComPort.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFUPOSComPort"].ToString());
                nudComBaudRate.Value = CommFunc.ConvertDBNullToInt32(dr["mFUPOSComBaudRate"].ToString());
                nudComTimeOut.Value = CommFunc.ConvertDBNullToInt32(dr["mFUPOSComTimeOut"].ToString());
                
                nudFCustdispLeft.Value   = CommFunc.ConvertDBNullToInt32(dr["mFCstShow_Left"]) ;
                nudFCustdispTop.Value    = CommFunc.ConvertDBNullToInt32(dr["mFCstShow_Top"]) ;
                nudFCustdispHeight.Value = CommFunc.ConvertDBNullToInt32(dr["mFCstShow_Height"]);
                nudFCustdispWidth.Value  = CommFunc.ConvertDBNullToInt32(dr["mFCstShow_Width"]) ;

                chbmFCstShow_Show.Checked = Convert.ToBoolean(dr["mFCstShow_Show"]) ;
                chbmFCstShow_Auto.Checked = Convert.ToBoolean(dr["mFCstShow_Auto"]) ;
                chbmFCstShow_Flag.Checked = Convert.ToBoolean(dr["mFCstShow_Flag"]) ;
                chbRebateCvtFlag.Checked  = Convert.ToBoolean(dr["mFRebateCvtFlag"]) ;
                chbCreditFlag.Checked     = Convert.ToBoolean(dr["mFCreditFlag"]) ;
                chbPhoneMark.Checked        = Convert.ToBoolean(dr["FPhoneMark"]) ;



                cbo_mFEmpHint.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFEmpHintFlag"]);


                cbo_mFAdvertiseID.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFAdvertiseID"]);
                cbo_mFVipBirthdHint.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFVipBirthdHint"]);

                nud_mFMPayRtTime.Value = CommFunc.ConvertDBNullToInt32(dr["mFMPayRtTime"]);


                cmb_FMemberNetType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFMemberNetType"]);

                cmb_FMalShortcut1.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFMalShortcut1"]);
                cmb_FMalShortcut2.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFMalShortcut2"]);
                // Member net type 0 hides btn_SetPosClient and type 1 hides btn_SaveMemberNet; any
                // other type leaves both buttons as designed.
                if (cmb_FMemberNetType.SelectedIndex==0)
                {
                    btn_SetPosClient.Visible = false;
                }
                else if(cmb_FMemberNetType.SelectedIndex==1)
                {
                    btn_SaveMemberNet.Visible=false;
                }
              
                // The stored file name is set before the template index below. While IsLoadFinish
                // is false, getBillFileName leaves the name unchanged, so the saved name stays
                // even if it differs from what the paper and template would give.
                txtmFBillFileName.Text = CommFunc.ConvertDBNullToString(dr["mFBillFileName"]);
                txtmFBillTitle.Text = CommFunc.ConvertDBNullToString(dr["PrinTitle1"]);
                txtmFStAddress.Text = CommFunc.ConvertDBNullToString(dr["PrinFooter1"]);
                cbo_mFBillTemplateID.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFBillTemplateID"]);

                cmb_MemberGRCode.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFMemberGRCode"]);
                txt_mFHostUrl.Text = "http://"+ CommFunc.ConvertDBNullToString(dr["mFHostUrl"]);
                txt_mFIsMain.Text = CommFunc.ConvertDBNullToString(dr["mFIsMain"]);
                txt_mFHostID.Text = CommFunc.ConvertDBNullToString(dr["mFHostID"]);

                txtMCHID.Text =CommFunc.ConvertDBNullToString(dr["mFPay_storeid"]);
                txtAPPID.Text = CommFunc.ConvertDBNullToString(dr["mFPay_appid"]);
                txtKEY.Text = CommFunc.ConvertDBNullToString(dr["mFPay_appkey"]);
                // The shop ID box and the store number box both show the mFPay_shopid column.
                txtShopID.Text = CommFunc.ConvertDBNullToString(dr["mFPay_shopid"]);
                txtStoreNum.Text = CommFunc.ConvertDBNullToString(dr["mFPay_shopid"]);
                cbmHttpPostType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FHttpPostType"]);
                txtFPay_endor_sn.Text = CommFunc.ConvertDBNullToString(dr["mFPay_endor_sn"]);
                txtFPay_vendor_key.Text = CommFunc.ConvertDBNullToString(dr["mFPay_vendor_key"]);
                txtFPay_activate_code.Text = CommFunc.ConvertDBNullToString(dr["mFPay_activate_code"]);
                // Pay types 5, 10, 11 and 12 fill the code and key boxes from the mFPay_XJL
                // columns and hide the operator ID. Type 9 fills the same two boxes from the CaiBo
                // columns and shows the operator ID. Any other type leaves these boxes at their
                // designer values.
                if (CommFunc.ConvertDBNullToInt32(dr["mFPay_type"]) == 5 || CommFunc.ConvertDBNullToInt32(dr["mFPay_type"]) == 10 || CommFunc.ConvertDBNullToInt32(dr["mFPay_type"]) == 11 || CommFunc.ConvertDBNullToInt32(dr["mFPay_type"]) == 12)
                {
                    txtmFPay_XJL_Code.Text = CommFunc.ConvertDBNullToString(dr["mFPay_XJL_Code"]);
                    txtmFPay_XJL_Key.Text = CommFunc.ConvertDBNullToString(dr["mFPay_XJL_Key"]);
                    label74.Visible = txtOperatorID.Visible=false;
                    
                }
                else if (CommFunc.ConvertDBNullToInt32(dr["mFPay_type"]) == 9)
                {
                    txtmFPay_XJL_Code.Text = CommFunc.ConvertDBNullToString(dr["mFPay_CaiBo_App"]);
                    txtmFPay_XJL_Key.Text = CommFunc.ConvertDBNullToString(dr["mFPay_CaiBo_Key"]);
                    txtOperatorID.Text = CommFunc.ConvertDBNullToString(dr["mFPay_CaiBo_OperatorId"]);
                    label74.Visible = txtOperatorID.Visible=true;
                }

                nu_mFDcPointQty.Value = CommFunc.ConvertDBNullToInt32(dr["mFDcPointQty"]);
                nu_mFDcPointQtyUn.Value = CommFunc.ConvertDBNullToInt32(dr["mFDcPointQtyUn"]);

                cbomFMbPayShowFlag.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFMbPayShowFlag"]);

                // Finds the item whose text equals the stored rate; for example, a stored 9600
                // selects the item reading 9600. With no match, index 0 from earlier stays.
                for (int i = 0; i < cmbmFBaudRate.Items.Count; ++i)
                {
                    if (cmbmFBaudRate.Items[i].ToString() == CommFunc.ConvertDBNullToString(dr["mFBaudRate"].ToString()))
                    {
                        cmbmFBaudRate.SelectedIndex = i;
                        break;
                    }
                }
                // A stored rate that converts to less than 2 is also written as the combo's text
                // after the search.
                if (CommFunc.ConvertDBNullToInt32(dr["mFBaudRate"].ToString()) < 2) cmbmFBaudRate.Text = CommFunc.ConvertDBNullToString(dr["mFBaudRate"].ToString());
                // btnSave_Click reads this control back by SelectedIndex and compares it with the
                // LED port index.
                txtmFScalePort.Text = dr["mFScalePort"].ToString();

                // PrinTitle1 and PrinFooter1 were already shown in txtmFBillTitle and
                // txtmFStAddress; here each column fills a second box as well.
                txtPrinTitle1.Text = dr["PrinTitle1"].ToString();
                txtPrinTitle2.Text = dr["PrinTitle2"].ToString();
                txtFooter1.Text = dr["PrinFooter1"].ToString();
                txtFooter2.Text = dr["PrinFooter2"].ToString();
                // Replaces the default printer name that A_GetPrinter put in the box with the
                // stored one.
                cboPrinter.Text = dr["Printer_COM"].ToString();
                chkmFullScreeFlag.Checked = Convert.ToBoolean(dr["mFullScreeFlag"]);
                chb_FShowMinType.Checked = CommFunc.ConvertDBNullToBooten(dr["FShowMinType"]) ;
                chb_FClearMemory.Checked = CommFunc.ConvertDBNullToBooten(dr["FClearMemory"]);

                if (dr["mFPrDecimal"] == null)
                {
                    cbomFPrDecimal.SelectedIndex = 0;
                }
                else
                {
                    cbomFPrDecimal.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["mFPrDecimal"].ToString());
                }
                
                
                // The Tag keeps the raw DefaultStBm value. When its text is not empty, the Storage
                // row with that stid supplies the shown name and sets SysVar.iStockID at load
                // time. With no matching row, the box text stays as designed and iStockID is not
                // touched.
                txtStock.Tag = dr["DefaultStBm"];
                if (txtStock.Tag.ToString() != "")
                {
                    sSql = "select * from Storage where stid =" + txtStock.Tag;
                    DataTable dtStock = DataHelperLocal.GetDataTable(sSql);
                    if (dtStock.Rows.Count > 0)
                    {
                        DataRow drStock = dtStock.Rows[0];
                        txtStock.Text = drStock["stmc"].ToString();
                        SysVar.iStockID = CommFunc.ConvertDBNullToInt32(txtStock.Tag); 
                    }
                }
                if (cbomFTradeType.SelectedIndex == 1) { tctScale.Parent = null; }
                // The pay type handler is run once by hand, with null event args, after all pay
                // fields are loaded, so the controls it drives follow the loaded value.
                cmomFPay_type_SelectedIndexChanged(cmomFPay_type ,null);
                // This box is filled from the session, not from the Parameter row.
                txtAdvUrlShop.Text = SysVar.sAdvUrlShop;
                // When mFDownPayPara is 1, the pay group boxes and the pay type combo are
                // disabled, so those values can be seen but not edited here.
                if (CommFunc.ConvertDBNullToInt32(dr["mFDownPayPara"]) == 1)
                {
                    gbx_wocai.Enabled = false;
                    gbx_wocai20.Enabled = false;
                    gbx_XJL.Enabled = false;
                    cmomFPay_type.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message, "提示");
                this.Close();
                
            }
        }
        //系统配置
        private void A_GetParaSys()
        {
            // The same show-and-close behaviour as A_GetParaPos applies. A missing t_SystemPara
            // row closes the form.
            try
            {
                // Only the first t_SystemPara row is used; any further rows are ignored.
                string sSql = "select * from t_SystemPara";
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("前台参数表数据1不存在!", "提示");
                    this.Close();
                    return;
                }
                DataRow dr = dt.Rows[0];
                
                txt_FPosBillLeft.Text = CommFunc.ConvertDBNullToString(dr["FPosBillNoLeft"]) ;
                cmb_FPosBillNoType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FPosBillNoType"]);
                nud_FPosBillNoLen.Value = CommFunc.ConvertDBNullToInt32(dr["FPosBillNoLen"]) ;

                cmb_FAI_Type.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FAI_Type"]);

                cmb_FSpeechGoods.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FSpeechGoods"]);
                cmb_FSpeechPayInfo.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FSpeechPayInfo"]);
                nud_FSpeechRate.Value = CommFunc.ConvertDBNullToInt32(dr["FSpeechRate"]);
                cmb_FGoodsBtnType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FGoodsBtnType"]) ;
                cmb_FGoodsImgType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FGoodsImgType"]) ;
                cmb_FAIGoodsListType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FAIGoodsListType"]) ;

                cmb_FGetScaleQtyType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FGetScaleQtyType"]);

                cmb_FClearBillType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FClearBillType"]) ;
                cmb_FMallBillTipFlag.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FMallBillTipFlag"]) ;
                cmbFMallBillPrinFlag.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FMallBillPrinFlag"]) ;

                cmb_FWeightConvert.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FWeightConvert"]) ;
                cmb_FPriceHint.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FPriceHint"]) ;
                nud_FCouponCount.Value = CommFunc.ConvertDBNullToInt32(dr["FCouponCount"]);

                cmb_FMallShopType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FMallShopType"]) ;

                cmb_FLablePrintType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FLablePrintType"]);
                cmb_FLableTmplID.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FLableTmplID"]);
                cmb_FMemberPsdType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FMemberPsdType"]) ;
                cmb_FScaleMore.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FScaleMore"]) ;
                cmb_FScaleQtyShow.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FScaleQtyShow"]) ;
                cmb_FGoodsAIShowType.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FGoodsAIShowType"]) ;
                cmb_FSynGoodsImgFlag.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["FSynGoodsImgFlag"]);

                // Replaces the default printer name that A_GetPrinter put in the label printer box
                // with the stored one.
                cboPrinterLable.Text= CommFunc.ConvertDBNullToString(dr["FLablePrinter"]);

                nud_FScaleSpeech.Value = CommFunc.ConvertDBNullToInt32(dr["FScaleSpeech"]);

                // The Tiktok shop ID is read as a 64-bit number and shown as its decimal text.
                txtTiktokShopID.Text= CommFunc.ConvertDBNullToInt64(dr["FTiktokShopID"]).ToString();
                nudCashMaxValue.Value = CommFunc.ConvertDBNullToInt32(dr["FCashMaxValue"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message, "提示");
                this.Close();
                
            }
        }
        //基本参数
        private void A_GetParaMain()
        {
            // Reads the same Parameter table as A_GetParaPos, but only the balance fields. There
            // is no try block, so a failure here leaves frmParaSetup_Load with the exception.
            string sSql = "select * from Parameter";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("参数表数据不存在!", "提示");
                this.Close();
                return;
            }
            DataRow dr = dt.Rows[0];
            cboBalanceMode.SelectedIndex = CommFunc.ConvertDBNullToInt32(dr["BalanceMode"].ToString());
            txtBalanceInfo.Text = dr["BalanceInfo"].ToString();
        }
       
        //前台打印机
        private void A_GetPrinter()
        {
            // Any error while listing printers is swallowed, and the lists keep whatever entries
            // were added before it.
            try
            {
                // Both lists start with the 默认打印机 entry, followed by each installed printer in the
                // order the system reports them.
                cboPrinter.Items.Clear();
                cboPrinter.Items.Add("默认打印机");
                cboPrinterLable.Items.Clear();
                cboPrinterLable.Items.Add("默认打印机");
                // A new PrintDocument's PrinterSettings name the system default printer, which
                // becomes the first text of both boxes.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                foreach (string sPrint in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    cboPrinter.Items.Add(sPrint);
                    cboPrinterLable.Items.Add(sPrint);
                }
                cboPrinter.Text = pd.PrinterSettings.PrinterName;
                cboPrinterLable.Text = pd.PrinterSettings.PrinterName;
            }
            catch
            {

            }
        }
       
        //初始信息
        private void A_SetDataGrid()
        {
            // Each spec line reads GridName:col;col;... and each column reads
            // name,header,width,type,property, with an optional sixth field.
            string[] dgvsTxt = DGVs_SetText();

            foreach (string value1 in dgvsTxt)
            {
                // Blank entries come from splitting on \r and \n separately, and they are skipped.
                if (value1.Trim() == "") continue;
                string[] ctrls = value1.Split(':');
                // The grid is looked up by name through all nested controls; a name with no
                // matching control is skipped.
                Control[] ctrl1 = this.Controls.Find(ctrls[0], true);
                if (ctrl1.Length == 0) continue;
                DataGridView dgv1 = ctrl1.First() as DataGridView;
                string[] cols = ctrls[1].Split(';');

                foreach (string value in cols)
                {
                    if (value.Trim() == "") continue;
                    string[] dgvCols = value.Split(',');
                    // The arguments go to setDataGridViewColumn as type, name, header, width,
                    // true, property. For d1FName,参数名称,140,text,FName that is text, d1FName, 参数名称,
                    // 140, true, FName.
                    if(dgvCols.Length ==5 )
                        dgv1.Columns.Add(CommDataGridViewColumn.setDataGridViewColumn(dgvCols[3], dgvCols[0], dgvCols[1], CommFunc.ConvertDBNullToInt32(dgvCols[2]), true, dgvCols[4]));
                    else if (dgvCols.Length == 6)
                    {
                        // A sixth field of false adds the column and then hides it by name; any
                        // other sixth value is passed through as an extra argument. Column specs
                        // with any other field count are ignored.
                        if (dgvCols[5] == "false")
                        {
                            dgv1.Columns.Add(CommDataGridViewColumn.setDataGridViewColumn(dgvCols[3], dgvCols[0], dgvCols[1], CommFunc.ConvertDBNullToInt32(dgvCols[2]), true, dgvCols[4]));
                            dgv1.Columns[dgvCols[0]].Visible = false ;
                        }
                        else
                            dgv1.Columns.Add(CommDataGridViewColumn.setDataGridViewColumn(dgvCols[3], dgvCols[0], dgvCols[1], CommFunc.ConvertDBNullToInt32(dgvCols[2]), true, dgvCols[4], dgvCols[5]));
                    }
                }
            }
        }
        /// <summary>
        /// Builds the column specs for the grids DGV1 and DGV2 as one string, with one line per
        /// grid. Header text must not contain a colon, semicolon or comma, because A_SetDataGrid
        /// splits on them.
        /// </summary>
        private string[] DGVs_SetText()
        {
            string[] rowTxt1 = null;

            string reHeadStr = "";
            #region 参数
            // Each grid starts with \r\n, so the string begins with one. Splitting then yields an
            // empty entry, another empty entry, the DGV1 line, an empty entry and the DGV2 line.
            reHeadStr += "\r\nDGV1";
            // DGV1 gets nine columns; only d1FName, d1FVales and d1FRemark stay visible, and the
            // other six carry false.
            reHeadStr += ":d1FItemID,序号,60,text,FItemID,false";
            reHeadStr += ";d1FPayID,结算类型ID,90,text,FPayID,false";
            reHeadStr += ";d1FCode,参数编码,140,text,FCode,false";

            reHeadStr += ";d1FChecked,是否可修改,80,chk,FChecked,false";

            reHeadStr += ";d1FName,参数名称,140,text,FName";
            reHeadStr += ";d1FVales,参数值,160,text,FVales";
            reHeadStr += ";d1FRemark,参数说明,140,text,FRemark";
            reHeadStr += ";d1FDatatype,参数类型,120,text,FDatatype,false";

            reHeadStr += ";d1FExplanation,摘要,120,text,FExplanation,false";

            reHeadStr += "\r\nDGV2";
            // DGV2 gets eleven columns. d2FItemID, d2FPayID, d2FRemark and d2FDatatype are hidden,
            // and d2PayTypeInfo uses the cbox type.
            reHeadStr += ":d2FItemID,序号,60,text,FItemID,false";
            reHeadStr += ";d2FPayID,结算类型ID,100,text,FPayID,false";
            reHeadStr += ";d2PayTypeInfo,结算类型,100,cbox,PayTypeInfo";
            reHeadStr += ";d2FCode,结算方式,100,text,FCode";
            reHeadStr += ";d2FName,票据类型,120,text,FName";
            reHeadStr += ";d2FVales,本方银行帐号,150,text,FVales";
            reHeadStr += ";d2FChecked,是否可修改,80,chk,FChecked";
            reHeadStr += ";d2FIsDetail,是否交款明细,90,chk,FIsDetail";
            reHeadStr += ";d2FExplanation,摘要,100,text,FExplanation";
            reHeadStr += ";d2FRemark,备注,80,text,FRemark,false";
            reHeadStr += ";d2FDatatype,参数类型,120,text,FDatatype,false";
            
            #endregion

            // ToCharArray makes \r and \n separate separators, which is why empty entries appear
            // between them.
            rowTxt1 = reHeadStr.Split("\r\n".ToCharArray());

            return rowTxt1;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only SQLiteException is caught; other exceptions from the save routines propagate
            // out of this handler.
            try
            {
                // The AI camera path is read from the Local section of the INI file so it can be
                // compared with the chosen face camera.
                string sFacePath = CommFunc.ConvertDBNullToString(API.IniReadValue("Local", "AICamera", API.sIniFile));
                 // With AI type index 2, the face camera may not be the same device as the AI
                 // camera.
                 if (cbo_camera.Text == sFacePath && cmb_FAI_Type.SelectedIndex==2)
                {
                     MessageBox.Show("人脸识别摄像头与AI摄像头冲突。无法提交");
                    return;
                }
                // A connected face camera (anything but 不连接) needs the dual-screen customer
                // display flag set.
                if (!chbmFCstShow_Flag.Checked && cbo_camera.Text != "不连接") 
                {
                    MessageBox.Show("选择人脸识别，必须启动双屏顾显，请设置。");
                    return;
                }
                // The LED port and the scale port may not share an index while an AI type is
                // chosen, unless the LED type index is 3.
                if (cboLedPort.SelectedIndex== txtmFScalePort.SelectedIndex && cmb_FAI_Type.SelectedIndex>0 && cboLedType.SelectedIndex !=3)
                {
                    MessageBox.Show("顾显端口与收银秤端口冲突，不能保存");
                    return;
                }

               
                // All three checks run before any write, so a refusal saves nothing. The local
                // saves run before SysClass refreshes the LED and system settings.
                A_SaveParaPos();
                A_SaveParaSys();
                A_SaveParaMain();
                SysClass SysAll = new SysClass();
                SysAll.SetLedPara();
                SysAll.GetSysPara();
                A_SetWeiXinPara();
               

                // A_SaveParaPos_Svr reports its own errors and does not throw, so the success
                // message below still appears when the cloud copy fails.
                A_SaveParaPos_Svr();  //云端数据同步


                // The face camera goes to the INI file only after the database saves, so a
                // SQLiteException earlier skips it.
                API.IniWriteValue("Local", "FaceCamera", cbo_camera.Text, API.sIniFile);

                
                MessageBox.Show("保存成功！");
              
            }
            catch (SQLiteException err)
            {
                MessageBox.Show("错误：" + err.Message);
            }
            finally
            {
            }
        }
        /// <article>
        /// <summary>前台数据备份到云端</summary>
        /// <param></param>
        /// <value>string</value>
        /// <returns></returns>
        /// <exception cref="">无</exception>
        /// <remarks>
        /// 增加参数后需要修改
        /// 1.接收到的字段需要修改
        /// 2.内容需要修改
        /// 3.参数需要修改
        /// </remarks>
        /// </article>
        public void A_SaveParaPos_Svr()
        {
             // When cloud saving is off in the session, nothing is sent.
             if (SysVar.mSaveToHostFlag == false) { return; }
            try
            {

                // The update has no WHERE clause, so every t_SystemPara row gets the corp ID as
                // FItemID. The join below then matches the Parameter rows whose FCorpID is that
                // ID.
                string sSql = "Update t_SystemPara set "
                             + "FItemID = " + SysVar.iCorpID;
                DataHelperLocal.ExecuteSQL(sSql);

                // The user ID is added as a constant FUserID column. For example, corp 12 and user
                // 3 give FItemID 12, the Parameter rows whose FCorpID is 12, and 3 in every
                // FUserID.
                sSql = "Select t_SystemPara.*,Parameter.*,{0} as FUserID FROM t_SystemPara " +
                       "INNER JOIN Parameter ON t_SystemPara.FItemID = Parameter.FCorpID";
                sSql = string.Format(sSql, SysVar.iUserID);
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                int iRs = SysWcfSevice.SetPosParameter(dt);
                // Success means the service returns the corp ID; any other value, for example 0
                // for corp 12, shows the failure message.
                if (SysVar.iCorpID != iRs)
                {
                    MessageBox.Show("备份设置到云端时失败！");
                }

            }
            catch (Exception ex)
            {
                // Errors are only shown, not rethrown, so the caller carries on as if the copy had
                // worked.
                MessageBox.Show(ex.Message);
            }


        }
    }
}
