// Head-office stand-in: Interfaces/POSWebServiceEx.asmx, the head office's POS service. Sign-in and
// passwords, the merchant's registration, the base-data downloads by type and watermark, the
// uploads of shifts, bills, goods, prices, settings, stock counts, stock received, requisitions,
// coupons and report templates, stock, list, coupon, mall-order and anniversary-gift queries,
// coupons given for a sale, the remote SQL, the SMS code, the member registration code and the
// mobile-payment result (always unpaid). Every public method is a SOAP method of the service.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using static HeadOffice.Wire;

namespace HeadOffice
{
    public class PosService
    {
        static readonly Random Rnd = new Random();

        /// <summary>Sales uploaded but not yet reckoned into the stock, of a stock and a goods item (SQL expressions).</summary>
        static string Pending(string sStock, string sGoods)
        {
            return "ifnull((SELECT SUM(d.mFQty) FROM y_Pos_Detail d JOIN y_Pos_Master m ON m.KInterID = d.MInterID WHERE m.FReckonFlag = 0 AND m.FStockID = "
                + sStock + " AND d.FGoodsID = " + sGoods + "), 0)";
        }

        /// <summary>The download types in the order of GetPosBaseInfoEx_Batch20's reply: NorlaDor's A_SynData reads its tables by position.</summary>
        static readonly int[] BatchTypes = { 1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 24, 25, 26, 27, 28 };

        /// <summary>
        /// The download types served from one query each: page size (0 = one page), key column
        /// (FLastID) and query (@p0 corp, @p1 FLastTime, @p2 FLastID, @p3 stock). Types 10 (mall
        /// orders) and 19 (withdrawn shared data) are answered by BaseInfo itself.
        /// </summary>
        static readonly Dictionary<int, string[]> Types = new Dictionary<int, string[]>
        {
            { 1, new[] { "500", "FItemID", "SELECT * FROM t_Goods WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 2, new[] { "0", "FItemID", "SELECT * FROM t_GoodsClass WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 3, new[] { "0", "FItemID", "SELECT FItemID, FNumber, FName, FPassword, FCorpID, FUses_name, FDeleted, FModifyTime FROM t_User WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 4, new[] { "0", "FUserID", "SELECT p.* FROM t_UserPower p JOIN t_User u ON u.FItemID = p.FUserID WHERE u.FCorpID = @p0 AND p.FModifyTime > @p1" } },
            { 5, new[] { "0", "FItemID", "SELECT * FROM t_Stock WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 6, new[] { "0", "FItemID", "SELECT * FROM t_PayType WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 8, new[] { "0", "FItemID", @"SELECT a.FItemID, a.FNumber, a.FName, a.FDeleted, b.FNumber AS FPriceNumber, a.FTypeID, a.FCardType,
                b.FName AS FPriceName, a.FDiscount, a.FCorpID, a.FModifyTime FROM t_MemberClass a LEFT JOIN t_MemberClassPrice b ON b.FItemID = a.FTypeID
                WHERE a.FCorpID = @p0 AND a.FModifyTime > @p1" } },
            { 9, new[] { "500", "FItemID", VipService.MemberSql + " WHERE m.FCorpID = @p0 AND m.FModifyTime > @p1" } },
            { 11, new[] { "0", "PRidh", "SELECT * FROM t_PileRule WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 12, new[] { "0", "FItemID", "SELECT * FROM t_Employee WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 13, new[] { "500", "MEntryID", @"SELECT d.MEntryID, d.MInterID, d.FGoodID, d.FPrice, d.FStarTime, d.FEndTime, d.FState, d.FDataType, d.FModifyTime
                FROM y_AdjPriceDetail d JOIN y_AdjPriceMaster m ON m.KInterID = d.MInterID
                WHERE m.FCorpID = @p0 AND (m.FStockID = @p3 OR m.FStockID = 0) AND d.FModifyTime > @p1" } },
            { 14, new[] { "0", "FItemID", "SELECT * FROM t_MemberDepositGive WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 15, new[] { "500", "FItemID", "SELECT * FROM t_SalesPromotion WHERE FCorpID = @p0 AND (FStockID = @p3 OR FStockID = 0) AND FModifyTime > @p1" } },
            { 16, new[] { "0", "FItemID", "SELECT * FROM t_GoodsBrand WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 17, new[] { "500", "MEntryID", "SELECT * FROM y_AdjPointDetail WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 18, new[] { "0", "FItemID", "SELECT FItemID, FGoodImg AS FProImage, FModifyTime FROM t_Goods WHERE FCorpID = @p0 AND FGoodImg <> '' AND FModifyTime > @p1" } },
            { 20, new[] { "0", "FEntryID", "SELECT * FROM t_MemberTimeGive WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 21, new[] { "0", "FItemID", "SELECT FItemID, FSubCorpID, FDeleted, FModifyTime FROM t_CorpShare WHERE FCorpID = @p0 AND FGroupType = 1 AND FModifyTime > @p1" } },
            { 22, new[] { "0", "FItemID", "SELECT FItemID, FSubCorpID, FDeleted, FModifyTime FROM t_CorpShare WHERE FCorpID = @p0 AND FGroupType = 2 AND FModifyTime > @p1" } },
            { 24, new[] { "0", "FItemID", "SELECT * FROM t_PosSql WHERE (FCorpID = @p0 OR FCorpID = 0) AND FItemID > @p2" } },
            { 25, new[] { "0", "FItemID", "SELECT * FROM t_MemberTime WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 26, new[] { "0", "FEntryID", @"SELECT FEntryID, FCorpID, FStockID, FGoodsID, FMemberID, FMemberTimeID, FEntryID AS FDetailID, FStartDate,
                FEndDate, FQty, FPrice, FModifyTime FROM t_MemberTimeTotal WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 27, new[] { "0", "FItemID", "SELECT * FROM t_MemberTimeGoods WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 28, new[] { "0", "FItemID", "SELECT * FROM t_SystemPara WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
            { 29, new[] { "0", "FItemID", "SELECT FItemID, FQty, FAmount, FModifyTime FROM t_Member WHERE FCorpID = @p0 AND FModifyTime > @p1" } },
        };

        /// <summary>
        /// Sign-in: the user's rows (one per shop of the merchant) as frmLogin.GetUserDataFromRmo
        /// stores them, with this server's address as the head office and member service URLs; a
        /// wrong user or password gives FUserID -1 and the message the till shows.
        /// </summary>
        public byte[] GetUserData20(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            string sCode = S(r, "FUserCode");
            DataTable dt = Store.Query(@"SELECT u.FItemID AS FUserID, '' AS FMessage, u.FItemID, u.FNumber, u.FName, u.FPassword, u.FCorpID,
                u.FUses_name, s.FItemID AS FStockID, s.FNumber AS FStockNumber, s.FName AS FStockName, s.FAdvUrl, s.FAdvUrlFlag, s.FAdvUrlShop,
                s.FMallShopID, 0 AS FHostID, c.FHostNumber, 1 AS FIsMain, c.FMemberOnLine, @p1 AS FHostUrl, @p2 AS FVipUrl,
                strftime('%Y-%m-%d', c.FEndTime) AS FEndTime
                FROM t_User u JOIN t_Corpration c ON c.FItemID = u.FCorpID JOIN t_Stock s ON s.FCorpID = u.FCorpID
                WHERE (u.FNumber = @p0 OR (u.FUses_name = @p0 AND u.FUses_name <> '')) AND u.FDeleted > 0
                ORDER BY s.FItemID <> u.FStockID, s.FItemID",
                sCode, Program.BaseUrl, Program.BaseUrl + "Interfaces/PosWebServiceVip.asmx");
            string sMsg = null;
            if (dt.Rows.Count == 0) sMsg = "用户[" + sCode + "]不存在！";
            else if (S(dt.Rows[0], "FPassword") != KSSecurity.Security.Encrypt(S(r, "FUserPassword"))) sMsg = "密码错误！";
            Program.Log("login " + sCode + " from " + S(r, "FIPAddress") + " machine " + S(r, "FSysCode") + ": " + (sMsg ?? "ok"));
            if (sMsg != null) return Out(One("FUserID", -1L, "FMessage", sMsg));
            Store.Exec("UPDATE t_User SET FLoginTime = datetime('now','localtime'), FLoginIP = @p1 WHERE FItemID = @p0",
                L(dt.Rows[0], "FItemID"), S(r, "FIPAddress"));
            return Out(dt);
        }

        /// <summary>
        /// The merchant's registration, FEndTime its service end, for a user of it (no row for a
        /// user of another merchant).
        /// </summary>
        public byte[] GetCorpInfo(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            Program.Log("registration of corp " + L(r, "FCorpID") + " asked by user " + L(r, "FUserID") + " machine " + S(r, "FSysCode"));
            return Out(Store.Query(@"SELECT c.FItemID AS FCorpID, c.FNumber, c.FName, strftime('%Y-%m-%d', c.FEndTime) AS FEndTime, c.FHostNumber
                FROM t_Corpration c WHERE c.FItemID = @p0
                AND EXISTS (SELECT 1 FROM t_User u WHERE u.FItemID = @p1 AND u.FCorpID = c.FItemID AND u.FDeleted > 0)", L(r, "FCorpID"), L(r, "FUserID")));
        }

        /// <summary>
        /// The member registration code of the caller's shop FStockID (a picture as base64, or its
        /// address), which the till keeps for its receipts; "" when the shop has none.
        /// </summary>
        public string GetMemberRGCode(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            return Convert.ToString(Store.Scalar("SELECT FMemberRGCode FROM t_Stock WHERE FItemID = @p0 AND FCorpID = @p1",
                L(r, "FStockID"), CorpOf(S(r, "FSystemAppID"))));
        }

        /// <summary>One download type, one page: [data, {FLastTime, FLastID, FPageCount}].</summary>
        public byte[] GetPosBaseInfoEx(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            return Out(BaseInfo((int)L(r, "FDatatype"), Corp(r), L(r, "FStockID"), L(r, "FLastID"), L(r, "FLastTime"), (int)L(r, "FPageIndex")));
        }

        /// <summary>Every download type (first pages), one row of watermarks per type in the request.</summary>
        public byte[] GetPosBaseInfoEx_Batch20(byte[] zip, string sSystemSign)
        {
            return Out(Batch(Rows(zip), BatchTypes));
        }

        /// <summary>NorlaDor (local member pool): the timed-card stock (26) and the member balances (29) since their watermarks.</summary>
        public byte[] GetPosBaseInfoEx_MemberAmt(byte[] zip, string sSystemSign)
        {
            return Out(Batch(Rows(zip), new[] { 26, 29 }));
        }

        /// <summary>NorlaDor: the merchant's service end date {FEndTime}.</summary>
        public byte[] GetEndTime(byte[] zip, string sSystemSign)
        {
            return Out(Store.Query("SELECT strftime('%Y-%m-%d', FEndTime) AS FEndTime FROM t_Corpration WHERE FItemID = @p0", Corp(Row(zip))));
        }

        static DataTable[] Batch(DataRowCollection rows, int[] types)
        {
            if (rows.Count == 0) return new DataTable[0];
            long lCorp = Corp(rows[0]), lStock = L(rows[0], "FStockID");
            List<DataTable> tables = new List<DataTable>();
            foreach (int iType in types)
            {
                long lLastID = 0, lLastTime = 0;
                foreach (DataRow dr in rows)
                    if (L(dr, "FDatatype") == iType)
                    {
                        lLastID = L(dr, "FLastID");
                        lLastTime = L(dr, "FLastTime");
                    }
                tables.AddRange(BaseInfo(iType, lCorp, lStock, lLastID, lLastTime, 0));
            }
            return tables.ToArray();
        }

        static DataTable[] BaseInfo(int iType, long lCorp, long lStock, long lLastID, long lLastTime, int iPage)
        {
            if (iType == 10)
            {
                // Mall orders go by id: the new orders and their lines (the till marks FLastID itself).
                return new[] {
                    Store.Query("SELECT * FROM y_Mall_Master WHERE FCorpID = @p0 AND KInterID > @p1 ORDER BY KInterID", lCorp, lLastID),
                    Store.Query(@"SELECT d.* FROM y_Mall_Detail d JOIN y_Mall_Master m ON m.KInterID = d.MInterID
                        WHERE m.FCorpID = @p0 AND m.KInterID > @p1 ORDER BY d.MEntryID", lCorp, lLastID) };
            }
            if (iType == 19)
            {
                // Shared data withdrawn: corps no longer sharing members, no longer sharing goods, and
                // shared goods deleted by their corp.
                DataTable a = Store.Query(@"SELECT FSubCorpID AS FCorpID, FModifyTime FROM t_CorpShare
                    WHERE FCorpID = @p0 AND FGroupType = 1 AND FDeleted <= 0 AND FModifyTime > @p1", lCorp, lLastTime);
                DataTable b = Store.Query(@"SELECT FSubCorpID AS FCorpID, FModifyTime FROM t_CorpShare
                    WHERE FCorpID = @p0 AND FGroupType = 2 AND FDeleted <= 0 AND FModifyTime > @p1", lCorp, lLastTime);
                DataTable c = Store.Query(@"SELECT g.FCorpID, g.FItemID AS FGoodID, g.FModifyTime FROM t_Goods g
                    JOIN t_CorpShare s ON s.FSubCorpID = g.FCorpID AND s.FCorpID = @p0 AND s.FGroupType = 2
                    WHERE g.FDeleted <= 0 AND g.FModifyTime > @p1", lCorp, lLastTime);
                long lTime = Math.Max(Max(a, "FModifyTime", lLastTime), Math.Max(Max(b, "FModifyTime", lLastTime), Max(c, "FModifyTime", lLastTime)));
                return new[] { a, b, c, One("FLastTime", lTime, "FLastID", lLastID, "FPageCount", 1L) };
            }
            string[] def;
            if (!Types.TryGetValue(iType, out def)) return new[] { new DataTable(), One("FLastTime", lLastTime, "FLastID", lLastID, "FPageCount", 0L) };
            int iPageSize = int.Parse(def[0]);
            DataTable all = Store.Query("SELECT * FROM (" + def[2] + ") ORDER BY " + def[1], lCorp, lLastTime, lLastID, lStock);
            DataTable page = all;
            long lPages = 1;
            if (iPageSize > 0)
            {
                lPages = Math.Max(1, (all.Rows.Count + iPageSize - 1) / iPageSize);
                page = all.Clone();
                for (int i = iPage * iPageSize; i < all.Rows.Count && i < (iPage + 1) * iPageSize; i++) page.ImportRow(all.Rows[i]);
            }
            return new[] { page, One("FLastTime", Max(all, "FModifyTime", lLastTime), "FLastID", Max(all, def[1], lLastID), "FPageCount", lPages) };
        }

        static long Max(DataTable dt, string sCol, long lFloor)
        {
            long l = lFloor;
            if (dt.Columns.Contains(sCol))
                foreach (DataRow dr in dt.Rows) l = Math.Max(l, L(dr, sCol));
            return l;
        }

        /// <summary>A mall order of the caller's corp by its bill number (the order's header).</summary>
        public byte[] GetMallOrder(string orderNo, string sSystemAppID)
        {
            return Out(Store.Query("SELECT * FROM y_Mall_Master WHERE FCorpID = @p0 AND FBillNo = @p1", CorpOf(sSystemAppID), orderNo ?? ""));
        }

        public byte[] GetPosDataList(byte[] zip, string sSystemSign)
        {
            return Out(VipService.DataList(zip));
        }

        public byte[] GetPosDataSet(string fcommand, string sSystemSign)
        {
            return VipService.RunSql(fcommand);
        }

        /// <summary>
        /// Sales of earlier days are reckoned into the stock (day-end): the head office's stock
        /// (FQty) is the stock at the last reckoning, the sales uploaded since are pending.
        /// </summary>
        static void Reckon()
        {
            const string sDue = "FROM y_Pos_Detail d JOIN y_Pos_Master m ON m.KInterID = d.MInterID WHERE m.FReckonFlag = 0 AND date(m.FDate) < date('now','localtime')";
            Store.Exec("INSERT OR IGNORE INTO t_StockTotal(FStockID, FGoodID, FQty) SELECT DISTINCT m.FStockID, d.FGoodsID, 0 " + sDue);
            Store.Exec("UPDATE t_StockTotal SET FQty = FQty - ifnull((SELECT SUM(d.mFQty) " + sDue
                + " AND m.FStockID = t_StockTotal.FStockID AND d.FGoodsID = t_StockTotal.FGoodID), 0)");
            Store.Exec("UPDATE y_Pos_Master SET FReckonFlag = 1 WHERE FReckonFlag = 0 AND date(FDate) < date('now','localtime')");
        }

        /// <summary>
        /// Stock of a shop by page: FQty the stock, FQtyPos the sales not yet reckoned, FQtyTime
        /// what is really there; filtered by class (with its sub-classes), brand, key and balance
        /// (FDatatype 0 all, 1 zero, 2 positive, 3 negative).
        /// </summary>
        public byte[] GetStockTotal(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            Reckon();
            long lSize = Math.Max(1, L(r, "FPageSize"));
            DataTable dt = Store.Query(@"WITH RECURSIVE cls(id) AS (SELECT @p2 UNION SELECT c.FItemID FROM t_GoodsClass c JOIN cls ON c.FParentID = cls.id),
                st AS (SELECT g.FItemID, g.FNumber, g.FName, g.FSpec, g.FUnitName, g.FPosPrice, g.FCode, c.FName AS FClassName,
                    c.FNumber AS FClassNumber, CAST(ifnull(t.FQty, 0) AS REAL) AS FQty,
                    CAST(" + Pending("@p1", "g.FItemID") + @" AS REAL) AS FQtyPos
                    FROM t_Goods g LEFT JOIN t_GoodsClass c ON c.FItemID = g.FClassID LEFT JOIN t_StockTotal t ON t.FStockID = @p1 AND t.FGoodID = g.FItemID
                    WHERE g.FCorpID = @p0 AND g.FDeleted > 0 AND (@p2 = 0 OR g.FClassID IN (SELECT id FROM cls)) AND (@p3 = 0 OR g.FBrandID = @p3)
                    AND (@p4 = '' OR g.FNumber LIKE '%' || @p4 || '%' OR g.FName LIKE '%' || @p4 || '%' OR g.FCode LIKE '%' || @p4 || '%')),
                res AS (SELECT *, FQty - FQtyPos AS FQtyTime FROM st
                    WHERE @p5 = 0 OR (@p5 = 1 AND FQty - FQtyPos = 0) OR (@p5 = 2 AND FQty - FQtyPos > 0) OR (@p5 = 3 AND FQty - FQtyPos < 0))
                SELECT FItemID, FNumber, FName, FSpec, FUnitName, FQty, FQtyPos, FQtyTime, FPosPrice, CAST(FQty * FPosPrice AS REAL) AS FPosAmount,
                    FCode, FClassName, FClassNumber, COUNT(*) OVER () AS FRowCount FROM res ORDER BY FNumber LIMIT @p6 OFFSET @p7",
                Corp(r), L(r, "FStockID"), L(r, "FClassID"), L(r, "FBrandID"), S(r, "FNumber"), L(r, "FDatatype"), lSize, lSize * Math.Max(0, L(r, "FPageIndex")));
            return Out(dt);
        }

        /// <summary>
        /// A page (FPageSize, FPageIndex) of a head office list FTbName (a store table of the
        /// caller's corp with FItemID, FNumber and FName; FClassID filters when the table has
        /// one), those whose number or name holds FNumber, with their count FRowCount in every row.
        /// </summary>
        public byte[] GetPosItemList(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            string sTable = S(r, "FTbName");
            List<string> cols = Store.Columns(sTable);
            if (!cols.Contains("FItemID") || !cols.Contains("FNumber") || !cols.Contains("FName") || !cols.Contains("FCorpID"))
                return Out(new DataTable());
            long lSize = Math.Max(1, L(r, "FPageSize"));
            string sWhere = "FCorpID = @p0 AND (@p1 = '' OR FNumber LIKE '%' || @p1 || '%' OR FName LIKE '%' || @p1 || '%')"
                + (cols.Contains("FDeleted") ? " AND FDeleted > 0" : "") + (cols.Contains("FClassID") ? " AND (@p2 = 0 OR FClassID = @p2)" : "");
            return Out(Store.Query("SELECT FItemID, FNumber, FName, COUNT(*) OVER () AS FRowCount FROM " + Store.Quote(sTable) + " WHERE " + sWhere
                + " ORDER BY FNumber LIMIT @p3 OFFSET @p4", CorpOf(S(r, "FSystemAppID")), S(r, "FNumber"), L(r, "FClassID"), lSize,
                lSize * Math.Max(0, L(r, "FPageIndex"))));
        }

        /// <summary>A finished stock count: what was counted becomes what is there. Returns the rows taken.</summary>
        public int SetStockCheckData(byte[] zip, string sSystemSign)
        {
            Reckon();
            int n = 0;
            using (SQLiteTransaction tx = Store.Begin())
            {
                foreach (DataRow r in Rows(zip))
                {
                    Store.Insert("t_StockCheck", r, "FDate", DateTime.Now);
                    Store.Exec("INSERT OR IGNORE INTO t_StockTotal(FStockID, FGoodID, FQty) VALUES(@p0, @p1, 0)", L(r, "FStockID"), L(r, "FItemID"));
                    Store.Exec("UPDATE t_StockTotal SET FQty = @p2 + " + Pending("@p0", "@p1") + " WHERE FStockID = @p0 AND FGoodID = @p1",
                        L(r, "FStockID"), L(r, "FItemID"), D(r, "FQty"));
                    n++;
                }
                tx.Commit();
            }
            return n;
        }

        /// <summary>Opens a shift; answers the head office id (KInterID) of each local shift (FSubs_InterID).</summary>
        public byte[] SetPOSClassData(byte[] zip, string sSystemSign)
        {
            DataTable res = new DataTable();
            res.Columns.Add("KInterID", typeof(long));
            res.Columns.Add("FSubs_InterID", typeof(long));
            using (SQLiteTransaction tx = Store.Begin())
            {
                foreach (DataRow r in Rows(zip))
                {
                    object o = Store.Scalar("SELECT KInterID FROM y_Pos_Class WHERE FStockID = @p0 AND FSubs_InterID = @p1 AND FBillNo = @p2",
                        L(r, "FStockID"), L(r, "KInterID"), S(r, "FBillNo"));
                    res.Rows.Add(o != null ? Convert.ToInt64(o) : Store.Insert("y_Pos_Class", r, "FSubs_InterID", L(r, "KInterID")), L(r, "KInterID"));
                }
                tx.Commit();
            }
            return Out(res);
        }

        /// <summary>Closes shifts (by head office id); answers the ids closed.</summary>
        public byte[] SetPOSClassOffWord(byte[] zip, string sSystemSign)
        {
            DataTable res = new DataTable();
            res.Columns.Add("KInterID", typeof(long));
            foreach (DataRow r in Rows(zip))
                if (Store.Exec("UPDATE y_Pos_Class SET FEndTime = @p1, FBoxEndAmt = @p2, FMemberAmt = @p3, FOffWorkFlag = 1 WHERE KInterID = @p0",
                    L(r, "KInterID"), V(r, "FEndTime"), D(r, "FBoxEndAmt"), D(r, "FMemberAmt")) > 0)
                    res.Rows.Add(L(r, "KInterID"));
            return Out(res);
        }

        /// <summary>
        /// A sale (Table1 header, Table2 lines, Table3 payments): stored once, the member's points
        /// credited; answers the head office bill id (the same id again for a bill sent twice).
        /// </summary>
        public int SetPOSBillData(byte[] zip, string sSystemSign)
        {
            DataSet ds = In(zip);
            if (ds.Tables.Count < 3 || ds.Tables[0].Rows.Count == 0) return 0;
            DataRow h = ds.Tables[0].Rows[0];
            object o = Store.Scalar("SELECT KInterID FROM y_Pos_Master WHERE FStockID = @p0 AND FSubs_InterID = @p1 AND FBillNo = @p2",
                L(h, "FStockID"), L(h, "KInterID"), S(h, "FBillNo"));
            if (o != null) return (int)Convert.ToInt64(o);
            using (SQLiteTransaction tx = Store.Begin())
            {
                long lID = Store.Insert("y_Pos_Master", h, "FSubs_InterID", L(h, "KInterID"));
                foreach (DataRow d in ds.Tables[1].Rows) Store.Insert("y_Pos_Detail", d, "MInterID", lID);
                foreach (DataRow p in ds.Tables[2].Rows) Store.Insert("y_Pos_Pay", p, "MInterID", lID);
                if (L(h, "FMemberID") > 0 && D(h, "FPoint") != 0)
                    Store.Exec("UPDATE t_Member SET FPoint = FPoint + @p1, FModifyTime = @p2 WHERE FItemID = @p0", L(h, "FMemberID"), D(h, "FPoint"), Store.Stamp());
                tx.Commit();
                Program.Log("bill " + S(h, "FBillNo") + " of stock " + L(h, "FStockID") + " stored as " + lID);
                return (int)lID;
            }
        }

        /// <summary>Which of the local bills the head office has: {FSubs_InterID, FHeaQ_InterID}.</summary>
        public byte[] GetUpPosDataOff(byte[] zip, string sSystemSign)
        {
            DataTable res = new DataTable();
            res.Columns.Add("FSubs_InterID", typeof(long));
            res.Columns.Add("FHeaQ_InterID", typeof(long));
            foreach (DataRow r in Rows(zip))
            {
                object o = Store.Scalar("SELECT KInterID FROM y_Pos_Master WHERE FStockID = @p0 AND FSubs_InterID = @p1 AND FBillNo = @p2",
                    L(r, "FStockID"), L(r, "KInterID"), S(r, "FBillNo"));
                if (o != null) res.Rows.Add(L(r, "KInterID"), Convert.ToInt64(o));
            }
            return Out(res);
        }

        /// <summary>
        /// A goods item added at the till (FItemID 0; a barcode in use is refused) or changed there
        /// (FChangPrice 1: the retail price only); answers the item as the goods download sends it.
        /// </summary>
        public byte[] SetPosGoodData(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            long lCorp = L(r, "FCorpID"), lID = L(r, "FItemID"), lStamp = Store.Stamp();
            long lTop = L(r, "FClassID");
            for (int i = 0; i < 20; i++)
            {
                object p = Store.Scalar("SELECT FParentID FROM t_GoodsClass WHERE FItemID = @p0", lTop);
                if (p == null || Convert.ToInt64(p) <= 0) break;
                lTop = Convert.ToInt64(p);
            }
            if (lID <= 0)
            {
                if (S(r, "FCode") != "" && Store.Scalar("SELECT FItemID FROM t_Goods WHERE FCorpID = @p0 AND FCode = @p1 AND FDeleted > 0", lCorp, S(r, "FCode")) != null)
                    lID = -1;
                else
                {
                    lID = Convert.ToInt64(Store.Scalar("SELECT max(ifnull(max(FItemID), 0), 1000) + 1 FROM t_Goods"));
                    Store.Exec(@"INSERT INTO t_Goods(FItemID, FSubItemID, FNumber, FCode, FName, FSpec, FUnitName, FPurPrice, FPosPrice, FSelPrice,
                        FVipPrice, FMadeIn, FClassID, FTopClassID, FPoint, FCorpID, FModifyTime)
                        VALUES(@p0, @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                        lID, lID.ToString(), S(r, "FCode"), S(r, "FName"), S(r, "FSpec"), S(r, "FUnitName"), D(r, "FPurPrice"), D(r, "FPosPrice"),
                        D(r, "FVipPrice"), S(r, "FHome"), L(r, "FClassID"), lTop, D(r, "FPoint"), lCorp, lStamp);
                }
            }
            else if (L(r, "FChangPrice") == 1)
                Store.Exec("UPDATE t_Goods SET FPosPrice = @p1, FModifyTime = @p2 WHERE FItemID = @p0 AND FCorpID = @p3", lID, D(r, "FPosPrice"), lStamp, lCorp);
            else
                Store.Exec(@"UPDATE t_Goods SET FName = @p1, FCode = @p2, FSpec = @p3, FUnitName = @p4, FPosPrice = @p5, FVipPrice = @p6, FPurPrice = @p7,
                    FMadeIn = @p8, FClassID = @p9, FTopClassID = @p10, FPoint = @p11, FModifyTime = @p12 WHERE FItemID = @p0 AND FCorpID = @p13",
                    lID, S(r, "FName"), S(r, "FCode"), S(r, "FSpec"), S(r, "FUnitName"), D(r, "FPosPrice"), D(r, "FVipPrice"), D(r, "FPurPrice"),
                    S(r, "FHome"), L(r, "FClassID"), lTop, D(r, "FPoint"), lStamp, lCorp);
            Program.Log("goods " + lID + " " + S(r, "FName") + " saved from the till, price " + D(r, "FPosPrice"));
            return Out(Store.Query("SELECT * FROM t_Goods WHERE FItemID = @p0 AND FCorpID = @p1", lID, lCorp),
                One("FLastTime", lStamp, "FLastID", lID, "FPageCount", 1L));
        }

        /// <summary>
        /// A price adjustment from the till (Table1 header with the validity FDate1..FDate2, Table2
        /// lines mFItemID/mFNewPrice/mFPrice): stored as an adjustment bill; answers its lines as the
        /// adjustment download sends them.
        /// </summary>
        public byte[] SetPosAdjPrice(byte[] zip)
        {
            DataSet ds = In(zip);
            if (ds.Tables.Count < 2 || ds.Tables[0].Rows.Count == 0) return null;
            DataRow h = ds.Tables[0].Rows[0];
            long lCorp = CorpOf(S(h, "FSystemAppID"));
            if (lCorp == 0) return null;
            using (SQLiteTransaction tx = Store.Begin())
            {
                long lID = Store.Insert("y_AdjPriceMaster", h, "FCorpID", lCorp);
                Store.Exec("UPDATE y_AdjPriceMaster SET FBillNo = 'TJ' || strftime('%Y%m%d', 'now', 'localtime') || printf('%04d', KInterID) WHERE KInterID = @p0", lID);
                foreach (DataRow d in ds.Tables[1].Rows)
                    Store.Exec(@"INSERT INTO y_AdjPriceDetail(MInterID, FGoodID, FPrice, FOldPrice, FStarTime, FEndTime, FState, FDataType, FModifyTime)
                        VALUES(@p0, @p1, @p2, @p3, @p4, @p5, 1, @p6, @p7)", lID, L(d, "mFItemID"), D(d, "mFNewPrice"), D(d, "mFPrice"),
                        S(h, "FDate1"), S(h, "FDate2"), L(h, "FDataType"), Store.Stamp());
                tx.Commit();
                return Out(Store.Query("SELECT MEntryID, MInterID, FGoodID, FPrice, FStarTime, FEndTime, FState, FDataType FROM y_AdjPriceDetail WHERE MInterID = @p0", lID));
            }
        }

        /// <summary>
        /// The till's settings (t_SystemPara and Parameter as one row) kept per corp and user, where
        /// SysDataService.A_DownPosParameter reads them back; answers the corp id.
        /// </summary>
        public int SetPosParameter(byte[] zip, string sSystemSign)
        {
            DataRowCollection rows = Rows(zip);
            if (rows.Count == 0) return 0;
            DataRow r = rows[0];
            long lCorp = L(r, "FCorpID") > 0 ? L(r, "FCorpID") : L(r, "FItemID");
            List<string> cols = Store.Columns("t_PosParameter");
            HashSet<string> have = new HashSet<string>(cols, StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn dc in r.Table.Columns)
                if (have.Add(dc.ColumnName)) Store.Exec("ALTER TABLE t_PosParameter ADD COLUMN " + Store.Quote(dc.ColumnName));
            Store.Exec("DELETE FROM t_PosParameter WHERE FCorpID = @p0 AND FUserID = @p1", lCorp, L(r, "FUserID"));
            Store.Insert("t_PosParameter", r, "FCorpID", lCorp, "FUserID", L(r, "FUserID"));
            return (int)lCorp;
        }

        /// <summary>Stock received at the shop, kept as the till sends it; answers the rows kept.</summary>
        public int SetPosStockIn(byte[] zip, string sSystemSign)
        {
            return Keep("y_PosStockIn", zip);
        }

        /// <summary>A requisition of the shop, kept as the till sends it; answers the rows kept.</summary>
        public int SetPosShopRequir(byte[] zip, string sSystemSign)
        {
            return Keep("y_PosShopRequir", zip);
        }

        /// <summary>The goods of the till's combined promotions, kept as the till sends them; answers the rows kept.</summary>
        public int SetMtPackGoods(byte[] zip, string sSystemSign)
        {
            return Keep("t_MtPackGoods", zip);
        }

        /// <summary>
        /// Keeps an upload as sent: table i of the request in store table sName (sName_i after the
        /// first), with the columns it brings. Answers the rows of the first table.
        /// </summary>
        static int Keep(string sName, byte[] zip)
        {
            DataSet ds = In(zip);
            using (SQLiteTransaction tx = Store.Begin())
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    string sTable = i == 0 ? sName : sName + "_" + i;
                    Store.Exec("CREATE TABLE IF NOT EXISTS " + Store.Quote(sTable) + "(FKeepID INTEGER PRIMARY KEY, FKeepTime DATETIME)");
                    HashSet<string> have = new HashSet<string>(Store.Columns(sTable), StringComparer.OrdinalIgnoreCase);
                    foreach (DataColumn dc in ds.Tables[i].Columns)
                        if (have.Add(dc.ColumnName)) Store.Exec("ALTER TABLE " + Store.Quote(sTable) + " ADD COLUMN " + Store.Quote(dc.ColumnName));
                    foreach (DataRow dr in ds.Tables[i].Rows) Store.Insert(sTable, dr, "FKeepTime", DateTime.Now);
                }
                tx.Commit();
            }
            return ds.Tables.Count > 0 ? ds.Tables[0].Rows.Count : 0;
        }

        /// <summary>Coupons used in a sale are marked used; answers the number marked.</summary>
        public int SetCouponData(byte[] zip, string sSystemSign)
        {
            int n = 0;
            foreach (DataRow r in Rows(zip))
            {
                if (Store.Exec("UPDATE t_CouponSend SET FUsedFlag = 1, FUseBillNo = @p1, FUseTime = @p2 WHERE FItemID = @p0",
                    L(r, "FCouSendID"), S(r, "FBillNo"), DateTime.Now) == 0)
                    Store.Exec("INSERT INTO t_CouponSend(FItemID, FNumber, FCorpID, FUsedFlag, FUseBillNo, FUseTime) VALUES(@p0, @p1, @p2, 1, @p3, @p4)",
                        L(r, "FCouSendID"), S(r, "FCouSendNo"), L(r, "FCorpID"), S(r, "FBillNo"), DateTime.Now);
                n++;
            }
            return n;
        }

        /// <summary>
        /// Unused coupons. sRequest is the encrypted "number,corp,member": with a number the coupon
        /// of that number (a bearer coupon or one of the member's), without one the member's coupons.
        /// </summary>
        public byte[] GetCouponData(string sRequest, string sSystemSign)
        {
            string[] p = KSSecurity.Security.Decrypt(sRequest ?? "").Split(',');
            long lCorp, lMember;
            if (p.Length != 3 || !long.TryParse(p[1], out lCorp) || !long.TryParse(p[2], out lMember)) return null;
            return Out(Store.Query(@"SELECT FItemID, FNumber, FAmount, FMemberID, FCouponID FROM t_CouponSend
                WHERE FCorpID = @p0 AND FUsedFlag = 0
                AND ((@p1 <> '' AND FNumber = @p1 AND FMemberID IN (0, @p2)) OR (@p1 = '' AND @p2 > 0 AND FMemberID = @p2))
                ORDER BY FItemID", lCorp, p[0], lMember));
        }

        /// <summary>
        /// Gives member FMemberID FCouponQty coupons of kind FCouponID for bill FBillNo; answers the
        /// coupons given, null when the kind or the member is not the caller's corp's.
        /// </summary>
        public byte[] SetMemberCoupon(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            long lCorp = CorpOf(S(r, "FSystemAppID")), lMember = L(r, "FMemberID"), lKind = L(r, "FCouponID");
            DataTable kt = Store.Query("SELECT FNumber, FAmount FROM t_Coupon WHERE FItemID = @p0 AND FCorpID = @p1 AND FDeleted > 0", lKind, lCorp);
            if (kt.Rows.Count == 0 || Store.Scalar("SELECT FItemID FROM t_Member WHERE FItemID = @p0 AND FCorpID = @p1 AND FDeleted > 0", lMember, lCorp) == null)
                return null;
            List<string> ids = new List<string> { "0" };
            using (SQLiteTransaction tx = Store.Begin())
            {
                for (long i = 0; i < L(r, "FCouponQty"); i++)
                {
                    long lID = Store.Insert("t_CouponSend", null, "FCorpID", lCorp, "FMemberID", lMember, "FCouponID", lKind,
                        "FAmount", D(kt.Rows[0], "FAmount"), "FSendBillNo", S(r, "FBillNo"));
                    Store.Exec("UPDATE t_CouponSend SET FNumber = @p1 WHERE FItemID = @p0", lID, S(kt.Rows[0], "FNumber") + lID.ToString("00000"));
                    ids.Add(lID.ToString());
                }
                tx.Commit();
            }
            Program.Log("coupons " + string.Join(",", ids.GetRange(1, ids.Count - 1)) + " given to member " + lMember + " for bill " + S(r, "FBillNo"));
            return Out(Store.Query("SELECT FItemID, FNumber, FAmount, FMemberID, FCouponID FROM t_CouponSend WHERE FItemID IN (" + string.Join(",", ids) + ")"));
        }

        /// <summary>
        /// Sends the member a verification code by SMS (here: the log) and answers it; "" when the
        /// member has no phone number.
        /// </summary>
        public string GetVerifyCode(byte[] zip)
        {
            DataRow r = Row(zip);
            string sPhone = S(r, "FPhone");
            if (sPhone == "") sPhone = Convert.ToString(Store.Scalar("SELECT FPhone FROM t_Member WHERE FItemID = @p0", L(r, "FItemID")));
            if (string.IsNullOrEmpty(sPhone))
            {
                Program.Log("SMS: member " + L(r, "FItemID") + " has no phone number, no code sent");
                return "";
            }
            string sCode = Rnd.Next(100000, 1000000).ToString();
            Program.Log("SMS to " + sPhone + " (member " + L(r, "FItemID") + "): verification code " + sCode);
            return sCode;
        }

        /// <summary>
        /// A cashier's new password: sRequest is the encrypted "user id,corp id,encrypted password".
        /// Answers the users changed (0: no such user of the corp).
        /// </summary>
        public int SetUserPassword(string sRequest, string sSystemSign)
        {
            string[] p = KSSecurity.Security.Decrypt(sRequest ?? "").Split(',');
            if (p.Length != 3 || p[2] == "") return 0;
            return Store.Exec("UPDATE t_User SET FPassword = @p2, FModifyTime = @p3 WHERE FItemID = @p0 AND FCorpID = @p1 AND FDeleted > 0",
                p[0], p[1], p[2], Store.Stamp());
        }

        /// <summary>
        /// A member's new password: sRequest is the encrypted "member id,corp id,encrypted password".
        /// Answers the members changed (0: no such member of the corp).
        /// </summary>
        public int SetMemberPassword(string sRequest, string sSystemSign)
        {
            string[] p = KSSecurity.Security.Decrypt(sRequest ?? "").Split(',');
            if (p.Length != 3 || p[2] == "") return 0;
            return Store.Exec("UPDATE t_Member SET FPassword = @p2, FModifyTime = @p3 WHERE FItemID = @p0 AND FCorpID = @p1 AND FDeleted > 0",
                p[0], p[1], p[2], Store.Stamp());
        }

        /// <summary>The print templates of the caller's corp.</summary>
        public byte[] GetReportData(string sSystemAppID)
        {
            return Out(Store.Query("SELECT FItemID, FName, FReportFile, FUsedFlag FROM t_ReportData WHERE FCorpID = @p0 ORDER BY FItemID", CorpOf(sSystemAppID)));
        }

        /// <summary>A template file by path (...\corp\file.grf); null when there is none.</summary>
        public byte[] GetReportFile(string path)
        {
            string sKey = ReportKey(path);
            return sKey == null ? null : Store.Scalar("SELECT FData FROM t_ReportFile WHERE FPath = @p0", sKey) as byte[];
        }

        /// <summary>Stores a template file (corp\file.grf) and lists it among the corp's templates.</summary>
        public bool SetReportFile(byte[] file, string path)
        {
            string sKey = ReportKey(path);
            long lCorp;
            if (file == null || sKey == null || !long.TryParse(sKey.Split('/')[0], out lCorp)) return false;
            string sName = sKey.Split('/')[1];
            Store.Exec("INSERT OR REPLACE INTO t_ReportFile(FPath, FData) VALUES(@p0, @p1)", sKey, file);
            if (Store.Scalar("SELECT FItemID FROM t_ReportData WHERE FCorpID = @p0 AND FReportFile = @p1", lCorp, sName) == null)
                Store.Exec("INSERT INTO t_ReportData(FCorpID, FName, FReportFile, FUsedFlag) VALUES(@p0, @p1, @p2, 0)",
                    lCorp, System.IO.Path.GetFileNameWithoutExtension(sName), sName);
            return true;
        }

        static string ReportKey(string sPath)
        {
            string[] parts = (sPath ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length < 2 ? null : parts[parts.Length - 2] + "/" + parts[parts.Length - 1];
        }

        /// <summary>
        /// The gifts of the corp's running anniversary scheme that the member has not claimed yet;
        /// FSendFlag is a bit (the till's check box column reads it as bool).
        /// </summary>
        public byte[] GetAnniversary(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            DataTable dt = Store.Query(@"SELECT s.FItemID AS FSchemeFItemID, d.FEntryID AS FSchemeID, 0 AS FSendFlag, g.FItemID, g.FNumber, g.FCode, g.FName,
                g.FSpec, g.FUnitName, 0 AS FQty, d.FQty AS FValue, d.FPrice, g.FSubItemID, g.FConvert, g.FClassID, 0 AS FSendQty, 0 AS FPointOne
                FROM t_MemberAnni s JOIN t_MemberAnniDetail d ON d.FSchemeID = s.FItemID JOIN t_Goods g ON g.FItemID = d.FGoodID
                WHERE s.FCorpID = @p0 AND s.FDeleted > 0 AND date(s.FStartDate) <= date('now','localtime') AND date(s.FEndDate) >= date('now','localtime')
                AND NOT EXISTS (SELECT 1 FROM t_MemberAnniLog l WHERE l.FSchemeID = s.FItemID AND l.FMemberID = @p1)
                ORDER BY d.FEntryID", Corp(r), L(r, "FMemberID"));
            DataTable res = dt.Clone();
            res.Columns["FSendFlag"].DataType = typeof(bool);
            foreach (DataRow dr in dt.Rows) res.ImportRow(dr);
            return Out(res);
        }

        /// <summary>Records that the member claimed the scheme's gifts; answers the record id, 0 if claimed before.</summary>
        public int SaveMemberAnni(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            if (Store.Scalar("SELECT FItemID FROM t_MemberAnniLog WHERE FSchemeID = @p0 AND FMemberID = @p1", L(r, "FSchemeID"), L(r, "FMemberID")) != null)
                return 0;
            return (int)Store.Insert("t_MemberAnniLog", r, "FDate", DateTime.Now);
        }

        /// <summary>
        /// The result of a mobile payment (order cbOrderNo / AppOrderNo) as its gateway reported it
        /// to the head office. No gateway reports to this stand-in: every order is unpaid.
        /// </summary>
        public byte[] GetPayResult(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            return Out(One("cbOrderNo", S(r, "cbOrderNo"), "AppOrderNo", S(r, "AppOrderNo"), "orderStatus", "NOTPAY"));
        }
    }
}
