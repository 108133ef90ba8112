/*
 * Writes goods and goods-category records from a DataSet into the local SQLite database, each
 * batch inside one transaction. After a complete batch, it hands the second table and the highest
 * stored ID to SysDataService.SetDataExchange. Table 0 of the DataSet carries the rows to store,
 * and table 1 carries the exchange-log rows. SetGoodsByNoCode builds such a DataSet itself for the
 * fixed item with FItemID 1 and feeds it through SetPosBase_Goods with logging turned off. Both
 * save methods open their own connection from SysVar.sLocalCon and stamp each row with
 * SysVar.iCorpID.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Holds only static methods and no state of its own; each call works from the shared SysVar
    /// settings.
    /// </summary>
    class SysGoodsService
    {
        //设置无码商品
        public static bool SetGoodsByNoCode()
        {
            // Item 1 is reserved for the no-code item. If it already exists, it is only
            // re-enabled, and its other columns are left untouched.
            string sSQL = "Select FItemID from ProductK where FItemID = 1";
            DataTable dt = DataHelperLocal.GetDataTable(sSQL);
            if (dt.Rows.Count > 0)
            {
                sSQL = "Update ProductK set isuse = 1 where FItemID = 1";
                DataHelperLocal.ExecuteSQL(sSQL);
                return true;
            }

            // Otherwise a one-row table is built in SQL with the column names SetPosBase_Goods
            // reads, zero prices and FDeleted 1. That method stores FDeleted as isuse, so the new
            // row matches the update above.
            sSQL = "select 1 as FItemID, 1 as FSubItemID, 1 as FItemFlag, 0 as FClassID, '0' as FNumber,'无码商品' as FName, '0000' as FCode, '' as FSpec, 1 as FConvert, '件' as FUnitName, 0 as FPurPrice,0 as FPosPrice, 0 as FSelPrice,0 as FRmoPrice, 0 as FVipPrice, 0 as FLowestDis,1 as FDeleted,'' as FSpelling,'' as FAttribute,'' as FGoodImg,0 as FPoint,0 as FPriceType,0 as FTopClassID,'' as FMadeIn,0 as FPackFlag,{0} as FCorpID,0 as FBrandID,0 as FLife,0 as FPointType,0 as FModifyTime";
            // {0} is filled with the current corporation ID, which becomes the stored row's
            // FSourceCorpID.
            sSQL = string.Format(sSQL, SysVar.iCorpID);
            dt = DataHelperLocal.GetDataTable(sSQL);

            // The WHERE 1 = 0 query yields an empty one-column table, so no exchange log is
            // written for this item.
            sSQL = "Select 0 as FModifyTime where 1 = 0";
            DataTable dtLog = DataHelperLocal.GetDataTable(sSQL);

            DataSet ds = new DataSet();
            // Copies are taken because a DataTable can belong to only one DataSet. The save method
            // reads tables by position, not by these names.
            DataTable dt1 = dt.Copy();
            DataTable dt2 = dtLog.Copy();
            dt1.TableName = "Table1";
            dt2.TableName = "Table2";
            ds.Tables.Add(dt1);
            ds.Tables.Add(dt2);

            // Passing false for isSaveLog skips the exchange step. The returned bool is not used,
            // so this method returns true once the call comes back.
            SetPosBase_Goods(ds, 1, false);
            return true;
        }

        //保存商品分类数据
        public static bool SetPosBase_GoodsClass(DataSet ds, int hDataType)
        {
            bool bDo = false;

            // Table 0 holds the categories; an empty table counts as success with nothing written.
            DataTable dt = (DataTable)ds.Tables[0];
            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection sqlcon = new SQLiteConnection(SysVar.sLocalCon);
            sqlcon.Open();
            SQLiteTransaction trans = sqlcon.BeginTransaction();
            try
            {
                // INSERT OR REPLACE replaces a row that clashes on a unique or primary key instead
                // of adding a duplicate, so reloading a category is repeatable. The level lb_jb is
                // fixed at 1.
                string sSQL = @"Insert Or Replace into ProductLb(LB_ID, lb_zdm, lb_mc, ParentID,lb_jb,FDeleted,FCorpID,FSourceCorpID)
	                            values(@FItemID,@FNumber,@FName,@FParentID,1,@FDeleted,@FCorpID,@FSourceCorpID)";

                int iRow = 0;
                bool bFinished = true;
                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh command is made per row but bound to the shared connection and
                    // transaction, so all rows commit or roll back together.
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = sqlcon;
                    cmd.Transaction = trans;
                    cmd.CommandText = sSQL;

                    cmd.Parameters.Add("FItemID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FItemID"]);
                    cmd.Parameters.Add("FNumber", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("FName", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("FParentID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FParentID"]);
                    cmd.Parameters.Add("FDeleted", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FDeleted"]);
                    // FCorpID is the local corporation, while the row's own FCorpID is kept as
                    // FSourceCorpID.
                    cmd.Parameters.Add("FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.Parameters.Add("FSourceCorpID", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FCorpID"]);
                    // Zero removes the command timeout.
                    cmd.CommandTimeout = 0;

                    iRow = cmd.ExecuteNonQuery();
                    // A row that changed nothing clears bFinished. The batch is still committed,
                    // but the exchange step below is skipped.
                    if (iRow <= 0)
                        bFinished = false;
                }

                trans.Commit();
                bDo = true;

                // Table 1 is optional here. With it, bDo becomes SetDataExchange's result, which
                // receives the log rows and the highest LB_ID stored. For example, if categories
                // up to ID 57 exist, dt2 holds one row with FLastID 57.
                if (ds.Tables.Count > 1)
                {
                    DataTable dt1 = ds.Tables[1];
                    if (bFinished && dt1.Rows.Count > 0)
                    {
                        sSQL = "Select Max(LB_ID) as FLastID from ProductLb";
                        DataTable dt2 = DataHelperLocal.GetDataTable(sSQL);
                        if (dt2.Rows.Count > 0)
                            bDo = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions are not rethrown. The method returns bDo as it stood, which is false
                // if the commit was not reached.
                trans.Rollback();
            }
            finally
            {
                // The connection is closed on every path, including after a caught failure.
                sqlcon.Close();
                sqlcon = null;
            }

            return bDo;
        }

        //保存商品数据
        public static bool SetPosBase_Goods(DataSet ds, int hDataType, bool isSaveLog)
        {
            bool bDo = false;

            // Table 0 holds the goods; no rows means success with nothing written.
            DataTable dt = (DataTable)ds.Tables[0];
            if (dt.Rows.Count == 0)
                return true;

            SQLiteConnection sqlcon = new SQLiteConnection(SysVar.sLocalCon);
            sqlcon.Open();
            SQLiteTransaction trans = sqlcon.BeginTransaction();
            try
            {
                // Keyed replace works as for categories. Columns with no source field, such as the
                // extra wholesale and VIP price tiers and maxjhj, are written as literal 0, so a
                // replaced row loses any earlier values there.
                string sSQL = @"Insert Or Replace into ProductK(FItemID, Przdm, ItemBZ, FNumber, prtm, prpym, prmc, ggxh, UnitName, UnitXS, jhj, lsj, pfj, pfj1, pfj2, pfj3, pfj4, grading, prcd, vipdj, vipdj1, vipdj2, vipdj3, vipdj4, maxjhj, prlbID, Fcompagesflag, integral, isuse, Update_time, minpfj, Int_other2, mPrB_ID,FPriceMode, SaveCyc, mPrA_ID,FTopClassID,FCorpID,FProImage,FSourceCorpID,FModifyTime) values(@FItemID, @Przdm, @ItemBZ, @FNumber, @prtm, @prpym, @prmc, @ggxh, @FUnitName, @UnitXS, @jhj,
                            @lsj, @pfj, 0, 0, 0, 0, @grading, @prcd, @vipdj, 0, 0, 0, 0, 0, @prlbID, @Fcompagesflag, @integral, @isuse, @Update_time, @minpfj, @Int_other2, @mPrB_ID,@FPriceMode, @FLife, @mPrA_ID,@FTopClassID,@FCorpID,@FGoodImg,@FSourceCorpID,@FModifyTime)";

                int iRow = 0;
                bool bFinished = true;
                foreach (DataRow dr in dt.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = sqlcon;
                    cmd.Transaction = trans;
                    cmd.CommandText = sSQL;

                    // Source names differ from local columns: FSubItemID goes to Przdm, FCode to
                    // prtm, FSelPrice to pfj, FLife to SaveCyc and FGoodImg to FProImage, as the
                    // parameter names show.
                    cmd.Parameters.Add("@FItemID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FItemID"]);
                    cmd.Parameters.Add("@Przdm", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FSubItemID"]);
                    cmd.Parameters.Add("@ItemBZ", DbType.Int16).Value = CommFunc.ConvertBoolToInt16(dr["FItemFlag"]);
                    cmd.Parameters.Add("@FNumber", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FNumber"]);
                    cmd.Parameters.Add("@prtm", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FCode"]);
                    cmd.Parameters.Add("@prpym", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FSpelling"]);
                    cmd.Parameters.Add("@prmc", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FName"]);
                    cmd.Parameters.Add("@ggxh", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FSpec"]);
                    cmd.Parameters.Add("@FUnitName", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FUnitName"]);
                    cmd.Parameters.Add("@UnitXS", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FConvert"]);
                    cmd.Parameters.Add("@jhj", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPurPrice"]);
                    cmd.Parameters.Add("@lsj", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPosPrice"]);
                    cmd.Parameters.Add("@pfj", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FSelPrice"]);
                    cmd.Parameters.Add("@vipdj", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FVipPrice"]);
                    cmd.Parameters.Add("@prcd", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FMadeIn"]);
                    cmd.Parameters.Add("@prlbID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FClassID"]);
                    cmd.Parameters.Add("@integral", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FPoint"]);
                    cmd.Parameters.Add("@minpfj", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FLowestDis"]);
                    // isuse takes FDeleted directly, so the no-code item's FDeleted 1 lands as
                    // isuse 1.
                    cmd.Parameters.Add("@isuse", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FDeleted"]);
                    cmd.Parameters.Add("@FTopClassID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FTopClassID"]);
                    cmd.Parameters.Add("@FPriceMode", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FPriceType"]);
                    cmd.Parameters.Add("@FGoodImg", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FGoodImg"]);
                    cmd.Parameters.Add("@Fcompagesflag", DbType.Int16).Value = CommFunc.ConvertDBNullToInt32(dr["FPackFlag"]);
                    cmd.Parameters.Add("@FSourceCorpID", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FCorpID"]);
                    cmd.Parameters.Add("@grading", DbType.String).Value = CommFunc.ConvertDBNullToStrValue(dr["FAttribute"]);
                    // Update_time records when this POS stored the row; FModifyTime below carries
                    // the source's own change time.
                    cmd.Parameters.Add("@Update_time", DbType.DateTime).Value = System.DateTime.Now;
                    cmd.Parameters.Add("@mPrB_ID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(dr["FBrandID"]);
                    cmd.Parameters.Add("@mPrA_ID", DbType.Int64).Value = 0;
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                    cmd.Parameters.Add("@Int_other2", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FPointType"]);
                    cmd.Parameters.Add("@FLife", DbType.Int32).Value = CommFunc.ConvertDBNullToInt32(dr["FLife"]);
                    // Goods changed after a scale's FLastTime are sent to it again (NorlaDor).
                    cmd.Parameters.Add("@FModifyTime", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FModifyTime"]);
                    cmd.CommandTimeout = 0;

                    iRow = cmd.ExecuteNonQuery();
                    // As for categories, a row that changed nothing blocks only the exchange step,
                    // not the commit.
                    if (iRow <= 0)
                        bFinished = false;
                }

                trans.Commit();

                // Unlike the category save, table 1 is read without a count check, so the DataSet
                // must hold two tables. The exchange runs only when isSaveLog is true; otherwise
                // bDo keeps its false start value after the commit.
                DataTable dt1 = ds.Tables[1];
                if (bFinished && dt1.Rows.Count > 0 && isSaveLog)
                {
                    // FLastID is the highest FItemID in the whole table, not just in this batch.
                    sSQL = "Select Max(FItemID) as FLastID from ProductK";
                    DataTable dt2 = DataHelperLocal.GetDataTable(sSQL);
                    if (dt2.Rows.Count > 0)
                        bDo = SysDataService.SetDataExchange(dt1, dt2, hDataType);
                }
            }
            catch (Exception e1)
            {
                // The error is shown to the user. Rollback is attempted only while the transaction
                // still has a connection.
                MessageBox.Show(e1.Message);
                if (trans.Connection != null)
                    trans.Rollback();

            }
            finally
            {
                // The connection is closed on every path.
                sqlcon.Close();
                sqlcon = null;
            }

            return bDo;
        }
    }
}
