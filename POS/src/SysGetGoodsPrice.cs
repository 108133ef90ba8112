/*
 * Works out the unit price of each point-of-sale line from the local SQLite store, covering price
 * adjustments, member card prices, tiered discount promotions, trade-in ("换购") offers, second-item
 * discounts, bundle quantities and order cashback. GetActualPrice is the main per-row path: it
 * takes GetVipPrice or GetAdjustPrice as the base, lowers it through GetSpPrice12 (goods, then
 * brand, then class, then store-wide helpers), passes it through GetSpPrice_Qty, writes price and
 * amount columns back into the row and then applies the minpfj floor. GetConvertBuy and
 * GetConvertBuy_More add trade-in offers on rows that are already priced, and GetAmountBack
 * spreads an order-level cashback over a scratch table. Promotion lookups share one date, time and
 * weekday filter and are switched on by the SysVar.aType_Range flag cube, while GetAdjustPrice
 * consults adjustments only once SysVar.bAdjustPriceFlag is set.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Static helpers with no fields of their own; they read and write SysVar values such as the
    /// flags, store and corp ids, and the running price log sGetPriceLog.
    /// </summary>
    class SysGetGoodsPrice
    {
        //商品调价 应用
        public static void GetAdjPriceAll()
        {
            // Rebuilds every product's POS and VIP price in one batch: first FPosPrice is reset to
            // lsj and FVipPrice to vipdj, then active adjustments are laid over them.
            // y_AdjPrice_Made is a scratch table emptied before each pass; per goods it holds the
            // highest MEntryID among FState 1 rows whose start/end window contains local time for
            // this store and corp, so the latest adjustment wins. Datatype 13 rows feed FPosPrice
            // and datatype 14 rows feed FVipPrice, and goods with no active row keep the reset
            // price.
            try
            {
                string strSql = @"Update ProductK Set FPosPrice = lsj,FVipPrice = vipdj;
                Delete from y_AdjPrice_Made;
                Insert into y_AdjPrice_Made(MEntryID,FGoodID)
                SELECT Max(MEntryID) as MEntryID,FGoodID from y_AdjPriceDetail where (FState = 1) and FStarTime <= datetime('now','localtime')
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FDatatype = 13 Group by FGoodID;
                Update y_AdjPrice_Made Set FPosPrice = (Select FPrice from y_AdjPriceDetail where y_AdjPriceDetail.MEntryID = y_AdjPrice_Made.MEntryID);
                Update ProductK Set FPosPrice = (Select FPosPrice from y_AdjPrice_Made where ProductK.FItemID = y_AdjPrice_Made.FGoodID)
                where FItemID In (Select FGoodID from y_AdjPrice_Made);
                Delete from y_AdjPrice_Made;
                Insert into y_AdjPrice_Made(MEntryID,FGoodID)
                SELECT Max(MEntryID) as MEntryID,FGoodID from y_AdjPriceDetail where (FState = 1) and FStarTime <= datetime('now','localtime')
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FDatatype = 14 Group by FGoodID;
                Update y_AdjPrice_Made Set FVipPrice = (Select FPrice from y_AdjPriceDetail where y_AdjPriceDetail.MEntryID = y_AdjPrice_Made.MEntryID);
                Update ProductK Set FVipPrice = (Select FVipPrice from y_AdjPrice_Made where ProductK.FItemID = y_AdjPrice_Made.FGoodID)
                where FItemID In (Select FGoodID from y_AdjPrice_Made);";
                // {0} and {1} appear in both passes, so one Format call puts the store and corp id
                // into all four selects.
                strSql = string.Format(strSql, SysVar.iStockID, SysVar.iCorpID);
                strSql = DataHelperLocal.ExecuteSQL(strSql);
            }
            catch (Exception ex)
            {
                // Errors are only shown in a message box and not rethrown, so callers cannot tell
                // whether the refresh ran.
                MessageBox.Show(ex.Message);
            }
        }

        //获取销售价格【消费者销售价格】
        public static decimal GetActualPrice(System.Data.DataRow dr_pos, long hMemberID, int hFType)
        {
            // The row must carry the class, brand, goods, quantity, list price, previous actual
            // price and previous quantity columns read here.
            long hFClassID = CommFunc.ConvertDBNullToInt64(dr_pos["mlb_ID"]);
            long mPrB_ID = CommFunc.ConvertDBNullToInt64(dr_pos["mPrB_ID"]);
            long hFItemID = CommFunc.ConvertDBNullToInt64(dr_pos["mFItemID"]);
            decimal hQty = CommFunc.ConvertDBNullToDecimal(dr_pos["mFQty"]);
            //零售价
            decimal hPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFPrice"]);
            decimal mFActualPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualPrice"]);
            decimal mFLastQty = CommFunc.ConvertDBNullToDecimal(dr_pos["mFLastQty"]);
            
            //销售价格 = 零售价
            decimal iActualPrice = hPrice;
            // Members (hMemberID > 0) and walk-in buyers follow the same steps but differ in the
            // base price and in the buyer id, 2 or 1, passed to the promotion lookups.
            if (hMemberID > 0)
            {

                // The price is recomputed unless hFType is 3 and the quantity has not dropped
                // below mFLastQty; in that case the stored mFActualPrice is kept. Example: hFType
                // 3 with mFLastQty 2 keeps the old price at a new quantity of 3 but recomputes at
                // 1.
                if ((hFType != 3) || (hQty < mFLastQty))
                {
                    //获取会员价格
                    iActualPrice = GetVipPrice(hMemberID, hFClassID, mPrB_ID, hFItemID, iActualPrice);
                    //活动折扣（现价）
                    iActualPrice = GetSpPrice12(2, hFClassID, mPrB_ID, hFItemID, hPrice, iActualPrice);
                }
                else
                {
                    iActualPrice = mFActualPrice;
                }
                //满数量折扣
                iActualPrice = GetSpPrice_Qty(2, hFItemID, hQty, iActualPrice);
                
            }
            else
            {
                // For walk-in buyers the base is the active datatype 13 adjustment if there is
                // one, else the list price; GetSpPrice12 can only lower it after that.
                if ((hFType != 3) || (hQty < mFLastQty))
                {
                    //会员调价
                    iActualPrice = GetAdjustPrice(hFItemID, hPrice, 13);

                    //活动折扣（现价）
                    iActualPrice = GetSpPrice12(1, hFClassID, mPrB_ID, hFItemID, hPrice, iActualPrice);
                }
                else
                {
                    iActualPrice = mFActualPrice;
                }
                //满数量折扣
                iActualPrice = GetSpPrice_Qty(1, hFItemID, hQty, iActualPrice);
            }

            //更新折扣率
            if (dr_pos != null)
            {
                SysFunction sysF = new SysFunction();
                decimal iDiscount = 1;
                // The discount ratio is rounded to two places and written only when there is a
                // list price, so with hPrice 0 mFDiscount keeps its old value. Example: hPrice 10
                // and iActualPrice 8.46 give 0.85.
                if (hPrice != 0)
                {
                    iDiscount = Math.Round(iActualPrice / hPrice, 2);
                    dr_pos["mFDiscount"] = iDiscount;
                }
                
                // Price, amount, discount amount and gross amount are rewritten together;
                // mFDisAmount is qty × list price minus whatever GetRealAmountRow returned for qty
                // × actual price.
                dr_pos["mFActualPrice"] = iActualPrice;
                dr_pos["mFActualAmount"] = sysF.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(hQty * iActualPrice));
                dr_pos["mFDisAmount"] = hQty * hPrice - CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualAmount"]);
                dr_pos["mFAmount"] = hQty * hPrice;
                dr_pos["mFReduceAmount"] = 0;
                // Storing the quantity here is what the hFType 3 test above compares against on
                // the next call.
                dr_pos["mFLastQty"] = hQty;

                //最低折扣率限制 
                decimal mFPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFPrice"]);
                decimal mFActualPrice1 = CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualPrice"]);
                decimal mFminpfj = CommFunc.ConvertDBNullToDecimal(dr_pos["minpfj"]);
                // minpfj is a floor on the ratio of actual to list price. Example: list 10, actual
                // 6, minpfj 0.7: 0.6 < 0.7, so the discount becomes 0.7, the price 7, and the
                // amount and discount amount are recomputed. With minpfj 0 a non-negative ratio
                // never triggers it.
                if (mFPrice != 0)
                {
                    if (mFActualPrice1 / mFPrice < mFminpfj)
                    {
                        dr_pos["mFDiscount"] = mFminpfj;
                        dr_pos["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr_pos["mFPrice"]) * mFminpfj;
                        // iActualPrice is refreshed so the returned value includes the floor.
                        iActualPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualPrice"]);
                        dr_pos["mFActualAmount"] = sysF.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(hQty * iActualPrice));
                        dr_pos["mFDisAmount"] = hQty * hPrice - CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualAmount"]);
                    }
                }
            }
            return iActualPrice;
        }
        //换购判断
        public static void GetConvertBuy(System.Data.DataTable dt_pos, System.Data.DataRow dr_pos, long hMemberID)
        {
            // Buyer index 1 for walk-in and 2 for members; it serves both as the third aType_Range
            // index and in the FBuyerID filter, where FBuyerID 0 matches either.
            int hBuyerID = 1;
            if (hMemberID > 0) hBuyerID = 2;
            // Trade-in pricing runs when either the all-buyer slot [5,3,0] or this buyer's slot is
            // 1; otherwise the row is left as it is.
            if ((SysVar.aType_Range[5, 3, 0] != 1) && (SysVar.aType_Range[5, 3, hBuyerID] != 1)) return;
            long hFItemID = CommFunc.ConvertDBNullToInt64(dr_pos["mFItemID"]);            
            // QtyFanXiao counts the units already taken at a trade-in price.
            object value = dt_pos.Compute("sum(mFQty)", "mFPromType = 5");
            decimal QtyFanXiao = CommFunc.ConvertDBNullToDecimal(value);
            decimal hQty = CommFunc.ConvertDBNullToDecimal(dr_pos["mFQty"]);
            decimal hPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFPrice"]);
            decimal hActualPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualPrice"]);

            // mZdAmount sums the actual amounts of every line that is neither 5 nor -5, the spend
            // that a scheme's FMax must not exceed.
            object value_all = dt_pos.Compute("sum(mFActualAmount)", "(mFPromType <> 5) and (mFPromType <> -5)");
            decimal mZdAmount = CommFunc.ConvertDBNullToDecimal(value_all); 
           
            //获取普通反馈
            string sql_master0 = @"SELECT FSchemeID,FItemID,FValue/FMin as FValue,FNumber,FMax,FMin FROM t_SalesPromotion where Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime') and strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) and strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) and ({0} = 1 or FDateDays like '%{6}%') and (FStockID = {1}) and (FState = 1) and (FRangeID = 3) and (FBuyerID = {2} or FBuyerID = 0) and (FTypeID = 5) and (FRangeExt = {3}) and (FMin > {4}) and (FMax <= {5}) Order by FValue LIMIT 0,1";
            // Placeholders: {0} is a weekday column that qualifies the scheme when it equals 1,
            // otherwise FDateDays must contain the day name {6}; {1} store, {2} buyer, {3} goods
            // id matched against FRangeExt, {4} exclusive lower bound on FMin, {5} upper bound on
            // FMax. FValue comes back per unit (FValue/FMin), cheapest first.
            string sql_master = sql_master0;
            // The first pass, with bounds 0 and 999999999, only asks whether any trade-in scheme
            // covers this goods; if none does, the row is not touched.
            string sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, hBuyerID, hFItemID,0,999999999,SysFunction.GetDateDayName());
            System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count == 0) return;
            // -5 marks the row as eligible for trade-in but not priced at it; GetConvertBuy_More
            // re-prices such rows later.
            dr_pos["mFPromType"] = -5;

            // The second pass keeps schemes whose FMin is above the units already on trade-in and
            // whose FMax the other lines' spend reaches.
            sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, hBuyerID, hFItemID, QtyFanXiao, mZdAmount, SysFunction.GetDateDayName());
            System.Data.DataTable dtTemp = DataHelperLocal.GetDataTable(sql);
            if (dtTemp.Rows.Count == 0) return;
            System.Data.DataRow drTemp = dtTemp.Rows[0];

            decimal mValue = CommFunc.ConvertDBNullToDecimal(drTemp["FValue"]);
            // The trade-in applies only if its per-unit value is below the current actual price.
            // Example: FValue 20 with FMin 2 gives 10 per unit, so an actual price of 15 drops to
            // 10, while an actual price of 8 leaves the row at -5.
            if (mValue >= hActualPrice) return;
            hActualPrice = mValue;
            dr_pos["mFPromType"] = 5;
            dr_pos["mFDataType"] = 5;
            // mFPromMaxQty keeps FMin, the count GetConvertBuy_More checks later, and mFPromAmount
            // keeps the spend seen now so a later fall in spend can be detected.
            dr_pos["mFPromMaxQty"] = CommFunc.ConvertDBNullToInt64(drTemp["FMin"]);
            dr_pos["mFSchemeID"] = CommFunc.ConvertDBNullToInt64(drTemp["FSchemeID"]);
            dr_pos["mFPromAmount"] = mZdAmount;
            dr_pos["mFMessage"] = "换购";

            //更新折扣率
            SysFunction sysF = new SysFunction();
            decimal hDiscount = 1;
            if (hPrice != 0)
            {
                // Same two-place discount ratio as in GetActualPrice, skipped when the list price
                // is 0.
                hDiscount = Math.Round(mValue / hPrice, 2);
                dr_pos["mFDiscount"] = hDiscount;
            }

            dr_pos["mFActualPrice"] = mValue;
            dr_pos["mFActualAmount"] = sysF.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(hQty * mValue));
            dr_pos["mFDisAmount"] = hQty * hPrice - CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualAmount"]);
            dr_pos["mFAmount"] = hQty * hPrice;
            dr_pos["mFReduceAmount"] = 0;
            dr_pos["mFLastQty"] = hQty;

            //最低折扣率限制 
            decimal mFPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFPrice"]);
            decimal mFActualPrice1 = CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualPrice"]);
            decimal mFminpfj = CommFunc.ConvertDBNullToDecimal(dr_pos["minpfj"]);
            if (mFPrice != 0)
            {
                // Same floor as in GetActualPrice: the discount, the actual price and the amounts
                // are raised to it.
                if (mFActualPrice1 / mFPrice < mFminpfj)
                {
                    dr_pos["mFDiscount"] = mFminpfj;
                    dr_pos["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr_pos["mFPrice"]) * mFminpfj;
                    dr_pos["mFActualAmount"] = sysF.GetRealAmountRow(hQty * CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualPrice"]));
                    dr_pos["mFDisAmount"] = hQty * hPrice - CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualAmount"]);
                }
            }
        }
        
        //查询商品最低折扣价格
        public static decimal GetGoodMinPrice(long hGoodID)
        {
            // Queried through SysWcfSevice, not the local store; 0 is returned when the call gives
            // null or no row.
            string strSql = string.Format(@"SELECT minpfj FROM ProductK where FItemID={0}",hGoodID);
            System.Data.DataTable dt_t = SysWcfSevice.GetPosDataTableBySql(strSql);
            if (dt_t == null || dt_t.Rows.Count == 0) return 0;
            return CommFunc.ConvertDBNullToDecimal(dt_t.Rows[0]["minpfj"]);
        }

        //商品包邮购买判断
        public static bool GetGoodPackBuy(long hGoodID, long hMemberID)
        {
            int hBuyerID = 1; //标准客户
            if (hMemberID > 0) hBuyerID = 2; //会员客户

            //检查是否有包邮规则
            string strSql = string.Format(@"select * from t_PackMaster where FGoodsID={0}", hGoodID);
            // Returns true when at least one t_PackMaster row names the goods, and false on a null
            // or empty result.
            System.Data.DataTable dt_t = SysWcfSevice.GetPosDataTableBySql(strSql);
            if (dt_t == null || dt_t.Rows.Count == 0) return false;            
            return true;
        }

        //换购判断 (返回Flase为生成订单取消匹配)
        public static bool GetConvertBuy_More(System.Data.DataTable dt_pos, long hMemberID)
        {
            // Last check before an order is produced: trade-in rows are re-priced against the
            // current basket, and false is returned after a message when a scheme's chosen
            // quantity does not match its required count.
            bool hResult = true;
            int hBuyerID = 1;
            if (hMemberID > 0) hBuyerID = 2;

            if     ((SysVar.aType_Range[5, 3, 0] != 1) 
                    && (SysVar.aType_Range[5, 3, hBuyerID] != 1)) return true;

            // With no units at type 5 or -5 there is nothing to check.
            object value = dt_pos.Compute("sum(mFQty)", "mFPromType = 5 or mFPromType = -5");
            decimal QtyFanXiao = CommFunc.ConvertDBNullToDecimal(value);
            if (QtyFanXiao == 0) return true;

            object value_all = dt_pos.Compute("sum(mFActualAmount)", "mFPromType <> 5 and mFPromType <> -5");
            decimal mZdAmount = CommFunc.ConvertDBNullToDecimal(value_all);

            //恢复原促销价格
            System.Data.DataRow[] drs = dt_pos.Select("mFPromType = -5");
            // Each -5 row is fully re-priced (hFType 0 forces GetActualPrice to recompute) and
            // offered the trade-in again, because the spend or the trade-in count may have changed
            // since it was added. Select returns an array, so rows whose type changes here are
            // still visited.
            foreach (System.Data.DataRow dr in drs)
            {
                GetActualPrice(dr, hMemberID, 0);
                GetConvertBuy(dt_pos, dr, hMemberID);
            }
            //检查选购搭配是否符合规则
            string value_str = "";
            drs = dt_pos.Select("mFPromType = 5");
            foreach (System.Data.DataRow dr in drs)
            {
                decimal mValue = CommFunc.ConvertDBNullToDecimal(dr["mFPromAmount"]);
                // A type 5 row whose recorded spend is above the current spend of the other lines
                // gets its normal price recomputed and then whatever GetConvertBuy grants now.
                if (mValue > mZdAmount)
                {
                    //恢复原促销价格
                    GetActualPrice(dr, hMemberID, 0);
                    GetConvertBuy(dt_pos, dr, hMemberID);
                }

                // Scheme id and mFPromMaxQty are read after any re-price. The quantities of all
                // rows sharing that scheme id must add up to mFPromMaxQty. Example: FMin 2 with
                // one row of qty 1 fails, two rows of qty 1 pass.
                long mSchemeID = CommFunc.ConvertDBNullToInt64(dr["mFSchemeID"]);
                value_str = string.Format("mFSchemeID = {0}", mSchemeID);
                decimal hPromMaxQty = CommFunc.ConvertDBNullToDecimal(dr["mFPromMaxQty"]);
                decimal hQty = CommFunc.ConvertDBNullToDecimal(dt_pos.Compute("sum(mFQty)", value_str));
                if (hPromMaxQty != hQty)
                {
                    string sql_ts = string.Format("SELECT FNumber FROM t_SalesPromotion where FSchemeID = {0}",mSchemeID);
                    System.Data.DataTable dt_ts = DataHelperLocal.GetDataTable(sql_ts);
                    // The message and false result need the scheme row to exist locally; if it
                    // does not, the loop goes on.
                    if (dt_ts.Rows.Count > 0)
                    {
                        string sMsg = "换购促销方案编号[" + CommFunc.ConvertDBNullToString(dt_ts.Rows[0]["FNumber"]) + "]选购数量与设定的换购件数不符!";
                        MessageBox.Show(sMsg);
                        hResult = false;
                        // Returns on the first mismatch, so later rows are not checked.
                        return hResult;
                    }
                }
            }
            return hResult;
        }

        //检查商品调价状态
        public static void CheckAdjustPrice()
        {
            // Once the adjustment flag is set, nothing more is checked.
            if (SysVar.bAdjustPriceFlag) return;
            // The newest active datatype 13 MEntryID, regardless of time window, store or corp, is
            // compared with SysVar.mAdjPriceMaxID; only a higher id is stored and leads to
            // SysClass.SetAdjustPriceFlag.
            String strSql = "SELECT Max(MEntryID) as FMaxEntryID FROM y_AdjPriceDetail where (FDatatype = 13) and (FState = 1)";
            System.Data.DataTable dt = DataHelperLocal.GetDataTable(strSql);
            if (dt.Rows.Count > 0)
            {
                System.Data.DataRow dr = dt.Rows[0];
                long mFMaxEntryID = CommFunc.ConvertDBNullToInt64(dr["FMaxEntryID"]);
                if (mFMaxEntryID > SysVar.mAdjPriceMaxID) 
                {
                    SysVar.mAdjPriceMaxID = mFMaxEntryID;
                    SysClass.SetAdjustPriceFlag();
                }
            }
        }

        //商品调价 应用
        public static decimal GetAdjustPrice(long hFItemID, decimal hPrice, int hDataType)
        {
            // Without SysVar.bAdjustPriceFlag the incoming price is returned at once and no query
            // runs.
            if (!(SysVar.bAdjustPriceFlag)) return hPrice;

            decimal hPrice1 = hPrice;
            try
            {
                // Takes the latest (highest MEntryID) active adjustment for this store, corp,
                // goods and datatype whose start/end window contains local time; its FPrice
                // replaces the price outright, even when higher.
                string sql = "SELECT MEntryID,FPrice FROM y_AdjPriceDetail where (FDatatype = {3}) and (FState = 1) and FStarTime <= datetime('now','localtime') and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FGoodID = {2} Order by MEntryID Desc LIMIT 0,1";
                sql = string.Format(sql, SysVar.iStockID, SysVar.iCorpID, hFItemID, hDataType);
                System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    System.Data.DataRow dr = dt.Rows[0];
                    hPrice1 = CommFunc.ConvertDBNullToDecimal(dr["FPrice"]);
                    SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行商品调价单价：" + hPrice1.ToString();
                }
            }
            catch
            { }
            // A failed query is swallowed and the price known so far is returned.
            return hPrice1;
        }

        //商品折扣活动  满数量折扣 适用范围：商品
        public static decimal GetSpPrice_Qty(long mFBuyerID, long hFItemID, decimal hQty, decimal hPrice)
        {
            // hPrice is returned when neither the all-buyer [3,3,0] nor this buyer's
            // [3,3,mFBuyerID] flag is 1, and when fewer than two units are bought.
            if ((SysVar.aType_Range[3, 3, 0] != 1)
                && (SysVar.aType_Range[3,3,mFBuyerID] != 1)) return hPrice;            
            if (hQty < 2) return hPrice;
            return hPrice;
        }

        //获取商品坑位 考虑二选一
        public static System.Data.DataTable GetProGoods(System.Data.DataTable dt, string sNumber, ref bool bProGoodsFlag, ref decimal dProGoodsPrice)
        {
            // Looks for an active type 12, range 3 promotion whose FItemID plus 80000000000000
            // equals sNumber, taking the highest FItemID.
            string sql_t = "SELECT FItemID,FValue,FNumber,FRangeExt FROM t_SalesPromotion where Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime') and strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) and strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) and (FStockID = {0}) and (FTypeID = 12) and (FState = 1) and (FRangeID = 3) and 80000000000000+FItemID = '{1}' Order by FItemID Desc LIMIT 0,1";
            // A null sNumber becomes empty and single quotes are doubled so the value stays inside
            // the quoted literal.
            sql_t = string.Format(sql_t, SysVar.iStockID, (sNumber ?? "").Replace("'", "''"));
            System.Data.DataTable dt_t = DataHelperLocal.GetDataTable(sql_t);
            if (dt_t.Rows.Count > 0)
            {
                // On a match FValue becomes dProGoodsPrice and dt is replaced by the ProductK rows
                // of the goods in FRangeExt with isuse above 0 and below 3; with no match dt and
                // both ref values come back unchanged.
                dProGoodsPrice = CommFunc.ConvertDBNullToDecimal(dt_t.Rows[0]["FValue"]);
                long hProGoodID = CommFunc.ConvertDBNullToBtInt(dt_t.Rows[0]["FRangeExt"]);
                // 即时报价
                sql_t = "SELECT * FROM ProductK where (isuse > 0) and (isuse < 3) and (FItemID = " + hProGoodID + ")";                
                dt = DataHelperLocal.GetDataTable(sql_t);
                bProGoodsFlag = true;
            }
            return dt;
        }

        //优先级： 单品->品牌>分类>全场
        //商品打折 适用范围：单品、品牌、分类、全场
        public static decimal GetSpPrice12(long mFBuyerID, long hFClassID, long mPrB_ID, long hFItemID, decimal hPrice, decimal hActualPrice)
        {
            // hActualPrice is the price so far (member or adjusted price); the helpers compare
            // against it, but their rates apply to hPrice, the list price, so discounts do not
            // compound.
            decimal iActualPrice = hActualPrice;
            DateTime dt_s = DateTime.Now;
                       
            // 单品折扣
            String sql_t = "SELECT FItemID,FValue,FNumber,FTypeID FROM t_SalesPromotion where Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime') and strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) and strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) and ({0} = 1 or FDateDays like '%{5}%') and (FStockID = {1}) and (FState = 1) and (FRangeID = {2}) and (FBuyerID = {3} or FBuyerID = 0) and (FTypeID = 1 or FTypeID = 2) {4} Order by FItemID Desc LIMIT 0,1";                        
            // Template slots: {0} weekday column, {1} store, {2} range id (3 goods, 2 brand, 1
            // class, 0 store-wide, as each helper passes), {3} buyer, {4} extra FRangeExt
            // condition, {5} day name. Each helper returns true only when it lowered the price, so
            // a level whose promotion is not cheaper falls through to the next.
            if (!GetSpPrice12_goods(sql_t, mFBuyerID, hFItemID, hPrice, ref iActualPrice))
            {
                //品牌及子品牌 优先级
                if (!GetSpPrice12_brand(sql_t, mFBuyerID, mPrB_ID, hPrice, ref iActualPrice))
                {
                    //分类及上层分类 优先级
                    if (!GetSpPrice12_class(sql_t, mFBuyerID, hFClassID, hPrice, ref iActualPrice))
                    {
                        //全场折扣
                        GetSpPrice12_all(sql_t, mFBuyerID, hPrice, ref iActualPrice);
                    }
                }
            }
          
            return iActualPrice;                        
        }

        //全场折扣
        public static bool GetSpPrice12_all(string sql_master, long mFBuyerID, decimal hPrice, ref decimal hActualPrice)
        {
            // Store-wide discounts need flag [2,0,0] or [2,0,buyer].
            if ((SysVar.aType_Range[2, 0, 0] != 1)
                && (SysVar.aType_Range[2, 0, mFBuyerID] != 1)) return false;

            bool ret = false;
            decimal iActualPrice = hActualPrice; //返回现价
            decimal hValue = 0; //折扣
            string sql_w = ""; //where条件                           
            
            //全场折扣
            string sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, 0, mFBuyerID, sql_w, SysFunction.GetDateDayName());
            // Range 0 with no extra condition. Example: hPrice 100 and FValue 0.8 give 80, which
            // wins against a current 90 but not against 75, where false is returned.
            System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                //ID(0,'全场折扣');ID(1,'指定商品折扣');ID(2,'指定分类折扣');;ID(3,'指定品牌折扣');ID(4,'折扣卡类');ID(5,'换购');ID(6,'包邮')
                System.Data.DataRow dr = dt.Rows[0];
                hValue = CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                if (hPrice * hValue < iActualPrice)
                {
                    iActualPrice = hPrice * hValue;
                    ret = true;
                    SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行全场折扣[" + CommFunc.ConvertDBNullToString(dr["FNumber"]) + "]促销后单价：" + iActualPrice.ToString();
                }
            }
            // The ref value is always written back, unchanged when no discount won.
            hActualPrice = iActualPrice;
            return ret;
        }

        //分类及上层分类折扣
        public static bool GetSpPrice12_class(string sql_master, long mFBuyerID, long hFClassID, decimal hPrice, ref decimal hActualPrice)
        {
            // Class discounts need flag [2,1,0] or [2,1,buyer].
            if ((SysVar.aType_Range[2, 1, 0] != 1)
                && (SysVar.aType_Range[2, 1, mFBuyerID] != 1)) return false;

            bool ret = false;
            decimal iActualPrice = hActualPrice; //返回现价
            decimal hValue = 0; //折扣
            string sql_t = ""; //SQL
            string sql_w = ""; //where条件
           
            //分类折扣
            sql_w = string.Format(" and (FRangeExt = {0})", hFClassID);
            // The goods' own class is tried first; ProductLb parents are walked only when that
            // class has no matching promotion at all, not when its promotion was merely not
            // cheaper.
            string sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, 1, mFBuyerID,sql_w,SysFunction.GetDateDayName());
            System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                System.Data.DataRow dr = dt.Rows[0];
                hValue = CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                if (hPrice * hValue < iActualPrice)
                {
                    iActualPrice = hPrice * hValue;
                    ret = true;
                    SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行全场折扣[" + CommFunc.ConvertDBNullToString(dr["FNumber"]) + "]促销后单价：" + iActualPrice.ToString();
                }
            }
            else
            {
                //获取上层分类
                long hFClassID1 = hFClassID;
                // hParentID1 starts at 1 only to enter the loop, and i_Temp caps the walk at five
                // lookups. It stops when a parent is 0, a class row is missing, or a parent has
                // any promotion. Example: class 30 under 20 under 10 under 0 checks promotions for
                // 20, then 10, then stops.
                long hParentID1 = 1;
                int i_Temp = 1;
                while (hParentID1 > 0 && i_Temp < 6)
                {
                    sql_t = string.Format("Select LB_ID,ParentID from ProductLb where LB_ID = {0}",hFClassID1);
                    System.Data.DataTable dt1 = DataHelperLocal.GetDataTable(sql_t);
                    if (dt1.Rows.Count > 0)
                    {
                        hParentID1 = CommFunc.ConvertDBNullToInt64(dt1.Rows[0]["ParentID"]);
                        hFClassID1 = hParentID1;
                        //上层分类折扣
                        if (hParentID1 > 0)
                        {
                            sql_w = string.Format(" and (FRangeExt = {0})", hParentID1);
                            sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, 1, mFBuyerID, sql_w, SysFunction.GetDateDayName());
                            dt = DataHelperLocal.GetDataTable(sql);
                            if (dt.Rows.Count > 0)
                            {
                                System.Data.DataRow dr = dt.Rows[0];
                                hValue = CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                                if (hPrice * hValue < iActualPrice)
                                {
                                    iActualPrice = hPrice * hValue;
                                    ret = true;
                                    SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行全场折扣[" + CommFunc.ConvertDBNullToString(dr["FNumber"]) + "]促销后单价：" + iActualPrice.ToString();
                                }
                                //找到时结束查找
                                hParentID1 = 0;
                            }
                        }
                    }
                    else
                    {
                        hParentID1 = 0;
                    }
                    i_Temp = i_Temp + 1;
                }
            }
            hActualPrice = iActualPrice;
            
            return ret;
        }

        //品牌及子品牌折扣
        public static bool GetSpPrice12_brand(string sql_master, long mFBuyerID, long hFBrandID, decimal hPrice, ref decimal hActualPrice)
        {
            // Brand discounts need flag [2,2,0] or [2,2,buyer].
            if ((SysVar.aType_Range[2, 2, 0] != 1)
                && (SysVar.aType_Range[2, 2, mFBuyerID] != 1)) return false;

            bool ret = false;
            decimal iActualPrice = hActualPrice; //返回现价
            decimal hValue = 0; //折扣
            string sql_w = ""; //where条件
                
            //品牌折扣
            sql_w = string.Format(" and (FRangeExt = {0})", hFBrandID);
            // Range 2, matched on the exact brand id in FRangeExt; no parent or child brands are
            // looked up.
            string sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, 2, mFBuyerID, sql_w, SysFunction.GetDateDayName());
            System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                System.Data.DataRow dr = dt.Rows[0];
                hValue = CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                if (hPrice * hValue < iActualPrice)
                {
                    iActualPrice = hPrice * hValue;
                    ret = true;
                    SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行全场折扣[" + CommFunc.ConvertDBNullToString(dr["FNumber"]) + "]促销后单价：" + iActualPrice.ToString();
                }
            }

            hActualPrice = iActualPrice;

            return ret;
        }

        //单品折扣
        public static bool GetSpPrice12_goods(string sql_master, long mFBuyerID, long hFItemID, decimal hPrice, ref decimal hActualPrice)
        {           
            // Goods-level pricing runs if any of six flags is 1: [1,3], [2,0] or [2,3], each for
            // all buyers or for this buyer.
            if (      (SysVar.aType_Range[1, 3, 0] != 1)
                   && (SysVar.aType_Range[1, 3, mFBuyerID] != 1)
                   && (SysVar.aType_Range[2, 0, 0] != 1)
                   && (SysVar.aType_Range[2, 0, mFBuyerID] != 1)
                   && (SysVar.aType_Range[2, 3, 0] != 1)
                   && (SysVar.aType_Range[2, 3, mFBuyerID] != 1)) return false;
            
            bool ret = false;
            decimal iActualPrice = hActualPrice; //返回现价
            string sql_w = ""; //where条件
                
            //单品折扣
            sql_w = string.Format(" and (FRangeExt = {0})", hFItemID);
            // Range 3, matched on the goods id.
            string sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, 3, mFBuyerID, sql_w, SysFunction.GetDateDayName());
            System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                System.Data.DataRow dr = dt.Rows[0];
                int FTypeID = CommFunc.ConvertDBNullToInt32(dr["FTypeID"]);
                decimal iActualPrice1;
                // FTypeID 1 makes FValue a fixed unit price, and otherwise FValue is a rate on
                // hPrice. Example: type 1 with FValue 45 gives 45, and type 2 with FValue 0.9 on
                // hPrice 50 also gives 45. Either is taken only when below the current price.
                if (FTypeID == 1) //RangeID = 3
                {
                    iActualPrice1 = CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                    if (iActualPrice1 < iActualPrice)
                    {
                        iActualPrice = iActualPrice1;
                        ret = true;                            
                    }
                }
                else 
                {
                    iActualPrice1 = hPrice * CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                    if (iActualPrice1 < iActualPrice)
                    {
                        iActualPrice = iActualPrice1;
                        ret = true;
                        SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行全场折扣[" + CommFunc.ConvertDBNullToString(dr["FNumber"]) + "]促销后单价：" + iActualPrice.ToString();                            
                    }
                }
            }

            hActualPrice = iActualPrice;

            return ret;
        }

        /// <summary>
        ///会员价格
        /// </summary>
        /// <param name="hMemberID"></param>
        /// <param name="hFClassID">分类ID</param>
        /// <param name="hFItemID">商品ID</param>
        /// <param name="hPrice">原价</param>
        /// <returns></returns>
        public static decimal GetVipPrice(long hMemberID, long hFClassID, long mPrB_ID, long hFItemID, decimal hPrice)
        {
            try
            {
                decimal hValue = 0;
                //获取会员价格及会员类型
                string sql = "SELECT b.VIPCardLx, a.VIPagio FROM VIP_UserInfo a INNER JOIN VIP_Group b ON a.VIP_VGID = b.VGItemID where a.VIP_InterID =" + hMemberID;
                // Reads the member's card type VIPCardLx and rate VIPagio through the member
                // group; an unknown member keeps the incoming price.
                System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (!(dt.Rows.Count > 0))
                {
                    return hPrice; //没有会员价返回原价
                }
                System.Data.DataRow dr = dt.Rows[0];
                hValue = CommFunc.ConvertDBNullToDecimal(dr["VIPagio"]);
                //获取商品会员价格、零售价格、批发价格
                sql = "select FItemID,vipdj,lsj,pfj from ProductK where (isuse > 0) and FItemID =" + hFItemID;
                // The goods must exist with isuse above 0, otherwise the incoming price is kept.
                System.Data.DataTable dt1 = DataHelperLocal.GetDataTable(sql);
                if (!(dt1.Rows.Count > 0))
                {
                    return hPrice; //没有会员价返回原价
                }
                System.Data.DataRow dr1 = dt1.Rows[0];

                decimal hPrice1 = hPrice;
                decimal hPrice2 = 0;
                // The card type picks the base before VIPagio is applied: 0 the incoming price, 1
                // vipdj, 2 lsj, 3 pfj, any other the incoming price. Types 0 and 2 take the lower
                // of the datatype 14 adjusted price and a datatype 13 adjustment applied on top of
                // it; type 1 uses only datatype 14 and type 3 no adjustment.
                switch (CommFunc.ConvertDBNullToInt32(dr["VIPCardLx"]))
                {
                    case 0:
                        //折扣卡
                        SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行会员折扣卡后单价：" + (hPrice1 * hValue).ToString();
                        hPrice1 = GetAdjustPrice(hFItemID, hPrice1, 14);
                        hPrice2 = GetAdjustPrice(hFItemID, hPrice1, 13);//会员商品，没有找到会员调价时，选择会员调价
                        if (hPrice2 < hPrice1) hPrice1 = hPrice2;
                        hPrice1 = hPrice1 * hValue;
                        break;
                    case 1:
                        //会员价
                        if (hFItemID == 1) return hPrice;

                        hPrice1 = CommFunc.ConvertDBNullToDecimal(dr1["vipdj"]);
                        hPrice1 = GetAdjustPrice(hFItemID, hPrice1, 14);
                        SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行会员价后单价：" + (hPrice1 * hValue).ToString();
                        hPrice1 = hPrice1 * hValue;
                        break;
                    case 2:
                        //零售价
                        if (hFItemID == 1) return hPrice;

                        // Example: lsj 50, datatype 14 adjustment 45, datatype 13 adjustment 48:
                        // the lower is 45, and VIPagio 0.9 gives 40.5.
                        hPrice1 = CommFunc.ConvertDBNullToDecimal(dr1["lsj"]);
                        hPrice1 = GetAdjustPrice(hFItemID, hPrice1, 14);
                        hPrice2 = GetAdjustPrice(hFItemID, hPrice1, 13);//会员商品，没有找到会员调价时，选择会员调价
                        if (hPrice2 < hPrice1) hPrice1 = hPrice2;                        
                        SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行会员价后单价：" + (hPrice1 * hValue).ToString();
                        hPrice1 = hPrice1 * hValue;
                        break;
                    case 3:
                        //批发价
                        if (hFItemID == 1) return hPrice;

                        hPrice1 = CommFunc.ConvertDBNullToDecimal(dr1["pfj"]);
                        SysVar.sGetPriceLog = SysVar.sGetPriceLog + "\r\n" + "执行会员价后单价：" + (hPrice1 * hValue).ToString();
                        hPrice1 = hPrice1 * hValue;
                        break;
                    default:
                        if (hFItemID == 1) return hPrice;
                        hPrice1 = hPrice * hValue;
                        break;
                }

                // A zero result, such as from a VIPagio of 0 or a base price of 0, falls back to
                // the incoming price.
                if (hPrice1 == 0) hPrice1 = hPrice;

                return hPrice1;
            }
            catch
            {
                // Any exception also falls back to the incoming price.
                return hPrice;
            }
        }

        //返现活动
        public static decimal GetAmountBack(System.Data.DataTable dtSlaver, long hMemberID)
        {
            int hBuyerID = 1;
            if (hMemberID > 0) hBuyerID = 2;
            // Cashback runs if any of the store-wide [4,0], brand [4,2] or goods [4,3] flags is 1
            // for all buyers or this buyer; the result is the total deducted, 0 when nothing
            // applies.
            if (  (SysVar.aType_Range[4, 0, 0] != 1)
                && (SysVar.aType_Range[4, 0, hBuyerID] != 1)
                && (SysVar.aType_Range[4, 2, 0] != 1)
                && (SysVar.aType_Range[4, 2, hBuyerID] != 1)
                && (SysVar.aType_Range[4, 3, 0] != 1)
                && (SysVar.aType_Range[4, 3, hBuyerID] != 1)) return 0;
            if (dtSlaver.Rows.Count == 0) return 0;
            //重新计算商品总价
            object value = dtSlaver.Compute("sum(mFActualAmount)", "");
            decimal hAmount = CommFunc.ConvertDBNullToDecimal(value);
            
            // An empty basket or a zero total returns before pr_PosTemp is touched, which also
            // keeps the division by the total below from seeing zero.
            if (hAmount == 0) return 0;

            // pr_PosTemp is a scratch copy of the basket and is emptied first so it holds only
            // this basket's lines.
            string sql = "Delete from pr_PosTemp";
            DataHelperLocal.ExecuteSQL(sql);
            SQLiteConnection SqlCon1 = null;
            sql = "select * from pr_PosTemp";
            System.Data.DataTable dt_temp = DataHelperLocal.GetDataTable(sql);            
            int iEntryNo = 1;
            // A separate connection, adapter and command builder let da.Update insert the new
            // rows.
            SqlCon1 = new SQLiteConnection(SysVar.sLocalCon);
            SQLiteDataAdapter da = new SQLiteDataAdapter();
            da.SelectCommand = new SQLiteCommand(sql, SqlCon1);
            SQLiteCommandBuilder bld = new SQLiteCommandBuilder(da);
            SqlCon1.Open();
            da.Fill(dt_temp);
            decimal hDeductAmountFinal = 0;
            decimal hDeductAmount = 0;
            try{
                foreach (System.Data.DataRow dr in dtSlaver.Rows)
                {
                    // Basket rows are renumbered 1..n in mEntryNO and FEntryID copies it;
                    // FRealPrice and FRealAmount start equal to the actual values, and FSendFlag 0
                    // means no cashback has covered the line yet.
                    dr["mEntryNO"] = iEntryNo;
                    System.Data.DataRow drNew = dt_temp.NewRow();
                    drNew["FEntryID"] = dr["mEntryNO"];
                    drNew["FGoodsID"] = dr["mFItemID"];
                    drNew["FClassID"] = dr["mlb_ID"];
                    drNew["FBrandID"] = dr["mPrB_ID"];
                    drNew["FQty"] = dr["mFQty"];
                    drNew["FActualPrice"] = dr["mFActualPrice"];
                    drNew["FActualAmount"] = dr["mFActualAmount"];
                    drNew["FRealPrice"] = dr["mFActualPrice"];
                    drNew["FRealAmount"] = dr["mFActualAmount"];
                    drNew["FSendFlag"] = 0;
                    iEntryNo++;
                    dt_temp.Rows.Add(drNew);
                }
                // From here on the scratch lines are changed through SQL updates, not through
                // dt_temp.
                da.Update(dt_temp);
                dt_temp.AcceptChanges();
                
                // Slots {2} range id, {4} FRangeExt (0 store-wide, otherwise a brand or goods id)
                // and {5} the spend an FMax must not exceed; the largest FValue wins.
                string sql_master0 = @"SELECT FItemID,FValue,FNumber,FMax,FObjectID FROM t_SalesPromotion where Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime') and strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) and strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) and ({0} = 1 or FDateDays like '%{6}%') and (FStockID = {1}) and (FState = 1) and (FRangeID = {2}) and (FBuyerID = {3} or FBuyerID = 0) and (FTypeID = 4) and (FRangeExt = {4}) and (FMax <= {5}) Order by FValue Desc LIMIT 0,1";
                string sql_master = sql_master0;
                int hRangeID = 0;
                long hGoodID = 0;
                decimal hHasMoney = hAmount;
                // The store-wide pass goes first; if it finds a scheme, brand and goods schemes
                // are not looked at.
                sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, hRangeID, hBuyerID, hGoodID, hHasMoney, SysFunction.GetDateDayName());
                System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
                int hCols = 1;
                if (dt.Rows.Count > 0)
                {
                    hDeductAmount = CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FValue"]);
                    hCols = 1;
                    // FObjectID 1 repeats the cashback once per full FMax of spend. Example: spend
                    // 350, FMax 100 and FValue 20 give floor(3.5) = 3, so 60.
                    if (CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FObjectID"]) == 1)
                    {
                        hCols = CommFunc.ConvertDBNullToInt32(Math.Floor(hHasMoney / CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FMax"])));
                        hDeductAmount = hDeductAmount * hCols;
                    }
                    //更新反馈金额比例
                    decimal hValue1 = (hAmount - hDeductAmount) / hAmount;
                    sql = "Update pr_PosTemp Set FRealAmount = FActualAmount*{0},FRealPrice = FActualAmount*{0}/FQty,FSendFlag = 1";
                    sql = string.Format(sql, hValue1);
                    DataHelperLocal.ExecuteSQL(sql);
                    hDeductAmountFinal = hDeductAmountFinal + hDeductAmount;
                }
                else
                {
                    //品牌返现活动
                    hRangeID = 2; 
                    // Brand pass: unflagged lines are grouped by brand, and each brand's spend is
                    // tested against range 2 schemes; lines of a matching brand are scaled and
                    // flagged.
                    sql = "select FBrandID,Sum(FActualAmount) as FAmount from pr_posTemp where FSendFlag =  0 Group by FBrandID";
                    System.Data.DataTable dt_brand = DataHelperLocal.GetDataTable(sql);
                    foreach (System.Data.DataRow dr in dt_brand.Rows)
                    {
                        hDeductAmount = 0;
                        hGoodID = CommFunc.ConvertDBNullToInt64(dr["FBrandID"]);
                        hHasMoney = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                        sql = sql_master0;
                        sql = string.Format(sql, SysFunction.GetWeekFieldName(), SysVar.iStockID, hRangeID, hBuyerID, hGoodID, hHasMoney, SysFunction.GetDateDayName());
                        dt = DataHelperLocal.GetDataTable(sql);
                        if (dt.Rows.Count > 0)
                        {
                            hDeductAmount = hDeductAmount + CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FValue"]);
                            hCols = 1;
                            if (CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FObjectID"]) == 1)
                            {
                                hCols = CommFunc.ConvertDBNullToInt32(Math.Floor(hHasMoney / CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FMax"])));
                                hDeductAmount = hDeductAmount * hCols;
                            }
                            //更新反馈金额比例
                            decimal hValue1 = (hHasMoney - hDeductAmount) / hHasMoney;
                            sql = "Update pr_PosTemp Set FRealAmount = FActualAmount*{0},FRealPrice = FActualAmount*{0}/FQty,FSendFlag = 1 Where FBrandID = {1} and FSendFlag = 0";
                            sql = string.Format(sql, hValue1, hGoodID);
                            DataHelperLocal.ExecuteSQL(sql);
                            hDeductAmountFinal = hDeductAmountFinal + hDeductAmount;
                        }
                    }
                    //商品返现活动
                    hRangeID = 3; 
                    // The goods pass runs after the brand pass, so only lines no brand scheme
                    // covered are grouped by goods and tested against range 3 schemes.
                    sql = "select FGoodsID,Sum(FActualAmount) as FAmount from pr_posTemp where FSendFlag =  0 Group by FGoodsID";
                    System.Data.DataTable dt_goods = DataHelperLocal.GetDataTable(sql);
                    foreach (System.Data.DataRow dr in dt_goods.Rows)
                    {
                        hDeductAmount = 0;
                        hGoodID = CommFunc.ConvertDBNullToInt64(dr["FGoodsID"]);
                        hHasMoney = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                        sql = sql_master0;
                        sql = string.Format(sql, SysFunction.GetWeekFieldName(), SysVar.iStockID, hRangeID, hBuyerID, hGoodID, hHasMoney, SysFunction.GetDateDayName());
                        dt = DataHelperLocal.GetDataTable(sql);
                        if (dt.Rows.Count > 0)
                        {
                            hDeductAmount = hDeductAmount + CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FValue"]);
                            hCols = 1;
                            if (CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FObjectID"]) == 1)
                            {
                                hCols = CommFunc.ConvertDBNullToInt32(Math.Floor(hHasMoney / CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FMax"])));
                                hDeductAmount = hDeductAmount * hCols;
                            }
                            //更新反馈金额比例
                            decimal hValue1 = (hHasMoney - hDeductAmount) / hHasMoney;
                            sql = "Update pr_PosTemp Set FRealAmount = FActualAmount*{0},FRealPrice = FActualAmount*{0}/FQty,FSendFlag = 1 Where FGoodsID = {1} and FSendFlag = 0";
                            sql = string.Format(sql, hValue1, hGoodID);
                            DataHelperLocal.ExecuteSQL(sql);
                            hDeductAmountFinal = hDeductAmountFinal + hDeductAmount;
                        
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Closes the connection opened for the adapter, whether or not the work above
                // failed.
                SqlCon1.Close();
            }
            // Errors inside the try are swallowed, and whatever was deducted before the failure is
            // returned.
            return hDeductAmountFinal;
        }

        //附属商品批量更新数量 更新完整性的数量信息
        public static void SetGoodPack_Qty(System.Data.DataTable dtSlaver, System.Data.DataRow EditRow)
        {
            // Only a row with promotion type 6 drives this; other edits return at once.
            if (CommFunc.ConvertDBNullToInt32(EditRow["mFPromType"]) != 6) return;
            if (dtSlaver.Rows.Count == 0) return;
            decimal hQty = CommFunc.ConvertDBNullToDecimal(EditRow["mFQty"]);
            long hFSchemeID = CommFunc.ConvertDBNullToInt64(EditRow["mFSchemeID"]);
            foreach (System.Data.DataRow dr in dtSlaver.Rows)
            {
                // Rows with the same scheme id and data type 6 get mFLastQty × the edited row's
                // quantity. Example: mFLastQty 5 and main quantity 3 give 15.
                if (CommFunc.ConvertDBNullToInt32(dr["mFSchemeID"]) == hFSchemeID && CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) == 6)
                {
                    //更新数量 比如一个主件对应5个附件，主件的促销活动为包邮，那么附件的数量就由主件数量*5附件数量
                    dr["mFQty"] = CommFunc.ConvertDBNullToDecimal(dr["mFLastQty"]) * hQty;
                }
            }
        }

        //获取指定商品外的第二件优惠
        public static void A_SetPriceQty_More(System.Data.DataTable dt_pos, long hFItemID, long iPosMemberID)
        {
            long hBuyerID = 1;
            if (iPosMemberID > 0) hBuyerID = 2;
            // Second-item pricing needs flag [3,3,0] or [3,3,buyer].
            if     ((SysVar.aType_Range[3, 3, 0] != 1)
                    && (SysVar.aType_Range[3, 3, hBuyerID] != 1))
            {
                return;
            }
            try
            {
                decimal hvalue = 0;
                SysFunction sysF = new SysFunction();
                // Rows of this goods are visited in table order, and hvalue keeps a running unit
                // count across them, so each row is judged on the count reached so far.
                for (int i = 0; i < dt_pos.Rows.Count; i++)
                {
                    System.Data.DataRow dr_pos = dt_pos.Rows[i];
                    if (CommFunc.ConvertDBNullToBtInt(dr_pos["mFItemID"]) == hFItemID)
                    {
                        long FSchemeID = 0;
                        decimal hvalue1 = 1;
                        decimal hQty = CommFunc.ConvertDBNullToDecimal(dr_pos["mFQty"]);
                        hvalue = hvalue + hQty;

                        {
                            decimal hPrice = CommFunc.ConvertDBNullToDecimal(dr_pos["mFPrice"]);
                            decimal hPrice1 = hPrice;

                            // The base is the member price or the datatype 13 adjustment, and
                            // hvalue1 is its rounded ratio to the list price; GetSpPrice12
                            // promotions are not applied here.
                            if (iPosMemberID > 0)
                            {
                                //会员价格
                                long hFClassID = CommFunc.ConvertDBNullToInt64(dr_pos["mlb_ID"]);
                                long hPrB_ID = CommFunc.ConvertDBNullToInt64(dr_pos["mPrB_ID"]);
                                hPrice1 = GetVipPrice(iPosMemberID, hFClassID, hPrB_ID, hFItemID, hPrice);
                            }
                            else
                            {
                                //会员调价
                                hPrice1 = GetAdjustPrice(hFItemID, hPrice, 13);
                            }

                            if (hPrice != 0)
                            {
                                hvalue1 = Math.Round(hPrice1 / hPrice, 2);
                            }

                            // The scheme lookup starts only once the running count is above 1.
                            if (hvalue > 1)
                            {
                                //第二件折扣
                                string sql_master = @"SELECT FItemID,FValue,FNumber,FTypeID,FMax/{4} as FCount FROM t_SalesPromotion where Date(FStartDate,'localtime') <= Date('now','localtime') and Date(FEndDate,'localtime') >= Date('now','localtime') and strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime')) and strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime')) and ({0} = 1 or FDateDays like '%{5}%') and (FStockID = {1}) and (FState = 1) and (FRangeID = 3) and (FBuyerID = {2} or FBuyerID = 0) and (FTypeID = 3) and (FRangeExt = {3}) and (({4} % FMax) = 0) Order by FItemID Desc LIMIT 0,1";

                                // {4} is the running count, and a scheme qualifies only when count
                                // % FMax is 0. Example: three rows of qty 1 with FMax 2: the first
                                // (count 1) skips the lookup, the second (count 2) gets FValue
                                // applied, the third (count 3) finds nothing and its promotion
                                // fields are cleared.
                                string sql = string.Format(sql_master, SysFunction.GetWeekFieldName(), SysVar.iStockID, hBuyerID, hFItemID, hvalue, SysFunction.GetDateDayName());
                                System.Data.DataTable dt = DataHelperLocal.GetDataTable(sql);
                                if (dt.Rows.Count > 0)
                                {
                                    System.Data.DataRow dr = dt.Rows[0];
                                    hvalue1 = CommFunc.ConvertDBNullToDecimal(dr["FValue"]);
                                    FSchemeID = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                                    hPrice1 = hPrice1 * hvalue1;
                                    dr_pos["mFPromType"] = 3;
                                    dr_pos["mFPromMaxQty"] = 0;
                                    dr_pos["mFSchemeID"] = FSchemeID;
                                    dr_pos["mFPromAmount"] = 0;
                                    dr_pos["mFMessage"] = "第二件打折";

                                }
                                else
                                {
                                    // With no matching scheme, any earlier second-item marking on
                                    // this row is cleared.
                                    dr_pos["mFPromType"] = 0;
                                    dr_pos["mFPromMaxQty"] = 0;
                                    dr_pos["mFSchemeID"] = 0;
                                    dr_pos["mFPromAmount"] = 0;
                                    dr_pos["mFMessage"] = "";
                                }
                            }

                            // Written for every row of the goods, whether or not a scheme applied.
                            dr_pos["mFDiscount"] = hvalue1;
                            dr_pos["mFActualPrice"] = hPrice1;
                            dr_pos["mFActualAmount"] = sysF.GetRealAmountRow(hQty * hPrice1);
                            dr_pos["mFAmount"] = hQty * hPrice;
                            dr_pos["mFDisAmount"] = CommFunc.ConvertDBNullToDecimal(dr_pos["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr_pos["mFActualAmount"]);
                            dr_pos["mFReduceAmount"] = 0;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                // Errors are shown and swallowed; rows already updated keep their new values.
                MessageBox.Show("应用程序异常！" + E.Message, "系统消息");
            }
        }
    }
}
