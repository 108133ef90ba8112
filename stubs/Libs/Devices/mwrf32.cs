// Stand-in for the mwrf32.dll contactless card reader (POS.CardInteface.mwrf32) for member cards. No
// reader is attached: opening it fails, so icdev stays 0 and no card can be read.
namespace POS.CardInteface
{
    public static class mwrf32
    {
        /// <summary>
        /// The open reader's device handle; 0 or less when none is open.
        /// </summary>
        public static int icdev;

        /// <summary>
        /// Opens the reader; "" when it is open, otherwise the error to show.
        /// </summary>
        public static string LoadReadCarder()
        {
            icdev = 0;
            return "读卡器连接失败，请检查读卡器！";
        }

        /// <summary>
        /// Reads the member card on the reader: its number and three amounts; false with sError when
        /// no card could be read.
        /// </summary>
        public static bool ReadMemberCard(ref string sCardNo, ref decimal dAmount1, ref decimal dAmount2, ref decimal dAmount3, ref string sError)
        {
            if (icdev <= 0)
                sError = "读卡器未连接，无法读卡！";
            else
                sError = "读卡器上没有卡！";
            return false;
        }

        public static void rf_exit(int icdev)
        {
            mwrf32.icdev = 0;
        }
    }
}
