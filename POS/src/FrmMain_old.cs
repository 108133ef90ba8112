/*
 * Merges incoming gift-promotion lines into the local t_FL_LargessMade table and matches the
 * stored lines against promotion rules. It also declares fixed-layout structs for passing records
 * across an unmanaged boundary. SysLargessMade.SetLargessData clears the two gift tables, folds
 * the incoming rows into t_FL_LargessMade by item, writes them back through a data adapter, and
 * then runs a script that regroups the stored rows. SetLargessMade works on whatever rows are left
 * in t_FL_LargessMade, such as those SetLargessData stores, and moves qualifying promotions into
 * t_FL_LargessSets stage by stage. The structs carry MarshalAs attributes and Initialize methods
 * that allocate their arrays at the declared sizes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ControlLib;
using System.Runtime.InteropServices;
using BaseLib;
using System.Web;
using RestSharp;
using MTScale;
using AForge.Video.DirectShow;
using System.Speech;

namespace POS
{
    /// <summary>
    /// Has no fields, so its methods share state only through the local tables, reached via
    /// DataHelperLocal and the connection string SysVar.sLocalCon.
    /// </summary>
    internal class SysLargessMade
    {
        /// <summary>
        /// 取服务端赠送数据，汇总后存到本地
        /// </summary>
        public void SetLargessData(DataTable dtSlaver)
        {
            //删除本地数据
            string sql = "DELETE FROM t_FL_LargessMade DELETE FROM t_FL_LargessSets";
            // Both tables are cleared before the merge so that totals from an earlier run are not
            // added into the new ones. The SQL text holds two DELETE statements in one string.
            DataHelperLocal.ExecuteSQL(sql);

            SQLiteConnection sqlConn = null;

            // The table was just cleared, so this read mainly supplies the column schema that
            // NewRow and the Select filter below rely on.
            sql = "Select * From t_FL_LargessMade";
            DataTable dtMaster = DataHelperLocal.GetDataTable(sql);
            // The adapter gets its own connection to the local database instead of going through
            // DataHelperLocal, so it is opened here and closed in the finally block.
            sqlConn = new SQLiteConnection(SysVar.sLocalCon);
            SQLiteDataAdapter da = new SQLiteDataAdapter();
            da.SelectCommand = new SQLiteCommand(sql, sqlConn);
            // The command builder derives INSERT and UPDATE commands from the SELECT. Without it,
            // da.Update would have no command for the added or edited rows.
            SQLiteCommandBuilder myCommandBuilder1 = new SQLiteCommandBuilder(da);
            sqlConn.Open();
            // Fill runs the same SELECT over the connection opened on the line above and appends
            // its rows to dtMaster.
            da.Fill(dtMaster);
            try
            {
                // Each incoming row either adds into the existing dtMaster row for the same
                // mFitemID or becomes a new row. Example: incoming rows for item 7 with amounts 10
                // and 5 leave one row with mFAmount 15.
                foreach (DataRow grdsRow in dtSlaver.Rows) //多行修改
                {
                    // The item ID is pasted into the filter expression as text. A DBNull ID gives
                    // the incomplete filter "mFitemID = ", which Select rejects with an exception
                    // that the SqlException catch below does not handle.
                    DataRow[] drs = dtMaster.Select("mFitemID = " + grdsRow["mFitemID"].ToString());
                    if (drs.Length > 0)
                    {
                        // Only the first match is changed. Quantity, amount and actual amount are
                        // summed, while the stored row keeps its own price columns.
                        DataRow drMaster = drs[0];
                        drMaster.BeginEdit();
                        // Both sides go through ConvertDBNullToDecimal before adding, so the sum
                        // is done on decimals rather than on the raw column objects.
                        drMaster["mFAmount"] = CommFunc.ConvertDBNullToDecimal(drMaster["mFAmount"]) + 
                            CommFunc.ConvertDBNullToDecimal(grdsRow["mFAmount"]);
                        drMaster["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(drMaster["mFActualAmount"]) +
                            CommFunc.ConvertDBNullToDecimal(grdsRow["mFActualAmount"]);
                        drMaster["mFQty"] = CommFunc.ConvertDBNullToDecimal(drMaster["mFQty"]) + 
                            CommFunc.ConvertDBNullToDecimal(grdsRow["mFQty"]);
                        drMaster.EndEdit();
                        // Skips the new-row branch, so a matched item is not added a second time
                        // in this pass.
                        continue;
                    }
                    // A new row copies the incoming values as they are, without the decimal
                    // conversion used when merging. mFClassID is filled from the incoming mlb_ID
                    // column.
                    DataRow dr = dtMaster.NewRow();
                    dr["mFItemID"] = grdsRow["mFitemID"];
                    dr["mFPrice"] = grdsRow["mFPrice"];
                    dr["mFActualPrice"] = grdsRow["mFActualPrice"];
                    dr["mFAmount"] = grdsRow["mFAmount"];
                    dr["mFActualAmount"] = grdsRow["mFActualAmount"];
                    dr["mFQty"] = grdsRow["mFQty"];
                    dr["mFDataType"] = grdsRow["mFDataType"];
                    dr["mFClassID"] = grdsRow["mlb_ID"];
                    // Once added, the row is visible to the Select on later iterations, which is
                    // how repeated items in dtSlaver merge into one row.
                    dtMaster.Rows.Add(dr);
                }
                // One call writes every added and modified row using the command builder's
                // commands.
                da.Update(dtMaster);
                // Marks the written rows as unchanged in memory, so a later Update on this table
                // would not send them again.
                dtMaster.AcceptChanges();

                // This script first copies the class and brand IDs from ProductK onto each stored
                // row by item. It then rebuilds the table through a temporary table, grouped by
                // item, price, data type, class and brand, summing quantity, actual price, amount
                // and actual amount. Example: two rows for one item at price 3, with quantities 1
                // and 2 and actual prices 2.5 each, become one row with quantity 3 and actual
                // price 5.
                sql = @"Update t_FL_LargessMade set mFClassID=ProductK.prlbID,mPrB_ID=ProductK.mPrB_ID 
                    FROM t_FL_LargessMade INNER JOIN 
                    ProductK ON t_FL_LargessMade.mFItemID = ProductK.FItemID 
                    Set nocount on Select * Into #DATA From  t_FL_LargessMade where 1 = 0 
                    Insert into #DATA(mFItemID, mFQty, mFPrice, mFActualPrice, mFAmount, mFActualAmount, mFDataType, mFClassID,mPrB_ID) 
                    Select mFItemID, Sum(mFQty) as mFQty, mFPrice, Sum(mFActualPrice) as mFActualPrice,Sum(mFAmount) as mFAmount,
                    Sum(mFActualAmount) as mFActualAmount, mFDataType, mFClassID,mPrB_ID From t_FL_LargessMade 
                    Group by mFItemID,mFPrice,mFDataType, mFClassID,mPrB_ID Delete From t_FL_LargessMade 
                    Insert into t_FL_LargessMade(mFItemID, mFQty, mFPrice, mFActualPrice, mFAmount, mFActualAmount, mFDataType, mFClassID,mPrB_ID) 
                    Select mFItemID, mFQty, mFPrice, mFActualPrice, mFAmount, mFActualAmount, mFDataType, mFClassID,mPrB_ID 
                    From #DATA Drop table #DATA";
                // This runs after da.Update, so the regrouping sees the rows that were just
                // written.
                DataHelperLocal.ExecuteSQL(sql);
            } catch (System.Data.SqlClient.SqlException exp)
            {
                // Only SqlException is caught, and its message is kept in a local and nothing
                // more. Such an error ends the method without notice, while any other exception
                // type reaches the caller once the finally block has run.
                string str = exp.Message;
            }
            finally
            {
                // Runs on every path out of the try, including exceptions the catch lets through.
                sqlConn.Close();       //关闭连接
            }
        }

        /// <summary>
        /// 积分换购赠送时，分别存入t_FL_LargessMade和t_FL_LargessSets，存入t_FL_LargessSets里的
        /// 要从t_FL_LargessMade中删除数据
        /// </summary>

        public void SetLargessMade()
        {
            //先取买一送一促销
            string sql = @"Declare @iStockID int
                Select @iStockID = DefaultStBm From Parameter
                Delete From t_FL_LargessSets
                insert into t_FL_LargessSets(mFEntryID, mFDataType, mFSetName, mFItemID, mFParentID, mFQty, 
                mFPrice, mFSelectType, mFGroupID)
                SELECT Pr_LargessMx.MEntryID, Pr_LargessK.PLtype, '买一送一促销' AS mFSetName, Pr_LargessMx.MFitemID, 
                      t_FL_LargessMade.mFItemID AS mFParentID, Pr_LargessMx.PLMxprsl AS mFQty, 
                      Pr_LargessMx.PLMxprdj AS mFPrice, Pr_LargessK.Selectbz, Pr_LargessK.KInterID AS mFGroupID
                FROM  t_FL_LargessMade INNER JOIN
	                  Pr_LargessK ON t_FL_LargessMade.mFItemID = Pr_LargessK.KFitemID INNER JOIN
	                  Pr_LargessMx ON Pr_LargessK.KInterID = Pr_LargessMx.MInterID
                WHERE (Pr_LargessK.BeginDate <= datetime('now','localtime')) AND (Pr_LargessK.EndDate >= datetime('now','localtime')) 
	            AND (Pr_LargessK.PLKshbz = 1) AND (Pr_LargessK.PLtype = 0) 
                and (Pr_LargessK.PLstate = 1) and Pr_LargessK.PLstID = @iStockID  
	  
                Delete From t_FL_LargessMade where mFItemID in (select mFParentID from t_FL_LargessSets)

                Declare @KInterID int
                Declare @BeginAmt Decimal(18,4)
                Declare @EndAmt Decimal(18,4)
                Declare @FItemID Int
                Declare @PosAmt Decimal(18,4)

                ---定额赠送（含100+1）->1、按分类(PLKPrsl=1)
                DECLARE Dt_Cursor CURSOR FOR
                SELECT KInterID, BeginJe, EndJe, KFitemID FROM Pr_LargessK
                WHERE (BeginDate <= datetime('now','localtime')) AND (EndDate >= datetime('now','localtime')) 
                AND (PLKshbz = 1) AND ((PLtype = 1) or (PLtype = 2)) AND (PLKPrsl = 1) and (PLstate = 1) and PLstID = @iStockID
                OPEN Dt_Cursor
                FETCH NEXT FROM Dt_Cursor into @KInterID,@BeginAmt,@EndAmt,@FItemID
                WHILE @@FETCH_STATUS = 0
                BEGIN
	                Set @PosAmt = 0
	                SELECT @PosAmt = ifnull(SUM(mFActualAmount),0)	FROM t_FL_LargessMade
	                WHERE mFClassID in (Select FItemID from f_GetGoodsClass(@FItemID))
	
	                if (@PosAmt >=@BeginAmt) and (@PosAmt<=@EndAmt)
	                begin	
		                insert into t_FL_LargessSets(mFEntryID, mFDataType, mFSetName, mFItemID, mFParentID, mFQty, 
		                mFPrice, mFSelectType, mFGroupID)
		                SELECT b.MEntryID, a.PLtype, (CASE a.PLtype WHEN 2 THEN '买100加1赠送' ELSE '定额赠送促销' END) AS mFSetName, 
		                b.MFitemID,a.KFitemID as mFParentID, b.PLMxprsl AS mFQty,b.PLMxprdj AS mFPrice, a.Selectbz, a.KInterID AS mFGroupID
		                FROM Pr_LargessK AS a INNER JOIN Pr_LargessMx AS b ON a.KInterID = b.MInterID
		                WHERE (a.BeginDate <= datetime('now','localtime')) AND (a.EndDate >= datetime('now','localtime')) AND (a.PLKshbz = 1) 
		                AND (a.PLtype = 1 or a.PLtype = 2) and (a.PLstate = 1) and a.PLstID = @iStockID and a.KInterID = @KInterID
		
		                Delete From t_FL_LargessMade WHERE mFClassID in (Select FItemID from f_GetGoodsClass(@FItemID)) 	
	                end		
	                FETCH NEXT FROM Dt_Cursor into @KInterID,@BeginAmt,@EndAmt,@FItemID
                End
                CLOSE Dt_Cursor
                DEALLOCATE Dt_Cursor

                ---定额赠送（含100+1）->2、按品牌(PLKPrsl=2)
                insert into t_FL_LargessSets(mFEntryID, mFDataType, mFSetName, mFItemID, mFParentID, mFQty, 
                mFPrice, mFSelectType, mFGroupID)
                SELECT b.MEntryID, a.PLtype, (CASE a.PLtype WHEN 2 THEN '买100加1赠送' ELSE '定额赠送促销' END) AS mFSetName, 
                b.MFitemID, a.KFitemID AS mFParentID, b.PLMxprsl AS mFQty, b.PLMxprdj AS mFPrice, a.Selectbz, a.KInterID AS mFGroupID
                FROM Pr_LargessK AS a INNER JOIN
                  Pr_LargessMx AS b ON a.KInterID = b.MInterID INNER JOIN
                  (SELECT mPrB_ID, SUM(mFActualAmount) AS FAmount FROM t_FL_LargessMade
                  GROUP BY mPrB_ID) AS c ON a.KFitemID = c.mPrB_ID
                WHERE (a.BeginDate <= datetime('now','localtime')) AND (a.EndDate >= datetime('now','localtime')) AND (a.PLKshbz = 1) 
                AND (a.PLtype = 1 OR a.PLtype = 2) and (a.PLKPrsl = 2) and (a.PLstID = @iStockID)
                and (a.BeginJe <= c.FAmount) and (a.EndJe >= c.FAmount) and (a.PLstate = 1)

                Delete From t_FL_LargessMade where mFItemID in (select mFParentID from t_FL_LargessSets)
                --定额赠送（含100+1）->2、按全场(PLKPrsl=0)
                insert into t_FL_LargessSets(mFEntryID, mFDataType, mFSetName, mFItemID, mFParentID, mFQty, 
                mFPrice, mFSelectType, mFGroupID)
                SELECT b.MEntryID, a.PLtype, (CASE a.PLtype WHEN 2 THEN '买100加1赠送' ELSE '定额赠送促销' END) AS mFSetName, 
                b.MFitemID, a.KFitemID AS mFParentID, b.PLMxprsl AS mFQty, b.PLMxprdj AS mFPrice, a.Selectbz, a.KInterID AS mFGroupID
                FROM Pr_LargessK AS a INNER JOIN
                  Pr_LargessMx AS b ON a.KInterID = b.MInterID INNER JOIN
                  (SELECT mPrB_ID, SUM(mFActualAmount) AS FAmount FROM t_FL_LargessMade
                  GROUP BY mPrB_ID) AS c ON a.KFitemID = c.mPrB_ID
                WHERE (a.BeginDate <= datetime('now','localtime')) AND (a.EndDate >= datetime('now','localtime')) AND (a.PLKshbz = 1) 
                AND (a.PLtype = 1 OR a.PLtype = 2) and (a.PLKPrsl = 0) and (a.PLstID = @iStockID)
                and (a.BeginJe <= c.FAmount) and (a.EndJe >= c.FAmount) and (a.PLstate = 1)
                ";
            // The script reads the default stock ID from Parameter, clears t_FL_LargessSets, and
            // then fills it in stages. First come buy-one-get-one rules (PLtype 0), then
            // fixed-amount rules by class (PLKPrsl 1) through a cursor, then by brand (PLKPrsl 2),
            // and last the PLKPrsl 0 rules. Every stage only takes rules whose date range covers
            // now, with PLKshbz 1 and PLstate 1, for that stock. Most stages delete the matched
            // rows from t_FL_LargessMade before the next stage runs, so an item that already
            // earned a gift is left out of the later sums.
            try
            {
                // The whole script runs as one command, so any stage after a failing statement
                // does not run. ExecuteSQL returns the error text instead of throwing.
                string sErr = DataHelperLocal.ExecuteSQL(sql);
                // The error text becomes the message of a plain Exception, so the caller sees the
                // failure as an exception.
                if (sErr != "") throw new Exception(sErr);
            } catch
            {
                // A bare throw rethrows the exception unchanged and keeps its stack trace. The
                // catch adds no handling of its own.
                throw;
            }
        }

        /// <summary>
        /// 取商品商品类别的促销活动
        /// </summary>
        /// <param name="iFitemID">品ITEMID</param>
        /// <param name="dAmount">金额</param>
        /// <returns>促销活动ID</returns>
        private int GetLargessPjID(int iFitemID, decimal dAmount)
        {
            // Returns the KInterID of a promotion of type 90 or 91 that is active now, has PLKshbz
            // 1 and PLstate 1, belongs to stock SysVar.iStockID, and has an amount band containing
            // dAmount. The item's class is checked first and its brand second.
            string sql = "";
            int iClassID = 0;
            int iPrB_ID = 0;
            sql = string.Format("SELECT mPrB_ID, prlbID FROM ProductK where FItemID = {0}", iFitemID);
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            // With no ProductK row there is no class or brand to match, so the result is 0.
            if (dt.Rows.Count == 0)
            {
                return 0;
            }
            
            // The class and brand IDs read here feed the two lookups below.
            iClassID = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["prlbID"]);
            iPrB_ID = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mPrB_ID"]);
            //找商品类别促销,用父类来找
            sql = string.Format(@"SELECT Pr_LargessK.KInterID FROM Pr_LargessK INNER JOIN  Pr_LargessMx ON 
                  Pr_LargessK.KInterID = Pr_LargessMx.MInterID INNER JOIN
                  f_GetGoodsClassPerant({0}) f_GetGoodsClassPerant ON 
                  Pr_LargessMx.MFitemID = f_GetGoodsClassPerant.FPerantID
                 where (Pr_LargessK.BeginDate <= datetime('now','localtime')) AND (datetime('now','localtime') <= Pr_LargessK.EndDate) 
                 and ((Pr_LargessK.PLtype = 91) or (Pr_LargessK.PLtype = 90)) and (Pr_LargessK.PLKshbz = 1) 
                 and (Pr_LargessK.PLstate = 1) and Pr_LargessK.BeginJe <= {2} and Pr_LargessK.EndJe >= {2}
                 and (Pr_LargessMx.mFDataType = 0) and (Pr_LargessK.PLstID = {1})", iClassID, SysVar.iStockID, dAmount);
            // Class lookup: detail lines of data type 0 are joined to the rows of
            // f_GetGoodsClassPerant(iClassID) on FPerantID. The band check is inclusive at both
            // ends; for example, BeginJe 50, EndJe 100 and dAmount 100 match.
            DataTable dtClass = DataHelperLocal.GetDataTable(sql);
            // A class match wins, and the brand query is then never run. Only the first row's
            // KInterID is used, and the query sets no ordering.
            if (dtClass.Rows.Count > 0)
            {
                return CommFunc.ConvertDBNullToInt32(dtClass.Rows[0]["KInterID"]);
            }
            
            // Brand lookup: detail lines of data type 1 whose MFitemID equals the item's mPrB_ID
            // from ProductK, with the same date, status, stock and inclusive amount checks.
            sql = string.Format(@"SELECT Pr_LargessK.KInterID FROM Pr_LargessK INNER JOIN Pr_LargessMx ON 
                 Pr_LargessK.KInterID = Pr_LargessMx.MInterID
                 where (Pr_LargessK.BeginDate <= datetime('now','localtime')) AND (datetime('now','localtime') <= Pr_LargessK.EndDate) 
                 and ((Pr_LargessK.PLtype = 91) or (Pr_LargessK.PLtype = 90)) and (Pr_LargessK.PLKshbz = 1) 
                and (Pr_LargessK.PLstate = 1) and Pr_LargessK.BeginJe <= {2} and Pr_LargessK.EndJe >= {2}
                 and (Pr_LargessMx.mFDataType = 1) and (Pr_LargessMx.MFitemID = {0}) and (Pr_LargessK.PLstID = {1})", iPrB_ID, SysVar.iStockID, dAmount);
            DataTable dtPrB = DataHelperLocal.GetDataTable(sql);
            if (dtPrB.Rows.Count > 0)
            {
                return CommFunc.ConvertDBNullToInt32(dtPrB.Rows[0]["KInterID"]);
            }
            // 0 is also returned for an unknown item, so callers cannot tell these two cases apart
            // from the result.
            return 0;
        }
    }

    /// <summary>
    /// A 10-byte inline code followed by two 32-bit ints. Structs lay fields out sequentially by
    /// default, so declaration order is the marshaled order.
    /// </summary>
    public struct SM_EANData
    {
        /// <summary>
        /// Marshaled as ByValArray with size=10
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ItemCode;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int BarCodeType;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int BarRightData;

        //------------------------------------------------------
        //初始化
        //------------------------------------------------------
        public void Initializa()
        {
            // ItemCode gets exactly the 10 bytes that SizeConst reserves. A default struct leaves
            // the array null, so this must run before any byte is written.
            this.ItemCode = new byte[10];
        }

    }

    /// <summary>
    /// A 32-bit font size followed by a 100-byte inline text buffer, 104 bytes in all. PluFIle
    /// embeds arrays of this struct.
    /// </summary>
    public struct SM_ASCII_TXT
    {
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int TwsFontSize;
        /// <summary>
        /// Marshaled as ByValArray with size=100
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] TxtValue;

        //------------------------------------------------------
        //初始化
        //------------------------------------------------------
        public void Initialize()
        {
            // The length matches SizeConst 100, and the array stays null until this runs.
            this.TxtValue = new byte[100];
        }

    }

    /// <summary>
    /// An int, a 49-byte inline buffer and another int, marshaled in that order.
    /// </summary>
    public struct MutilBarcode
    {
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int MutilBarFunc;
        /// <summary>
        /// Marshaled as ByValArray with size=49
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public byte[] MutilBarData;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int MutilBarType;

        //--------------------------------
        //初始化
        //--------------------------------
        public void Initialize()
        {
            // The length matches SizeConst 49.
            this.MutilBarData = new byte[49];
        }
    }

    /// <summary>
    /// A flat record of 32-bit ints, the nested SM_EANData, MutilBarcode and SMDiscount structs,
    /// and three inline arrays of 4, 15 and 30 SM_ASCII_TXT entries. The arrays are embedded by
    /// value, so every entry adds to the unmanaged size: the 49 entries take 49 × 104 = 5096 bytes.
    /// </summary>
    public struct PluFIle
    {
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int PLUNo;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int WeightUnit;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int UPriceOverride;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int UPrice;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int LabelFormat1;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int LabelFormat2;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int BarFormat;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int EANFlags;
        /// <summary>
        /// Marshaled as Struct
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public SM_EANData EAN_Data;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int MG;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int SBDate;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int UBDate;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Cost;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Tare;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int QTY;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int TaxNo;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Traceability;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int TraceabilityL;
        /// <summary>
        /// Marshaled as Struct
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public MutilBarcode MBarcode1;
        /// <summary>
        /// Marshaled as Struct
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public SMDiscount Discount;
        /// <summary>
        /// Marshaled as ByValArray with size=4
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SM_ASCII_TXT[] Commodity;
        /// <summary>
        /// Marshaled as ByValArray with size=15
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public SM_ASCII_TXT[] Ingredient;
        /// <summary>
        /// Marshaled as ByValArray with size=30
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public SM_ASCII_TXT[] SPMessage;

        //------------------------------------------------------
        //初始化
        //------------------------------------------------------
        public void Initialize()
        {
            //子结构体

            this.EAN_Data = new SM_EANData();
            // Initializa gives EAN_Data.ItemCode its 10 bytes. Its call has to follow the
            // assignment above, because the new struct's array is null.
            this.EAN_Data.Initializa();
            this.MBarcode1 = new MutilBarcode();
            this.MBarcode1.Initialize();
            // Discount is only default-constructed here; no initializer of it is called.
            this.Discount = new SMDiscount();

            // Each array length matches its SizeConst (4, 15 and 30), and the loops below
            // initialize every element so that each TxtValue has 100 bytes.
            this.Commodity = new SM_ASCII_TXT[4];

            for (int i = 0; i < this.Commodity.Length; i++)
            {
                // The elements are structs held in an array slot, so calling Initialize on
                // Commodity[i] changes the element in place rather than a copy.
                this.Commodity[i] = new SM_ASCII_TXT();
                this.Commodity[i].Initialize();
            }


            // The same pattern as Commodity, sized 15 to match its SizeConst.
            this.Ingredient = new SM_ASCII_TXT[15];

            for (int i = 0; i < this.Ingredient.Length; i++)
            {
                this.Ingredient[i] = new SM_ASCII_TXT();
                this.Ingredient[i].Initialize();
            }


            // The same pattern, sized 30 to match its SizeConst.
            this.SPMessage = new SM_ASCII_TXT[30];

            for (int i = 0; i < this.SPMessage.Length; i++)
            {
                this.SPMessage[i] = new SM_ASCII_TXT();
                this.SPMessage[i].Initialize();
            }
        }
    }

    /// <summary>
    /// Three 32-bit ints, a 16-byte inline name and a tax-rate number, marshaled in that order.
    /// </summary>
    public struct MGFile
    {
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int RecSize;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int LnDeptNo;
        /// <summary>
        /// Marshaled as ByValArray with size=16
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Name;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int TaxRateNo;

        //------------------------------------------------------
        //初始化
        //------------------------------------------------------
        public void Initialize()
        {
            // The length matches SizeConst 16.
            this.Name = new byte[16];
        }
    }

    /// <summary>
    /// Two 32-bit ints, a 16-byte inline name and a CodeType int, marshaled in that order.
    /// </summary>
    public struct DeptFile
    {
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int RecSize;
        /// <summary>
        /// Marshaled as ByValArray with size=16
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Name;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int CodeType;

        //------------------------------------------------------
        //初始化
        //------------------------------------------------------
        public void Initialize()
        {
            // The length matches SizeConst 16.
            this.Name = new byte[16];
        }
    }

    /// <summary>
    /// 32-bit ints interleaved with inline byte buffers of 9, 14 and 50 bytes. The eight leading
    /// ints take 32 bytes and TraceCode ends at offset 41, so with the default int alignment
    /// Reserve starts at 44.
    /// </summary>
    public struct PLUTotalTranFile
    {
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int PLUNo;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int UPrice;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Weight;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int QTY;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int TPrice;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Date;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Time;
        /// <summary>
        /// Marshaled as ByValArray with size=9
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] TraceCode;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Reserve;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int ScaleNo;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int BPrice;
        /// <summary>
        /// Marshaled as I4
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int APrice;
        /// <summary>
        /// Marshaled as ByValArray with size=14
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] ItemCode;
        /// <summary>
        /// Marshaled as ByValArray with size=50
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public byte[] ItemName;

        //------------------------------------------------------
        //初始化
        //------------------------------------------------------
        public void Initialize()
        {
            // Each length matches its SizeConst (9, 14 and 50). All three arrays are null until
            // this runs.
            this.TraceCode = new byte[9];
            this.ItemCode = new byte[14];
            this.ItemName = new byte[50];
        }
    }

}
