// Head-office stand-in: the store of the stand-in server. A SQLite file with the head office's
// tables (named as the SQL the POS sends to the head office names them), created with a seed of
// one merchant at first start, and the helpers the services use to read and write it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace HeadOffice
{
    static class Store
    {
        static SQLiteConnection con;
        static long lastStamp;

        const string Schema = @"
CREATE TABLE t_Corpration(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FRegUserID INTEGER, FEndTime DATETIME,
  FMemberOnLine INTEGER DEFAULT 0, FHostNumber TEXT DEFAULT '');
CREATE TABLE t_Stock(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FCorpID INTEGER, FAdvUrl TEXT DEFAULT '',
  FAdvUrlFlag INTEGER DEFAULT 0, FAdvUrlShop TEXT DEFAULT '', FMallShopID INTEGER DEFAULT 0, FModifyTime INTEGER DEFAULT 0,
  FMemberRGCode TEXT DEFAULT '');
CREATE TABLE t_User(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FPassword TEXT, FCorpID INTEGER, FUses_name TEXT DEFAULT '',
  FStockID INTEGER, FDeleted INTEGER DEFAULT 1, FAiPassphrase TEXT DEFAULT '', FLoginTime DATETIME, FLoginIP TEXT, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_UserPower(FUserID INTEGER PRIMARY KEY, mChanegelsj INTEGER, mClearMoney INTEGER, mReturnPrs INTEGER, mOpenMoneyBox INTEGER,
  mOnePr_Agio INTEGER, mCancelOrder INTEGER, mPrinBjMore INTEGER, mSystemSetup INTEGER, mDeleteARow INTEGER, mHanguppOrder INTEGER,
  mPreferential INTEGER, mOrderAgio INTEGER, mPr_Largess INTEGER, mChangeDjBz INTEGER, mPrinDataBz INTEGER, mUserKey_Bz INTEGER,
  mPosOrderBz INTEGER, mField_01 INTEGER, mField_02 INTEGER, mField_03 INTEGER, mField_04 INTEGER, mField_05 INTEGER, mField_06 INTEGER,
  mField_07 INTEGER, mField_08 INTEGER, mMaxPr_Agio DECIMAL(18,4), mMaxOrderJe DECIMAL(18,4), mPurAmount INTEGER, mDepositRet INTEGER,
  mFSeeStc INTEGER, mDepositeTime INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_PayType(FItemID INTEGER PRIMARY KEY, FClassID INTEGER, FNumber TEXT, FName TEXT, FKeyWord INTEGER DEFAULT 0,
  FKeyChr TEXT DEFAULT '', FDeleted INTEGER DEFAULT 1, FCorpID INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_GoodsClass(FItemID INTEGER PRIMARY KEY, FParentID INTEGER DEFAULT 0, FNumber TEXT, FName TEXT, FDeleted INTEGER DEFAULT 1,
  FCorpID INTEGER, FFreshType INTEGER DEFAULT 0, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_GoodsBrand(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FDeleted INTEGER DEFAULT 1, FCorpID INTEGER,
  FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_Goods(FItemID INTEGER PRIMARY KEY, FSubItemID INTEGER, FItemFlag INTEGER DEFAULT 0, FNumber TEXT, FCode TEXT,
  FSpelling TEXT DEFAULT '', FName TEXT, FSpec TEXT DEFAULT '', FUnitName TEXT DEFAULT '', FConvert DECIMAL(18,4) DEFAULT 1,
  FPurPrice DECIMAL(18,4) DEFAULT 0, FPosPrice DECIMAL(18,4) DEFAULT 0, FSelPrice DECIMAL(18,4) DEFAULT 0, FVipPrice DECIMAL(18,4) DEFAULT 0,
  FMadeIn TEXT DEFAULT '', FClassID INTEGER, FTopClassID INTEGER, FPoint DECIMAL(18,4) DEFAULT 0, FLowestDis DECIMAL(18,4) DEFAULT 0,
  FDeleted INTEGER DEFAULT 1, FPriceType INTEGER DEFAULT 0, FGoodImg TEXT DEFAULT '', FPackFlag INTEGER DEFAULT 0, FCorpID INTEGER,
  FAttribute TEXT DEFAULT '', FBrandID INTEGER DEFAULT 0, FPointType INTEGER DEFAULT 0, FLife INTEGER DEFAULT 0, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_StockTotal(FStockID INTEGER, FGoodID INTEGER, FQty DECIMAL(18,4) DEFAULT 0, PRIMARY KEY(FStockID, FGoodID));
CREATE TABLE t_StockCheck(FEntryID INTEGER PRIMARY KEY, FStockID INTEGER, FItemID INTEGER, FStQty DECIMAL(18,4), FQty DECIMAL(18,4),
  FUserID INTEGER, FCorpID INTEGER, FDate DATETIME);
CREATE TABLE t_Employee(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FTelephone TEXT DEFAULT '', FDeleted INTEGER DEFAULT 1,
  FState INTEGER DEFAULT 1, FCorpID INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_SalesPromotion(FItemID INTEGER PRIMARY KEY, FStockID INTEGER DEFAULT 0, FSchemeID INTEGER, FRangeID INTEGER,
  FJudgeID INTEGER DEFAULT 0, FMin DECIMAL(18,4) DEFAULT 0, FMax DECIMAL(18,4) DEFAULT 0, FTypeID INTEGER, FValue DECIMAL(18,4),
  FNumber TEXT, FName TEXT, FStartDate DATETIME, FEndDate DATETIME, FStartTime DATETIME, FEndTime DATETIME, FMonday INTEGER DEFAULT 1,
  FTuesday INTEGER DEFAULT 1, FWednesday INTEGER DEFAULT 1, FThursday INTEGER DEFAULT 1, FFriday INTEGER DEFAULT 1,
  FSaturday INTEGER DEFAULT 1, FSunday INTEGER DEFAULT 1, FState INTEGER DEFAULT 1, FBuyerID INTEGER DEFAULT 0,
  FRangeExt INTEGER DEFAULT 0, FObjectID INTEGER DEFAULT 0, FCouponID INTEGER DEFAULT 0, FCorpID INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_MemberClassPrice(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT);
CREATE TABLE t_MemberClass(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FTypeID INTEGER, FCardType INTEGER DEFAULT 0,
  FDiscount DECIMAL(18,4) DEFAULT 1, FDeleted INTEGER DEFAULT 1, FCorpID INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_Member(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FClassID INTEGER, FDiscount DECIMAL(18,4) DEFAULT 1,
  FStartTime DATETIME, FEndTime DATETIME, FPhone TEXT DEFAULT '', FEmail TEXT DEFAULT '', FAddress TEXT DEFAULT '', FRemark TEXT DEFAULT '',
  FPassword TEXT DEFAULT '', FPoint DECIMAL(18,4) DEFAULT 0, FAmount DECIMAL(18,4) DEFAULT 0, FQty DECIMAL(18,4) DEFAULT 0,
  FDeleted INTEGER DEFAULT 1, FAmountFlag INTEGER DEFAULT 1, FPointFlag INTEGER DEFAULT 1, FBirthday DATETIME, FCorpID INTEGER,
  FWxCardNo TEXT DEFAULT '', FParentID INTEGER DEFAULT 0, FSheFlag INTEGER DEFAULT 0, FSex INTEGER DEFAULT 0, FFaceUrl TEXT DEFAULT '',
  FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_MemberCredit(FCreditID INTEGER PRIMARY KEY, FCorpID INTEGER, FStockID INTEGER, FMemberID INTEGER, FPayID INTEGER,
  FAmount DECIMAL(18,4), FPosBillNo TEXT, FBillKey TEXT, FDateTime DATETIME, FApproveFlag INTEGER DEFAULT 0, FApprovePayID INTEGER);
CREATE TABLE t_MemberDepositGive(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FClassID INTEGER DEFAULT 0, FDataType INTEGER DEFAULT 0,
  FAmount DECIMAL(18,4), FGiveAmt DECIMAL(18,4), FBeginTime DATETIME, FEndTime DATETIME, FState INTEGER DEFAULT 1,
  FAddingFlag INTEGER DEFAULT 0, FDeleted INTEGER DEFAULT 1, FModifyTime INTEGER DEFAULT 0, FGivePoint DECIMAL(18,4) DEFAULT 0,
  FGivePoint1 DECIMAL(18,4) DEFAULT 0, FGivePoint2 DECIMAL(18,4) DEFAULT 0);
CREATE TABLE t_MemberPointExchange(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FGoodID INTEGER, FPoint DECIMAL(18,4),
  FQty DECIMAL(18,4), FIsUsed INTEGER DEFAULT 1);
CREATE TABLE t_MemberTag(FItemID INTEGER PRIMARY KEY, FName TEXT, FCorpID INTEGER, FDeleted INTEGER DEFAULT 1);
CREATE TABLE t_MemberTagDetail(FMemberID INTEGER, FTagID INTEGER);
CREATE TABLE t_PileRule(PRidh INTEGER PRIMARY KEY, PRG_zdm INTEGER, P_FitemID INTEGER DEFAULT 0, IsPile INTEGER DEFAULT 1,
  SalesJe DECIMAL(18,4), FCorpID INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_MemberTime(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FClassID INTEGER DEFAULT 0, FNumber TEXT, FName TEXT,
  FCardType INTEGER DEFAULT 0, FStockID INTEGER DEFAULT 0, FAmount DECIMAL(18,4), FTime INTEGER, FEffectDays INTEGER DEFAULT 0,
  FStartDate DATETIME, FEndDate DATETIME, FState INTEGER DEFAULT 0, FDeleted INTEGER DEFAULT 1, FRemark TEXT DEFAULT '',
  FType INTEGER DEFAULT 0, FGoodCount INTEGER DEFAULT 0, FGoodSend DECIMAL(18,4) DEFAULT 0, FSendType INTEGER DEFAULT 0,
  FIntegral DECIMAL(18,4) DEFAULT 0, FIntType INTEGER DEFAULT 0, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_MemberTimeGoods(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FTimeClassID INTEGER, FGoodsID INTEGER,
  FCount INTEGER DEFAULT 1, FType INTEGER DEFAULT 0, FSendFlag INTEGER DEFAULT 0, FDeleted INTEGER DEFAULT 1, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_MemberTimeGive(FEntryID INTEGER PRIMARY KEY, FCorpID INTEGER, FMemberTimeID INTEGER, FPosAmtMin DECIMAL(18,4),
  FPosAmtMax DECIMAL(18,4), FGiveAmount DECIMAL(18,4), FDeleted INTEGER DEFAULT 1, FState INTEGER DEFAULT 0, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_MemberTimeTotal(FEntryID INTEGER PRIMARY KEY, FCorpID INTEGER DEFAULT 0, FStockID INTEGER DEFAULT 0,
  FGoodsID INTEGER DEFAULT 0, FMemberID INTEGER DEFAULT 0, FMemberTimeID INTEGER DEFAULT 0, FStartDate DATETIME, FEndDate DATETIME,
  FQty DECIMAL(18,4) DEFAULT 0, FPrice DECIMAL(18,4) DEFAULT 0, FSubs_EntryID INTEGER DEFAULT 0, FModifyTime INTEGER DEFAULT 0,
  FDetailID INTEGER AS (FEntryID));
CREATE TABLE t_MemberDepositOrder(FEntryID INTEGER PRIMARY KEY, FBillOrderID INTEGER UNIQUE, FBillNo TEXT, FCorpID INTEGER,
  FStockID INTEGER, FUserID INTEGER, FMemberID INTEGER, FPayID INTEGER, FTimeID INTEGER, FAmount DECIMAL(18,4), FGiveAmt DECIMAL(18,4),
  FQty DECIMAL(18,4), FGiveQty DECIMAL(18,4), FDataType INTEGER, FEmplID INTEGER, FClassID INTEGER, FObjectID INTEGER,
  FIsReturn INTEGER, FStEntryID INTEGER DEFAULT 0, FStatus INTEGER, FCurrentStateID INTEGER, FMessage TEXT, FRemark TEXT, FCreateTime DATETIME);
CREATE TABLE t_MemberService(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FNumber TEXT, FName TEXT, FAmount DECIMAL(18,4),
  FDepositAmt DECIMAL(18,4), FDeleted INTEGER DEFAULT 1);
CREATE TABLE t_MemberAnni(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FNumber TEXT, FName TEXT, FStartDate DATETIME, FEndDate DATETIME,
  FDeleted INTEGER DEFAULT 1);
CREATE TABLE t_MemberAnniDetail(FEntryID INTEGER PRIMARY KEY, FSchemeID INTEGER, FGoodID INTEGER, FQty DECIMAL(18,4), FPrice DECIMAL(18,4) DEFAULT 0);
CREATE TABLE t_MemberAnniLog(FItemID INTEGER PRIMARY KEY, FSchemeID INTEGER, FMemberID INTEGER, FBillNo TEXT, FDate DATETIME);
CREATE TABLE t_Coupon(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FName TEXT, FAmount DECIMAL(18,4), FCorpID INTEGER, FDeleted INTEGER DEFAULT 1);
CREATE TABLE t_CouponSend(FItemID INTEGER PRIMARY KEY, FNumber TEXT, FCorpID INTEGER, FMemberID INTEGER DEFAULT 0, FCouponID INTEGER DEFAULT 0,
  FAmount DECIMAL(18,4) DEFAULT 0, FSendBillNo TEXT, FUsedFlag INTEGER DEFAULT 0, FUseBillNo TEXT, FUseTime DATETIME);
CREATE TABLE t_MemberFace(FMemberID INTEGER PRIMARY KEY, FImage BLOB, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_CorpShare(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FSubCorpID INTEGER, FGroupType INTEGER, FDeleted INTEGER DEFAULT 1,
  FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_PosSql(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER DEFAULT 0, FSqlStr1 TEXT DEFAULT '', FSqlStr2 TEXT DEFAULT '',
  FSqlStr3 TEXT DEFAULT '', FSqlStr4 TEXT DEFAULT '');
CREATE TABLE t_SystemPara(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FDownBaseTime INTEGER, FUpPosDataTime INTEGER,
  FUpDepositTime INTEGER, FDownFileTime INTEGER, FPosVerUpgrade INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE t_PosParameter(FCorpID INTEGER, FUserID INTEGER);
CREATE TABLE t_ReportData(FItemID INTEGER PRIMARY KEY, FCorpID INTEGER, FName TEXT, FReportFile TEXT, FUsedFlag INTEGER DEFAULT 0);
CREATE VIEW t_MemberDetail AS SELECT m.FItemID, min(m.FAmount, ifnull((SELECT sum(CASE d.FDataType WHEN 1 THEN d.FGiveAmt ELSE -d.FGiveAmt END)
  FROM t_MemberDepositOrder d WHERE d.FMemberID = m.FItemID AND d.FDataType IN (1, -1)), 0)) AS FGiveAmt FROM t_Member m;
CREATE VIEW t_ReportInfo_Pos AS SELECT FItemID AS FRpItemID, FReportFile, FCorpID FROM t_ReportData;
CREATE TABLE t_ReportFile(FPath TEXT PRIMARY KEY, FData BLOB);
CREATE TABLE y_Mall_Master(KInterID INTEGER PRIMARY KEY, FBillNo TEXT, FDate DATETIME, FTelephone TEXT, FAddress TEXT, FConsignee TEXT,
  FCorpID INTEGER, FDelivery TEXT DEFAULT '');
CREATE TABLE y_Mall_Detail(MEntryID INTEGER PRIMARY KEY, MInterID INTEGER, mEntryNo INTEGER, mFGoodID INTEGER, mFQty DECIMAL(18,4),
  mFActualPrice DECIMAL(18,4), mFRealAmount DECIMAL(18,4), mFUnitName TEXT, mFConvert DECIMAL(18,4) DEFAULT 1);
CREATE TABLE y_AdjPriceMaster(KInterID INTEGER PRIMARY KEY, FBillNo TEXT, FCorpID INTEGER, FStockID INTEGER, FDate DATETIME,
  FDataType INTEGER, FRemark TEXT, FBillerID INTEGER);
CREATE TABLE y_AdjPriceDetail(MEntryID INTEGER PRIMARY KEY, MInterID INTEGER, FGoodID INTEGER, FPrice DECIMAL(18,4),
  FOldPrice DECIMAL(18,4), FStarTime DATETIME, FEndTime DATETIME, FState INTEGER DEFAULT 1, FDataType INTEGER, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE y_AdjPointDetail(MEntryID INTEGER PRIMARY KEY, MInterID INTEGER, FCorpID INTEGER, FGoodID INTEGER, FPrice DECIMAL(18,4),
  FStarTime DATETIME, FEndTime DATETIME, FState INTEGER DEFAULT 1, FDataType INTEGER, FRangeID INTEGER DEFAULT 0, FModifyTime INTEGER DEFAULT 0);
CREATE TABLE y_Pos_Class(KInterID INTEGER PRIMARY KEY, FSubs_InterID INTEGER, FBillNo TEXT, FUserID INTEGER, FStockID INTEGER,
  FCorpID INTEGER, FBeginTime DATETIME, FClassDate DATETIME, FBoxBeginAmt DECIMAL(18,4), FEndTime DATETIME, FBoxEndAmt DECIMAL(18,4),
  FMemberAmt DECIMAL(18,4), FOffWorkFlag INTEGER DEFAULT 0);
CREATE TABLE y_Pos_Master(KInterID INTEGER PRIMARY KEY, FSubs_InterID INTEGER, FBillNo TEXT, FDate DATETIME, FClassID INTEGER,
  FUserID INTEGER, FCorpID INTEGER, FStockID INTEGER, FMemberID INTEGER, FQty DECIMAL(18,4), FAmount DECIMAL(18,4),
  FRealAmount DECIMAL(18,4), FPoint DECIMAL(18,4), FEmpID INTEGER, FHostID INTEGER, FTimeStamp INTEGER, FReckonFlag INTEGER DEFAULT 0);
CREATE TABLE y_Pos_Detail(FEntryID INTEGER PRIMARY KEY, MInterID INTEGER, FGoodsID INTEGER, mFQty DECIMAL(18,4), mFPrice DECIMAL(18,4),
  mFActualPrice DECIMAL(18,4), mFAmount DECIMAL(18,4), mFActualAmount DECIMAL(18,4), mFDataType INTEGER, mFConvert DECIMAL(18,4),
  mFSubItemID INTEGER, mFEmpID INTEGER);
CREATE TABLE y_Pos_Pay(FEntryID INTEGER PRIMARY KEY, MInterID INTEGER, FPayID INTEGER, mFAmount DECIMAL(18,4), mFPayAmount DECIMAL(18,4),
  FMemberDepositID INTEGER);";

        /// <summary>Opens the store file, creating and seeding it when it does not exist yet.</summary>
        public static void Open(string sFile)
        {
            bool bNew = !File.Exists(sFile);
            con = new SQLiteConnection("Data Source=" + sFile);
            con.Open();
            if (!bNew) return;
            using (SQLiteTransaction tx = con.BeginTransaction())
            {
                Exec(Schema);
                Seed();
                tx.Commit();
            }
        }

        /// <summary>
        /// One merchant, corp 100 as the shipped local database of the till has it: its shop 1 (001)
        /// and a second shop, cashier 1001 / 123456 of shop 1 (the till's own cashier) and cashier
        /// 1002 / 123456 of shop 2 (whom the till does not know yet), the AI engine's activation code
        /// issued to cashier 1001 (获取激活码 reads it), the till's three goods and
        /// four more with classes, a brand and prices, the till's pay types, a promotion, a point
        /// rule and a points-for-cash rule (10 points a yuan), a top-up gift rule, two members with balances and points, a timed card (a plan, its
        /// goods and a member's stock), a service, an anniversary gift, goods for points (矿泉水 for
        /// 20), two member tags and a coupon (its kind and one bearer coupon).
        /// </summary>
        static void Seed()
        {
            long t = Stamp();
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            string yearOn = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd");
            string pwd = KSSecurity.Security.Encrypt("123456");
            Exec("INSERT INTO t_Corpration VALUES(100,'0100','演示商户',1,@p0,0,'')", yearOn);
            Exec(@"INSERT INTO t_Stock(FItemID,FNumber,FName,FCorpID,FModifyTime) VALUES
                (1,'001','演示门店',100,@p0),(2,'002','二号门店',100,@p0)", t);
            Exec(@"INSERT INTO t_User(FItemID,FNumber,FName,FPassword,FCorpID,FUses_name,FStockID,FAiPassphrase,FModifyTime) VALUES
                (1,'1001','李明',@p0,100,'1001',1,'AI01-0100-1001',@p1),(2,'1002','王强',@p0,100,'1002',2,'',@p1)", pwd, t);
            Exec(@"INSERT INTO t_UserPower VALUES(1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,0,0,1,1,1,1,@p0),
                (2,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,0,0,1,1,1,1,@p0)", t);
            // The till keeps FItemID as mpayid and FClassID as mpayindex; the ids are the ones its
            // payment screen names, as in its own seed (储值卡 2 of class 1, 银行卡 5 of class 2).
            Exec(@"INSERT INTO t_PayType(FItemID,FClassID,FNumber,FName,FCorpID,FModifyTime) VALUES
                (0,0,'1000','现金',100,@p0),(2,1,'1002','储值卡',100,@p0),(3,3,'1003','购物券',100,@p0),(5,2,'1005','银行卡',100,@p0),
                (6,6,'1006','其它',100,@p0),(8,8,'1008','支付宝',100,@p0),(9,9,'1009','微信支付',100,@p0)", t);
            Exec(@"INSERT INTO t_GoodsClass(FItemID,FParentID,FNumber,FName,FCorpID,FModifyTime) VALUES
                (1,0,'01','食品饮料',100,@p0),(2,0,'02','饮料',100,@p0),(3,1,'0101','休闲零食',100,@p0)", t);
            Exec("INSERT INTO t_GoodsBrand(FItemID,FNumber,FName,FCorpID,FModifyTime) VALUES(1,'01','自有品牌',100,@p0)", t);
            Exec(@"INSERT INTO t_Goods(FItemID,FSubItemID,FNumber,FCode,FSpelling,FName,FSpec,FUnitName,FPurPrice,FPosPrice,FSelPrice,
                FVipPrice,FClassID,FTopClassID,FCorpID,FBrandID,FModifyTime) VALUES
                (101,101,'10001','6900000001011','KQS','矿泉水','550ml','瓶',1.20,2.00,2.00,1.80,1,1,100,1,@p0),
                (102,102,'10002','6900000001028','FBM','方便面','桶','桶',3.00,4.50,4.50,4.00,1,1,100,1,@p0),
                (103,103,'10003','6900000001035','CNN','纯牛奶','250ml','盒',2.50,3.50,3.50,3.20,1,1,100,1,@p0),
                (1001,1001,'0001','6900000000011','KL','可乐','330ml','罐',2.00,3.50,3.50,3.20,2,2,100,1,@p0),
                (1002,1002,'0002','6900000000028','SDS','苏打水','350ml','瓶',1.50,3.00,3.00,2.80,2,2,100,1,@p0),
                (1003,1003,'0003','6900000000035','SP','薯片','70g','袋',4.00,6.50,6.50,6.00,3,1,100,1,@p0),
                (1004,1004,'0004','6900000000042','MB','面包','','个',3.00,5.00,5.00,4.50,1,1,100,0,@p0)", t);
            Exec("INSERT INTO t_StockTotal SELECT s.FItemID, g.FItemID, 100 FROM t_Stock s, t_Goods g");
            Exec(@"INSERT INTO t_SalesPromotion(FItemID,FStockID,FSchemeID,FRangeID,FTypeID,FValue,FNumber,FName,FStartDate,FEndDate,
                FStartTime,FEndTime,FRangeExt,FCorpID,FModifyTime) VALUES(1,1,1,3,1,5.50,'CX001','薯片特价',@p0,@p1,
                '1900-01-01 00:00:00','1900-01-01 23:59:59',1003,100,@p2)", today, yearOn, t);
            Exec("INSERT INTO t_PileRule VALUES(1,0,0,1,1,100,@p0),(2,10,0,1,10,100,@p0)", t);
            Exec(@"INSERT INTO t_MemberDepositGive(FItemID,FCorpID,FClassID,FDataType,FAmount,FGiveAmt,FBeginTime,FEndTime,FState,FAddingFlag,
                FDeleted,FModifyTime) VALUES(1,100,0,0,100,10,@p0,@p1,1,1,1,@p2)", today, yearOn, t);
            Exec("INSERT INTO t_MemberPointExchange VALUES(1,100,101,20,1,1)");
            Exec("INSERT INTO t_MemberTag VALUES(1,'常客',100,1),(2,'团购',100,1)");
            Exec("INSERT INTO t_Employee(FItemID,FNumber,FName,FTelephone,FCorpID,FModifyTime) VALUES(1,'2001','王芳','13900000000',100,@p0)", t);
            Exec("INSERT INTO t_MemberClassPrice VALUES(1,'vipdj','会员价')");
            Exec("INSERT INTO t_MemberClass(FItemID,FNumber,FName,FTypeID,FCorpID,FModifyTime) VALUES(1,'01','普通会员',1,100,@p0)", t);
            Exec(@"INSERT INTO t_Member(FItemID,FNumber,FName,FClassID,FStartTime,FEndTime,FPhone,FPassword,FPoint,FAmount,FQty,FBirthday,
                FCorpID,FSheFlag,FModifyTime) VALUES
                (1,'8001','张三',1,@p0,@p1,'13800000001',@p2,120,500,5,'1990-05-01',100,1,@p3),
                (2,'8002','李四',1,@p0,@p1,'13800000002','',0,0,0,'1988-10-10',100,0,@p3)",
                today, yearOn, KSSecurity.Security.Encrypt("888888"), t);
            Exec(@"INSERT INTO t_MemberTime(FItemID,FCorpID,FNumber,FName,FCardType,FAmount,FTime,FEffectDays,FStartDate,FEndDate,FModifyTime)
                VALUES(1,100,'01','10次咖啡卡',1,100,10,365,@p0,@p1,@p2)", today, yearOn, t);
            Exec("INSERT INTO t_MemberTimeGoods(FItemID,FCorpID,FTimeClassID,FGoodsID,FModifyTime) VALUES(1,100,1,1001,@p0)", t);
            Exec(@"INSERT INTO t_MemberTimeTotal(FEntryID,FCorpID,FStockID,FMemberID,FMemberTimeID,FStartDate,FEndDate,FQty,FPrice,FModifyTime)
                VALUES(1,100,1,1,1,@p0,@p1,5,10,@p2)", today, yearOn, t);
            Exec("INSERT INTO t_MemberService VALUES(1,100,'01','储值套餐',500,50,1)");
            Exec("INSERT INTO t_MemberAnni VALUES(1,100,'DQ01','店庆礼品',@p0,@p1,1)", today, yearOn);
            Exec("INSERT INTO t_MemberAnniDetail VALUES(1,1,1002,2,0)");
            Exec("INSERT INTO t_Coupon VALUES(1,'Q01','5元购物券',5,100,1)");
            Exec("INSERT INTO t_CouponSend(FItemID,FNumber,FCorpID,FCouponID,FAmount) VALUES(1,'Q0100001',100,1,5)");
            Exec("INSERT INTO t_SystemPara VALUES(1,100,10,5,1,30,1,@p0)", t);
        }

        /// <summary>
        /// A change mark for the download watermarks: milliseconds since 2000, always rising.
        /// </summary>
        public static long Stamp()
        {
            long l = (long)(DateTime.UtcNow - new DateTime(2000, 1, 1)).TotalMilliseconds;
            lastStamp = Math.Max(l, lastStamp + 1);
            return lastStamp;
        }

        static SQLiteCommand Command(string sSql, object[] args)
        {
            SQLiteCommand cmd = new SQLiteCommand(sSql, con);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs SQL with the values as @p0, @p1, ...; returns the first result set.</summary>
        public static DataTable Query(string sSql, params object[] args)
        {
            DataSet ds = QuerySet(sSql, args);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>Runs SQL (one statement or several) and returns every result set.</summary>
        public static DataSet QuerySet(string sSql, params object[] args)
        {
            DataSet ds = new DataSet();
            using (SQLiteCommand cmd = Command(sSql, args))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                da.Fill(ds);
            return ds;
        }

        public static int Exec(string sSql, params object[] args)
        {
            using (SQLiteCommand cmd = Command(sSql, args))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(string sSql, params object[] args)
        {
            using (SQLiteCommand cmd = Command(sSql, args))
                return cmd.ExecuteScalar();
        }

        public static SQLiteTransaction Begin()
        {
            return con.BeginTransaction();
        }

        /// <summary>The columns of a store table.</summary>
        public static List<string> Columns(string sTable)
        {
            List<string> l = new List<string>();
            foreach (DataRow dr in Query("PRAGMA table_info(" + Quote(sTable) + ")").Rows)
                l.Add(Convert.ToString(dr["name"]));
            return l;
        }

        public static string Quote(string sName)
        {
            return "\"" + sName.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Inserts an uploaded row into a store table: the row's columns that the table has, with the
        /// values of sets (name, value, name, value, ...) on top. The table's key is left to the
        /// store unless sets names it. Returns the new row's id.
        /// </summary>
        public static long Insert(string sTable, DataRow dr, params object[] sets)
        {
            List<string> cols = Columns(sTable);
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (dr != null)
                foreach (DataColumn dc in dr.Table.Columns)
                    if (cols.Contains(dc.ColumnName) && dc.ColumnName != cols[0]) values[dc.ColumnName] = dr[dc];
            for (int i = 0; i + 1 < sets.Length; i += 2)
                values[(string)sets[i]] = sets[i + 1];
            List<string> names = new List<string>();
            List<object> args = new List<object>();
            foreach (KeyValuePair<string, object> kv in values)
            {
                names.Add(Quote(kv.Key));
                args.Add(kv.Value);
            }
            string[] marks = new string[args.Count];
            for (int i = 0; i < marks.Length; i++) marks[i] = "@p" + i;
            Exec("INSERT INTO " + Quote(sTable) + "(" + string.Join(",", names) + ") VALUES(" + string.Join(",", marks) + ")", args.ToArray());
            return Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
        }
    }
}
