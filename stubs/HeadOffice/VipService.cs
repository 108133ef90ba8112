// Head-office stand-in: Interfaces/PosWebServiceVip.asmx, the head office's member service. Member
// look-up and upkeep, stored-value / points / timed-card orders that change balances in the store,
// credit sales, timed-card cancellation, refunds, face enrolment, and NorlaDor's deposit sync; also
// the list data and the remote SQL that the POS service shares. Every public method is a SOAP method.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using static HeadOffice.Wire;

namespace HeadOffice
{
    public class VipService
    {
        /// <summary>A member as the till stores it (VIP_UserInfo and its VIP_Group).</summary>
        internal const string MemberSql = @"SELECT m.FItemID, m.FNumber, m.FName, m.FClassID, c.FNumber AS FClassNumber, c.FName AS FClassName,
            c.FTypeID, c.FCardType, p.FNumber AS FPriceNumber, p.FName AS FPriceName, m.FDiscount, m.FStartTime, m.FEndTime, m.FPhone, m.FEmail,
            m.FAddress, m.FRemark, m.FPassword, m.FPoint, m.FAmount, m.FQty, m.FDeleted, m.FAmountFlag, m.FPointFlag, m.FBirthday, m.FCorpID,
            m.FWxCardNo, m.FParentID, m.FSheFlag, m.FSex, m.FFaceUrl, m.FModifyTime
            FROM t_Member m LEFT JOIN t_MemberClass c ON c.FItemID = m.FClassID LEFT JOIN t_MemberClassPrice p ON p.FItemID = c.FTypeID";

        const string Valid = " AND date(FStartDate) <= date('now','localtime') AND date(FEndDate) >= date('now','localtime')";

        /// <summary>The members whose card number, phone or WeChat card is FNumber; a message table when none.</summary>
        public byte[] GetPosMemberInfo(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            string sNumber = S(r, "FNumber");
            DataTable dt = Store.Query(MemberSql + " WHERE m.FCorpID = @p0 AND m.FDeleted > 0 AND (m.FNumber = @p1 OR m.FPhone = @p1 OR m.FWxCardNo = @p1)",
                Corp(r), sNumber);
            if (dt.Rows.Count > 0) return Out(dt);
            return Out(dt, One("FItemID", -1L, "FMessage", "会员[" + sNumber + "]不存在！"));
        }

        /// <summary>
        /// A member added (FItemID 0, balances start at 0) or edited (profile only); a card number or
        /// phone already in use is refused. Answers {FItemID (the member, -1 refused), FRemark}.
        /// </summary>
        public byte[] SetPosMemberDataEx(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            long lCorp = Corp(r), lID = L(r, "FItemID");
            if (Store.Scalar("SELECT FItemID FROM t_Member WHERE FCorpID = @p0 AND FDeleted > 0 AND FItemID <> @p1 AND (FNumber = @p2 OR (@p3 <> '' AND FPhone = @p3))",
                lCorp, lID, S(r, "FNumber"), S(r, "FPhone")) != null)
                return Out(One("FItemID", -1L, "FRemark", "会员卡号或手机号[" + S(r, "FNumber") + "]已存在！"));
            if (lID <= 0)
                lID = Store.Insert("t_Member", r, "FCorpID", lCorp, "FPoint", 0m, "FAmount", 0m, "FQty", 0m, "FDeleted", 1L, "FModifyTime", Store.Stamp());
            else if (Store.Exec(@"UPDATE t_Member SET FNumber = @p1, FName = @p2, FClassID = @p3, FDiscount = @p4, FEndTime = @p5, FBirthday = @p6,
                FPhone = @p7, FEmail = @p8, FAddress = @p9, FRemark = @p10, FParentID = @p11, FSex = @p12, FModifyTime = @p13 WHERE FItemID = @p0 AND FCorpID = @p14",
                lID, S(r, "FNumber"), S(r, "FName"), L(r, "FClassID"), D(r, "FDiscount"), V(r, "FEndTime"), V(r, "FBirthday"), S(r, "FPhone"),
                S(r, "FEmail"), S(r, "FAddress"), S(r, "FRemark"), L(r, "FParentID"), L(r, "FSex"), Store.Stamp(), lCorp) == 0)
                return Out(One("FItemID", -1L, "FRemark", "会员不存在！"));
            Program.Log("member " + lID + " " + S(r, "FNumber") + " saved");
            return Out(One("FItemID", lID, "FRemark", "保存成功"));
        }

        public byte[] GetPosDataList(byte[] zip, string sSystemSign)
        {
            return Out(DataList(zip));
        }

        public byte[] GetPosDataSet(string fcommand, string sSystemSign)
        {
            return RunSql(fcommand);
        }

        /// <summary>
        /// List data by FDatatype: 1 the timed-card plans on sale, 2 a member (by FObjectID or
        /// FNumber), 3 a member and the timed cards it holds (one card with FEntryID), 4 the goods of
        /// timed-card plan FObjectID, 5 the services on sale.
        /// </summary>
        internal static DataTable[] DataList(byte[] zip)
        {
            DataRow r = Row(zip);
            long lCorp = Corp(r), lObject = L(r, "FObjectID");
            string sNumber = S(r, "FNumber");
            switch ((int)L(r, "FDatatype"))
            {
                case 1:
                    return new[] { Store.Query(@"SELECT FItemID, FNumber, FName, FAmount, FTime, FEffectDays, FGoodCount, FGoodSend, FSendType FROM t_MemberTime
                        WHERE FCorpID = @p0 AND FState = 0 AND FDeleted = 1 AND (FCardType <> 1 OR FEffectDays > 0) AND (FCardType <> 2 OR (1 = 1" + Valid + @"))
                        ORDER BY FNumber", lCorp) };
                case 2:
                    return new[] { Store.Query(MemberSql + @" WHERE m.FCorpID = @p0 AND m.FDeleted > 0
                        AND (m.FItemID = @p1 OR (@p1 <= 0 AND (m.FNumber = @p2 OR m.FPhone = @p2 OR m.FWxCardNo = @p2)))", lCorp, lObject, sNumber) };
                case 3:
                    if (lObject <= 0)
                        lObject = Long(Store.Scalar("SELECT FItemID FROM t_Member WHERE FCorpID = @p0 AND FDeleted > 0 AND (FNumber = @p1 OR FPhone = @p1)", lCorp, sNumber));
                    return new[] {
                        Store.Query("SELECT FItemID, FCorpID, FNumber, FName, FPhone, FPoint, FAmount, FPassword FROM t_Member WHERE FItemID = @p0 AND FDeleted > 0", lObject),
                        Store.Query(@"SELECT a.FEntryID, b.FNumber, b.FName, a.FQty, a.FPrice, a.FStartDate, a.FEndDate, a.FMemberTimeID, b.FType, b.FGoodCount,
                            b.FGoodSend, b.FSendType, a.FMemberID, a.FEntryID AS FHeaQ_EntryID,
                            CAST(julianday(date(a.FEndDate)) - julianday(date('now','localtime')) AS INTEGER) AS FDays
                            FROM t_MemberTimeTotal a JOIN t_MemberTime b ON b.FItemID = a.FMemberTimeID
                            WHERE a.FMemberID = @p0 AND a.FQty > 0 AND (@p1 <= 0 OR a.FEntryID = @p1) ORDER BY a.FEntryID", lObject, L(r, "FEntryID")) };
                case 4:
                    return new[] { Store.Query(@"SELECT g.FItemID, g.FName, g.FCode, g.FSpec, g.FUnitName, g.FNumber, g.FPosPrice, g.FSubItemID, g.FConvert,
                        g.FClassID, a.FType, g.FSpelling, a.FSendFlag, a.FSendFlag AS FSendQty
                        FROM t_MemberTimeGoods a JOIN t_Goods g ON g.FItemID = a.FGoodsID
                        WHERE a.FTimeClassID = @p1 AND g.FDeleted >= 0 AND a.FDeleted > 0 AND a.FCorpID = @p0", lCorp, lObject) };
                case 5:
                    return new[] { Store.Query("SELECT FItemID, FNumber, FName, FAmount, FDepositAmt FROM t_MemberService WHERE FCorpID = @p0 AND FDeleted > 0 ORDER BY FNumber", lCorp) };
            }
            return new DataTable[0];
        }

        /// <summary>
        /// The POS's remote SQL: fcommand is the encrypted [{"FTimeStamp","FSystemID","FCommand"}];
        /// FCommand is the encrypted (encrypted SQL + 6 key characters). Runs on the store for a
        /// signed-in user (SQL Server forms adapted by Dialect) and answers every result set; SQL the
        /// store does not accept (declare, if, stored procedures) answers no result set, except the card
        /// refund batch, which runs as CardRefund.
        /// </summary>
        internal static byte[] RunSql(string fcommand)
        {
            string sJson = KSSecurity.Security.Decrypt(fcommand ?? "");
            string sInner = KSSecurity.Security.Decrypt(Field(sJson, "FCommand"));
            string sSql = sInner.Length > 6 ? KSSecurity.Security.Decrypt(sInner.Substring(0, sInner.Length - 6)) : "";
            if (sSql == "" || CorpOf(Field(sJson, "FSystemID")) == 0)
            {
                Program.Log("remote SQL refused: no command or no signed-in user");
                return Out();
            }
            using (SQLiteTransaction tx = Store.Begin())
            {
                try
                {
                    DataSet ds;
                    Match refund = Regex.Match(sSql, @"^\s*declare @FCorpID int declare @FItemID bigint\s+Select @FItemID = FItemID, @FCorpID = FCorpID"
                        + @" from t_Member where FItemID = (\d+)\s+if exists.*update t_Member set FNumber='t\*'\+FNumber", RegexOptions.Singleline);
                    if (refund.Success) ds = Store.QuerySet(CardRefund, long.Parse(refund.Groups[1].Value), Store.Stamp());
                    else
                    {
                        string sLite = Dialect(sSql);
                        try { ds = Store.QuerySet(sLite); }
                        catch (SQLiteException) when (!sLite.Contains(";")) { ds = Store.QuerySet(Batch(sLite)); }
                    }
                    tx.Commit();
                    Program.Log("remote SQL: " + sSql);
                    DataTable[] tables = new DataTable[ds.Tables.Count];
                    ds.Tables.CopyTo(tables, 0);
                    return Out(tables);
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    Program.Log("remote SQL not accepted by the store (" + ex.Message.Replace('\n', ' ') + "): " + sSql);
                    return Out();
                }
            }
        }

        /// <summary>
        /// The SQL Server forms in the till's plain queries, in SQLite: dbo. and NOLOCK hints dropped,
        /// isnull, getdate() and CONVERT to a date or a decimal; the points-for-cash procedure
        /// (corp, shop, member) as the member's name and points with the corp's rule (t_PileRule 10,
        /// points a yuan). Other batches (declare, if, exec) stay as they are.
        /// </summary>
        static string Dialect(string sSql)
        {
            sSql = Regex.Replace(sSql, @"^\s*exec\s+pr_Pos_GetMemberCashInt\s+(\d+)\s*,\s*\d+\s*,\s*(\d+)\s*$",
                "SELECT m.FPoint, r.SalesJe AS FNubValue, m.FName FROM t_Member m JOIN t_PileRule r ON r.FCorpID = $1 AND r.PRG_zdm = 10"
                + " AND r.IsPile = 1 AND r.SalesJe > 0 WHERE m.FItemID = $2 AND m.FPoint > 0", RegexOptions.IgnoreCase);
            sSql = Regex.Replace(sSql, @"\bdbo\.|\bwith\s*\(\s*nolock\s*\)", "", RegexOptions.IgnoreCase);
            sSql = Regex.Replace(sSql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            sSql = Regex.Replace(sSql, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            sSql = Regex.Replace(sSql, @"\bconvert\s*\(\s*date\s*,\s*([^()]*(?:\([^()]*\))?)\s*\)", "date($1)", RegexOptions.IgnoreCase);
            return Regex.Replace(sSql, @"\bconvert\s*\(\s*decimal\s*\(\s*\d+\s*,\s*\d+\s*\)\s*,\s*([^()]*)\)", "CAST($1 AS REAL)", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The card refund batch of the member card: the member (@p0) is marked refunded only when its
        /// balance and its timed-card count are 0, and is answered either way.
        /// </summary>
        const string CardRefund = @"UPDATE t_Member SET FNumber = 't*' || FNumber, FName = '退卡*' || FName, FDeleted = -1, FModifyTime = @p1,
            FPhone = 't*' || FPhone WHERE FItemID = @p0 AND ifnull(FAmount, 0) = 0 AND ifnull(FQty, 0) = 0;
            SELECT FItemID, FCorpID, FDeleted FROM t_Member WHERE FItemID = @p0";

        /// <summary>
        /// A T-SQL batch runs its statements without separators: SQLite needs a ';' before each
        /// delete, insert or update that follows another statement, and before a select at the start
        /// of a line or after a value. Tried only when the SQL as sent is not accepted.
        /// </summary>
        static string Batch(string sSql)
        {
            sSql = Regex.Replace(sSql, @"(?<=[\w)'])\s+(?=(?:delete|insert|update)\s)", ";", RegexOptions.IgnoreCase);
            return Regex.Replace(sSql, @"(?<=[\w)'])[ \t]*\r?\n\s*(?=select\s)|(?<=[\d)'])\s+(?=select\s)", ";\n", RegexOptions.IgnoreCase);
        }

        static string Field(string sJson, string sName)
        {
            Match m = Regex.Match(sJson ?? "", "\"" + sName + "\"\\s*:\\s*\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : "";
        }

        static long Long(object o)
        {
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt64(o);
        }

        /// <summary>
        /// A member order (FBillID) applied to the store: 1 top-up and 4 service (amount + gift into
        /// the balance, negative for a refund), -1 stored-value payment, 2 / -2 points added / taken,
        /// 3 timed-card top-up (FQty + FGiveQty visits, onto card FObjectID or the member's card of
        /// plan FTimeID), -3 timed-card use (card FObjectID). Balances may not go below 0. Answers
        /// [order state, {FTaskNumber}].
        /// </summary>
        public byte[] SetMemberRechargeEx(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            DataTable dt;
            using (SQLiteTransaction tx = Store.Begin())
            {
                dt = Apply(r, S(r, "FBillNo"), L(r, "FPayID"), L(r, "FObjectID"));
                tx.Commit();
            }
            return Out(dt, One("FTaskNumber", dt.Rows.Count > 0 ? S(dt.Rows[0], "FEntryID") : ""));
        }

        /// <summary>The state of order FBillID (no row when the order is unknown).</summary>
        public byte[] GetMemberDpOrderState(byte[] zip, string sSystemSign)
        {
            return Out(State(L(Row(zip), "FBillID")));
        }

        /// <summary>Applies an order paid at the till but not applied yet; 1 when it is done.</summary>
        public int SetContinueDeposite(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            using (SQLiteTransaction tx = Store.Begin())
            {
                DataTable dt = Apply(r, S(r, "FBillNo"), L(r, "FPayID"), L(r, "FObjectID"));
                tx.Commit();
                return Done(dt) ? 1 : 0;
            }
        }

        /// <summary>
        /// Refunds order FBillOrderID: what it added or took is undone (refused if that would take a
        /// balance below 0), and the order is marked refunded (89). An order never applied here is
        /// only marked.
        /// </summary>
        public byte[] DepositeRefund(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            long lBill = L(r, "FBillOrderID") != 0 ? L(r, "FBillOrderID") : L(r, "FBillID");
            using (SQLiteTransaction tx = Store.Begin())
            {
                DataTable ot = Store.Query("SELECT * FROM t_MemberDepositOrder WHERE FBillOrderID = @p0", lBill);
                if (ot.Rows.Count == 0)
                    Store.Exec(@"INSERT INTO t_MemberDepositOrder(FBillOrderID, FCorpID, FStockID, FUserID, FMemberID, FClassID, FStatus, FCurrentStateID, FCreateTime)
                        VALUES(@p0, @p1, @p2, @p3, @p4, @p5, 80, 1, datetime('now','localtime'))", lBill, Corp(r), L(r, "FStockID"), L(r, "FUserID"), L(r, "FMemberID"), L(r, "FClassID"));
                else if (L(ot.Rows[0], "FStatus") == 89)
                    return Out(Refused(lBill, "该订单已退款！"));
                else if (L(ot.Rows[0], "FStatus") == 82)
                {
                    DataRow o = ot.Rows[0];
                    decimal[] d = Delta((int)L(o, "FDataType"), D(o, "FAmount"), D(o, "FGiveAmt"), D(o, "FQty"), D(o, "FGiveQty"));
                    string sErr = d == null ? null : Change(L(o, "FMemberID"), L(o, "FStEntryID"), -d[0], -d[1], -d[2]);
                    if (sErr != null) return Out(Refused(lBill, sErr.Replace("！", "，退款失败！")));
                }
                Store.Exec("UPDATE t_MemberDepositOrder SET FStatus = 89, FCurrentStateID = 2, FMessage = '退款成功' WHERE FBillOrderID = @p0", lBill);
                tx.Commit();
            }
            Program.Log("member order " + lBill + " refunded");
            return Out(State(lBill));
        }

        /// <summary>
        /// Credit sale (FDataType 1: a new open credit, for members allowed credit) or settlement of
        /// credit FScCreditID (-1). Answers {FCreditID (-1 refused), FMassage}.
        /// </summary>
        public byte[] SetMemberCreditPay(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            long lMember = L(r, "FMemberID");
            // The till sends FPayID twice (19 for credit, then the pay type used); the second arrives as FPayID1.
            long lPay = r.Table.Columns.Contains("FPayID1") ? L(r, "FPayID1") : L(r, "FPayID");
            if (L(r, "FDataType") >= 0)
            {
                object o = Store.Scalar("SELECT FSheFlag FROM t_Member WHERE FItemID = @p0 AND FDeleted > 0", lMember);
                if (o == null) return Out(One("FCreditID", -1L, "FMassage", "会员不存在！"));
                if (Convert.ToInt64(o) <= 0) return Out(One("FCreditID", -1L, "FMassage", "该会员不允许赊账！"));
                long lID = Store.Insert("t_MemberCredit", null, "FCorpID", Corp(r), "FStockID", L(r, "FStockID"), "FMemberID", lMember, "FPayID", lPay,
                    "FAmount", D(r, "FAmount"), "FPosBillNo", S(r, "FBillNo"), "FBillKey", S(r, "FBillKey"), "FDateTime", DateTime.Now, "FApproveFlag", 0L);
                Program.Log("credit " + lID + " of member " + lMember + ": " + D(r, "FAmount"));
                return Out(One("FCreditID", lID, "FMassage", "赊账成功"));
            }
            if (Store.Exec("UPDATE t_MemberCredit SET FApproveFlag = 1, FApprovePayID = @p2 WHERE FCreditID = @p0 AND FMemberID = @p1 AND FApproveFlag = 0",
                L(r, "FScCreditID"), lMember, lPay) == 0)
                return Out(One("FCreditID", -1L, "FMassage", "赊账单不存在或已核销！"));
            return Out(One("FCreditID", L(r, "FScCreditID"), "FMassage", "核销成功"));
        }

        /// <summary>
        /// Cancels timed cards: FLogoutType 1 card FEntryID of the member, 2 all the member's cards,
        /// 3 the corp's expired cards. Answers the new balances of the members concerned.
        /// </summary>
        public byte[] SetMemberTimeLogout(byte[] zip, string sSystemSign)
        {
            DataRow r = Row(zip);
            string sWhere;
            switch ((int)L(r, "FLogoutType"))
            {
                case 1: sWhere = "FEntryID = @p0 AND FMemberID = @p1"; break;
                case 2: sWhere = "FMemberID = @p1"; break;
                case 3: sWhere = "FCorpID = @p2 AND date(FEndDate) < date('now','localtime')"; break;
                default: sWhere = "0"; break;
            }
            sWhere = "FQty > 0 AND FMemberID > 0 AND " + sWhere;
            object[] args = { L(r, "FEntryID"), L(r, "FMemberID"), Corp(r), Store.Stamp() };
            List<string> ids = new List<string> { "0" };
            using (SQLiteTransaction tx = Store.Begin())
            {
                foreach (DataRow dr in Store.Query("SELECT DISTINCT FMemberID FROM t_MemberTimeTotal WHERE " + sWhere, args).Rows)
                    ids.Add(L(dr, "FMemberID").ToString());
                Store.Exec("UPDATE t_MemberTimeTotal SET FQty = 0, FModifyTime = @p3 WHERE " + sWhere, args);
                foreach (string s in ids) SyncQty(long.Parse(s));
                tx.Commit();
            }
            Program.Log("timed cards cancelled for members " + string.Join(",", ids));
            return Out(Store.Query("SELECT FItemID, FAmount, FQty, FPoint, CAST(0 AS REAL) AS FStockQty FROM t_Member WHERE FItemID IN (" + string.Join(",", ids) + ")"));
        }

        /// <summary>
        /// Enrols the face of member FMemberID (FBase64Str, a picture) for look-up by face: the
        /// picture is kept and FFaceUrl names its place, which the member download carries to the
        /// tills. Answers the JSON {code, msg}: code 1 done, 0 refused.
        /// </summary>
        public string AddMemberFace(byte[] zip, string sSystemSign)
        {
            return Face(Row(zip), false);
        }

        /// <summary>Replaces the face of a member enrolled before (see AddMemberFace).</summary>
        public string UpdateMemberFace(byte[] zip, string sSystemSign)
        {
            return Face(Row(zip), true);
        }

        static string Face(DataRow r, bool bUpdate)
        {
            long lMember = L(r, "FMemberID");
            object o = Store.Scalar("SELECT FFaceUrl FROM t_Member WHERE FItemID = @p0 AND FCorpID = @p1 AND FDeleted > 0", lMember, CorpOf(S(r, "FSystemAppID")));
            byte[] image = null;
            try { image = Convert.FromBase64String(S(r, "FBase64Str")); } catch (FormatException) { }
            string sErr = o == null ? "会员不存在！" : bUpdate && Convert.ToString(o) == "" ? "该会员尚未登记人脸！"
                : image == null || image.Length == 0 ? "人脸图片无效！" : null;
            if (sErr == null)
            {
                long lStamp = Store.Stamp();
                Store.Exec("INSERT OR REPLACE INTO t_MemberFace(FMemberID, FImage, FModifyTime) VALUES(@p0, @p1, @p2)", lMember, image, lStamp);
                Store.Exec("UPDATE t_Member SET FFaceUrl = @p1, FModifyTime = @p2 WHERE FItemID = @p0", lMember, "Face/" + lMember + ".jpg", lStamp);
            }
            Program.Log("face of member " + lMember + (bUpdate ? " updated: " : " enrolled: ") + (sErr ?? "done"));
            return "{\"code\":" + (sErr == null ? 1 : 0) + ",\"msg\":\"" + (sErr ?? (bUpdate ? "人脸更新成功" : "人脸登记成功")) + "\"}";
        }

        /// <summary>
        /// NorlaDor (local member pool): gives the till's timed-card stock rows (FEntryID) a head
        /// office card (FDetailID), made on first sight; answers {FEntryID, FDetailID}.
        /// </summary>
        public byte[] GetTimeDetail(byte[] zip, string sSystemSign)
        {
            DataTable res = new DataTable();
            res.Columns.Add("FEntryID", typeof(long));
            res.Columns.Add("FDetailID", typeof(long));
            foreach (DataRow r in Rows(zip))
            {
                long lCard = Long(Store.Scalar("SELECT FEntryID FROM t_MemberTimeTotal WHERE FSubs_EntryID = @p0", L(r, "FEntryID")));
                if (lCard == 0)
                    lCard = Store.Insert("t_MemberTimeTotal", null, "FSubs_EntryID", L(r, "FEntryID"), "FStartDate", V(r, "FStartDate"),
                        "FEndDate", V(r, "FEndDate"), "FQty", 0m, "FModifyTime", Store.Stamp());
                res.Rows.Add(L(r, "FEntryID"), lCard);
            }
            return Out(res);
        }

        /// <summary>NorlaDor: applies the till's member orders (timed-card ones on card FDetailID); 1 when all are done.</summary>
        public int SetBatchDepositeOrder(byte[] zip, string sSystemSign)
        {
            int iDone = 1;
            foreach (DataRow r in Rows(zip))
                using (SQLiteTransaction tx = Store.Begin())
                {
                    int iType = (int)L(r, "FDataType");
                    if (!Done(Apply(r, S(r, "FPosOrderNo"), L(r, "FPayItemID"), iType == 3 || iType == -3 ? L(r, "FDetailID") : L(r, "FObjectID")))) iDone = 0;
                    tx.Commit();
                }
            return iDone;
        }

        /// <summary>NorlaDor: which till orders (FBillID) the head office has: {FPosOrderNo, FUpLoadFlag 1, FBillOrderID (its id)}.</summary>
        public byte[] GetDepositeOff(byte[] zip, string sSystemSign)
        {
            DataTable res = new DataTable();
            res.Columns.Add("FPosOrderNo", typeof(string));
            res.Columns.Add("FUpLoadFlag", typeof(long));
            res.Columns.Add("FBillOrderID", typeof(long));
            foreach (DataRow r in Rows(zip))
            {
                long lID = Long(Store.Scalar("SELECT FEntryID FROM t_MemberDepositOrder WHERE FBillOrderID = @p0 AND FStatus IN (82, 89)", L(r, "FBillID")));
                if (lID > 0) res.Rows.Add(S(r, "FPosOrderNo"), 1L, lID);
            }
            return Out(res);
        }

        /// <summary>Balance, points and visits an order of type iType adds (amount, points, visits); null for an unknown type.</summary>
        static decimal[] Delta(int iType, decimal dAmount, decimal dGive, decimal dQty, decimal dGiveQty)
        {
            switch (iType)
            {
                case 1:
                case 4: return new[] { dAmount + dGive, 0m, 0m };
                case -1: return new[] { -(dAmount + dGive), 0m, 0m };
                case 2: return new[] { 0m, dAmount, 0m };
                case -2: return new[] { 0m, -Math.Abs(dAmount), 0m };
                case 3: return new[] { 0m, 0m, dQty + dGiveQty };
                case -3: return new[] { 0m, 0m, -(dQty + dGiveQty) };
            }
            return null;
        }

        /// <summary>Changes a member's balance and points and a timed card's visits; the refusal, or null when done.</summary>
        static string Change(long lMember, long lCard, decimal dAmount, decimal dPoint, decimal dQty)
        {
            DataTable mt = Store.Query("SELECT FAmount, FPoint FROM t_Member WHERE FItemID = @p0 AND FDeleted > 0", lMember);
            if (mt.Rows.Count == 0) return "会员不存在！";
            decimal dNewAmt = D(mt.Rows[0], "FAmount") + dAmount, dNewPoint = D(mt.Rows[0], "FPoint") + dPoint;
            decimal dNewQty = lCard > 0 ? Convert.ToDecimal(Store.Scalar("SELECT FQty FROM t_MemberTimeTotal WHERE FEntryID = @p0", lCard) ?? 0m) + dQty : 0;
            if (dNewAmt < 0) return "会员余额不足！";
            if (dNewPoint < 0) return "会员积分不足！";
            if (dNewQty < 0) return "次卡次数不足！";
            long lStamp = Store.Stamp();
            Store.Exec("UPDATE t_Member SET FAmount = @p1, FPoint = @p2, FModifyTime = @p3 WHERE FItemID = @p0", lMember, dNewAmt, dNewPoint, lStamp);
            if (lCard > 0)
            {
                Store.Exec("UPDATE t_MemberTimeTotal SET FQty = @p1, FMemberID = @p2, FModifyTime = @p3 WHERE FEntryID = @p0", lCard, dNewQty, lMember, lStamp);
                SyncQty(lMember);
            }
            return null;
        }

        /// <summary>A member's visits (t_Member.FQty) are the sum of the timed cards it holds.</summary>
        static void SyncQty(long lMember)
        {
            Store.Exec(@"UPDATE t_Member SET FQty = (SELECT ifnull(SUM(FQty), 0) FROM t_MemberTimeTotal WHERE FMemberID = @p0 AND FQty > 0),
                FModifyTime = @p1 WHERE FItemID = @p0", lMember, Store.Stamp());
        }

        /// <summary>
        /// The timed card an order works on: for use (-3) the member's card lObject valid today; for a
        /// top-up card lObject, else the member's valid card of plan lPlan, else a new card of that
        /// plan (bNew) valid as the plan says. 0 when there is none.
        /// </summary>
        static long Card(int iType, long lMember, long lPlan, long lObject, long lCorp, long lStock, ref bool bNew)
        {
            if (iType == -3)
                return Long(Store.Scalar("SELECT FEntryID FROM t_MemberTimeTotal WHERE FEntryID = @p0 AND FMemberID = @p1" + Valid, lObject, lMember));
            if (lObject > 0)
            {
                Store.Exec("UPDATE t_MemberTimeTotal SET FMemberTimeID = @p1, FCorpID = @p2, FStockID = @p3 WHERE FEntryID = @p0 AND FMemberID = 0",
                    lObject, lPlan, lCorp, lStock);
                return Long(Store.Scalar("SELECT FEntryID FROM t_MemberTimeTotal WHERE FEntryID = @p0 AND (FMemberID = @p1 OR FMemberID = 0)", lObject, lMember));
            }
            long lCard = Long(Store.Scalar("SELECT FEntryID FROM t_MemberTimeTotal WHERE FMemberID = @p0 AND FMemberTimeID = @p1" + Valid
                + " ORDER BY FEntryID DESC LIMIT 1", lMember, lPlan));
            if (lCard > 0) return lCard;
            DataTable pt = Store.Query("SELECT FCardType, FEffectDays, FStartDate, FEndDate, FAmount, FTime FROM t_MemberTime WHERE FItemID = @p0 AND FDeleted > 0", lPlan);
            if (pt.Rows.Count == 0) return 0;
            DataRow p = pt.Rows[0];
            string sFrom = "1900-01-01", sTo = "2900-01-01";
            if (L(p, "FCardType") == 1)
            {
                sFrom = DateTime.Today.ToString("yyyy-MM-dd");
                sTo = DateTime.Today.AddDays(L(p, "FEffectDays")).ToString("yyyy-MM-dd");
            }
            else if (L(p, "FCardType") == 2)
            {
                sFrom = Convert.ToDateTime(p["FStartDate"]).ToString("yyyy-MM-dd");
                sTo = Convert.ToDateTime(p["FEndDate"]).ToString("yyyy-MM-dd");
            }
            bNew = true;
            return Store.Insert("t_MemberTimeTotal", null, "FCorpID", lCorp, "FStockID", lStock, "FMemberID", lMember, "FMemberTimeID", lPlan,
                "FStartDate", sFrom, "FEndDate", sTo, "FQty", 0m, "FPrice", L(p, "FTime") > 0 ? D(p, "FAmount") / L(p, "FTime") : 0m, "FModifyTime", Store.Stamp());
        }

        /// <summary>
        /// Applies a member order once (see SetMemberRechargeEx); a refused order is kept with
        /// FCurrentStateID -1 and its reason. Answers the order state.
        /// </summary>
        static DataTable Apply(DataRow r, string sBillNo, long lPay, long lObject)
        {
            long lBill = L(r, "FBillID"), lMember = L(r, "FMemberID"), lCorp = Corp(r), lStock = L(r, "FStockID");
            int iType = (int)L(r, "FDataType");
            long lStatus = Long(Store.Scalar("SELECT FStatus FROM t_MemberDepositOrder WHERE FBillOrderID = @p0", lBill));
            if (lStatus == 82) return State(lBill);
            if (lStatus == 89) return Refused(lBill, "该订单已退款！");
            decimal[] d = Delta(iType, D(r, "FAmount"), D(r, "FGiveAmt"), D(r, "FQty"), D(r, "FGiveQty"));
            string sErr = d == null ? "不支持的会员业务类型[" + iType + "]！" : null;
            long lCard = 0;
            bool bNew = false;
            if (sErr == null && (iType == 3 || iType == -3))
            {
                lCard = Card(iType, lMember, L(r, "FTimeID"), lObject, lCorp, lStock, ref bNew);
                if (lCard == 0) sErr = iType == 3 ? "次卡方案不存在！" : "次卡不存在或已过期！";
            }
            if (sErr == null) sErr = Change(lMember, lCard, d[0], d[1], d[2]);
            if (sErr != null && bNew) Store.Exec("DELETE FROM t_MemberTimeTotal WHERE FEntryID = @p0", lCard);
            string sTitle = iType == 1 ? "会员充值" : iType == -1 ? "会员消费" : iType == 3 ? "次卡充值" : iType == -3 ? "次卡消费"
                : iType == 2 || iType == -2 ? "会员积分" : "会员业务";
            Store.Exec("INSERT OR IGNORE INTO t_MemberDepositOrder(FBillOrderID, FCreateTime) VALUES(@p0, datetime('now','localtime'))", lBill);
            Store.Exec(@"UPDATE t_MemberDepositOrder SET FBillNo = @p1, FCorpID = @p2, FStockID = @p3, FUserID = @p4, FMemberID = @p5, FPayID = @p6,
                FTimeID = @p7, FAmount = @p8, FGiveAmt = @p9, FQty = @p10, FGiveQty = @p11, FDataType = @p12, FEmplID = @p13, FClassID = @p14,
                FObjectID = @p15, FIsReturn = @p16, FStEntryID = @p17, FStatus = @p18, FCurrentStateID = @p19, FMessage = @p20, FRemark = @p21
                WHERE FBillOrderID = @p0",
                lBill, sBillNo, lCorp, lStock, L(r, "FUserID"), lMember, lPay, L(r, "FTimeID"), D(r, "FAmount"), D(r, "FGiveAmt"), D(r, "FQty"),
                D(r, "FGiveQty"), iType, L(r, "FEmplID"), L(r, "FClassID"), lObject, L(r, "FIsReturn"), lCard, sErr == null ? 82 : 80,
                sErr == null ? 2 : -1, sErr ?? sTitle + "成功", S(r, "FRemark"));
            Program.Log(sTitle + " order " + lBill + " of member " + lMember + ": " + (sErr ?? "done"));
            return State(lBill);
        }

        static bool Done(DataTable dt)
        {
            return dt.Rows.Count > 0 && L(dt.Rows[0], "FCurrentStateID") >= 0 && L(dt.Rows[0], "FStatus") == 82;
        }

        /// <summary>
        /// An order's state as the till reads it: the member's balances after it (FItemID -1 when it
        /// was refused), the timed card (FDetailID) and its visits left (FStockQty), open and settled
        /// credit, FStatus (80 kept, 82 done, 89 refunded) and FCurrentStateID (-1 refused).
        /// </summary>
        static DataTable State(long lBill)
        {
            return Store.Query(@"SELECT o.FMessage, CASE WHEN o.FCurrentStateID < 0 THEN -1 ELSE o.FMemberID END AS FItemID, m.FAmount, m.FQty,
                CAST(ifnull(t.FQty, 0) AS REAL) AS FStockQty, m.FPoint, o.FStEntryID AS FDetailID, o.FEntryID,
                CAST(ifnull((SELECT SUM(FAmount) FROM t_MemberCredit WHERE FMemberID = o.FMemberID AND FApproveFlag = 0), 0) AS REAL) AS FSheAmount,
                CAST(ifnull((SELECT SUM(FAmount) FROM t_MemberCredit WHERE FMemberID = o.FMemberID AND FApproveFlag = 1), 0) AS REAL) AS FSheBakAmount,
                o.FDataType, o.FBillNo, o.FStatus, o.FCurrentStateID, o.FMessage AS FMsg, o.FBillOrderID
                FROM t_MemberDepositOrder o LEFT JOIN t_Member m ON m.FItemID = o.FMemberID LEFT JOIN t_MemberTimeTotal t ON t.FEntryID = o.FStEntryID
                WHERE o.FBillOrderID = @p0", lBill);
        }

        /// <summary>The order's state with a refusal that leaves the order as it is.</summary>
        static DataTable Refused(long lBill, string sMessage)
        {
            DataTable dt = State(lBill);
            foreach (DataRow dr in dt.Rows)
            {
                dr["FItemID"] = -1L;
                dr["FCurrentStateID"] = -1L;
                dr["FMessage"] = sMessage;
                dr["FMsg"] = sMessage;
            }
            return dt;
        }
    }
}
