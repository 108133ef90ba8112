// Stand-in for the 寺岗 label scale network DLL that FrmGoodsScale.SendToScales_SG calls
// through POS.DllCall. No scale is attached: Connect gets no connection (0), so nothing is sent.
namespace POS
{
    public static class DllCall
    {
        /// <summary>
        /// A connection handle above 0, or 0 or less when the scale does not answer.
        /// </summary>
        public static int Connect(string ip, int port)
        {
            return 0;
        }

        public static void Disconnect(int handle)
        {
        }

        /// <summary>
        /// 6 when the scale took the PLU; any other value is a failure.
        /// </summary>
        public static int SendLabelPLU(int handle, ref PluFIle plu)
        {
            return 0;
        }
    }
}
