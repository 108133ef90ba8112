/*
 * Upgrades the local SQLite database in numbered steps, then applies a block of changes that runs
 * on every call. DataBaseUpgrade reads the stored version once through getPosDataVersion and, for
 * each step number above it, asks checkPosDataVersion before calling that step's method. Each step
 * probes the schema and data with checkTableExists, checkColumnExists and checkDataRowExists,
 * sends ALTER, CREATE, INSERT and UPDATE text through DataHelperLocal.ExecuteSQL, and gathers the
 * returned text in a local string. Most steps write their number into the 'PosDBVersion' row of
 * AutoItemID only when that string is empty. That row is the only state the methods share across
 * calls.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using BaseLib;
namespace POS
{
    /// <summary>
    /// Brings the local SQLite schema and seed rows up to the current version. The reached version
    /// is kept in AutoItemID as the FLastID of the row named 'PosDBVersion'. Every step is guarded
    /// by an existence check, so running a step again only adds what is still missing.
    /// </summary>
    class SysAutoUpdate
    {
        /// <summary>
        /// 获取系统数据库版本
        /// </summary>
        /// <returns></returns>
        public int getPosDataVersion()
        {
            // Stays 0 when the row is missing or the query throws. With 0, every versioned step in
            // DataBaseUpgrade qualifies to run.
            int iVersion = 0;
            try
            {
                // If more than one AutoItemID row carried this name, only Rows[0], the first one
                // SQLite returns, would decide the version. checkPosDataVersion inserts the row
                // only when none exists, which keeps it to one row.
                string msql = "select FLastID from AutoItemID where FName ='PosDBVersion'";
                DataTable mTable = DataHelperLocal.GetDataTable(msql);
                // The count check guards the indexer below. With no matching row, Rows[0] would
                // throw and the empty catch would still leave 0, but this way the method returns 0
                // without raising an exception at all.
                if (mTable.Rows.Count > 0)
                {
                    // A DBNull in FLastID is converted by CommFunc.ConvertDBNullToInt32 rather
                    // than cast directly.
                    iVersion = CommFunc.ConvertDBNullToInt32(mTable.Rows[0]["FLastID"]);
                }
            }
            catch
            {
            }
            return iVersion;
        }
        /// <summary>
        /// 检查系统数据库版本，防止多次更新
        /// </summary>
        /// <returns></returns>
        public bool checkPosDataVersion(int mVersion)
        {
            // Returns true only when the stored version is already at or above mVersion. In every
            // other case, including a query failure, it returns false, so the caller runs the
            // step.
            bool iFlag = false;
            try
            {
                // mVersion goes into the text as a plain integer, so FLastID is compared
                // numerically. Example: with a stored 20201201 and mVersion 20210409, no rows come
                // back and the method goes on to the existence check. With the same stored value
                // and mVersion 20201018, one row comes back, iFlag becomes true and the caller
                // skips that step.
                string msql = string.Format("select * from AutoItemID where FName ='PosDBVersion' and FLastID >= {0}", mVersion);
                DataTable mTable = DataHelperLocal.GetDataTable(msql);
                // Zero rows can mean either that the stored version is lower or that no version
                // row exists. The second query tells these two cases apart.
                if (mTable.Rows.Count == 0)
                {
                    msql = "Select * from AutoItemID where FName = 'PosDBVersion'";
                    DataTable mTable1 = DataHelperLocal.GetDataTable(msql);
                    // The row is inserted only when it is absent. An existing lower version is
                    // left for the step's own closing Update to raise.
                    if (mTable1.Rows.Count == 0)
                    {
                        // The new row starts at 0; the step's closing Update raises it once the step succeeds.
                        msql = "Insert into AutoItemID(FName,FLastID)values('PosDBVersion',0)";
                        // The text this insert returns is not inspected, and iFlag stays false
                        // whatever it says, so the caller runs the step in both cases.
                        DataHelperLocal.ExecuteSQL(msql);
                    }
                }
                else
                {
                    iFlag = true;
                }
            }
            catch
            {
            }
            return iFlag;
        }
        /// <summary>
        /// 检查表中列是否已添加
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private bool checkColumnExists(string tableName, string columnName)
        {
            // Starting at false means that a missing table or any failing query reports the column
            // as absent. The caller then issues its ALTER TABLE, and whatever that statement
            // returns goes into the step's collected text.
            bool iFlag = false;
            try
            {
                // "where 1 = 0" returns no rows, but the DataTable still carries the table's
                // column set. This lets Columns.Contains answer without reading any data.
                string msql = string.Format("select * from {0} where 1 = 0", tableName);
                DataTable mTable = DataHelperLocal.GetDataTable(msql);
                // DataTable column lookup by name is case-insensitive when no other column differs
                // only in case.
                iFlag = mTable.Columns.Contains(columnName);
            }
            catch
            {
            }
            return iFlag;
        }
        /// <summary>
        /// 检查表是否已添加
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private bool checkTableExists(string tableName)
        {
            // False is also the answer when the catalogue query throws, so the caller attempts its
            // CREATE TABLE. Callers treat false as 'create it now' and never as an error.
            bool iFlag = false;
            try
            {
                // Looks the name up in sqlite_master, SQLite's catalogue. Only entries of type
                // 'table' count, so a view or index with the same name does not.
                string msql = string.Format("select * from sqlite_master where type = 'table' and name = '{0}'", tableName);
                // The name is matched with '=' under SQLite's default binary collation, which
                // compares case exactly. The caller must therefore pass the table name in the same
                // spelling used when it was created, because a name that differs only in case is
                // reported as missing.
                DataTable mTable = DataHelperLocal.GetDataTable(msql);
                if (mTable.Rows.Count > 0)
                    iFlag = true;
            }
            catch
            {
            }
            return iFlag;
        }
        /// <summary>
        /// 检查sql语句是否存在
        /// </summary>
        /// <param name="msql"></param>
        /// <returns></returns>
        private bool checkDataRowExists(string msql)
        {
            // The caller supplies the whole SELECT, and any row at all counts as a hit. A query
            // that throws, for example because the table it names does not exist yet, is caught
            // and reads as no rows, which steers the caller toward inserting.
            bool iFlag = false;
            try
            {
                DataTable mTable = DataHelperLocal.GetDataTable(msql);
                if (mTable.Rows.Count > 0)
                    iFlag = true;
            }
            catch
            {
            }
            return iFlag;
        }
        /// <summary>
        /// 20190816数据升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20190816(int mVersion)
        {
            // msql holds the statement about to run, while msql1 gathers the text each ExecuteSQL
            // call returns. The check near the end treats any text left in msql1 as a failure and
            // stops before the version Update.
            string msql = "";
            string msql1 = "";
            // The helper checks catch their own exceptions. An exception that reaches the handler
            // at the end therefore comes from an ExecuteSQL call or from building statement text
            // in this body.
            try
            {
                // SQLite's ALTER TABLE ADD COLUMN and CREATE TABLE both fail when the object
                // already exists, which is why every change is wrapped in an existence check.
                if (!checkTableExists("y_AdjPointDetail"))
                {
                    // MEntryID is declared BIGINT PRIMARY KEY, not INTEGER PRIMARY KEY, so SQLite
                    // does not treat it as an alias of the rowid and does not assign it. Together
                    // with NOT NULL, this means every insert into this table has to supply its own
                    // key.
                    msql = @"CREATE TABLE [y_AdjPointDetail](
                        [MEntryID] BIGINT PRIMARY KEY ASC NOT NULL, 
                        [FStockID] INT DEFAULT NULL, 
                        [MInterID] BIGINT DEFAULT NULL, 
                        [FGoodID] BIGINT DEFAULT NULL, 
                        [FRangeID] INT DEFAULT NULL, 
                        [FPrice] DECIMAL(19, 4) DEFAULT NULL, 
                        [FStarTime] DATETIME DEFAULT NULL, 
                        [FEndTime] DATETIME DEFAULT NULL, 
                        [FState] SMALLINT DEFAULT NULL, 
                        [FDataType] INT DEFAULT NULL, 
                        [FCorpID] BIGINT);";
                    // Assignment rather than append is enough here, because this is the first
                    // statement of the step and msql1 is still empty at this point.
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // t_DataExchange holds one entry per synced table, keyed by FItemID. Seeding
                // FLastID and FLastTime at 0 starts that table's sync from the beginning.
                if (!checkDataRowExists("select * from t_DataExchange where FItemID = 17"))
                {
                    // The FItemID inserted must equal the one the guard above queries. If the two
                    // ever differed, every run would see the guarded id as missing and insert
                    // another row with the other id.
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime)
                        values(17,'y_AdjPointDetail',0,0,'2018-01-23 14:53:14.811')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // Existing rows get NULL in a newly added column. The Update that follows gives
                // them 0 so that readers see a number.
                if (!checkColumnExists("Parameter", "mFCstShow_Auto"))
                {
                    // SQLite accepts a length such as integer(10) but ignores it. The column gets
                    // INTEGER affinity, and an integer of any size fits.
                    msql = "ALTER TABLE Parameter ADD COLUMN mFCstShow_Auto integer(10)";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set  mFCstShow_Auto = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_DataGridEDict", "mFGridSetupFlag"))
                {
                    // The default Update sits inside the same branch as the ALTER, so it runs only
                    // on the run that creates the column. Later runs find the column present and
                    // leave any value set since then untouched.
                    msql = "ALTER TABLE t_DataGridEDict ADD COLUMN mFGridSetupFlag integer(10)";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_DataGridEDict Set  mFGridSetupFlag = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // Two columns are added in one call, but only the first is checked. If
                // mFBillFileName is missing while mFBillTemplateID exists, the second ALTER fails.
                if (!checkColumnExists("Parameter", "mFBillFileName"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFBillFileName VARCHAR(50);" +
                        "ALTER TABLE Parameter ADD COLUMN mFBillTemplateID integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    // One Update sets both new columns on every Parameter row, the file name text
                    // and template id 0, so the pair is always written together.
                    msql = "Update Parameter Set mFBillFileName = 'PrinData_58.grf',mFBillTemplateID = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFEmpHintFlag"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFEmpHintFlag integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFEmpHintFlag = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Employee", "FState"))
                {
                    msql = "ALTER TABLE Employee ADD COLUMN FState integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    // Existing employees get FState 1. The Parameter flags added in this step
                    // start at 0 instead, so rows present before this column existed all share
                    // state 1.
                    msql = "Update Employee Set FState = 1";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID = 18"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime)
                        values(18,'GoodImg',0,0,'2018-01-21 14:53:14.811')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ProductK", "FProImage"))
                {
                    // No default Update follows, so products already in ProductK hold NULL in
                    // FProImage, and readers of this column have to handle DBNull.
                    msql = "ALTER TABLE ProductK ADD COLUMN FProImage varchar(200);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFCstShow_Url"))
                {
                    // varchar(500) only declares a length. SQLite gives the column TEXT affinity
                    // and stores longer strings without cutting them.
                    msql = "ALTER TABLE Parameter ADD COLUMN mFCstShow_Url varchar(500);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFAdvertiseID"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFAdvertiseID integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFAdvertiseID = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SalesPromotion", "FObjectID"))
                {
                    msql = "ALTER TABLE t_SalesPromotion ADD COLUMN FObjectID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFVipBirthdHint"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFVipBirthdHint integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFVipBirthdHint = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // The three t_PosClassData amount columns are added one at a time, each under its
                // own guard, so a table that already has some of them gains only the rest. None of
                // the three gets a default, so existing rows hold NULL.
                if (!checkColumnExists("t_PosClassData", "FSetTimeQty"))
                {
                    msql = "ALTER TABLE t_PosClassData ADD COLUMN FSetTimeQty DECIMAL(18, 4);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_PosClassData", "FGetTimeAmt"))
                {
                    msql = "ALTER TABLE t_PosClassData ADD COLUMN FGetTimeAmt DECIMAL(18, 4);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_PosClassData", "FCashAmount"))
                {
                    msql = "ALTER TABLE t_PosClassData ADD COLUMN FCashAmount DECIMAL(18, 4);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // PayTypeInfo rows are keyed by mpayid. The check keeps a second start from
                // inserting a duplicate.
                if (!checkDataRowExists("select * from PayTypeInfo where mpayid = 10"))
                {
                    msql = @"Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(10,10,'1010','积分抵现','积分抵现','积分抵现',1)";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFMPayRtTime"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFMPayRtTime integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFMPayRtTime = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // The guard checks only mpayid 11, yet the batch inserts 11 through 17. Any of 12
                // to 17 that already exists while 11 is absent makes that insert fail.
                if (!checkDataRowExists("select * from PayTypeInfo where mpayid = 11"))
                {
                    // All seven inserts go to ExecuteSQL as one semicolon-separated text, so msql1
                    // receives a single combined result for the batch. Rows 12 to 17 share
                    // mpayindex 11 with row 11, while mpayid and mpayzdm differ on each row.
                    msql = @"Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(11,11,'1011','支付宝','支付宝','支付宝',1);
                        Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(12,11,'1012','微信卡包','微信卡包','微信卡包',1);
                        Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(13,11,'1013','大众点评','大众点评','大众点评',1);
                        Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(14,11,'1014','银联钱包','银联钱包','银联钱包',1);
                        Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(15,11,'1015','京东钱包','京东钱包','京东钱包',1);
                        Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(16,11,'1016','易付宝','易付宝','易付宝',1);
                        Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(17,11,'1017','券支付','券支付','券支付',1);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFDownPayPara"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFDownPayPara integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFDownPayPara = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // The INSERT ... SELECT copies the FDataType 2 URL into a new type 7 row. If there
                // is no type 2 row, nothing is inserted, and the check runs again on the next
                // upgrade.
                if (!checkDataRowExists("select * from t_SystemUrl where FDataType = 7"))
                {
                    // The Update that follows rewrites the copied type 7 URL only when it matches
                    // the given host pattern.
                    msql = @"Insert into t_SystemUrl(FDataType,FUrl,FRemark)
                        Select 7 as FDataType,FUrl,'图片URL' as FRemark from t_SystemUrl where FDataType = 2;
                        Update t_SystemUrl Set FUrl = 'http://203.0.113.10:8087/' where FDataType = 7 and FUrl like '%erp.legacyhost.example%';";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // Only VIP_UserInfo is checked, yet the block also alters VIP_Group, ProductK and
                // ProductLb. Those tables must still lack FSourceCorpID whenever VIP_UserInfo
                // does.
                if (!checkColumnExists("VIP_UserInfo", "FSourceCorpID"))
                {
                    msql = "ALTER TABLE VIP_UserInfo ADD COLUMN FSourceCorpID INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    // The new column starts as a copy of FCorpID on every existing row.
                    msql = "Update VIP_UserInfo Set FSourceCorpID = FCorpID";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "ALTER TABLE VIP_Group ADD COLUMN FSourceCorpID INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update VIP_Group Set FSourceCorpID = FCorpID";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "ALTER TABLE ProductK ADD COLUMN FSourceCorpID INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update ProductK Set FSourceCorpID = FCorpID";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "ALTER TABLE ProductLb ADD COLUMN FSourceCorpID INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update ProductLb Set FSourceCorpID = FCorpID";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }                
                // This block is not tied to a schema change and runs whenever step 20190816 runs.
                // It fills an empty or NULL uses_name from hazdm.
                if (checkDataRowExists("select * from handlers where uses_name = '' or uses_name is null"))
                {
                    // The WHERE clause repeats the guard's condition, so only rows whose uses_name
                    // is empty or NULL change. A row whose hazdm is also NULL still ends with
                    // NULL.
                    msql = "update handlers set uses_name = hazdm where uses_name = '' or uses_name is null";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID = 19"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime)
                        values(19,'BaseShare',0,0,'2018-01-21 14:53:14.811')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_UserInfo", "FWxCardNo"))
                {
                    msql = "ALTER TABLE VIP_UserInfo ADD COLUMN FWxCardNo varchar(50);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkTableExists("t_MemberTimeGive"))
                {
                    // Like y_AdjPointDetail, this table keys on a BIGINT PRIMARY KEY that SQLite
                    // does not fill in. The table and its t_DataExchange row with FItemID 20, just
                    // below, have separate guards, so either one can be added on a later run when
                    // the other is already present.
                    msql = @"CREATE TABLE [t_MemberTimeGive](
                        [FEntryID] BIGINT PRIMARY KEY ASC NOT NULL, 
                        [FMemberTimeID] BIGINT DEFAULT NULL, 
                        [FPosAmtMin] DECIMAL(19, 4) DEFAULT NULL, 
                        [FPosAmtMax] DECIMAL(19, 4) DEFAULT NULL,                         
                        [FGiveAmount] DECIMAL(19, 4) DEFAULT NULL, 
                        [FDeleted] INT DEFAULT NULL,
                        [FSourceCorpID] BIGINT DEFAULT NULL,
                        [FCorpID] BIGINT);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID = 20"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime)
                        values(20,'t_MemberTimeGive',0,0,'2018-10-25 14:53:14.811')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "mInterID"))
                {
                    // The VIP_SpareJe id columns mInterID, FMemberTimeID and FEntryID each get
                    // their own guard and no default Update. Rows already in the table keep NULL
                    // in all three.
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN mInterID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FMemberTimeID"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FMemberTimeID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FEntryID"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FEntryID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ha_RestrictPos", "mPurAmount"))
                {
                    // BOOLEAN is not a native SQLite type. A declared type that contains none of
                    // INT, CHAR, CLOB, TEXT, BLOB, REAL, FLOA or DOUB gets NUMERIC affinity, so
                    // values written as 0 or 1 are stored as integers. No default is written here,
                    // so existing rows hold NULL.
                    msql = "ALTER TABLE ha_RestrictPos ADD COLUMN mPurAmount BOOLEAN;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // The three mFPay_CaiBo_ text columns are added one by one with no default.
                // Parameter rows that exist before this step hold NULL in each until something
                // writes a value.
                if (!checkColumnExists("Parameter", "mFPay_CaiBo_App"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFPay_CaiBo_App varchar(50);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFPay_CaiBo_Key"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFPay_CaiBo_Key varchar(50);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFPay_CaiBo_OperatorId"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFPay_CaiBo_OperatorId varchar(50);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFMtJoinFlag"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFMtJoinFlag INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFMtJoinFlag = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosK", "FUpLoadFlag"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FUpLoadFlag INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    // Only rows with K_UpBz = 1 get FUpLoadFlag = 1. All other existing rows keep
                    // NULL.
                    msql = "Update Pr_PosK Set FUpLoadFlag = 1 where K_UpBz = 1";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "POS_Trace"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN POS_Trace varchar(50);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FSourceInterID"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FSourceInterID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_UserInfo", "FParentID"))
                {
                    // FParentID is added here as BIGINT. Step 20201201 checks the same column and
                    // adds it as integer(10) only when this step did not. Both declarations give
                    // INTEGER affinity, so stored values behave the same.
                    msql = "ALTER TABLE VIP_UserInfo ADD COLUMN FParentID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                
                // Step 20201018 carries the same guard for mFSeeStc. Whichever of the two steps
                // reaches a database first adds the column and sets it to 0, and the other finds
                // it present and skips.
                if (!checkColumnExists("ha_RestrictPos", "mFSeeStc"))
                {
                    msql = @"ALTER TABLE ha_RestrictPos ADD COLUMN mFSeeStc BOOLEAN";
                    // From here on, each result replaces msql1 instead of being appended to it.
                    // Only the last statement's result reaches the check at the end.
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update ha_RestrictPos Set mFSeeStc = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // The Update writes the same number to every row of t_SystemPara.
                if (!checkColumnExists("t_SystemPara", "FPosVerUpgrade"))
                {
                    // Step 20210409 repeats this guard with the same Update value, so the column
                    // is added by whichever step finds it missing first. The number is a plain
                    // integer literal that fits SQLite's 64-bit INTEGER storage.
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FPosVerUpgrade BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FPosVerUpgrade = 20210119001";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }

                // Any non-empty text gathered from ExecuteSQL shows a message box and returns
                // false. In that case the version row is not advanced.
                if (msql1 != "")
                {
                    // Returning here leaves FLastID where it was, so on the next start
                    // DataBaseUpgrade sees this step as due again. The existence guards then skip
                    // everything already added and retry only what is still missing.
                    MessageBox.Show(msql1,"数据升级出错:");
                    return false;
                }

                // Recording the version is the last action, so the version moves only after all of
                // the step's statements have been issued.
                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                // The text this Update returns is not gathered into msql1, so it cannot change the
                // result. true goes back to DataBaseUpgrade, which does not read it.
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is shown on its own, and anything already gathered in msql1
                // is not displayed. FLastID is not advanced, because the version Update comes
                // after the point of failure.
                MessageBox.Show(ex.Message,"数据升级出错:");
                return false;
            }
        }
        /// <summary>
        /// 20201018数据升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20201018(int mVersion)
        {
            // Follows the same pattern as step 20190816: each change has an existence guard,
            // results go into msql1, and the version Update runs only when msql1 is empty at the
            // end.
            string msql = "";
            string msql1 = "";
            try
            {
                // Reached only when step 20190816 has not already added mFSeeStc, for instance
                // when the stored version let that step be skipped.
                if (!checkColumnExists("ha_RestrictPos", "mFSeeStc"))
                {
                    msql = @"ALTER TABLE ha_RestrictPos ADD COLUMN mFSeeStc BOOLEAN";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update ha_RestrictPos Set mFSeeStc = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_CouponPay", "FGoodID"))
                {
                    msql = @"ALTER TABLE VIP_CouponPay ADD COLUMN FGoodID bigint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update VIP_CouponPay Set FGoodID = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SalesPromotion", "FCouponID"))
                {
                    msql = @"ALTER TABLE t_SalesPromotion ADD COLUMN FCouponID bigint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update t_SalesPromotion Set FCouponID = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_UserInfo", "FSex"))
                {
                    msql = @"ALTER TABLE VIP_UserInfo ADD COLUMN FSex smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update VIP_UserInfo Set FSex = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFMemberGRCode"))
                {
                    msql = @"ALTER TABLE Parameter ADD COLUMN mFMemberGRCode smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // mFMemberGRCode starts at 1 on existing rows, while most of the new Parameter
                    // flags in these steps start at 0.
                    msql = @"Update Parameter Set mFMemberGRCode = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from PayTypeInfo where mpayid=18"))
                {
                    // This insert names FCorpID and four text columns that the inserts in step
                    // 20190816 leave out. It fills FCorpID with 1 and fills mCardNo, mKeyChr,
                    // mPayList and mspace with empty strings rather than NULL.
                    msql = @"insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FCorpID,
                                mCardNo,mKeyChr,mPayList,mspace,FDeleted)
                                values(18,18,'1018','云闪付','云闪付','云闪付',1,'','','','',1)";
                    // This result goes into msql, not msql1, so it never reaches the error check
                    // at the end.
                    msql = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosPay", "FMemberDepositID"))
                {
                    msql = @"ALTER TABLE Pr_PosPay ADD COLUMN FMemberDepositID bigint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update Pr_PosPay Set FMemberDepositID = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // Step 20201201 repeats the FSheAmount and FSheBakAmount guards for VIP_SpareJe.
                // On a database where this step already added them, those later checks find the
                // columns and do nothing.
                if (!checkColumnExists("VIP_SpareJe", "FSheAmount"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FSheAmount DECIMAL(18, 4);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update VIP_SpareJe Set FSheAmount = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FSheBakAmount"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FSheBakAmount DECIMAL(18, 4);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update VIP_SpareJe Set FSheBakAmount = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_PosClassData", "FSheAmount"))
                {
                    msql = "ALTER TABLE t_PosClassData ADD COLUMN FSheAmount DECIMAL(18, 4);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_PosClassData Set FSheAmount = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_PosClassData", "FSheBakAmount"))
                {
                    msql = "ALTER TABLE t_PosClassData ADD COLUMN FSheBakAmount DECIMAL(18, 4);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_PosClassData Set FSheBakAmount = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFGridColSet"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFGridColSet varchar(500)";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // The starting value is an empty string, not NULL, so reading mFGridColSet on
                    // an existing row returns text rather than DBNull.
                    msql = "Update Parameter Set mFGridColSet = ''";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_BS_ScaleInfo", "FUnitID"))
                {
                    msql = "ALTER TABLE t_BS_ScaleInfo ADD COLUMN FUnitID smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // Existing scale rows get FUnitID 4.
                    msql = "Update t_BS_ScaleInfo Set FUnitID = 4";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from PayTypeInfo where mpayid=19"))
                {
                    // mpayid 19 follows the same shape as 18. mpayindex equals mpayid, mpayzdm is
                    // '10' followed by the two-digit id, which gives '1019', and the same text
                    // columns are left empty.
                    msql = @"insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FCorpID,
                                mCardNo,mKeyChr,mPayList,mspace,FDeleted)
                                values(19,19,'1019','赊账','赊账','赊账',1,'','','','',1)";
                    msql = DataHelperLocal.ExecuteSQL(msql);
                }
                // The three Pr_PosK columns FCreditFlag, FCancelFlag and FCancelAmt appear again
                // in step 20201201 under identical guards, so each is added by whichever step
                // finds it missing first.
                if (!checkColumnExists("Pr_PosK", "FCreditFlag"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FCreditFlag smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosK Set FCreditFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosK", "FCancelFlag"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FCancelFlag smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosK Set FCancelFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosK", "FCancelAmt"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FCancelAmt decimal(18,4)";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosK Set FCancelAmt = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFCreditFlag"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFCreditFlag smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFCreditFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (msql1 != "")
                {
                    MessageBox.Show(msql1, "数据升级出错:");
                    return false;
                }

                // mVersion is whatever DataBaseUpgrade passed, 20201018 here. On the next start
                // checkPosDataVersion compares that same number against FLastID, so storing it is
                // what lets the step be skipped later.
                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据升级出错:");
                return false;
            }
        }
        /// <summary>
        /// 20201128数据升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20201128(int mVersion)
        {
            string msql = "";
            string msql1 = "";
            try
            {
                // There are no guards here. The three URL types 2, 3 and 4 are overwritten on
                // every run of this step, and the step returns true without checking a result.
                msql = @"Update t_SystemUrl Set FUrl = 'http://cloud.mainhost.example/' where FDataType = 2;";
                msql = msql + @"Update t_SystemUrl Set FUrl = 'http://cloud.mainhost.example/Home/Registe' where FDataType = 3;";
                msql = msql + @"Update t_SystemUrl Set FUrl = 'http://cloud.mainhost.example/home/winlogin?json=' where FDataType = 4";
                // The three Updates go to ExecuteSQL as one semicolon-separated text. Each changes
                // only the rows of its own FDataType, and a type that has no row stays without
                // one, because nothing here inserts.
                DataHelperLocal.ExecuteSQL(msql);

                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                // The version moves to 20201128 right after the URL rewrite. Later starts
                // therefore pass this step by, and the three URLs are not rewritten again unless
                // FLastID is lowered below this number.
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据升级出错:");
                return false;
            }
        }
        /// <summary>
        /// 20201201数据升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20201201(int mVersion)
        {
            string msql = "";
            string msql1 = "";
            try
            {
                if (!checkColumnExists("ha_RestrictPos", "mDepositRet"))
                {
                    msql = "ALTER TABLE ha_RestrictPos ADD COLUMN mDepositRet BOOLEAN;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update ha_RestrictPos Set mDepositRet = 0;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosClass", "FDepositFlag"))
                {
                    msql = "ALTER TABLE Pr_PosClass ADD COLUMN FDepositFlag integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosClass Set FDepositFlag = 0;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_UserInfo", "FParentID"))
                {
                    // When this ALTER runs, existing VIP_UserInfo rows hold NULL in FParentID,
                    // since no default Update follows it.
                    msql = "ALTER TABLE VIP_UserInfo ADD COLUMN FParentID integer(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkTableExists("t_UserGoodClass"))
                {
                    // t_UserGoodClass has no declared primary key. SQLite keys each row by its
                    // hidden rowid, and the table itself does not stop the same FUserID and
                    // FGoodClassID pair from being stored twice.
                    msql = @"CREATE TABLE [t_UserGoodClass](
                        [FUserID] BIGINT DEFAULT NULL, 
                        [FGoodClassID] BIGINT DEFAULT NULL);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FTimeDetailID"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FTimeDetailID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // The guard checks mFHostUrl but adds mFHostID and mFIsMain as well, so all three
                // are expected to be missing together.
                if (!checkColumnExists("Parameter", "mFHostUrl"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFHostID INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFHostID = 0";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "ALTER TABLE Parameter ADD COLUMN mFHostUrl varchar(50);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    // Every Parameter row receives the same mFHostUrl text, mFHostID 0 and
                    // mFIsMain 1. The three ALTERs run in the order mFHostID, mFHostUrl, mFIsMain,
                    // so the guard's column is the second one added.
                    msql = "Update Parameter Set mFHostUrl = 'erp.mainhost.example'";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "ALTER TABLE Parameter ADD COLUMN mFIsMain INTEGER(10);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFIsMain = 1";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FStatus"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FStatus INT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FBillOrderID"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FBillOrderID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFHostNumber"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFHostNumber varchar(50);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FCurrentStateID"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FCurrentStateID INT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosPay", "FBillOrderID"))
                {
                    msql = "ALTER TABLE Pr_PosPay ADD COLUMN FBillOrderID BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ha_RestrictPos", "mDepositeTime"))
                {
                    msql = @"ALTER TABLE ha_RestrictPos ADD COLUMN mDepositeTime BOOLEAN";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // mDepositeTime starts at 1 on existing rows, while mDepositRet, added earlier
                    // in this step, starts at 0.
                    msql = @"Update ha_RestrictPos Set mDepositeTime = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_UserInfo", "FSheFlag"))
                {
                    msql = @"ALTER TABLE VIP_UserInfo ADD COLUMN FSheFlag BOOLEAN";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update VIP_UserInfo Set FSheFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // The three URL types are rewritten only when type 2 still matches the host
                // pattern. The result is not collected into msql1.
                if (checkDataRowExists("select * from t_SystemUrl where FDataType=2 and FUrl like '%legacyhost.example%'"))
                {
                    // After the rewrite, the type 2 URL no longer matches the guard's pattern, so
                    // on any later run of this code path the block finds nothing and leaves the
                    // URLs alone.
                    msql = @"Update t_SystemUrl Set FUrl = 'http://erp.mainhost.example/' where FDataType = 2;";
                    msql = msql + @"Update t_SystemUrl Set FUrl = 'http://erp.mainhost.example/Home/Registe' where FDataType = 3;";
                    msql = msql + @"Update t_SystemUrl Set FUrl = 'http://erp.mainhost.example/home/winlogin?json=' where FDataType = 4";
                    DataHelperLocal.ExecuteSQL(msql);
                }
                // The VIP_SpareJe and Pr_PosK guards from here to the t_DataExchange insert repeat
                // those in step 20201018. On a database that already ran that step, they all find
                // their columns and do nothing.
                if (!checkColumnExists("VIP_SpareJe", "FSheAmount"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FSheAmount DECIMAL(18, 4);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update VIP_SpareJe Set FSheAmount = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FSheBakAmount"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FSheBakAmount DECIMAL(18, 4);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update VIP_SpareJe Set FSheBakAmount = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosK", "FCreditFlag"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FCreditFlag smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosK Set FCreditFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosK", "FCancelFlag"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FCancelFlag smallint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosK Set FCancelFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosK", "FCancelAmt"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FCancelAmt decimal(18,4)";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosK Set FCancelAmt = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID = 24"))
                {
                    // Step 20210409 guards the same FItemID 24 but with a different FDownTime
                    // text. Whichever step inserts first sets the stored FDownTime, and the other
                    // skips its insert.
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime)
                        values(24,'t_RemoteDispose',0,0,'2020-11-28 14:53:14.811')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }

                if (!checkDataRowExists("select * from t_SystemUrl where FDataType = 8"))
                {
                    // Type 8 is seeded with an empty FRemark. Step 20220930 later rewrites this
                    // URL, but only while it still contains both text fragments that step checks
                    // for.
                    msql = @"Insert into t_SystemUrl(FDataType,FUrl,FRemark) values(8,'http://erp.mainhost.example:6018/Interfaces/PosWebServiceVip.asmx','')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                //会员充值表
                if (!checkTableExists("t_MemberDepositOrder"))
                {
                    // FEntryID is an INTEGER PRIMARY KEY AUTOINCREMENT column, so SQLite assigns
                    // it when an insert leaves it out.
                    msql = @"CREATE TABLE [t_MemberDepositOrder](
	                        [FEntryID] INTEGER PRIMARY KEY ASC AUTOINCREMENT NOT NULL, [FPosOrderNo] VARCHAR(50),
	                        [FCorpID] INTEGER,[FStockID] BIGINT,[FUserID] BIGINT,[FMemberID] BIGINT,[FPayItemID] BIGINT,
	                        [FTimeID] BIGINT,[FGoodID] BIGINT,[FAmount] DECIMAL(18, 4),[FGiveAmt] DECIMAL(18, 4),
	                        [FQty] DECIMAL(18, 4),[FGiveQty] DECIMAL(18, 4),[FRemark] VARCHAR(200),
	                        [FDataType] INTEGER,[FEmplID] BIGINT,[FClassID] BIGINT,[FObjectID] BIGINT,
	                        [FIsReturn] INTEGER,[FBillOrderID] BIGINT,[FStatus] INTEGER,[FCreateTime] DATETIME,
	                        [FCurrentStateID] INTEGER,[KInterID] BIGINT,[FUploadFlag] INTEGER);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }

                if (msql1 != "")
                {
                    MessageBox.Show(msql1, "数据升级出错:");
                    return false;
                }

                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据升级出错:");
                return false;
            }
        }

        /// <summary>
        /// 20210409数据升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20210409(int mVersion)
        {
            string msql = "";
            string msql1 = "";
            try
            { 
                if (!checkColumnExists("Parameter", "mFMemberNetType"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFMemberNetType smallint;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFMemberNetType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFPosClientID"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFPosClientID INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFPosClientID = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                //会员账户
                if (!checkTableExists("t_MemberAccount"))
                {
                    // FMemberID has no declared type. SQLite accepts this and gives the column no
                    // type affinity.
                    msql = @"CREATE TABLE [t_MemberAccount](
	                        [FMemberID] PRIMARY KEY NOT NULL,                             
                            [FQty] DECIMAL(18, 4),
                            [FAmount] DECIMAL(18, 4));";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                //资料，收费项目,时间充值单
                if (!checkTableExists("t_MemberTimeTotal"))
                {
                    // FEntryID is INTEGER PRIMARY KEY AUTOINCREMENT. SQLite assigns each new row
                    // an id larger than any used before, tracks it in sqlite_sequence, and never
                    // reuses the id of a deleted row.
                    msql = @"CREATE TABLE [t_MemberTimeTotal](
	                        [FEntryID] INTEGER PRIMARY KEY ASC AUTOINCREMENT NOT NULL,                             
	                        [FCorpID] INTEGER,
                            [FStockID] BIGINT,
                            [FGoodsID] BIGINT,
                            [FMemberID] BIGINT,
                            [FMemberTimeID] BIGINT,
                            [FDetailID] BIGINT,
                            [FStartDate] DATE, 
                            [FEndDate] DATE, 
                            [FQty] DECIMAL(18, 4),
                            [FPrice] DECIMAL(18, 4));";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkTableExists("t_MemberTime"))
                {
                    // FItemID is BIGINT PRIMARY KEY, not a rowid alias, so each row keeps exactly
                    // the id the inserting code supplies. The primary key rejects a second row
                    // with the same id.
                    msql = @"CREATE TABLE [t_MemberTime](
	                        [FItemID] BIGINT PRIMARY KEY NOT NULL ,
	                        [FCorpID] INTEGER ,
	                        [FClassID] BIGINT ,
	                        [FNumber] VARCHAR(50) ,
	                        [FName] VARCHAR(50) ,
	                        [FCardType] INTEGER ,
	                        [FStockID] BIGINT ,
	                        [FAmount] DECIMAL(18, 4),
	                        [FTime] INTEGER ,
	                        [FEffectDays] INTEGER ,
	                        [FStartDate] DATE ,
	                        [FEndDate] DATE ,
	                        [FState] INTEGER ,
	                        [FDeleted] INTEGER ,
	                        [FModifyTime] BIGINT ,
	                        [FRemark] VARCHAR(200) ,
	                        [FType] INTEGER  ,
	                        [FGoodCount] INTEGER ,
	                        [FGoodSend] INTEGER ,
	                        [FSendType] INTEGER ,
	                        [FIntegral] DECIMAL(18, 4),
	                        [FIntType] INTEGER );";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkTableExists("t_MemberTimeGoods"))
                {
                    msql = @"CREATE TABLE [t_MemberTimeGoods](
	                        [FItemID] BIGINT PRIMARY KEY NOT NULL,
	                        [FCorpID] INTEGER,
	                        [FTimeClassID] BIGINT,
	                        [FGoodsID] BIGINT,
	                        [FCount] DECIMAL(18, 4),
	                        [FType] INTEGER ,
	                        [FModifyTime] BIGINT ,
	                        [FSendFlag] INTEGER NULL);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // t_MemberDepositOrder is created by step 20201201, which DataBaseUpgrade calls
                // before this one. On the usual path this ALTER therefore adds the column to a
                // table that already exists.
                if (!checkColumnExists("t_MemberDepositOrder", "FStEntryID"))
                {
                    msql = "ALTER TABLE t_MemberDepositOrder ADD COLUMN FStEntryID BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_MemberTimeTotal", "FHeaQ_EntryID"))
                {
                    msql = "ALTER TABLE t_MemberTimeTotal ADD COLUMN FHeaQ_EntryID BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_MemberTimeTotal Set FHeaQ_EntryID = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // The table is created before the row check below. Without it, checkDataRowExists
                // would fail and the insert would then hit a missing table.
                if (!checkTableExists("t_SystemPara"))
                {
                    msql = @"CREATE TABLE [t_SystemPara](
	                        [FItemID] BIGINT PRIMARY KEY NOT NULL ,
	                        [FDownBaseTime] INTEGER ,
	                        [FUpPosDataTime] INTEGER ,
	                        [FUpDepositTime] INTEGER,
	                        [FDownFileTime] INTEGER,
	                        [FEndTime] DATE,
                            [FCheckDate] DATE,
	                        [FPosVersion] BIGINT);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);                    
                }
                // Seeds exactly one row, with FItemID 1, and only when the table is empty. Later
                // Updates on t_SystemPara that have no WHERE clause rely on this single row.
                if (!checkDataRowExists("select * from t_SystemPara"))
                {
                    msql = @"Insert into t_SystemPara(FItemID,FDownBaseTime,FUpPosDataTime,FUpDepositTime,FDownFileTime,FEndTime,FCheckDate,FPosVersion)values(1,10,5,1,30,'2099-01-01','{0}',{1})";
                    // {0} becomes today's date as a ten-character yyyy-MM-dd string. {1} becomes
                    // SysVar.sUpgradeVer, written without quotes.
                    msql = string.Format(msql, DateTime.Now.ToString("yyyy-MM-dd"), POS.SysVar.sUpgradeVer);
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                //充次卡次表订单子表单据ID
                if (!checkColumnExists("t_MemberDepositOrder", "FHeaQ_OrderID"))
                {
                    // No default Update follows, so deposit orders already stored hold NULL in
                    // FHeaQ_OrderID, just as FStEntryID above is left NULL.
                    msql = "ALTER TABLE t_MemberDepositOrder ADD COLUMN FHeaQ_OrderID bigint";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkTableExists("t_MemberDepositType"))
                {                 
                    // FItemID is declared INTEGER PRIMARY KEY, which makes it the rowid. SQLite
                    // accepts negative rowids, so the ids -1 and -3 seeded below are stored as
                    // ordinary keys.
                    msql = @"CREATE TABLE [t_MemberDepositType](
	                        [FItemID] INTEGER PRIMARY KEY NOT NULL ,
	                        [FName] VARCHAR(50));";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // Type ids come in signed pairs: positive for a top-up and negative for the
                // matching consumption. 1 and -1 are for members; 3 and -3 are for counted cards.
                if (!checkDataRowExists("select * from t_MemberDepositType"))
                {
                    msql = @"Insert into t_MemberDepositType(FItemID,FName)values(1,'会员充值');Insert into t_MemberDepositType(FItemID,FName)values(-1,'会员消费');Insert into t_MemberDepositType(FItemID,FName)values(3,'次卡充值');Insert into t_MemberDepositType(FItemID,FName)values(-3,'次卡消费');";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // Each t_DataExchange seed for ids 21, 22 and 24 to 29 has its own guard. A
                // database that already holds some of these ids gains only the missing ones.
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=21"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(21,'t_MemberGroupDetail',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=22"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(22,'t_PriceBookDetail',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // FItemID 24 may already have been added by step 20201201. In that case this check
                // skips it.
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=24"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(24,'t_RemoteDispose',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=25"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(25,'t_MemberTime',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=26"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(26,'t_MemberTimeTotal',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=27"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(27,'t_MemberTimeGoods',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=28"))
                {
                    // FItemID 28 registers the name 't_Parameter'. The name is stored as given,
                    // and nothing in this class creates or checks a table of that name.
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(28,'t_Parameter',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=29"))
                {
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime) 
                            values(29,'t_MemberAccount',0,0,'2020-12-23')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("handlers", "FLoginTime"))
                {
                    msql = @"ALTER TABLE handlers ADD COLUMN FLoginTime BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Update handlers Set FLoginTime = 0";
                    // FLoginTime starts at 0 on every handlers row, so reads of existing rows
                    // return a number rather than NULL.
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FPosBillNoType"))
                {
                    // Three columns are added in one call, but only the first is checked. All
                    // three are expected to be absent together.
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FPosBillNoType INTEGER;";
                    msql = msql + "ALTER TABLE t_SystemPara ADD COLUMN FPosBillNoLeft VARCHAR(6);";
                    msql = msql + "ALTER TABLE t_SystemPara ADD COLUMN FPosBillNoLen INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // Bill numbers start as type 0 with an empty prefix and a length of 10.
                    msql = "Update t_SystemPara Set FPosBillNoType = 0,FPosBillNoLeft = '',FPosBillNoLen = 10";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FPosVerUpgrade"))
                {
                    // This guard repeats the one in step 20190816. Where t_SystemPara did not
                    // exist during that step, the column is added here, after the table and its
                    // single row have been created above.
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FPosVerUpgrade BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FPosVerUpgrade = 20210119001";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // The three B_ClassInfo rows, FItemID 1 to 3, are seeded one by one under separate
                // guards, so a missing row is restored without duplicating the others.
                // FClassNumber is written as quoted text: '20', '30' and '40' in id order.
                if (!checkDataRowExists("select * from B_ClassInfo where FItemID=1"))
                {
                    msql = @"Insert into B_ClassInfo(FItemID,FClassNumber,FClassName,FBeginTime) 
                            values(1,'20','早班','2021-01-22')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from B_ClassInfo where FItemID=2"))
                {
                    msql = @"Insert into B_ClassInfo(FItemID,FClassNumber,FClassName,FBeginTime) 
                            values(2,'30','中班','2021-01-22')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from B_ClassInfo where FItemID=3"))
                {
                    msql = @"Insert into B_ClassInfo(FItemID,FClassNumber,FClassName,FBeginTime) 
                            values(3,'40','晚班','2021-01-22')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosK", "FTimeStamp"))
                {
                    msql = "ALTER TABLE Pr_PosK ADD COLUMN FTimeStamp BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // The new FTimeStamp is filled from each row's KInterID.
                    msql = "Update Pr_PosK Set FTimeStamp = KInterID";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_MemberTimeGoods", "FDeleted"))
                {
                    msql = "ALTER TABLE t_MemberTimeGoods ADD COLUMN FDeleted INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // Existing rows get FDeleted = 1.
                    msql = "Update t_MemberTimeGoods Set FDeleted = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (msql1 != "")
                {
                    MessageBox.Show(msql1, "数据升级出错:");
                    return false;
                }

                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据升级出错:");
                return false;
            }
        }
        /// <summary>
        /// 20220930升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20220930(int mVersion)
        {
            string msql = "";
            string msql1 = "";
            try
            {
                if (!checkColumnExists("t_SystemPara", "FAI_Type"))
                {
                    // The t_SystemPara settings added in this step start at 0 on the existing row,
                    // except FGoodsImgType, FMallBillTipFlag and FPriceHint, which start at 1.
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FAI_Type INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FAI_Type = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FSpeechGoods"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FSpeechGoods INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FSpeechGoods = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FGoodsBtnType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FGoodsBtnType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FGoodsBtnType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FGoodsImgType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FGoodsImgType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FGoodsImgType = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FAIGoodsListType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FAIGoodsListType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FAIGoodsListType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FGetScaleQtyType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FGetScaleQtyType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FGetScaleQtyType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FClearBillType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FClearBillType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FClearBillType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("y_Mall_Master", "FTipFlag"))
                {
                    msql = "ALTER TABLE y_Mall_Master ADD COLUMN FTipFlag INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // y_Mall_Master rows already stored are marked FTipFlag 1. The t_SystemPara
                    // setting FMallBillTipFlag, added just below, also starts at 1.
                    msql = "Update y_Mall_Master Set FTipFlag = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FMallBillTipFlag"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FMallBillTipFlag INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FMallBillTipFlag = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FMallBillPrinFlag"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FMallBillPrinFlag INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FMallBillPrinFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FQty"))
                {
                    // DECIMAL(18, 0) gives the column NUMERIC affinity. SQLite does not enforce
                    // the scale, so a fractional value written later is kept as a real number
                    // rather than rounded.
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FQty DECIMAL(18, 0);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update VIP_SpareJe Set FQty = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FRealQty"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FRealQty DECIMAL(18, 0);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update VIP_SpareJe Set FRealQty = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("y_Mall_Detail", "mFUnitName"))
                {
                    // Only mFUnitName is checked, so mFConvert is expected to be absent whenever
                    // mFUnitName is.
                    msql = "ALTER TABLE y_Mall_Detail ADD COLUMN mFUnitName VARCHAR(20);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "ALTER TABLE y_Mall_Detail ADD COLUMN mFConvert DECIMAL(18, 4);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // Each detail row copies its unit name and conversion factor from the ProductK
                    // row whose FItemID equals mFGoodID. Where no product matches, the scalar
                    // subquery gives NULL.
                    msql = @"UPDATE y_Mall_Detail SET mFUnitName =
                        ( SELECT UnitName FROM ProductK WHERE ProductK.FItemID = y_Mall_Detail.mFGoodID), mFConvert =
                        ( SELECT UnitXS FROM ProductK WHERE ProductK.FItemID = y_Mall_Detail.mFGoodID)";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SC_CheckOrder", "FProCode"))
                {
                    msql = "ALTER TABLE t_SC_CheckOrder ADD COLUMN FProCode VARCHAR(50);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("y_Mall_Master", "FDelivery"))
                {
                    msql = "ALTER TABLE y_Mall_Master ADD COLUMN FDelivery VARCHAR(50);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosPay", "FIntegralConvert"))
                {
                    msql = "ALTER TABLE Pr_PosPay ADD COLUMN FIntegralConvert DECIMAL(18, 0);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_BS_ScaleInfo", "FAutoDownFlag"))
                {
                    msql = "ALTER TABLE t_BS_ScaleInfo ADD COLUMN FAutoDownFlag INTEGER;";
                    // The first result is appended to msql1, but the Update result then replaces
                    // the whole of msql1.
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_BS_ScaleInfo Set FAutoDownFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_BS_ScaleInfo", "FLastTime"))
                {
                    msql = "ALTER TABLE t_BS_ScaleInfo ADD COLUMN FLastTime BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_BS_ScaleInfo Set FLastTime = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ProductK", "FModifyTime"))
                {
                    msql = "ALTER TABLE ProductK ADD COLUMN FModifyTime BIGINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update ProductK Set FModifyTime = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // The type 8 URL is rewritten only when it still contains both "6018" and
                // "mainhost".
                if (checkDataRowExists("select * from t_SystemUrl where FDataType = 8 and FUrl like '%6018%' and FUrl like '%mainhost%'"))
                {
                    // After this Update, the type 8 URL no longer contains the port text the guard
                    // looks for, so this rewrite happens at most once per database.
                    msql = @"update t_SystemUrl set FUrl = 'http://member.mainhost.example/Interfaces/PosWebServiceVip.asmx' where FDataType = 8";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // The type 2 URL is rewritten only when it contains both "ERP3" and "mainhost".
                // SQLite's LIKE ignores ASCII case by default.
                if (checkDataRowExists("select * from t_SystemUrl where FDataType = 2 and FUrl like '%ERP3%' and FUrl like '%mainhost%'"))
                {
                    msql = @"update t_SystemUrl set FUrl = 'http://erp.mainhost.example/' where FDataType = 2";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemValues", "FItemID"))
                {
                    msql = "ALTER TABLE t_SystemValues ADD COLUMN FItemID INTEGER;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    // Every existing t_SystemValues row receives FItemID 1, so when the table
                    // holds several rows they all share that id. The new column has no key or
                    // uniqueness rule.
                    msql = "Update t_SystemValues Set FItemID = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_SpareJe", "FEmplID"))
                {
                    msql = "ALTER TABLE VIP_SpareJe ADD COLUMN FEmplID INTEGER;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FWeightConvert"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FWeightConvert INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FWeightConvert = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FPriceHint"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FPriceHint INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FPriceHint = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_PileRule_Made", "mFDataType"))
                {
                    msql = "ALTER TABLE VIP_PileRule_Made ADD COLUMN mFDataType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosPay", "FCouSendID"))
                {
                    msql = "ALTER TABLE Pr_PosPay ADD COLUMN FCouSendID BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Storage", "FMallShopID"))
                {
                    msql = "ALTER TABLE Storage ADD COLUMN FMallShopID INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FCouponCount"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FCouponCount INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FCouponCount = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFMalShortcut1"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFMalShortcut1 INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFMalShortcut1 = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFMalShortcut2"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFMalShortcut2 INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set mFMalShortcut2 = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "mFDcPointQtyUn"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN mFDcPointQtyUn INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // mFDcPointQtyUn starts at 2 on existing rows, while the two shortcut columns
                    // above start at 0.
                    msql = "Update Parameter Set mFDcPointQtyUn = 2";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // Seeds a second AutoItemID counter, 'DownTimeStamp', starting at 0, next to the
                // version row.
                if (!checkDataRowExists("select * from AutoItemID where FName='DownTimeStamp'"))
                {
                    msql = @"Insert into AutoItemID(FName,FLastID) 
                            values('DownTimeStamp',0)";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // mpayid 7 shares mpayindex 10 with mpayid 10, which was seeded in step 20190816.
                if (!checkDataRowExists("select * from PayTypeInfo where mpayid = 7"))
                {
                    msql = @"Insert into PayTypeInfo(mpayid,mpayindex,mpayzdm,mpaylbmc,mCaption,mpayname,FDeleted)
                        values(7,10,'1007','积分兑换','积分兑换','积分兑换',1)";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (msql1 != "")
                {
                    MessageBox.Show(msql1, "数据升级出错:");
                    return false;
                }

                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据升级出错:");
                return false;
            }
        }
        /// <summary>
        /// 20230901升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20230901(int mVersion)
        {
            string msql = "";
            string msql1 = "";
            try
            {
                if (!checkColumnExists("t_SystemPara", "FScaleSpeech"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FScaleSpeech INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // FScaleSpeech starts at 5 on the existing t_SystemPara row. It is the only
                    // starting value in this step other than 0 or 1.
                    msql = "Update t_SystemPara Set FScaleSpeech = 5";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "FShowMinType"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN FShowMinType SMALLINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set FShowMinType = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "FClearMemory"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN FClearMemory SMALLINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set FClearMemory = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("y_Mall_Master", "FCheckFlag"))
                {
                    msql = "ALTER TABLE y_Mall_Master ADD COLUMN FCheckFlag SMALLINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update y_Mall_Master Set FCheckFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ProductLb", "FFreshType"))
                {
                    // FFreshType is new data that already-synced ProductLb rows lack. Resetting
                    // that table's t_DataExchange marks to 0 makes its sync start again from the
                    // beginning.
                    msql = "ALTER TABLE ProductLb ADD COLUMN FFreshType SMALLINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update ProductLb Set FFreshType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_DataExchange set FLastID = 0,FLastTime=0 where FTableName = 'ProductLb'";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SalesPromotion", "FSendCouponQty"))
                {
                    msql = "ALTER TABLE t_SalesPromotion ADD COLUMN FSendCouponQty INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // Existing promotions get FSendCouponQty 1. The column has no declared
                    // default, so a row inserted later without this column gets NULL.
                    msql = "Update t_SalesPromotion Set FSendCouponQty = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosPay", "mFBillOrderNo"))
                {
                    // No default is written, so payment rows already stored hold NULL in
                    // mFBillOrderNo.
                    msql = "ALTER TABLE Pr_PosPay ADD COLUMN mFBillOrderNo VARCHAR(50);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (msql1 != "")
                {
                    MessageBox.Show(msql1, "数据升级出错:");
                    return false;
                }

                // DataBaseUpgrade calls step 20230601 just before this one, so FLastID normally
                // reads 20230601 here, and this Update raises it to 20230901.
                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据升级出错:");
                return false;
            }
        }
        /// <summary>
        /// 20230601升级
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade20230601(int mVersion)
        {
            string msql = "";
            string msql1 = "";
            try
            {
                // This step is defined after 20230901 but runs before it, because DataBaseUpgrade
                // calls steps in ascending number order.
                if (!checkColumnExists("t_SystemPara", "FSpeechPayInfo"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FSpeechPayInfo INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FSpeechPayInfo = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FSpeechRate"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FSpeechRate INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FSpeechRate = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FMallShopType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FMallShopType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FMallShopType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FLableTmplID"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FLableTmplID INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FLableTmplID = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FLablePrinter"))
                {
                    // FLablePrinter, and FAiPassphrase further down, are text columns added
                    // without a default. The existing t_SystemPara row holds NULL in both until a
                    // value is saved.
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FLablePrinter VARCHAR(200);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FHostDate"))
                {
                    // A declared type of Date gives NUMERIC affinity in SQLite. The yyyy-MM-dd
                    // text written below is not a well-formed number, so it is kept as text.
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FHostDate Date;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // Existing rows get today's date in yyyy-MM-dd form. That date is taken when
                    // the column is added, not later.
                    msql = string.Format("Update t_SystemPara Set FHostDate = '{0}'", DateTime.Now.ToString("yyyy-MM-dd"));
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FLablePrintType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FLablePrintType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FLablePrintType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FMemberPsdType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FMemberPsdType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FMemberPsdType = 1";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // The scale type is keyed by FItemID 8, so a repeat run does not add a second
                // copy.
                if (!checkDataRowExists("select * from t_BS_ScaleType where FItemID=8"))
                {
                    // The guard matches on FItemID only. A row with another id but the same
                    // FNumber or FName would not stop this insert.
                    msql = @"Insert into t_BS_ScaleType(FItemID,FNumber,FName) 
                            values(8,'08','大华-TMA 4.0')";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FScaleMore"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FScaleMore INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FScaleMore = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FAiPassphrase"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FAiPassphrase VARCHAR(50);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ProductK", "FGoodsImg"))
                {
                    msql = "ALTER TABLE ProductK ADD COLUMN FGoodsImg VARCHAR(100);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // FGoodsImg starts as an empty string on every product. It is a separate
                    // column from FProImage, which step 20190816 added without a default.
                    msql = "Update ProductK Set FGoodsImg = ''";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (msql1 != "")
                {
                    MessageBox.Show(msql1, "数据升级出错:");
                    return false;
                }

                // After this Update, FLastID reads 20230601. The 20230901 call that follows in
                // DataBaseUpgrade still runs, because its mVersion test uses the value read before
                // any step, and checkPosDataVersion finds 20230601 below 20230901.
                msql = string.Format("Update AutoItemID Set FLastID = {0} where FName = 'PosDBVersion'", mVersion);
                DataHelperLocal.ExecuteSQL(msql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据升级出错:");
                return false;
            }
        }
        /// <summary>
        /// 最近一个升级方法
        /// </summary>
        /// <returns></returns>
        public bool DataBaseUpgrade()
        {
            // Runs every versioned step whose number is above the stored version, oldest first,
            // then always runs the unversioned block below. The version numbers are eight-digit
            // integers in year, month, day order, so comparing them as integers also orders them
            // by date. For example, a stored 20201201 skips the first three steps and runs
            // 20210409 and every later step. Each step's bool result is not read here, so a failed
            // step does not stop the steps after it.
            int mVersion = getPosDataVersion();
            // Both tests must pass before a step runs. mVersion is read only once, before any
            // step, while checkPosDataVersion reads the table again each time. checkPosDataVersion
            // also inserts the version row when none exists, which gives the step's closing Update
            // a row to change.
            if (mVersion < 20190816 && !checkPosDataVersion(20190816)) DataBaseUpgrade20190816(20190816);
            // If the previous step returned false, FLastID was not raised, yet this step still
            // runs. When it succeeds, FLastID becomes 20201018. From the next start mVersion is
            // past 20190816, so that earlier step is not called again.
            if (mVersion < 20201018 && !checkPosDataVersion(20201018)) DataBaseUpgrade20201018(20201018);
            if (mVersion < 20201201 && !checkPosDataVersion(20201201)) DataBaseUpgrade20201201(20201201);
            if (mVersion < 20210409 && !checkPosDataVersion(20210409)) DataBaseUpgrade20210409(20210409);
            if (mVersion < 20220930 && !checkPosDataVersion(20220930)) DataBaseUpgrade20220930(20220930);
            // 20230601 is called before 20230901, in ascending order, even though the class
            // defines the two methods the other way round.
            if (mVersion < 20230601 && !checkPosDataVersion(20230601)) DataBaseUpgrade20230601(20230601);
            if (mVersion < 20230901 && !checkPosDataVersion(20230901)) DataBaseUpgrade20230901(20230901);
            // msql and msql1 are fresh locals for the unversioned block. msql1 starts empty, so
            // only text produced in this block reaches the check at its end.
            string msql = "";
            string msql1 = "";
            // This block has no version gate and runs on every call. Running it again is harmless
            // only because each statement is guarded by an existence check.
            try
            {
                // t_SystemUrlMain must exist before the seed below checks it for rows.
                if (!checkTableExists("t_SystemUrlMain"))
                {
                    // t_SystemUrlMain has no primary key, and FItemID is a plain INT column. The
                    // guard below, not the table, keeps the two seed rows from being inserted
                    // twice.
                    msql = @"CREATE TABLE [t_SystemUrlMain](
                        [FItemID] INT DEFAULT NULL, 
                        [FDataType] INT DEFAULT NULL, 
                        [FUrl] VARCHAR(500));";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                // The guard looks only at FItemID 1, so rows 1 and 2 are inserted together or not
                // at all.
                if (!checkDataRowExists("select * from t_SystemUrlMain where FItemID = 1"))
                {
                    // Both seed rows carry FDataType 2; only FItemID and FUrl differ between them.
                    msql = @"Insert into t_SystemUrlMain(FItemID,FDataType,FUrl)
                        values(1,2,'http://ls.legacyhost.example/')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                    msql = @"Insert into t_SystemUrlMain(FItemID,FDataType,FUrl)
                        values(2,2,'http://erp.mainhost.example/')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FScaleQtyShow"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FScaleQtyShow INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FScaleQtyShow = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FGoodsAIShowType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FGoodsAIShowType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FGoodsAIShowType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // This repeats the FGoodsAIShowType check above it. When that step has already
                // added the column, this check finds it and does nothing.
                if (!checkColumnExists("t_SystemPara", "FGoodsAIShowType"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FGoodsAIShowType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FGoodsAIShowType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FTiktokShopID"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FTiktokShopID BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Pr_PosPay", "FPayState"))
                {
                    msql = "ALTER TABLE Pr_PosPay ADD COLUMN FPayState INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Pr_PosPay Set FPayState = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ProductK", "FTimeStamp"))
                {
                    msql = "ALTER TABLE ProductK ADD COLUMN FTimeStamp BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update ProductK Set FTimeStamp = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkDataRowExists("select * from t_DataExchange where FItemID=30"))
                {
                    // FItemID 30 follows 29, the highest id seeded by step 20210409. Like the
                    // others, it starts with FLastID and FLastTime at 0.
                    msql = @"Insert into t_DataExchange(FItemID,FTableName,FLastID,FLastTime,FDownTime)
                        values(30,'GoodLocaImg',0,0,'2024-08-26 14:53:14.811')";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FSynGoodsImgFlag"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FSynGoodsImgFlag INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update t_SystemPara Set FSynGoodsImgFlag = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("ProductLb", "FModifyTime"))
                {
                    msql = "ALTER TABLE ProductLb ADD COLUMN FModifyTime BIGINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update ProductLb Set FModifyTime = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "FPhoneMark"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN FPhoneMark SMALLINT;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set FPhoneMark = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SalesPromotion", "FDateDays"))
                {
                    // FDateDays is a text column with no default, so existing promotions hold NULL
                    // in it.
                    msql = @"ALTER TABLE t_SalesPromotion ADD COLUMN FDateDays VARCHAR(100);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_Group", "FConsumeRatio"))
                {
                    // DECIMAL(12, 2) only declares a scale. SQLite stores the value with NUMERIC
                    // affinity and does not round it to two places. No default is written, so
                    // existing groups hold NULL.
                    msql = "ALTER TABLE VIP_Group ADD COLUMN FConsumeRatio DECIMAL(12, 2);";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "FUnMinPriceVIP"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN FUnMinPriceVIP SMALLINT;";
                    msql1 += DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "FMemberOnLine"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN FMemberOnLine INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set FMemberOnLine = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("Parameter", "FHttpPostType"))
                {
                    msql = "ALTER TABLE Parameter ADD COLUMN FHttpPostType INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    msql = "Update Parameter Set FHttpPostType = 0";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("VIP_UserInfo", "FFaceUrl"))
                {
                    // VARCHAR(1000) declares a length that SQLite does not enforce. No default is
                    // written, so existing members hold NULL in FFaceUrl.
                    msql = "ALTER TABLE VIP_UserInfo ADD COLUMN FFaceUrl VARCHAR(1000);";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                if (!checkColumnExists("t_SystemPara", "FCashMaxValue"))
                {
                    msql = "ALTER TABLE t_SystemPara ADD COLUMN FCashMaxValue INTEGER;";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                    // FCashMaxValue starts at 100 on the existing row. The other columns in this
                    // block start at 0 or are left NULL.
                    msql = "Update t_SystemPara Set FCashMaxValue = 100";
                    msql1 = DataHelperLocal.ExecuteSQL(msql);
                }
                // A non-empty result is treated as the error text from ExecuteSQL, and this is the
                // only path in this method that returns false.
                if (msql1 != "")
                {
                    MessageBox.Show(msql1, "数据升级出错:");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // When an exception occurs, the method shows the message and falls through to the
                // return below, so it still returns true.
                MessageBox.Show(ex.Message, "数据升级出错:");
            }
            return true;
        }
    }
}
