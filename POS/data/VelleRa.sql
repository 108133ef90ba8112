-- VelleRa.sql: the local SQLite database data/VelleRa.db of the POS (VelleRa.exe), as shipped.
-- The build runs this file through the sqlite3 CLI when $(OutDir)data/VelleRa.db does not exist.
--
-- Part 1 is the base schema. The tables and columns that SysAutoUpdate.DataBaseUpgrade creates or
-- adds are left out, so the upgrade at the first login brings the database to the current version.
-- Kept in the base although the upgrade would add them: t_SystemPara (step 20190816 alters it
-- before step 20210409 creates it) and four rights of ha_RestrictPos (mPurAmount, mFSeeStc,
-- mDepositRet, mDepositeTime), so that the seeded cashier holds every right, and t_SystemUrlMain,
-- whose seeded hosts keep the upgrade from adding hosts that do not exist here.
-- Part 2 is the seed the first start needs: one Parameter row (shop 1 of corp 100, till 01, no
-- printer, scale, LED, drawer, card reader or payment gateway, no open shift), the shop, cashier
-- 1001 with all rights, a salesperson, the payment types, the download marks, the id and bill
-- number counters, three goods with their class and brand, the service addresses (all at
-- http://127.0.0.1:8765/, where the head office stand-in listens) and the sales grid's columns.
-- The cashier's password is 123456, stored as KSSecurity.Security.Encrypt("123456"): the login
-- compares handlers.password with that value.

-- ====================================================================================================
-- Schema
-- ====================================================================================================

CREATE TABLE IF NOT EXISTS [AutoItemID] (
    [FName] VARCHAR(100) PRIMARY KEY,
    [FLastID] INTEGER
);
CREATE TABLE IF NOT EXISTS [AutoNumber] (
    [FName] VARCHAR(100) PRIMARY KEY,
    [FLastID] INTEGER,
    [FDate] VARCHAR(100),
    [FDataType] VARCHAR(100),
    [FBeginStr] VARCHAR(100),
    [FEndStr] VARCHAR(100),
    [FLengh] INTEGER
);
CREATE TABLE IF NOT EXISTS [B_ClassInfo] (
    [FItemID] BIGINT,
    [FClassNumber] VARCHAR(100),
    [FClassName] VARCHAR(100),
    [FBeginTime] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [Employee] (
    [EmID] BIGINT PRIMARY KEY,
    [emzdm] VARCHAR(100),
    [emmc] VARCHAR(100),
    [FCorpID] BIGINT,
    [FDeleted] SMALLINT,
    [emtelepho] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [GoodPackID] (
    [mFSchemeID] BIGINT PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS [ha_RestrictPos] (
    [MPos_haID] BIGINT PRIMARY KEY,
    [FItemID] BIGINT,
    [mChanegelsj] BOOLEAN,
    [mClearMoney] BOOLEAN,
    [mReturnPrs] BOOLEAN,
    [mOpenMoneyBox] BOOLEAN,
    [mOnePr_Agio] BOOLEAN,
    [mCancelOrder] BOOLEAN,
    [mPrinBjMore] BOOLEAN,
    [mSystemSetup] BOOLEAN,
    [mDeleteARow] BOOLEAN,
    [mHanguppOrder] BOOLEAN,
    [mPreferential] BOOLEAN,
    [mOrderAgio] BOOLEAN,
    [mPr_Largess] BOOLEAN,
    [mChangeDjBz] BOOLEAN,
    [mPrinDataBz] BOOLEAN,
    [mUserKey_Bz] BOOLEAN,
    [mPosOrderBz] BOOLEAN,
    [mField_01] BOOLEAN,
    [mField_02] BOOLEAN,
    [mField_03] BOOLEAN,
    [mField_04] BOOLEAN,
    [mField_05] BOOLEAN,
    [mField_06] BOOLEAN,
    [mField_07] BOOLEAN,
    [mField_08] BOOLEAN,
    [mMaxPr_Agio] DECIMAL(18,4),
    [mMaxOrderJe] DECIMAL(18,4),
    [mPurAmount] BOOLEAN,
    [mFSeeStc] BOOLEAN,
    [mDepositRet] BOOLEAN,
    [mDepositeTime] BOOLEAN
);
CREATE TABLE IF NOT EXISTS [handlers] (
    [haID] BIGINT PRIMARY KEY,
    [uses_name] VARCHAR(100),
    [hazdm] VARCHAR(100),
    [hamc] VARCHAR(100),
    [password] VARCHAR(100),
    [FCorpID] BIGINT,
    [FRightCodeBar] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [Parameter] (
    [BalanceInfo] VARCHAR(100),
    [mFVerification] BLOB,
    [PrinterSpec] INTEGER,
    [FPrinterPortID] INTEGER,
    [Printer_COM] VARCHAR(50),
    [PrinterMode] INTEGER,
    [PrinTitle1] VARCHAR(100),
    [PrinUserInfo] INTEGER,
    [PrinTitle2] VARCHAR(100),
    [PrinYwyInfo] INTEGER,
    [PrinCodeMode] INTEGER,
    [PrinVIPInfo] INTEGER,
    [PrinFooter1] VARCHAR(100),
    [PrinFooter2] VARCHAR(100),
    [PrinNullRows] INTEGER,
    [mFCstShow_Left] INTEGER,
    [mFCstShow_Top] INTEGER,
    [mFCstShow_Height] INTEGER,
    [mFCstShow_Width] INTEGER,
    [mFCstShow_Show] INTEGER,
    [mFGetRightType] INTEGER,
    [FCorpID] BIGINT PRIMARY KEY,
    [DefaultStBm] BIGINT,
    [mFPosTermID] INTEGER,
    [mFPosNumber] VARCHAR(100),
    [ClassUser] VARCHAR(100),
    [mDataBase_Rmo] VARCHAR(100),
    [mFScaleType] INTEGER,
    [mFScalePort] VARCHAR(100),
    [mFBaudRate] INTEGER,
    [mFullScreeFlag] BOOLEAN,
    [mFSysStyle] INTEGER,
    [mFCstShow_Flag] BOOLEAN,
    [mFShowGoodsList] INTEGER,
    [mFGoodListWidth] INTEGER,
    [BalanceMode] INTEGER,
    [PosClassInterID] INTEGER,
    [LED_ComNeber] INTEGER,
    [LED_ComMode] INTEGER,
    [LED_Type] INTEGER,
    [MoneyBoxOut] INTEGER,
    [mFPrDecimal] INTEGER,
    [PrinPaperSpec] INTEGER,
    [PrinMode] INTEGER,
    [PayType] INTEGER,
    [mFMergedRowFlag] BOOLEAN,
    [CustShowSpec] INTEGER,
    [mFiled_05] INTEGER,
    [mFCodeBarVerify] INTEGER,
    [mFPay_type] INTEGER,
    [mFUPOS_Type] INTEGER,
    [mFUPOSNumber] VARCHAR(100),
    [mFUPOSComPort] INTEGER,
    [mFUPOSComBaudRate] INTEGER,
    [mFUPOSComTimeOut] INTEGER,
    [mFScaleSpPrice] INTEGER,
    [mFTradeType] INTEGER,
    [mFMbPayShowFlag] INTEGER,
    [mFCardReaderID] INTEGER,
    [mFRebateCvtFlag] BOOLEAN,
    [mFPay_storeid] VARCHAR(100),
    [mFPay_appid] VARCHAR(100),
    [mFPay_appkey] VARCHAR(100),
    [mFPay_shopid] VARCHAR(100),
    [mFPay_endor_sn] VARCHAR(100),
    [mFPay_vendor_key] VARCHAR(100),
    [mFPay_activate_code] VARCHAR(100),
    [mFPay_XJL_Code] VARCHAR(100),
    [mFPay_XJL_Key] VARCHAR(100),
    [mFDcPointQty] INTEGER
);
CREATE TABLE IF NOT EXISTS [PayTypeInfo] (
    [mpayid] BIGINT PRIMARY KEY,
    [mpayindex] BIGINT,
    [mpayzdm] VARCHAR(100),
    [mpaylbmc] VARCHAR(100),
    [mCaption] VARCHAR(100),
    [mpayname] VARCHAR(100),
    [FDeleted] BIGINT,
    [FCorpID] BIGINT,
    [mCardNo] VARCHAR(100),
    [mKeyChr] VARCHAR(100),
    [mPayList] VARCHAR(100),
    [mspace] VARCHAR(100),
    [mKeyWord] BIGINT
);
CREATE TABLE IF NOT EXISTS [Pr_LargessK] (
    [KInterID] INTEGER,
    [BeginDate] DATETIME,
    [EndDate] DATETIME,
    [PLtype] INTEGER,
    [PLKshbz] INTEGER,
    [PLstate] INTEGER,
    [BeginJe] DECIMAL(18,4),
    [EndJe] DECIMAL(18,4),
    [PLstID] INTEGER,
    [Selectbz] INTEGER,
    [KFitemID] INTEGER,
    [PLKPrsl] DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS [Pr_LargessMx] (
    [MInterID] BIGINT,
    [MFitemID] BIGINT,
    [mFDataType] INTEGER,
    [MEntryID] BIGINT,
    [PLMxprsl] DECIMAL(18,4),
    [PLMxprdj] DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS [Pr_PosClass] (
    [KInterID] INTEGER PRIMARY KEY,
    [ClassBillNo] VARCHAR(100),
    [CLczyID] INTEGER,
    [FStockID] BIGINT,
    [BeginTime] DATETIME,
    [ClassDate] DATETIME,
    [FBoxBeginAmount] DECIMAL(18,4),
    [FCorpID] INTEGER,
    [K_UpBz] INTEGER,
    [FHeaQ_InterID] INTEGER,
    [EndTime] DATETIME,
    [FBoxEndAmount] DECIMAL(18,4),
    [FVIPSpareAmount] DECIMAL(18,4),
    [FOffWorkFlag] INTEGER,
    [FHeaQ_OffWorkFlag] INTEGER,
    [mClassItemID] INTEGER
);
CREATE TABLE IF NOT EXISTS [Pr_PosK] (
    [KInterID] BIGINT PRIMARY KEY,
    [K_UpBz] INTEGER,
    [PBillNo] VARCHAR(100),
    [PAmount] DECIMAL(18,4),
    [PRealAmount] DECIMAL(18,4),
    [PDiscount] DECIMAL(18,4),
    [PDisAmount] DECIMAL(18,4),
    [PReduceAmount] DECIMAL(18,4),
    [PPayAmount] DECIMAL(18,4),
    [PChangeAmount] DECIMAL(18,4),
    [PPOSDate] DATETIME,
    [PPOSTime] DATETIME,
    [PStID] BIGINT,
    [mczyID] BIGINT,
    [mywyID] BIGINT,
    [mposID] INTEGER,
    [mVIP_ID] BIGINT,
    [mClassID] BIGINT,
    [mClassInfoID] INTEGER,
    [mPayTypeID] INTEGER,
    [POSreck_Year] BIGINT,
    [POSreck_Month] BIGINT,
    [POSreckon_bz] INTEGER,
    [DayReckon_bz] INTEGER,
    [VIP_Integral] DECIMAL(18,4),
    [FHeaQ_InterID] INTEGER,
    [FSourceInterID] INTEGER,
    [FQty] DECIMAL(18,4),
    [FCorpID] BIGINT
);
CREATE TABLE IF NOT EXISTS [Pr_PosMx] (
    [MEntryID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [mFQty] DECIMAL(18,4),
    [mFPOSType] INTEGER,
    [MInterID] BIGINT,
    [mFAmount] DECIMAL(18,4),
    [mFItemID] BIGINT,
    [mEntryNO] BIGINT,
    [mF_Przdm] BIGINT,
    [mFUnitID] INTEGER,
    [mFPrice] DECIMAL(18,4),
    [mFDiscount] DECIMAL(18,4),
    [mFDisAmount] DECIMAL(18,4),
    [mFActualPrice] DECIMAL(18,4),
    [mFActualAmount] DECIMAL(18,4),
    [mFReduceAmount] DECIMAL(18,4),
    [mFCostPrice] DECIMAL(18,4),
    [mFDiscount2] DECIMAL(18,4),
    [mFUnitXS] DECIMAL(18,4),
    [mFUpload] INTEGER,
    [mFDis_Count] INTEGER,
    [Mx_UpBz] INTEGER,
    [mFDataType] INTEGER,
    [mlb_ID] BIGINT,
    [minpfj] DECIMAL(18,4),
    [mFEmItemID] BIGINT,
    [mFRemark] VARCHAR(100),
    [mFMessage] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [Pr_PosPay] (
    [MInterID] BIGINT,
    [POS_PayID] INT,
    [POS_PayJe] DECIMAL(18,4),
    [FPayAmount] DECIMAL(18,4),
    [FPayIndex] BIGINT,
    [POS_Space] VARCHAR(100),
    [POS_Refno] VARCHAR(100),
    [POS_Trace] VARCHAR(100),
    [POS_POSID] VARCHAR(100),
    [POS_CardType] VARCHAR(50),
    [POS_CardNo] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [pr_PosTemp] (
    [FRealAmount] DECIMAL(18,4),
    [FActualAmount] DECIMAL(18,4),
    [FRealPrice] DECIMAL(18,4),
    [FQty] DECIMAL(18,4),
    [FSendFlag] INTEGER,
    [FBrandID] BIGINT,
    [FGoodsID] BIGINT,
    [FEntryID] INTEGER,
    [FClassID] INTEGER,
    [FActualPrice] DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS [ProductBrand] (
    [FBrandID] BIGINT PRIMARY KEY,
    [FNumber] VARCHAR(100),
    [FName] VARCHAR(100),
    [FCorpID] BIGINT,
    [FDeleted] SMALLINT
);
CREATE TABLE IF NOT EXISTS [ProductK] (
    [FItemID] BIGINT PRIMARY KEY,
    [FNumber] VARCHAR(100),
    [prmc] VARCHAR(100),
    [ggxh] VARCHAR(100),
    [FPriceMode] BIGINT,
    [lsj] DECIMAL(18,4),
    [vipdj] DECIMAL(18,4),
    [prtm] VARCHAR(100),
    [UnitName] VARCHAR(100),
    [isuse] BIGINT,
    [SaveCyc] INTEGER,
    [prlbID] BIGINT,
    [mPrB_ID] BIGINT,
    [prpym] VARCHAR(100),
    [FCorpID] BIGINT,
    [UnitXS] DECIMAL(18,4),
    [FPosPrice] DECIMAL(18,4),
    [FVipPrice] DECIMAL(18,4),
    [pfj] DECIMAL(18,4),
    [Przdm] BIGINT,
    [ItemBZ] SMALLINT,
    [jhj] DECIMAL(18,4),
    [pfj1] DECIMAL(18,4),
    [pfj2] DECIMAL(18,4),
    [pfj3] DECIMAL(18,4),
    [pfj4] DECIMAL(18,4),
    [grading] VARCHAR(100),
    [prcd] VARCHAR(100),
    [vipdj1] DECIMAL(18,4),
    [vipdj2] DECIMAL(18,4),
    [vipdj3] DECIMAL(18,4),
    [vipdj4] DECIMAL(18,4),
    [maxjhj] DECIMAL(18,4),
    [Fcompagesflag] SMALLINT,
    [integral] DECIMAL(18,4),
    [Update_time] DATETIME,
    [minpfj] DECIMAL(18,4),
    [Int_other2] INTEGER,
    [mPrA_ID] BIGINT,
    [FTopClassID] BIGINT
);
CREATE TABLE IF NOT EXISTS [ProductLb] (
    [LB_ID] BIGINT PRIMARY KEY,
    [FCorpID] BIGINT,
    [lb_jb] INTEGER,
    [ParentID] BIGINT,
    [lb_zdm] VARCHAR(100),
    [lb_mc] VARCHAR(100),
    [FDeleted] INTEGER,
    [lb_fl] INTEGER
);
CREATE TABLE IF NOT EXISTS [Storage] (
    [stid] BIGINT PRIMARY KEY,
    [stbm] VARCHAR(100),
    [stmc] VARCHAR(100),
    [FCorpID] BIGINT,
    [FAdvUrl] VARCHAR(100),
    [FAdvUrlFlag] SMALLINT,
    [FAdvUrlShop] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [t_BS_ScaleInfo] (
    [FItemID] BIGINT PRIMARY KEY,
    [FTypeID] INTEGER,
    [FSendFlag] INTEGER,
    [FNumber] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [t_BS_ScaleType] (
    [FItemID] BIGINT,
    [FName] VARCHAR(100),
    [FNumber] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [t_DataExchange] (
    [FItemID] BIGINT PRIMARY KEY,
    [FTableName] VARCHAR(100),
    [FLastID] BIGINT,
    [FLastTime] BIGINT,
    [FDownTime] DATETIME
);
CREATE TABLE IF NOT EXISTS [t_DataGridEDict] (
    [FDBName] VARCHAR(100),
    [FFieldName] VARCHAR(100),
    [FVisible] BOOLEAN,
    [FHeaderText] VARCHAR(100),
    [FWidth] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_FL_LargessMade] (
    [mFClassID] INTEGER,
    [mPrB_ID] BIGINT,
    [mFItemID] BIGINT,
    [mFQty] DECIMAL(18,4),
    [mFPrice] DECIMAL(18,4),
    [mFActualPrice] DECIMAL(18,4),
    [mFAmount] DECIMAL(18,4),
    [mFActualAmount] DECIMAL(18,4),
    [mFDataType] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_FL_LargessSets] (
    [mFEntryID] INTEGER,
    [mFDataType] INTEGER,
    [mFSetName] VARCHAR(100),
    [mFItemID] BIGINT,
    [mFParentID] INTEGER,
    [mFQty] DECIMAL(18,4),
    [mFPrice] DECIMAL(18,4),
    [mFSelectType] INTEGER,
    [mFGroupID] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_GoodsScaleList] (
    [FItemID] BIGINT PRIMARY KEY,
    [FName] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [t_GoodsScaleObj] (
    [FItemID] BIGINT,
    [FObjectID] BIGINT,
    [FOrder] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_MemberDepositGive] (
    [FItemID] BIGINT PRIMARY KEY,
    [FAmount] DECIMAL(18,4),
    [FGiveAmt] DECIMAL(18,4),
    [FBeginTime] DATETIME,
    [FEndTime] DATETIME,
    [FState] BIGINT,
    [FDeleted] SMALLINT,
    [FAddingFlag] SMALLINT,
    [FDataType] BIGINT,
    [FClassID] BIGINT,
    [FCorpID] BIGINT
);
CREATE TABLE IF NOT EXISTS [t_PosClassData] (
    [FClassBillNo] VARCHAR(100),
    [FClassName] VARCHAR(100),
    [FDate_Begin] DATETIME,
    [FDate_End] DATETIME,
    [FBillCount] INTEGER,
    [FHanderNumber] VARCHAR(100),
    [FHanderName] VARCHAR(100),
    [FAmountTotal] DECIMAL(18,4),
    [FRealAmountTotal] DECIMAL(18,4),
    [FDisAmountTotal] DECIMAL(18,4),
    [FReduceAmount] DECIMAL(18,4),
    [FReduceAmountTotal] DECIMAL(18,4),
    [BeginBoxMoney] DECIMAL(18,4),
    [FVIPSpareAmount] DECIMAL(18,4),
    [FClassID] INTEGER,
    [FGoodsCount] INTEGER,
    [FIndex] INTEGER,
    [FRealAmount_Pay1] DECIMAL(18,4),
    [FRealAmount_Pay2] DECIMAL(18,4),
    [FRealAmount_Pay3] DECIMAL(18,4),
    [FRealAmount_Pay4] DECIMAL(18,4),
    [FRealAmount_Pay5] DECIMAL(18,4),
    [FRealAmount_Pay6] DECIMAL(18,4),
    [FReturnDataTotal] DECIMAL(18,4),
    [FDatatype] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_Promotion_Buyer] (
    [FName] VARCHAR(100),
    [FBuyerID] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_Promotion_Range] (
    [FName] VARCHAR(100),
    [FRangeID] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_Promotion_Type] (
    [FName] VARCHAR(100),
    [FTypeID] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_SalesPromotion] (
    [FItemID] BIGINT PRIMARY KEY,
    [FValue] DECIMAL(18,4),
    [FNumber] VARCHAR(100),
    [FTypeID] BIGINT,
    [FMax] DECIMAL(18,4),
    [FStartDate] DATETIME,
    [FEndDate] DATETIME,
    [FStartTime] DATETIME,
    [FEndTime] DATETIME,
    [FStockID] BIGINT,
    [FState] INTEGER,
    [FRangeID] BIGINT,
    [FBuyerID] INTEGER,
    [FRangeExt] INTEGER,
    [FSchemeID] BIGINT,
    [FMin] DECIMAL(18,4),
    [FJudgeID] BIGINT,
    [FName] VARCHAR(100),
    [FMonday] INTEGER,
    [FTuesday] INTEGER,
    [FWednesday] INTEGER,
    [FThursday] INTEGER,
    [FFriday] INTEGER,
    [FSaturday] INTEGER,
    [FSunday] INTEGER,
    [FCorpID] BIGINT
);
CREATE TABLE IF NOT EXISTS [t_SC_CheckDetail] (
    [FItemID] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_SC_CheckOrder] (
    [MEntryID] INTEGER PRIMARY KEY,
    [FQty] DECIMAL(18,4),
    [FStQty] DECIMAL(18,4),
    [FSendFlag] INTEGER,
    [FItemID] BIGINT,
    [FStockID] BIGINT,
    [FUserID] BIGINT,
    [FDataType] INTEGER
);
CREATE TABLE IF NOT EXISTS [t_SystemPara] (
    [FItemID] BIGINT PRIMARY KEY NOT NULL,
    [FDownBaseTime] INTEGER,
    [FUpPosDataTime] INTEGER,
    [FUpDepositTime] INTEGER,
    [FDownFileTime] INTEGER,
    [FEndTime] DATE,
    [FCheckDate] DATE,
    [FPosVersion] BIGINT
);
CREATE TABLE IF NOT EXISTS [t_SystemUrl] (
    [FDataType] INTEGER PRIMARY KEY,
    [FUrl] VARCHAR(500),
    [FRemark] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [t_SystemUrlMain] (
    [FItemID] INT DEFAULT NULL,
    [FDataType] INT DEFAULT NULL,
    [FUrl] VARCHAR(500)
);
CREATE TABLE IF NOT EXISTS [t_SystemValues] (
    [FNumber] VARCHAR(100),
    [FName] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [t_UserLog] (
    [MInterID] BIGINT,
    [FUserID] INTEGER,
    [FDate] DATETIME,
    [FKey] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [t_WebServiceLog] (
    [KInterID] INTEGER PRIMARY KEY,
    [MEntryID] BIGINT,
    [MInterID] BIGINT,
    [FUserID] BIGINT,
    [FDateTime] DATETIME,
    [FDataType] INTEGER,
    [FItemType] INTEGER,
    [FSendStr] VARCHAR(100),
    [FResultStr] VARCHAR(100),
    [FResultFlag] INTEGER
);
CREATE TABLE IF NOT EXISTS [Temp_Pr_PosK] (
    [KInterID] INTEGER PRIMARY KEY,
    [mywyID] BIGINT,
    [mVIP_ID] INTEGER,
    [FUpLoadFlag] INTEGER(10),
    [K_UpBz] INTEGER,
    [FCreditFlag] SMALLINT,
    [FCancelFlag] SMALLINT,
    [FCancelAmt] DECIMAL(18,4),
    [FTimeStamp] BIGINT,
    [PBillNo] VARCHAR(100),
    [PAmount] DECIMAL(18,4),
    [PRealAmount] DECIMAL(18,4),
    [PDiscount] DECIMAL(18,4),
    [PDisAmount] DECIMAL(18,4),
    [PReduceAmount] DECIMAL(18,4),
    [PPayAmount] DECIMAL(18,4),
    [PChangeAmount] DECIMAL(18,4),
    [PPOSDate] DATETIME,
    [PPOSTime] DATETIME,
    [PStID] BIGINT,
    [mczyID] BIGINT,
    [mposID] INTEGER,
    [mClassID] BIGINT,
    [mClassInfoID] INTEGER,
    [mPayTypeID] INTEGER,
    [POSreck_Year] BIGINT,
    [POSreck_Month] BIGINT,
    [POSreckon_bz] INTEGER,
    [DayReckon_bz] INTEGER,
    [VIP_Integral] DECIMAL(18,4),
    [FHeaQ_InterID] INTEGER,
    [FSourceInterID] INTEGER,
    [FQty] DECIMAL(18,4),
    [FCorpID] BIGINT,
    [mczymc] VARCHAR(100),
    [mVIPCardNo] VARCHAR(100),
    [mPCName] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [Temp_Pr_PosMx] (
    [MInterID] BIGINT,
    [MEntryID] BIGINT,
    [mFItemID] BIGINT,
    [mFName] VARCHAR(100),
    [mFAmount] DECIMAL(18,4),
    [mFQty] DECIMAL(18,4),
    [mFPOSType] INTEGER,
    [mEntryNO] BIGINT,
    [mF_Przdm] BIGINT,
    [mFUnitID] INTEGER,
    [mFPrice] DECIMAL(18,4),
    [mFDiscount] DECIMAL(18,4),
    [mFDisAmount] DECIMAL(18,4),
    [mFActualPrice] DECIMAL(18,4),
    [mFActualAmount] DECIMAL(18,4),
    [mFReduceAmount] DECIMAL(18,4),
    [mFCostPrice] DECIMAL(18,4),
    [mFDiscount2] DECIMAL(18,4),
    [mFUnitXS] DECIMAL(18,4),
    [mFUpload] INTEGER,
    [mFDis_Count] INTEGER,
    [Mx_UpBz] INTEGER,
    [mFDataType] INTEGER,
    [mlb_ID] BIGINT,
    [minpfj] DECIMAL(18,4),
    [mFEmItemID] BIGINT,
    [mFRemark] VARCHAR(100),
    [mFNumber] VARCHAR(100),
    [mFCode] VARCHAR(100),
    [lb_mc] VARCHAR(100),
    [ggxh] VARCHAR(100),
    [lsj] DECIMAL(18,4),
    [mUnitName] VARCHAR(100),
    [mPrB_ID] BIGINT,
    [mFLastQty] DECIMAL(18,4),
    [mFPromType] INTEGER,
    [mFSchemeID] INTEGER,
    [mFPromAmount] DECIMAL(18,4),
    [mFPromMaxQty] DECIMAL(18,4),
    [FProImage] VARCHAR(100),
    [mFPriceFor] DECIMAL(18,4),
    [mFAmountFor] DECIMAL(18,4),
    [mFDiscountFor] DECIMAL(18,4),
    [FPriceMode] INTEGER,
    [mFMessage] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [VIP_CouponPay] (
    [FCouSendID] INTEGER,
    [FCouSendNo] VARCHAR(100),
    [MInterID] BIGINT
);
CREATE TABLE IF NOT EXISTS [VIP_Group] (
    [VGItemID] BIGINT PRIMARY KEY,
    [FCorpID] BIGINT,
    [VIPCardLx] BIGINT,
    [VG_zdm] VARCHAR(100),
    [VG_mc] VARCHAR(100),
    [VG_salesmc] VARCHAR(100),
    [VG_salesdj] VARCHAR(100),
    [VG_agioval] DECIMAL(18,4),
    [VG_Type] BIGINT,
    [FDeleted] SMALLINT
);
CREATE TABLE IF NOT EXISTS [VIP_PileRule] (
    [PRidh] BIGINT PRIMARY KEY,
    [PRG_zdm] BIGINT,
    [P_FitemID] BIGINT,
    [IsPile] BOOLEAN,
    [SalesJe] DECIMAL(18,4),
    [PRSpace] VARCHAR(100),
    [PR_Mc] VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS [VIP_PileRule_Made] (
    [mFitemID] BIGINT,
    [PileRule] DECIMAL(18,4),
    [mFActualAmount] DECIMAL(18,4),
    [mFPrice] DECIMAL(18,4),
    [mFActualPrice] DECIMAL(18,4),
    [mFQty] DECIMAL(18,4),
    [mInterID] BIGINT,
    [FLb_ID] INTEGER
);
CREATE TABLE IF NOT EXISTS [VIP_SpareJe] (
    [KInterID] BIGINT PRIMARY KEY,
    [mVIPID] BIGINT,
    [mClassID] BIGINT,
    [mHandlersID] BIGINT,
    [mVIPSpareJe] DECIMAL(18,4),
    [mActualAmount] DECIMAL(18,4),
    [mTotalAmount] DECIMAL(18,4),
    [mDate] DATETIME,
    [mDatatype] INTEGER,
    [mspace] VARCHAR(100),
    [FBillNo] VARCHAR(100),
    [FBillAmount] DECIMAL(18,4),
    [FPayTypeID] BIGINT,
    [FStockID] BIGINT,
    [FPosClassID] BIGINT
);
CREATE TABLE IF NOT EXISTS [VIP_UserInfo] (
    [VIP_InterID] BIGINT PRIMARY KEY,
    [FCorpID] BIGINT,
    [VIPagio] DECIMAL(18,4),
    [VIP_VGID] BIGINT,
    [EndDate] DATETIME,
    [CardState] SMALLINT,
    [CardNo] VARCHAR(100),
    [Telephone] VARCHAR(100),
    [Email] VARCHAR(100),
    [UserName] VARCHAR(100),
    [BeginDate] DATETIME,
    [CardType] BIGINT,
    [CardMadeBz] INTEGER,
    [PutOutBz] INTEGER,
    [Birthday] DATETIME,
    [Address] VARCHAR(100),
    [Password] VARCHAR(100),
    [mSpareFs] DECIMAL(18,4),
    [mSpareJe] DECIMAL(18,4),
    [BeginMoney] DECIMAL(18,4),
    [VIPspace] VARCHAR(100),
    [Updata_Fs] DECIMAL(18,4),
    [Updata_Je] DECIMAL(18,4),
    [mSpareFsFlag] INTEGER,
    [FTelepho1] VARCHAR(100),
    [FPapers] VARCHAR(100),
    [FOhterStr] VARCHAR(100),
    [FJob] VARCHAR(100),
    [FRemark] VARCHAR(100),
    [FIntroduce] VARCHAR(100),
    [FUser] VARCHAR(100),
    [FVIP_Type] INTEGER,
    [Update_time] BIGINT,
    [Updata_time] DATETIME,
    [FAmountStr] VARCHAR(100),
    [FAmountFlag] BOOLEAN,
    [FPointFlag] BOOLEAN,
    [FQty] DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS [y_AdjPrice_Made] (
    [MEntryID] BIGINT,
    [FGoodID] INTEGER,
    [FPosPrice] DECIMAL(18,4),
    [FVipPrice] DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS [y_AdjPriceDetail] (
    [MEntryID] BIGINT PRIMARY KEY,
    [FDatatype] BIGINT,
    [FStockID] BIGINT,
    [FState] BIGINT,
    [FStarTime] DATETIME,
    [FEndTime] DATETIME,
    [FGoodID] BIGINT,
    [FPrice] DECIMAL(18,4),
    [MInterID] BIGINT,
    [FCorpID] BIGINT
);
CREATE TABLE IF NOT EXISTS [y_Mall_Detail] (
    [MEntryID] BIGINT PRIMARY KEY,
    [mFGoodID] BIGINT,
    [MInterID] BIGINT,
    [mEntryNo] BIGINT,
    [mFQty] DECIMAL(18,4),
    [mFActualPrice] DECIMAL(18,4),
    [mFRealAmount] DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS [y_Mall_Master] (
    [KInterID] BIGINT PRIMARY KEY,
    [FSendFlag] INTEGER,
    [FBillNo] VARCHAR(100),
    [FCorpID] BIGINT,
    [FDate] DATETIME,
    [FTelephone] VARCHAR(100),
    [FAddress] VARCHAR(100),
    [FConsignee] VARCHAR(100)
);

-- ====================================================================================================
-- Seed
-- ====================================================================================================

-- This till's settings (single row). PrinterSpec 0 with PrinterMode 0 prints nothing; no scale
-- (mFScaleType 0), LED (LED_Type 0), drawer (MoneyBoxOut 0), card reader, bank terminal or payment
-- gateway (mFPay_type 0); ClassUser '' so that the first login opens a shift.
INSERT INTO [Parameter] (
    [BalanceInfo], [mFVerification], [PrinterSpec], [FPrinterPortID], [Printer_COM], [PrinterMode],
    [PrinTitle1], [PrinUserInfo], [PrinTitle2], [PrinYwyInfo], [PrinCodeMode], [PrinVIPInfo],
    [PrinFooter1], [PrinFooter2], [PrinNullRows],
    [mFCstShow_Left], [mFCstShow_Top], [mFCstShow_Height], [mFCstShow_Width], [mFCstShow_Show],
    [mFGetRightType], [FCorpID], [DefaultStBm], [mFPosTermID], [mFPosNumber], [ClassUser], [mDataBase_Rmo],
    [mFScaleType], [mFScalePort], [mFBaudRate], [mFullScreeFlag], [mFSysStyle], [mFCstShow_Flag],
    [mFShowGoodsList], [mFGoodListWidth], [BalanceMode], [PosClassInterID],
    [LED_ComNeber], [LED_ComMode], [LED_Type], [MoneyBoxOut], [mFPrDecimal], [PrinPaperSpec], [PrinMode],
    [PayType], [mFMergedRowFlag], [CustShowSpec], [mFiled_05], [mFCodeBarVerify], [mFPay_type],
    [mFUPOS_Type], [mFUPOSNumber], [mFUPOSComPort], [mFUPOSComBaudRate], [mFUPOSComTimeOut],
    [mFScaleSpPrice], [mFTradeType], [mFMbPayShowFlag], [mFCardReaderID], [mFRebateCvtFlag],
    [mFPay_storeid], [mFPay_appid], [mFPay_appkey], [mFPay_shopid], [mFPay_endor_sn], [mFPay_vendor_key],
    [mFPay_activate_code], [mFPay_XJL_Code], [mFPay_XJL_Key], [mFDcPointQty])
VALUES (
    '22', NULL, 0, 0, '', 0,
    '演示门店', 0, '', 0, 0, 0,
    '', '', 0,
    0, 0, 0, 0, 0,
    0, 100, 1, 0, '01', '', '',
    0, '', 9600, 0, 1, 0,
    0, 0, 0, 0,
    0, 0, 0, 0, 0, 0, 0,
    0, 0, 0, 0, 0, 0,
    0, '', 0, 9600, 60,
    0, 0, 0, 0, 0,
    '', '', '', '', '', '',
    '', '', '', 2);

-- The shop (Parameter.DefaultStBm).
INSERT INTO [Storage] ([stid], [stbm], [stmc], [FCorpID], [FAdvUrl], [FAdvUrlFlag], [FAdvUrlShop])
VALUES (1, '001', '演示门店', 100, '', 0, '');

-- The cashier; the login finds it by hazdm or uses_name.
INSERT INTO [handlers] ([haID], [uses_name], [hazdm], [hamc], [password], [FCorpID])
VALUES (1, '1001', '1001', '李明', 'D7C4FDA8E8131F32', 100);

-- Every right of the cashier; mMaxPr_Agio 0 lets any discount through.
INSERT INTO [ha_RestrictPos] ([MPos_haID], [FItemID],
    [mChanegelsj], [mClearMoney], [mReturnPrs], [mOpenMoneyBox], [mOnePr_Agio], [mCancelOrder],
    [mPrinBjMore], [mSystemSetup], [mDeleteARow], [mHanguppOrder], [mPreferential], [mOrderAgio],
    [mPr_Largess], [mChangeDjBz], [mPrinDataBz], [mUserKey_Bz], [mPosOrderBz],
    [mField_01], [mField_02], [mField_03], [mField_04], [mField_05], [mField_06], [mField_07], [mField_08],
    [mMaxPr_Agio], [mMaxOrderJe], [mPurAmount], [mFSeeStc], [mDepositRet], [mDepositeTime])
VALUES (1, 1,
    1, 1, 1, 1, 1, 1,
    1, 1, 1, 1, 1, 1,
    1, 1, 1, 1, 1,
    1, 1, 1, 1, 1, 1, 1, 1,
    0, 0, 1, 1, 1, 1);

-- A salesperson (FDeleted 1 = in use; the upgrade adds FState = 1).
INSERT INTO [Employee] ([EmID], [emzdm], [emmc], [FCorpID], [FDeleted], [emtelepho])
VALUES (1, '2001', '王芳', 100, 1, '');

-- Payment types. mpayindex picks the checkout button and the logic; mpayid is what the code
-- names (frmSetBalance.lbl_cash_Click, the deposit screen's quick buttons): 0 cash, 2 stored
-- value (index 1), 3 coupon, 5 bank card (index 2), 6 other, 8 Alipay, 9 WeChat Pay.
-- Points (mpayid 7, 10), the wallets (11-17), QuickPass (18) and credit (19) are added by the upgrade.
INSERT INTO [PayTypeInfo] ([mpayid], [mpayindex], [mpayzdm], [mpaylbmc], [mCaption], [mpayname], [FDeleted], [FCorpID], [mCardNo], [mKeyChr], [mPayList], [mspace], [mKeyWord]) VALUES
    (0, 0, '1000', '现金', '现金', '现金', 1, 100, '', '', '', '', 0),
    (2, 1, '1002', '储值卡', '储值卡', '储值卡', 1, 100, '', '', '', '', 0),
    (3, 3, '1003', '购物券', '购物券', '购物券', 1, 100, '', '', '', '', 0),
    (5, 2, '1005', '银行卡', '银行卡', '银行卡', 1, 100, '', '', '', '', 0),
    (6, 6, '1006', '其它', '其它', '其它', 1, 100, '', '', '', '', 0),
    (8, 8, '1008', '支付宝', '支付宝', '支付宝', 1, 100, '', '', '', '', 0),
    (9, 9, '1009', '微信支付', '微信支付', '微信支付', 1, 100, '', '', '', '', 0);

-- Download marks of the head office data types (FItemID = data type). Types 17-22 and 24-30 are
-- added by the upgrade; 7 and 23 are not used.
INSERT INTO [t_DataExchange] ([FItemID], [FTableName], [FLastID], [FLastTime], [FDownTime]) VALUES
    (1, 'ProductK', 0, 0, '2018-01-01 00:00:00.000'),
    (2, 'ProductLb', 0, 0, '2018-01-01 00:00:00.000'),
    (3, 'handlers', 0, 0, '2018-01-01 00:00:00.000'),
    (4, 'ha_RestrictPos', 0, 0, '2018-01-01 00:00:00.000'),
    (5, 'Storage', 0, 0, '2018-01-01 00:00:00.000'),
    (6, 'PayTypeInfo', 0, 0, '2018-01-01 00:00:00.000'),
    (8, 'VIP_Group', 0, 0, '2018-01-01 00:00:00.000'),
    (9, 'VIP_UserInfo', 0, 0, '2018-01-01 00:00:00.000'),
    (10, 'y_Mall_Master', 0, 0, '2018-01-01 00:00:00.000'),
    (11, 'VIP_PileRule', 0, 0, '2018-01-01 00:00:00.000'),
    (12, 'Employee', 0, 0, '2018-01-01 00:00:00.000'),
    (13, 'y_AdjPriceDetail', 0, 0, '2018-01-01 00:00:00.000'),
    (14, 't_MemberDepositGive', 0, 0, '2018-01-01 00:00:00.000'),
    (15, 't_SalesPromotion', 0, 0, '2018-01-01 00:00:00.000'),
    (16, 'ProductBrand', 0, 0, '2018-01-01 00:00:00.000');

-- Names of the promotion kinds that the promotions list (frmSalesProm) joins to t_SalesPromotion:
-- FRangeID what FRangeExt names, FTypeID the rule, FBuyerID who gets it (SysGetGoodsPrice: 1 a
-- standard customer, 2 a member, 0 both).
INSERT INTO [t_Promotion_Range] ([FRangeID], [FName]) VALUES
    (0, '全部商品'), (1, '商品分类'), (2, '商品品牌'), (3, '单品');
INSERT INTO [t_Promotion_Type] ([FTypeID], [FName]) VALUES
    (1, '特价'), (2, '折扣'), (3, '第二件打折'), (4, '满额返现'), (5, '换购');
INSERT INTO [t_Promotion_Buyer] ([FBuyerID], [FName]) VALUES
    (0, '所有客户'), (1, '标准客户'), (2, '会员客户');

-- Id counters of SysFunction.GetMaxID (FName = table). The upgrade adds PosDBVersion and DownTimeStamp.
INSERT INTO [AutoItemID] ([FName], [FLastID]) VALUES
    ('Pr_PosK', 0),
    ('Pr_PosClass', 0),
    ('Temp_Pr_PosK', 0),
    ('VIP_SpareJe', 0),
    ('t_UserLog', 0),
    ('GoodPackID', 0);

-- Bill number counters of SysFunction.GetBillNo (sales, shifts) and GetBillNoEx.
INSERT INTO [AutoNumber] ([FName], [FLastID], [FDate], [FDataType], [FBeginStr], [FEndStr], [FLengh]) VALUES
    ('POSDH', 0, '2018-01-01', 'YMDX', '', '', 4),
    ('PosClassNo', 0, '2018-01-01', 'YMDX', '', '', 4),
    ('PosLastBillNo', 0, '2018-01-01', 'YMDX', '', '', 10);

-- Goods for selling offline: a class, a brand and three goods (FItemID 1, the no-code item, is made
-- at login by SysGoodsService.SetGoodsByNoCode).
INSERT INTO [ProductLb] ([LB_ID], [FCorpID], [lb_jb], [ParentID], [lb_zdm], [lb_mc], [FDeleted], [lb_fl])
VALUES (1, 100, 1, 0, '01', '食品饮料', 1, 0);

INSERT INTO [ProductBrand] ([FBrandID], [FNumber], [FName], [FCorpID], [FDeleted])
VALUES (1, '01', '自有品牌', 100, 1);

INSERT INTO [ProductK] ([FItemID], [FNumber], [prmc], [ggxh], [FPriceMode], [lsj], [vipdj], [prtm], [UnitName],
    [isuse], [SaveCyc], [prlbID], [mPrB_ID], [prpym], [FCorpID], [UnitXS], [FPosPrice], [FVipPrice], [pfj],
    [Przdm], [ItemBZ], [jhj], [pfj1], [pfj2], [pfj3], [pfj4], [grading], [prcd], [vipdj1], [vipdj2], [vipdj3],
    [vipdj4], [maxjhj], [Fcompagesflag], [integral], [Update_time], [minpfj], [Int_other2], [mPrA_ID], [FTopClassID])
VALUES
    (101, '10001', '矿泉水', '550ml', 0, 2.00, 1.80, '6900000001011', '瓶',
     1, 0, 1, 1, 'KQS', 100, 1, 2.00, 1.80, 2.00,
     101, 0, 1.20, 0, 0, 0, 0, '', '', 0, 0, 0,
     0, 0, 0, 0, '2018-01-01 00:00:00', 0, 0, 0, 1),
    (102, '10002', '方便面', '桶', 0, 4.50, 4.00, '6900000001028', '桶',
     1, 0, 1, 1, 'FBM', 100, 1, 4.50, 4.00, 4.50,
     102, 0, 3.00, 0, 0, 0, 0, '', '', 0, 0, 0,
     0, 0, 0, 0, '2018-01-01 00:00:00', 0, 0, 0, 1),
    (103, '10003', '纯牛奶', '250ml', 0, 3.50, 3.20, '6900000001035', '盒',
     1, 0, 1, 1, 'CNN', 100, 1, 3.50, 3.20, 3.50,
     103, 0, 2.50, 0, 0, 0, 0, '', '', 0, 0, 0,
     0, 0, 0, 0, '2018-01-01 00:00:00', 0, 0, 0, 1);

-- Service addresses: 2 the head office base (the code appends Interfaces/POSWebServiceEx.asmx,
-- Caibao/PayResult, home/winlogin?json=), 3 the registration page, 8 the member web service (used
-- as it stands), 6 the product name shown in the titles. The upgrade copies 2 into 7 (pictures).
INSERT INTO [t_SystemUrl] ([FDataType], [FUrl], [FRemark]) VALUES
    (2, 'http://127.0.0.1:8765/', '后台URL'),
    (3, 'http://127.0.0.1:8765/Home/Registe', '注册URL'),
    (6, 'VelleRa POS', '系统名称'),
    (8, 'http://127.0.0.1:8765/Interfaces/PosWebServiceVip.asmx', '会员URL');
-- The head office hosts the login asks in turn when the first answer refuses the user: the two the
-- upgrade would add, both at the stand-in.
INSERT INTO [t_SystemUrlMain] ([FItemID], [FDataType], [FUrl]) VALUES
    (1, 2, 'http://127.0.0.1:8765/'),
    (2, 2, 'http://127.0.0.1:8765/');

-- The sales grid's columns as 表格设置 (frmGridSet) lists and saves them; the main window applies
-- them once mFGridSetupFlag (added by the upgrade, 0) is set to 1. Designer captions and widths.
INSERT INTO [t_DataGridEDict] ([FDBName], [FFieldName], [FVisible], [FHeaderText], [FWidth]) VALUES
    ('PosSales', 'mEntryNO', 1, '序号', 50),
    ('PosSales', 'mFNumber', 0, '商品编码', 100),
    ('PosSales', 'mFCode', 1, '商品条码', 160),
    ('PosSales', 'mFName', 1, '商品名称', 200),
    ('PosSales', 'ggxh', 0, '规格型号', 100),
    ('PosSales', 'mUnitName', 1, '单位', 50),
    ('PosSales', 'mFQty', 1, '数量', 80),
    ('PosSales', 'mFPrice', 1, '原价', 70),
    ('PosSales', 'mFDiscount', 1, '折扣', 50),
    ('PosSales', 'mFActualPrice', 1, '现价', 70),
    ('PosSales', 'mFActualAmount', 1, '小计', 80);
