/*
 * Edits one sale detail row (dr_edit). Shown copies the row into the text boxes, the TextChanged
 * handlers keep quantity, discount, actual price and amount consistent while typing, and DoOK
 * writes the values back and closes with OK. dSendType records which of discount, price or amount
 * has focus, so that only that box's handler recalculates the others and the handlers do not feed
 * back into each other. Owner is cast to frmMainWin: Load subscribes to its weighing event and
 * applies permissions, and FormClosed unsubscribes. The two price-change buttons send the new
 * actual price to the services, either as a permanent goods price or as a today-only adjustment,
 * and then save the row through DoOK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Security.Cryptography;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using AForge.Video.DirectShow;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace POS
{
    /// <summary>
    /// 设置明细行的数量，折扣等参数
    /// </summary>
    public partial class frmSetDataRowEdit : BaseForm.BaseForm
    {
        /// <summary>
        /// Row being edited. Load, DoOK and the price buttons read it directly, so the caller must
        /// set it before the form loads.
        /// </summary>
        public DataRow dr_edit = null;

		public delegate void SetWeighQty(decimal dQty);
		public SetWeighQty setWeighQty;
        /// <summary>
        /// True only when Load finds the item in ProductK with FPriceMode = 1 and isuse strictly
        /// between 0 and 3. Only then does A_SetWeighQty accept scale readings.
        /// </summary>
        bool bGetWeighQty = false;

        /// <summary>
        /// Identifies the box that is driving the recalculation: 1 is discount, 2 is actual price,
        /// 3 is amount and 0 is none. Enter handlers set it and Leave handlers reset it to 0.
        /// </summary>
        int dSendType = 0;
        //是否进位
        public bool Bl = false;

        /// <summary>
        /// Overlay shown over pnl_From while the price-change buttons call the services. Their
        /// finally blocks hide it, including on early returns.
        /// </summary>
        private Loading.OpaqueCommand cmd = new Loading.OpaqueCommand();

		public frmSetDataRowEdit()
        {
            InitializeComponent();
        }

		private void frmSetDataRowEdit_Load(object sender, EventArgs e)
		{
			(this.Owner as frmMainWin).setWeighQty += new frmMainWin.SetWeighQty(A_SetWeighQty);

			//获取商品明细中无码象但是有FPriceMode为1的的商品：称重的数量Bug
			string sql = "SELECT FItemID FROM ProductK where (isuse > 0) and (isuse < 3) and (FPriceMode = 1) and FItemID = " + CommFunc.ConvertDBNullToString(dr_edit["mFItemID"]);
			// The item ID is appended to the SQL as text. Any returned row marks the item as
			// weighed.
			DataTable dtTemp = DataHelperLocal.GetDataTable(sql);
			if (dtTemp.Rows.Count > 0) bGetWeighQty = true;

			//设置权限【打折】，没权限只显示修改按钮
			if (!(this.Owner as frmMainWin).A_GetRsPos("mOnePr_Agio", false, false, 1))
			{
				// Without the discount right, the discount box is locked and btn_Edit is shown, so
				// btn_Edit_Click can ask for the right again.
				txtFDiscount.Enabled = false;
				btn_Edit.Visible = true;
			}
			//设置权限【金额改单据】，有权限改实际单价和金额，没有权限不能改
			if (!(this.Owner as frmMainWin).A_GetRsPos("mChangeDjBz", false, false, 0))
			{
				// Without the mChangeDjBz right, price and amount are locked. btn_selPrice, which
				// stays visible, can unlock the price after its own check.
				txtFActualPrice.Enabled = false;
				txtFActualAmount.Enabled = false;
			}
		}

		/// <summary>
		/// Handler for the owner's weighing event; readings are ignored unless bGetWeighQty is set.
		/// When SysVar.mFWeightConvert is 1 the reading is doubled, so 0.75 becomes 1.5. Writing
		/// txtFQty fires txtFQty_TextChanged, which recomputes the amount.
		/// </summary>
		public void A_SetWeighQty(decimal dQty)
		{
			if (bGetWeighQty)
			{
				if (SysVar.mFWeightConvert == 1)
				{
					this.txtFQty.Text = (dQty * 2).ToString();
				}
				else
				{
					this.txtFQty.Text = dQty.ToString();
				}
			}
		}
		/// <summary>
		/// Rejects a discount below the row's minpfj, showing a message. For example, with minpfj
		/// 0.8, a discount of 0.75 returns false.
		/// </summary>
		private bool CheckDiscount()
		{
			Decimal dis = CommFunc.ConvertDBNullToDecimal(this.txtFDiscount.Text);
			Decimal Amt = CommFunc.ConvertDBNullToDecimal(this.txtFActualAmount.Text);

			if (dis < CommFunc.ConvertDBNullToDecimal(dr_edit["minpfj"]))
			{
				MessageBox.Show("输入的折扣不能小于最底折扣!");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Runs on Enter in the price or amount box and after a successful price change. Nothing is
		/// saved if CheckDiscount fails.
		/// </summary>
		public override void DoOK()
		{
			//检查折扣是否合法
			if (!CheckDiscount()) return;

			SysFunction sfun = new SysFunction();
			//计算数量
			decimal dqty = Math.Round(CommFunc.ConvertDBNullToDecimal(this.txtFQty.Text), SysVar.iDcPointQty);
			if (Bl) dqty = Math.Round(dqty, SysVar.iDcPointQty);

			decimal dprice = CommFunc.ConvertDBNullToDecimal(this.txtFPrice.Text);      //原价POS价
			decimal dActualPrice = CommFunc.ConvertDBNullToDecimal(this.txtFActualPrice.Text); //实际价
			decimal dDiscount = CommFunc.ConvertDBNullToDecimal(this.txtFDiscount.Text);
			//现在输入金额
			decimal dActualAmount = sfun.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(this.txtFActualAmount.Text));
			
			// BeginEdit and EndEdit group all the column changes into one edit of the row.
			dr_edit.BeginEdit();
			dr_edit["mFQty"] = dqty;
			dr_edit["mFActualPrice"] = dActualPrice;
			dr_edit["mFActualAmount"] = dActualAmount;
			dr_edit["mFPrice"] = dprice;
			// mFAmount uses the original price, and mFDisAmount is the gap to the actual amount.
			// For example, quantity 2, price 10 and amount 16 give mFAmount 20 and mFDisAmount 4.
			dr_edit["mFAmount"] = dqty * dprice;
			dr_edit["mFDiscount"] = dDiscount;
			dr_edit["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(dr_edit["mFAmount"])) - dActualAmount;
			dr_edit["mFRemark"] = this.txtFRemark.Text;
            // The Tag holds the EmID that A_GetEmployee set, or "0" when no employee was found.
            dr_edit["mFEmItemID"] = CommFunc.ConvertDBNullToBtInt(this.txt_Employee.Tag);
			dr_edit.EndEdit();

			DialogResult = DialogResult.OK;
			Close();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys first. Enter (13) does nothing here, and Esc
        /// (27) closes the form without writing to the row.
        /// </summary>
        private void frmPrintBill_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    {
                        break;
                    }
                case 27:
                    {
                        this.Close();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The order of these steps matters. Setting the quantity and price fires recalculations
        /// from half-filled boxes. The stored amount is then written over them; its handler returns
        /// because dSendType is 0. The discount is set last, and its handler is also idle at 0. The
        /// user therefore sees the row's saved values.
        /// </summary>
        private void frmSetDataRowEdit_Shown(object sender, EventArgs e)
        {
            if (dr_edit != null)
            {
                this.txtFCode.Text = CommFunc.ConvertDBNullToString(dr_edit["mFCode"]);
                this.txtFName.Text = CommFunc.ConvertDBNullToString(dr_edit["mFName"]);
                this.txtFSpec.Text = CommFunc.ConvertDBNullToString(dr_edit["ggxh"]);
                this.txtFUnit.Text = CommFunc.ConvertDBNullToString(dr_edit["mUnitName"]);
                this.txtFRemark.Text = CommFunc.ConvertDBNullToString(dr_edit["mFRemark"]);
                //数量
                this.txtFQty.Text = CommFunc.ConvertDBNullToString(dr_edit["mFQty"]);
                //原价
                this.txtFPrice.Text = CommFunc.ConvertDBNullToDecimal(dr_edit["mFPrice"]).ToString();
                //售价
                this.txtFActualPrice.Text = CommFunc.ConvertDBNullToDecimal(dr_edit["mFActualPrice"]).ToString();
                //金额
                this.txtFActualAmount.Text = CommFunc.ConvertDBNullToDecimal(dr_edit["mFActualAmount"]).ToString();
                //折扣
                this.txtFDiscount.Text = CommFunc.ConvertDBNullToDecimal(dr_edit["mFDiscount"]).ToString();
                //导购员
                A_GetEmployee(CommFunc.ConvertDBNullToBtInt(dr_edit["mFEmItemID"]).ToString(),1,false);
                //焦点设置
                this.txtFQty.Focus();
            }
        }

        /// <summary>
        /// Enter moves along the chain quantity, discount, price. Handled stops further processing
        /// of the key.
        /// </summary>
        private void txtFQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                txtFDiscount.Focus();
                txtFDiscount.SelectAll();
                e.Handled = true;
            }
        }

        private void txtFDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                txtFActualPrice.Focus();
                txtFActualPrice.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared KeyPress filter for the quantity, discount, price and amount boxes. It allows
        /// digits, backspace, Enter, one '-' only at the start and one '.'. For example, '-' after
        /// "5" is refused because SelectionStart is 1. The checks look at the whole text, not the
        /// selection, so a '.' is refused even when the selected text contains the existing dot.
        /// </summary>
        private void txtFQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)8) && (e.KeyChar != (char)13) && (e.KeyChar != '-') && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && (((TextBox)sender).SelectionStart != 0 || ((TextBox)sender).Text.IndexOf("-") >= 0))
                e.Handled = true;
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
                e.Handled = true;
        }

        /// <summary>
        /// Also called with null arguments by the other handlers. The amount is the rounded
        /// quantity times the actual price rounded to 4 places. For example, 3 × 2.5 = 7.5 goes
        /// through GetRealAmountRow and is shown with two to four decimals.
        /// </summary>
        private void txtFQty_TextChanged(object sender, EventArgs e)
        {
            //数量
            decimal dqty = Math.Round(CommFunc.ConvertDBNullToDecimal(this.txtFQty.Text), SysVar.iDcPointQty);
			//售价
			decimal dActualPrice = Math.Round(CommFunc.ConvertDBNullToDecimal(this.txtFActualPrice.Text), 4);
			//折扣
			decimal dDiscount = CommFunc.ConvertDBNullToDecimal(this.txtFDiscount.Text);
            //计算金额
            SysFunction sfun = new SysFunction();
			decimal dActualAmount = dqty * dActualPrice;
			txtFActualAmount.Text = sfun.GetRealAmountRow(dActualAmount).ToString("#0.00##");
        }

        private void txtFDiscount_TextChanged(object sender, EventArgs e)
        {
			// This runs only when the user is typing the discount. The actual price becomes
			// discount × original price, so 0.8 × 25 = 20. The price handler then skips its
			// discount step because dSendType is 1.
			if(dSendType == 1)
			{
				//折扣
				decimal dDiscount = CommFunc.ConvertDBNullToDecimal(this.txtFDiscount.Text);
				//原价
				decimal dPrice = CommFunc.ConvertDBNullToDecimal(this.txtFPrice.Text);
				//现价
				this.txtFActualPrice.Text = CommFunc.ConvertDBNullToDecimal(dDiscount * dPrice).ToString();
				//计算数量
				txtFQty_TextChanged(null, null);
			}
		}

		private void txtFActualPrice_TextChanged(object sender, EventArgs e)
		{
			// When the amount is the source, returning here keeps the typed amount from being
			// recalculated out of quantity × price.
			if (dSendType == 3)
				return;

			//现价
			decimal dActualPrice = CommFunc.ConvertDBNullToDecimal(txtFActualPrice.Text);

			//原价
			decimal dPrice = CommFunc.ConvertDBNullToDecimal(this.txtFPrice.Text);
            //计算折扣
            decimal dDis = 1;
            //如果价格不为空
            if (dPrice != 0 &&dSendType==2)
            {
				// When the price is typed, the discount is price / original price rounded to 2, so
				// 18 / 25 = 0.72. The discount handler ignores this write because dSendType is 2,
				// which avoids a loop. A zero original price leaves the discount as it was.
				dDis = Math.Round((dActualPrice / dPrice), 2);
				this.txtFDiscount.Text = CommFunc.ConvertDBNullToDecimal(dDis).ToString();

			}
			//计算数量
			txtFQty_TextChanged(null, null);
		}

		/// <summary>
		/// Marks the price box as the source of edits while it has focus.
		/// </summary>
		private void txtFActualPrice_Enter(object sender, EventArgs e)
        {
			dSendType = 2;
        }

        private void txtFActualPrice_Leave(object sender, EventArgs e)
        {
			dSendType = 0;
        }

        private void txtFDiscount_Enter(object sender, EventArgs e)
        {
			dSendType = 1;
        }

        private void txtFDiscount_Leave(object sender, EventArgs e)
        {
			dSendType = 0;
		}

		/// <summary>
		/// Enter in the price box saves the row.
		/// </summary>
		private void txtFActualPrice_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == 13)
				DoOK();
		}

		/// <summary>
		/// 通过导购员编号获取导购信息
		/// </summary>
		/// <param name="sEmpID">导购员编号或条码</param>
		/// <param name="FItemFlag">1编号 0条码</param>
		private void A_GetEmployee(string sEmpID, int FItemFlag,bool IsShowFlag)
		{
            //清空原先一来的导购员信息
			lbl_Employee.Text = "";
			// Cleared first, so a failed or empty lookup leaves Tag "0" and DoOK stores that.
			this.txt_Employee.Text = "";
			this.txt_Employee.Tag = "0";

			if (sEmpID == "")
				return;

			string sql = "select * from Employee";
			// FItemFlag 0 matches emzdm with quotes doubled. FItemFlag 1 inserts the value
			// unquoted as EmID.
			if (FItemFlag == 0) sql = sql + " where emzdm = '" + sEmpID.Replace("'", "''") + "'";//条码
			if (FItemFlag == 1) sql = sql + " where EmID = " + sEmpID;//内码

			DataTable dt = DataHelperLocal.GetDataTable(sql);
            // Only the first matching row is used. It fills the label with emmc, the box with
            // emzdm and the Tag with EmID.
            if (dt.Rows.Count > 0)
            {
                //获取查询的导购信息
                DataRow dr = dt.Rows[0];
                //显示导购名称
                lbl_Employee.Text = CommFunc.ConvertDBNullToString(dr["emmc"].ToString());
                //显示导购条码
                this.txt_Employee.Text = CommFunc.ConvertDBNullToString(dr["emzdm"].ToString());
                //设置导购内码
                this.txt_Employee.Tag = CommFunc.ConvertDBNullToString(dr["EmID"].ToString());
                
                }
            else
            {
				// Only interactive lookups show the message and return focus to the box.
				if(IsShowFlag)
                {
			  
				MessageBox.Show(this,"没此导购员,请检查!", "提示");
				txt_Employee.Focus();
                }
            }          
        }

		/// <summary>
		/// Enter looks up the typed text as an emzdm code.
		/// </summary>
		private void txt_Employee_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == 13)
			{
				string sEmpID = this.txt_Employee.Text.Trim();
				A_GetEmployee(sEmpID, 0, true);
			}
		}

		private void btn_GetEmployee_Click(object sender, EventArgs e)
		{
		   frmSelEmployee frmsel = new frmSelEmployee();
		   if (frmsel.ShowDialog() == DialogResult.OK)
		   {
			   // A_GetEmployee clears these values at once and refills them from the EmID lookup,
			   // so the box ends up showing emzdm rather than the picked name.
			   this.txt_Employee.Tag = frmsel.FItemID.ToString();
			   this.txt_Employee.Text = frmsel.FName.ToString();

			   A_GetEmployee(frmsel.FItemID.ToString(), 1, true);
		   }
		   // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
		   frmsel.Dispose();
		}

		/// <summary>
		/// Leaving the box repeats the code lookup, so the Tag always matches the box text or is
		/// "0".
		/// </summary>
		private void txt_Employee_Leave(object sender, EventArgs e)
		{
			string sEmpID = this.txt_Employee.Text.Trim();
			A_GetEmployee(sEmpID, 0, true);
		}

	private void frmSetDataRowEdit_FormClosed(object sender, FormClosedEventArgs e)
	{
		(this.Owner as frmMainWin).setWeighQty -= new frmMainWin.SetWeighQty(A_SetWeighQty);
	}

	private void btn_Edit_Click(object sender, EventArgs e)
	{
		// Checks the discount right again with different flags. On success the discount is
		// unlocked and the button is hidden.
		if ((this.Owner as frmMainWin).A_GetRsPos("mOnePr_Agio", true, true, 1))
		{
			this.txtFDiscount.Enabled = true;
			this.btn_Edit.Visible = false;
		}
	}


	private void txtFActualAmount_TextChanged(object sender, EventArgs e)
	{
			// This runs only while the amount is being typed. The price becomes amount / quantity
			// rounded to 2, and the discount becomes price / original price. For example, 50 / 3 =
			// 16.67 and 16.67 / 20 = 0.83. A quantity of 0 keeps the old price.
			if (dSendType != 3)
				return;

			decimal dActualAmount = CommFunc.ConvertDBNullToDecimal(txtFActualAmount.Text);

			decimal dQty = CommFunc.ConvertDBNullToDecimal(txtFQty.Text);

			decimal dActualPrice = CommFunc.ConvertDBNullToDecimal(txtFActualPrice.Text);
			if(dQty != 0)
			{
				dActualPrice = Math.Round((dActualAmount / dQty), 2);
				// The price handler returns here because dSendType is 3. The discount write that
				// follows is ignored because dSendType is not 1.
				this.txtFActualPrice.Text = dActualPrice.ToString();
			}

			//原价
			decimal dPrice = CommFunc.ConvertDBNullToDecimal(this.txtFPrice.Text);
			//计算折扣
			decimal dDis = 1;
			//如果价格不为空
			if (dPrice != 0 && dSendType == 3)
			{
				dDis = Math.Round((dActualPrice / dPrice), 2);
				this.txtFDiscount.Text = CommFunc.ConvertDBNullToDecimal(dDis).ToString();
			}
	}

		private void txtFActualAmount_Enter(object sender, EventArgs e)
		{
			dSendType = 3;
		}
		private void txtFActualAmount_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == 13)
				DoOK();
		}
		private void txtFActualAmount_Leave(object sender, EventArgs e)
		{
			dSendType = 0;
		}

	private void btnEditAmount_Click(object sender, EventArgs e)
	{
		// A successful check unlocks both amount and price, since each is derived from the other.
		if ((this.Owner as frmMainWin).A_GetRsPos("mChangeDjBz", true, true, 1))
		{
			this.txtFActualAmount.Enabled = true;
				this.txtFActualPrice.Enabled = true;
				this.btnEditAmount.Visible = false;
		}
	}

	/// <summary>
	/// Saves the actual price as the item's permanent selling price, then saves the row.
	/// </summary>
	private void btnChangePriceLong_Click(object sender, EventArgs e)
	{
			//检查折扣是否合法
			if (!CheckDiscount()) return;

			// An mFItemID of 1 is refused.
			if (CommFunc.ConvertDBNullToBtInt(dr_edit["mFItemID"]) == 1)
			{
				MessageBox.Show("无码商品不能修改！");
				return;
			}

			cmd.ShowOpaqueLayer(this.pnl_From, 125, true);

			try
			{
				//读取基础数据
				string sqlGoods = @"select ProductK.FItemID, ProductK.FCorpID,ProductK.prlbID as FClassID,
                ProductK.prmc as FName,ProductK.prtm as FCode, ProductK.ggxh as FSpec,ProductLb.lb_mc as FClassName,
                ProductK.UnitName as FUnitName, ProductK.lsj as FPosPrice, ProductK.vipdj as FVipPrice,
                0 as FUserID,ProductK.jhj as FPurPrice,ProductK.prcd as FHome,1 as FChangPrice,
                ProductK.integral as FPoint from ProductK INNER JOIN 
                ProductLb ON ProductK.prlbID = ProductLb.LB_ID where ProductK.FItemID = {0}";

				// This single item's goods record, with its class name, is read from the local
				// database.
				sqlGoods = string.Format(sqlGoods, CommFunc.ConvertDBNullToBtInt(dr_edit["mFItemID"]));

				DataTable dt1 = DataHelperLocal.GetDataTable(sqlGoods);
				if (dt1.Rows.Count == 0)
				{
					MessageBox.Show("数据未保存成功！");
					return;
				}
				//获取当前商品
				DataRow dr1 = dt1.Rows[0];
				// These fields are replaced before the upload: FPosPrice takes the actual price,
				// and FCorpID and FUserID take the session values.
				dr1["FCorpID"] = SysVar.iCorpID;
				dr1["FPosPrice"] = CommFunc.ConvertDBNullToDecimal(txtFActualPrice.Text);//售价
				dr1["FUserID"] = SysVar.iUserID;
				dr1.EndEdit();

				//上传基础数据
				DataSet dsResult = SysWcfSevice.SetPosGoodData(dt1);

				if (dsResult != null)
				{
					//本地更新
					SysGoodsService.SetPosBase_Goods(dsResult, 1, false);
					//取得基础数据
					DataTable dtGoods = dsResult.Tables[0];
					if (dtGoods.Rows.Count == 0)
					{
						MessageBox.Show("数据未保存成功！");
						return;
					}

					// FState is set to 0 on every local y_AdjPriceDetail row for this item.
					sqlGoods = "Update y_AdjPriceDetail Set FState = 0 where FGoodID = {0}";
					sqlGoods = string.Format(sqlGoods, CommFunc.ConvertDBNullToBtInt(dr_edit["mFItemID"]));

					DataHelperLocal. ExecuteSQL(sqlGoods);

					// The new price becomes the original price, so DoOK's mFAmount uses it. For
					// example, quantity 2, new price 18 and amount 36 give mFDisAmount 0.
					txtFPrice.Text = txtFActualPrice.Text;

					this.DoOK();
				}
				else
				{
					MessageBox.Show("未保存成功！");
					return;
				}


			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);

				return;
			}
			finally
			{ 
				cmd.HideOpaqueLayer();
			}
	}

	/// <summary>
	/// Saves the actual price as an adjustment valid only from 00:00:00 to 23:59:59 of the current
	/// day, then saves the row.
	/// </summary>
	private void btnChangePriceThisDay_Click(object sender, EventArgs e)
	{
			//检查折扣是否合法
			if (!CheckDiscount()) return;

			if (CommFunc.ConvertDBNullToBtInt(dr_edit["mFItemID"]) == 1)
			{
				MessageBox.Show("无码商品不能修改！");
				return;
			}

			cmd.ShowOpaqueLayer(this.pnl_From, 125, true);

			try
			{
				string sDate1 = (DateTime.Now).ToString("yyyy-MM-dd") + " 00:00:00";
				string sDate2 = (DateTime.Now).ToString("yyyy-MM-dd") + " 23:59:59";
                DataTable dt1 =SetPosAdjPrice(sDate1, sDate2);

                // SetPosAdjPrice returns null on any exception. In that case nothing is saved and
                // no message is shown.
                if (dt1 != null)
                {
                    SysDataService _SysDataService = new SysDataService();
                    if (!_SysDataService.SetPosBase_AdjPrice(dt1))
                    {
                        MessageBox.Show("数据未保存成功！");
                        return;
                    }

                    txtFPrice.Text = txtFActualPrice.Text;

                    this.DoOK();
                }
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return;
			}
			finally 
			{
				cmd.HideOpaqueLayer(); 
			}
	}

    /// <summary>
    /// 取得调价数据
    /// </summary>
    /// <param name="sDate1"></param>
    /// <param name="sDate2"></param>
    /// <returns></returns>
    private DataTable SetPosAdjPrice(string sDate1, string sDate2)
    {
        // Builds three single-row tables by selecting literal values through the local database.
        // Table1 is the header, with the stock, dates, type 13 and the user. Table2 is the detail,
        // with the item, new and old price and their difference. Table3 holds the stock ID. The
        // result is whatever SysWcfSevice.SetPosAdjPrice returns.
        try
        {
            string sql = @"Select 0 as KInterID,'' as FBillNo,{0} as FStockID,'{1}' as FDate,
                    '{2}' as FDate1,'{3}' as FDate2,13 as FDataType,'前台临时改价' as FRemark,
                    '{4}' as FSystemAppID,{5} as FBillerID,'AdjPrice' as FTBName";

            string sToday = DateTime.Now.ToString("yyyy-MM-dd");
            sql = string.Format(sql, SysVar.iStockID, sToday, sDate1, sDate2,
                SysVar.sSystemAppID, SysVar.iUserID);
            DataTable dt1 = DataHelperLocal.GetDataTable(sql);

            // The old price comes from the row, not the box. The difference is old − new, so 25 −
            // 20 = 5.
            decimal FPrice = CommFunc.ConvertDBNullToDecimal(dr_edit["mFPrice"]);
            decimal FNewPrice = CommFunc.ConvertDBNullToDecimal(txtFActualPrice.Text);
            long FItemID = CommFunc.ConvertDBNullToBtInt(dr_edit["mFItemID"]);
            sql = @"Select {0} as mFItemID,{1} as mFNewPrice,{2} as mFPrice,{3} as mFDifPrice,
                        0 as mFRowNo,0 as mFInterID,'' as mFRemark";

            sql = string.Format(sql, FItemID, FNewPrice, FPrice, FPrice - FNewPrice);

            DataTable dt2 = DataHelperLocal.GetDataTable(sql);

            sql = string.Format("SELECT {0} as stid", SysVar.iStockID);
            DataTable dt3 = DataHelperLocal.GetDataTable(sql);

            DataSet ds = new DataSet();

            // Copies, renamed Table1 to Table3, are the tables placed in the DataSet that is sent.
            DataTable dtTemp1 = dt1.Copy();
            dtTemp1.TableName = "Table1";

            DataTable dtTemp2 = dt2.Copy();
            dtTemp2.TableName = "Table2";

            DataTable dtTemp3 = dt3.Copy();
            dtTemp3.TableName = "Table3";

            ds.Tables.Add(dtTemp1);
            ds.Tables.Add(dtTemp2);
            ds.Tables.Add(dtTemp3);
            return SysWcfSevice.SetPosAdjPrice(ds);
        }
        catch (Exception)
        {
            return null;
            
        }
        
    }

	private void btn_selPrice_Click(object sender, EventArgs e)
	{
		// After the price right is confirmed, the price box is unlocked and focused. Its Enter
		// handler then marks it as the edit source.
		if ((this.Owner as frmMainWin).A_GetRsPos("mChangeDjBz", true, true, 1))
		{
			this.txtFActualPrice.Enabled = true;
			this.txtFActualPrice.SelectAll();
			txtFActualPrice.Focus();
		}
	}
	private void btn_selQty_Click(object sender, EventArgs e)
	{
		// Selects the quantity so the next typed value replaces it.
		txtFQty.SelectAll();
		txtFQty.Focus();
	}
    }
}
