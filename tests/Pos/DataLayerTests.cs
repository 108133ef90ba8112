using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using POS;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// The POS data layer on a fresh copy of the shipped database: pricing (SysGetGoodsPrice),
    /// the schema upgrade, Set.Ini, the zipped DataSets and the bill numbers and ids.
    /// </summary>
    [Collection("POS")]
    public class DataLayerTests
    {
        // Seed goods: 101 water 2.00 (vip 1.80), 102 noodles 4.50 (vip 4.00), 103 milk 3.50 (vip 3.20).

        /// <summary>The state after login: the upgraded shipped db and the till's settings.</summary>
        private static void OpenShop()
        {
            TestDb.Create();
            new SysAutoUpdate().DataBaseUpgrade();
            new SysClass().GetSysPara();
            SysVar.iCorpID = 100;
            SysVar.iUserID = 1;
            SysVar.bAdjustPriceFlag = false;
            SysVar.mAdjPriceMaxID = 0;
        }

        private static void Sql(string sSql, params object[] values)
        {
            using (SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon))
            using (SQLiteCommand cmd = new SQLiteCommand(sSql, con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private static object Scalar(string sSql)
        {
            using (SQLiteConnection con = new SQLiteConnection(SysVar.sLocalCon))
            using (SQLiteCommand cmd = new SQLiteCommand(sSql, con))
            {
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A promotion of shop 1 running all day, every day; then the switches are re-read.</summary>
        private static void Promo(int iID, int iType, int iRange, long iRangeExt, decimal dValue,
            int iBuyer = 0, decimal dMax = 0, int iObject = 0)
        {
            Sql(@"INSERT INTO t_SalesPromotion (FItemID, FNumber, FTypeID, FRangeID, FRangeExt, FValue, FBuyerID, FMax, FMin,
                FObjectID, FSchemeID, FStockID, FState, FStartDate, FEndDate, FStartTime, FEndTime,
                FMonday, FTuesday, FWednesday, FThursday, FFriday, FSaturday, FSunday, FDateDays)
                VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 0, @p8, @p0, 1, 1, '2000-01-01 00:00:00', '2099-12-31 00:00:00',
                '2000-01-01 00:00:00', '2000-01-01 23:59:59', 1, 1, 1, 1, 1, 1, 1, '')",
                iID, "P" + iID, iType, iRange, iRangeExt, dValue, iBuyer, dMax, iObject);
            SysClass.SetSalesPromFlag();
        }

        /// <summary>A member whose group has the card type iCardType and the rate dAgio.</summary>
        private static long Member(long iID, int iCardType, decimal dAgio)
        {
            Sql("INSERT INTO VIP_Group (VGItemID, FCorpID, VIPCardLx, FDeleted) VALUES (@p0, 100, @p1, 1)", iID, iCardType);
            Sql("INSERT INTO VIP_UserInfo (VIP_InterID, FCorpID, VIPagio, VIP_VGID, CardNo) VALUES (@p0, 100, @p1, @p0, @p2)",
                iID, dAgio, "C" + iID);
            return iID;
        }

        /// <summary>The sale's detail table, as frmMainWin.BindPos loads it.</summary>
        private static DataTable Detail()
        {
            return DataHelperLocal.GetDataTable(@"SELECT a.*, b.FNumber AS mFNumber, b.prmc AS mFName, b.prtm AS mFCode, c.lb_mc,b.ggxh,
                    b.lsj,b.UnitName as mUnitName,b.mPrB_ID,a.mFQty as mFLastQty,a.mFPOSType as mFPromType,
                    a.MInterID as mFSchemeID,a.mFAmount as mFPromAmount,a.mFQty as mFPromMaxQty,b.FProImage,
                    a.mFAmount as mFPriceFor,a.mFAmount as mFAmountFor,a.mFAmount as mFDiscountFor,b.FPriceMode
                    FROM Pr_PosMx a INNER JOIN
                          ProductK b ON a.mFItemID = b.FItemID INNER JOIN
                          ProductLb c ON b.prlbID = c.LB_ID
                    WHERE (a.MInterID = 0)");
        }

        /// <summary>A new sale line of the item, filled as frmMainWin.AddDataRow fills it.</summary>
        private static DataRow Line(DataTable dt, long iItemID, decimal dQty)
        {
            DataRow dr0 = DataHelperLocal.GetDataTable("SELECT * FROM ProductK WHERE FItemID = " + iItemID).Rows[0];
            DataRow dr = dt.NewRow();
            dr["mEntryNO"] = dt.Rows.Count + 1;
            dr["mFItemID"] = iItemID;
            dr["mFPrice"] = dr0["lsj"];
            dr["mFActualPrice"] = dr0["lsj"];
            dr["minpfj"] = dr0["minpfj"];
            dr["mFDiscount"] = 1;
            dr["mFQty"] = dQty;
            dr["mFLastQty"] = dQty;
            dr["mlb_ID"] = dr0["prlbID"];
            dr["mPrB_ID"] = dr0["mPrB_ID"];
            dr["mFPromType"] = 0;
            dr["mFPromMaxQty"] = 0;
            dr["mFSchemeID"] = 0;
            dr["mFPromAmount"] = 0;
            dt.Rows.Add(dr);
            return dr;
        }

        private static decimal Price(long iItemID, long iMemberID, decimal dQty = 1)
        {
            return SysGetGoodsPrice.GetActualPrice(Line(Detail(), iItemID, dQty), iMemberID, 0);
        }

        [Fact]
        public void MemberPriceFollowsTheCardType()
        {
            OpenShop();
            Sql("UPDATE ProductK SET pfj = 3.00 WHERE FItemID = 102");
            // 0 discount card: list price x rate; 1 member price; 2 retail price; 3 wholesale price.
            Assert.Equal(4.05m, Price(102, Member(10, 0, 0.9m)));
            Assert.Equal(3.60m, Price(102, Member(11, 1, 0.9m)));
            Assert.Equal(4.05m, Price(102, Member(12, 2, 0.9m)));
            Assert.Equal(2.70m, Price(102, Member(13, 3, 0.9m)));
            // A rate of 0 falls back to the list price; an unknown member pays the list price.
            Assert.Equal(4.50m, Price(102, Member(14, 1, 0m)));
            Assert.Equal(4.50m, Price(102, 99));

            DataRow dr = Line(Detail(), 102, 2);
            SysGetGoodsPrice.GetActualPrice(dr, 11, 0);
            Assert.Equal(0.8m, (decimal)dr["mFDiscount"]);
            Assert.Equal(7.20m, (decimal)dr["mFActualAmount"]);
            Assert.Equal(1.80m, (decimal)dr["mFDisAmount"]);
        }

        [Fact]
        public void PromotionsGoByItemThenBrandThenClass()
        {
            OpenShop();
            // Class 2 under class 1; water is of class 2 and brand 2 (no brand promotion).
            Sql("INSERT INTO ProductLb (LB_ID, FCorpID, lb_jb, ParentID, lb_zdm, lb_mc, FDeleted) VALUES (2, 100, 2, 1, '0101', '饮用水', 1)");
            Sql("INSERT INTO ProductBrand (FBrandID, FNumber, FName, FCorpID, FDeleted) VALUES (2, '02', '其它品牌', 100, 1)");
            Sql("UPDATE ProductK SET prlbID = 2, mPrB_ID = 2 WHERE FItemID = 101");
            Promo(1, 1, 3, 102, 3.00m);            // item, fixed price
            Promo(2, 2, 2, 1, 0.9m);               // brand 1, rate
            Promo(3, 2, 1, 1, 0.5m);               // class 1, rate
            Promo(4, 2, 3, 103, 0.5m, iBuyer: 2);  // item, members only

            Assert.Equal(3.00m, Price(102, 0));    // the item's own price beats brand and class
            Assert.Equal(3.15m, Price(103, 0));    // brand before class, members-only item rule skipped
            Assert.Equal(1.00m, Price(101, 0));    // the parent class's rate
            Assert.Equal(1.75m, Price(103, Member(20, 1, 1m))); // member: 3.20, the member rule 1.75
            // Class 3 under class 2: the rate of the grandparent class 1.
            Sql("INSERT INTO ProductLb (LB_ID, FCorpID, lb_jb, ParentID, lb_zdm, lb_mc, FDeleted) VALUES (3, 100, 3, 2, '010101', '矿泉水', 1)");
            Sql("UPDATE ProductK SET prlbID = 3 WHERE FItemID = 101");
            Assert.Equal(1.00m, Price(101, 0));
        }

        [Fact]
        public void AnAddOnOfferOfTodaysDateIsTakenNoLowerThanTheFloor()
        {
            OpenShop();
            Sql("UPDATE ProductK SET minpfj = 0.5 WHERE FItemID = 103");
            // Milk for 1.00 with a spend of 5.00, on today's date only (the weekday switches off).
            Sql(@"INSERT INTO t_SalesPromotion (FItemID, FNumber, FTypeID, FRangeID, FRangeExt, FValue, FBuyerID, FMax, FMin,
                FSchemeID, FStockID, FState, FStartDate, FEndDate, FStartTime, FEndTime,
                FMonday, FTuesday, FWednesday, FThursday, FFriday, FSaturday, FSunday, FDateDays)
                VALUES (9, 'P9', 5, 3, 103, 1.00, 0, 5, 1, 9, 1, 1, '2000-01-01 00:00:00', '2099-12-31 00:00:00',
                '2000-01-01 00:00:00', '2000-01-01 23:59:59', 0, 0, 0, 0, 0, 0, 0, @p0)", SysFunction.GetDateDayName());
            SysClass.SetSalesPromFlag();
            DataTable dt = Detail();
            SysGetGoodsPrice.GetActualPrice(Line(dt, 102, 2), 0, 0);
            DataRow dr = Line(dt, 103, 1);
            SysGetGoodsPrice.GetActualPrice(dr, 0, 0);

            SysGetGoodsPrice.GetConvertBuy(dt, dr, 0);

            Assert.Equal(5L, Convert.ToInt64(dr["mFPromType"]));
            Assert.Equal(1.75m, (decimal)dr["mFActualPrice"]);
            Assert.Equal(1.75m, (decimal)dr["mFActualAmount"]);
            Assert.Equal(1.75m, (decimal)dr["mFDisAmount"]);
        }

        [Fact]
        public void FloorPriceLimitsTheDiscount()
        {
            OpenShop();
            Sql("UPDATE ProductK SET minpfj = 0.8 WHERE FItemID = 102");
            Promo(1, 2, 3, 102, 0.5m);
            DataRow dr = Line(Detail(), 102, 2);

            Assert.Equal(3.60m, SysGetGoodsPrice.GetActualPrice(dr, 0, 0));
            Assert.Equal(0.8m, (decimal)dr["mFDiscount"]);
            Assert.Equal(7.20m, (decimal)dr["mFActualAmount"]);
            Assert.Equal(1.80m, (decimal)dr["mFDisAmount"]);
        }

        [Fact]
        public void SecondItemRuleRepricesTheLinesLeft()
        {
            OpenShop();
            Promo(7, 3, 3, 102, 0.5m, dMax: 2);    // every second noodle at half price
            DataTable dt = Detail();
            for (int i = 0; i < 3; i++)
            {
                DataRow dr = Line(dt, 102, 1);
                dr["mFPromType"] = 3;
                dr["mFSchemeID"] = 7;
                dr["mFMessage"] = "第二件打折";
            }

            SysGetGoodsPrice.A_SetPriceQty_More(dt, 102, 0);

            Assert.Equal(new[] { 4.50m, 2.25m, 4.50m }, dt.Rows.Cast<DataRow>().Select(r => (decimal)r["mFActualPrice"]));
            Assert.Equal(new[] { 3L, 3L, 0L }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["mFPromType"])));
            Assert.Equal("", dt.Rows[2]["mFMessage"]);
            Assert.Equal(2.25m, (decimal)dt.Rows[1]["mFDisAmount"]);
        }

        [Fact]
        public void CashbackByShopOrElseByBrandAndItem()
        {
            OpenShop();
            Sql("UPDATE ProductK SET mPrB_ID = 2 WHERE FItemID = 101");
            DataTable dt = Detail();
            DataRow dr;
            dr = Line(dt, 102, 10); SysGetGoodsPrice.GetActualPrice(dr, 0, 0);   // 45.00, brand 1
            dr = Line(dt, 101, 5); SysGetGoodsPrice.GetActualPrice(dr, 0, 0);    // 10.00, brand 2

            // Shop-wide: 10 back for every full 20 of the 55 spent.
            Promo(1, 4, 0, 0, 10m, dMax: 20, iObject: 1);
            Assert.Equal(20m, SysGetGoodsPrice.GetAmountBack(dt, 0));
            Assert.Equal(35m, Convert.ToDecimal(Scalar("SELECT round(sum(FRealAmount), 2) FROM pr_PosTemp")));

            // Without it: brand 1 gives 2 for every full 20 of 45 (4), the item 101 1 for every 5 of 10 (2).
            Sql("DELETE FROM t_SalesPromotion");
            Promo(2, 4, 2, 1, 2m, dMax: 20, iObject: 1);
            Promo(3, 4, 3, 101, 1m, dMax: 5, iObject: 1);
            Assert.Equal(6m, SysGetGoodsPrice.GetAmountBack(dt, 0));
            // The line shares of the cashback add up to it, per brand and per item.
            Assert.Equal(41m, Convert.ToDecimal(Scalar("SELECT round(sum(FRealAmount), 2) FROM pr_PosTemp WHERE FGoodsID = 102")));
            Assert.Equal(8m, Convert.ToDecimal(Scalar("SELECT round(sum(FRealAmount), 2) FROM pr_PosTemp WHERE FGoodsID = 101")));
        }

        /// <summary>Every table's columns and rows, to compare two states of the database.</summary>
        private static string Dump()
        {
            StringBuilder sb = new StringBuilder();
            DataTable dtTables = DataHelperLocal.GetDataTable("SELECT name, sql FROM sqlite_master ORDER BY name");
            foreach (DataRow drTable in dtTables.Rows)
            {
                sb.AppendLine(Convert.ToString(drTable["sql"]));
                DataTable dt = DataHelperLocal.GetDataTable("SELECT * FROM [" + drTable["name"] + "]");
                if (dt == null) continue;
                foreach (DataRow dr in dt.Rows) sb.AppendLine(string.Join("|", dr.ItemArray));
            }
            return sb.ToString();
        }

        [Fact]
        public void UpgradeAddsItsTablesAndColumnsOnce()
        {
            TestDb.Create();
            SysAutoUpdate upgrade = new SysAutoUpdate();
            Assert.Equal(0, upgrade.getPosDataVersion());

            Assert.True(upgrade.DataBaseUpgrade());

            Assert.Equal(20230901, upgrade.getPosDataVersion());
            DataRow dr = DataHelperLocal.GetDataTable("SELECT * FROM t_SystemPara").Rows[0];
            Assert.Equal(10L, Convert.ToInt64(dr["FPosBillNoLen"]));
            Assert.Equal(100L, Convert.ToInt64(dr["FCashMaxValue"]));
            Assert.True(DataHelperLocal.GetDataTable("SELECT FDateDays, FObjectID FROM t_SalesPromotion") != null);
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT count(*) FROM t_SystemUrlMain")));

            string sFirst = Dump();
            Assert.True(upgrade.DataBaseUpgrade());
            Assert.Equal(sFirst, Dump());
        }

        [Fact]
        public void IniValuesReadBackPlainAndEncrypted()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "pos-test-" + Guid.NewGuid().ToString("N") + ".ini");
            API.IniWriteValue("Remote", "Server", "127.0.0.1:8765", sFile);
            API.IniWriteValue("Local", "FaceCamera", "cam0", sFile);
            API.IniWriteValue("remote", "SERVER", "host2", sFile);     // names ignore case: replaced
            API.IniWriteValueEn("Local", "UserPsw", "123456", sFile);

            Assert.Equal("host2", API.IniReadValue("Remote", "Server", sFile));
            Assert.Equal("cam0", API.IniReadValue("LOCAL", "facecamera", sFile));
            Assert.Equal("", API.IniReadValue("Local", "Missing", sFile));
            Assert.DoesNotContain("123456", File.ReadAllText(sFile));
            Assert.Equal("123456", API.IniReadValueDe("Local", "UserPsw", sFile));
            Assert.Equal(5, File.ReadAllLines(sFile).Count(s => s.Trim() != ""));
            File.Delete(sFile);
        }

        [Fact]
        public void ZippedDataSetsAndEncryptedTextComeBack()
        {
            DataSet ds = new DataSet("Data");
            DataTable dt = ds.Tables.Add("Pr_PosK");
            dt.Columns.Add("KInterID", typeof(long));
            dt.Columns.Add("PBillNo", typeof(string));
            dt.Columns.Add("PAmount", typeof(decimal));
            dt.Columns.Add("PPOSDate", typeof(DateTime));
            dt.Rows.Add(1L, "2024010101 0001", 12.35m, new DateTime(2024, 1, 1, 9, 30, 0));
            dt.Rows.Add(2L, "收银", DBNull.Value, DBNull.Value);
            ds.Tables.Add("Empty").Columns.Add("FItemID", typeof(int));

            byte[] bs = UnZipClass.ConvertDataSetToZipBuffer(ds);
            DataSet ds2 = UnZipClass.ConvertZipBufferToDataSet(bs);

            Assert.Equal(new[] { "Pr_PosK", "Empty" }, ds2.Tables.Cast<DataTable>().Select(t => t.TableName));
            DataTable dt2 = UnZipClass.ConvertZipBufferToDataTable(bs);
            Assert.Equal(new[] { typeof(long), typeof(string), typeof(decimal), typeof(DateTime) },
                dt2.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal(dt.Rows[0].ItemArray, dt2.Rows[0].ItemArray);
            Assert.Equal(dt.Rows[1].ItemArray, dt2.Rows[1].ItemArray);
            Assert.Null(UnZipClass.ConvertZipBufferToDataSet(new byte[0]));

            foreach (string s in new[] { "123456", "select * from handlers where hazdm = '1001'", "收银员" })
                Assert.Equal(s, KSSecurity.Security.Decrypt(KSSecurity.Security.Encrypt(s)));
            Assert.NotEqual("123456", KSSecurity.Security.Encrypt("123456"));
            Assert.Equal("", KSSecurity.Security.Decrypt("not encrypted"));
        }

        [Fact]
        public void BillNumbersCountPerDayAndIdsPerCall()
        {
            OpenShop();
            SysFunction sf = new SysFunction();
            string sToday = DateTime.Now.ToString("yyyyMMdd");

            // GetBillNo: day + two digits of the user + a daily sequence.
            Assert.Equal(sToday + "010001", sf.GetBillNo("POSDH", "Pr_PosK", "PBillNo"));
            Assert.Equal(sToday + "010002", sf.GetBillNo("POSDH", "Pr_PosK", "PBillNo"));
            Sql("UPDATE AutoNumber SET FDate = @p0 WHERE FName = 'POSDH'", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            Assert.Equal(sToday + "010001", sf.GetBillNo("POSDH", "Pr_PosK", "PBillNo"));

            // GetBillNoEx (the receipt number of type 3): prefix + day + sequence of the set length.
            SysVar.mFPosBillNoType = 3;
            SysVar.mFPosBillNoLeft = "A";
            SysVar.mFPosBillNoLen = 6;
            Assert.Equal("A" + sToday + "00001", sf.GetBillNoEx("PosLastBillNo"));
            Assert.Equal("A" + sToday + "00002", sf.GetBillNoEx("PosLastBillNo"));
            Sql("UPDATE AutoNumber SET FDate = @p0 WHERE FName = 'PosLastBillNo'", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            Assert.Equal("A" + sToday + "00001", sf.GetBillNoEx("PosLastBillNo"));
            // Other types keep counting across days, without the date.
            SysVar.mFPosBillNoType = 1;
            Sql("UPDATE AutoNumber SET FDate = @p0 WHERE FName = 'PosLastBillNo'", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            Assert.Equal("A00002", sf.GetBillNoEx("PosLastBillNo"));

            // GetMaxID: one more each call, and past the highest id the table already holds.
            Assert.Equal(1, sf.GetMaxID("Pr_PosK", "KInterID"));
            Assert.Equal(2, sf.GetMaxID("Pr_PosK", "KInterID"));
            Sql("INSERT INTO Pr_PosK (KInterID, PBillNo) VALUES (10, 'X')");
            Assert.Equal(11, sf.GetMaxID("Pr_PosK", "KInterID"));
            Assert.Equal(12, sf.GetMaxID("Pr_PosK", "KInterID"));
            SysVar.mFPosBillNoType = 0;
            SysVar.mFPosBillNoLeft = "";
        }
    }
}
