using System;
using System.Drawing;
using System.IO.Ports;

namespace POS
{
    /// <summary>
    /// Process-wide state of the till: the logged-in user, shop and shift, the server addresses,
    /// the parameters read from the local database (filled by SysClass and the login), the
    /// payment clients and the state of the payment in progress.
    /// </summary>
    public static class SysVar
    {
        #region enums
        /// <summary>
        /// Gift rule kinds passed to SysMemberService.GetMemberDepositGive.
        /// </summary>
        public enum EM_GiveDepositType
        {
            Amount = 1,
            Modify = 2,
            Times = 3,
            ModifyTimes = 4
        }

        /// <summary>
        /// Modes of frmSelVipDeposit (1 recharge, 2 points, 3 timed-card purchase, 4 service).
        /// </summary>
        public enum EM_VIPDeposit
        {
            Amount = 1,
            Points = 2,
            AddTimes = 3,
            Service = 4
        }

        /// <summary>
        /// VIP_SpareJe.FStatus of a deposit: 81 written locally and not yet confirmed, 82 done,
        /// 89 refunded.
        /// </summary>
        public enum EM_VIPOrderStatus
        {
            WriteDatabase = 81,
            Success = 82,
            Refund = 89
        }
        #endregion

        #region login, shop, shift
        public static int iUserID = 0;
        public static string sUCode = "";
        public static string sUName = "";
        public static int iCorpID = 0;
        public static int iStockID = 0;
        public static int iClassID = 0;
        public static string mSysCode = "";
        public static string sSystemAppID = "";
        public static string sSystemSign = "";
        public static bool NewCorpLogin = false;
        public static bool bReg = false;
        public static int iMyResult = 0;
        public static string sVerification = "";
        public static string sVersion = "";
        /// <summary>Version sent to the server as FPosVersion (a number, written unquoted).</summary>
        public static string sUpgradeVer = "20210119001";
        public static string sPosNumber = "";
        public static int mFHostID = 0;
        public static bool mSaveToHostFlag = true;
        public static int iMemberAddAmountID = 0;
        #endregion

        #region local database and servers
        /// <summary>Empty until DataHelperLocal / SQLiteHelper store their default in it.</summary>
        public static string sLocalCon = "";
        public static string webServiceUrl = "";
        public static string FMemberUrl = "";
        public static string caibao_NofityUrl = "";
        public static int mTimeout = 30000;
        public static bool sWSStatus = false;
        public static bool sIsOnLine = false;
        public static bool bUploadFlag = false;
        public static string sGetPriceLog = "";
        public static string sAdvUrl = "";
        public static string sAdvUrlShop = "";
        public static int sAdvGoodImg = 0;
        public static int mAdvertiseID = 0;
        public static int sMemberPoolType = 0;
        public static int mFMemberOnLine = 0;
        public static int mHttpPostType = 0;
        public static int mFMallBillTipFlag = 0;

        private static POSWebServiceVip.POSWebServiceVip webServiceVip;
        /// <summary>
        /// The member service client; it always points at FMemberUrl.
        /// </summary>
        public static POSWebServiceVip.POSWebServiceVip WebServiceVip
        {
            get
            {
                if (webServiceVip == null) webServiceVip = new POSWebServiceVip.POSWebServiceVip();
                webServiceVip.Url = FMemberUrl;
                webServiceVip.Timeout = mTimeout;
                return webServiceVip;
            }
        }

        /// <summary>Downloads of goods pictures.</summary>
        public static DownLoadManager dlf = new DownLoadManager();
        #endregion

        #region data console (NorlaDor)
        /// <summary>
        /// Periods of the console's timer jobs in seconds (t_SystemPara keeps minutes); 0 runs the
        /// job only from the menu or a request of the till.
        /// </summary>
        public static int FDownBaseTime = 0;
        public static int FUpPosDataTime = 0;
        public static int FUpDepositTime = 0;
        public static int FDownFileTime = 0;
        /// <summary>Seconds between the console's checks that the till still runs.</summary>
        public static int FCheckVelleRa = 10;
        /// <summary>Stamp of the job periods last taken from the head office.</summary>
        public static long FPosVerUpgrade = 0;
        /// <summary>Set while the job runs, so that it is not started twice.</summary>
        public static bool SynDataFlag = false;
        public static bool FUpPosData = false;
        public static bool UpLoadDepositeFlag = false;
        public static bool DownFileFlag = false;
        /// <summary>Folder of the goods pictures, under the program folder.</summary>
        public static string GoodsImgPath = "GoodsImg";
        #endregion

        #region sale parameters
        /// <summary>
        /// Promotion switches: [promotion kind, range kind, buyer] = 1 when active; buyer 0 is
        /// every buyer, 1 a walk-in sale, 2 a member sale.
        /// </summary>
        public static int[,,] aType_Range = new int[6, 4, 3];
        public static bool bAdjustPriceFlag = false;
        public static long mAdjPriceMaxID = 0;
        public static bool bType_TimeGive = false;
        public static bool bMergedRowFlag = false;
        public static bool bCreditFlag = false;
        public static bool bRebateCvtFlag = false;
        public static int bGetCouponID = 0;
        public static int mCouponCount = 0;
        public static bool mFUnMinPriceVIP = false;
        public static int iDcPointQty = 2;
        public static int iDcPointQtyUn = 2;
        public static int iPrDecimal = 0;
        public static int iBalanceMode = 0;
        public static int mFClearBillType = 0;
        public static int mFPriceHint = 0;
        public static int mFCashMaxValue = 100;
        public static int mFMemberPsdType = 0;
        public static int mFMemberGRCode = 0;
        public static int iFMtJoinFlag = 0;
        public static int iFEmpHintFlag = 0;
        public static int iCodeBarVerify = 0;
        public static int mFTradeType = 0;
        public static int mFPosBillNoType = 0;
        public static string mFPosBillNoLeft = "";
        public static int mFPosBillNoLen = 0;
        public static bool mClearMemory = false;
        public static int mFSysStyle = 0;
        public static int mFGoodsBtnType = 0;
        public static int mFGoodsImgType = 0;
        public static int mFAI_Type = 0;
        public static int mFAIGoodsListType = 0;
        public static int mFGoodsAIShowType = 0;
        public static string faceCamera = "不连接";
        public static Color sys_EditColor = Color.LightYellow;
        public static Color sys_notEditColor = Color.WhiteSmoke;
        #endregion

        #region printing, devices
        public static int iPrinMode = 0;
        public static int iPrinPaperSpec = 0;
        public static string mBillTitle = "";
        public static string mStAddress = "";
        public static int mLablePrintType = 0;
        public static int mLableTmplID = 0;
        public static int iCashBoxID = 0;
        public static string sCashBoxPort = "";
        public static int iCardReaderID = 0;
        public static int iCustShowSpec = 0;
        public static SerialPort serialPort = null;
        public static string sLedPortName = "";
        public static string sLedBaudRate = "2400";
        /// <summary>Scale barcode prefix (2 digits) of weighed goods labels.</summary>
        public static string iBalanceInfo = "";
        public static int mFScaleSpPrice = 0;
        public static int mFWeightConvert = 0;
        public static int mFScaleMore = 0;
        public static int mFScaleQtyShow = 0;
        public static int mFGetScaleQtyType = 0;
        public static int mScaleSpeech = 0;
        #endregion

        #region payment
        public static int mbPay_type = 0;
        public static int iMbPayShowFlag = 0;
        public static string mbPay_shopid = "";
        public static string mbPay_storeid = "";
        public static string mbPay_appid = "";
        public static string mbPay_appkey = "";
        public static string mbPay_endor_sn = "";
        public static string mbPay_vendor_key = "";
        public static string mbPay_activate_code = "";
        public static string mbPay_WebAPI_Http = "";
        public static string mFPay_XJL_Code = "";
        public static string mFPay_XJL_Key = "";
        public static string mFPay_CaiBo_App = "";
        public static string mFPay_CaiBo_Key = "";
        public static string mFPay_CaiBo_OperatorID = "";
        public static int POSTypeID = 0;
        public static int IPComPort = 0;
        public static string POSID = "";
        public static bool isQueryPay = false;

        public static TPaySDK.TPay pay = null;
        public static TPaySDK.TPay2 pay2 = null;
        public static TPaySDK.WoSai_WebPay pay_web = null;
        public static TPaySDK.Caibo_WebPay caibo_webpay = null;
        public static TPaySDK.XPaySDK XPay = null;
        public static TPaySDK.XLFTPaySDK XPay20 = null;
        public static TPaySDK.FubeiSDK FPay = null;
        public static TPaySDK.MPaySDK MPay = null;

        // The card or mobile payment in progress, read back by the checkout.
        public static int mPOS_PayIndex = 0;
        public static string mPOS_CardType = "";
        public static string mPOS_POSID = "";
        public static string mPOS_Refno = "";
        public static string mPOS_Trace = "";
        public static int mPOS_State = 0;
        #endregion
    }
}
