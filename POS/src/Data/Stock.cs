using System;
using System.Data;
using System.IO;
using System.Net;

namespace POS.Data
{
    /// <summary>
    /// Shop data kept beside the stock take: the ids of stock-take lines and the member
    /// registration code printed on receipts.
    /// </summary>
    public static class Stock
    {
        /// <summary>
        /// The highest stock-take line id (t_SC_CheckOrder.MEntryID), 0 when there are none.
        /// </summary>
        public static int GetMaxID_t_SC_CheckOrder()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT ifnull(Max(MEntryID),0) AS MEntryID FROM t_SC_CheckOrder");
            if (dt == null || dt.Rows.Count == 0) return 0;
            return CommFunc.ConvertDBNullToInt32(dt.Rows[0]["MEntryID"]);
        }

        /// <summary>
        /// Fetches the shop's member registration code (a picture, as base64 or as an address)
        /// from the head office into Images\&lt;corp id&gt;.png, where the receipt takes it.
        /// </summary>
        public static void GetMemberRGCode()
        {
            if (SysVar.mFMemberGRCode == 0) return;
            try
            {
                string sCode = SysWcfSevice.GetMemberGRCode();
                if (string.IsNullOrEmpty(sCode)) return;
                string sPath = Environment.CurrentDirectory + "\\Images";
                if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);
                string sFile = sPath + "\\" + SysVar.iCorpID.ToString() + ".png";
                if (sCode.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    using (WebClient wc = new WebClient()) wc.DownloadFile(sCode, sFile);
                }
                else
                {
                    File.WriteAllBytes(sFile, Convert.FromBase64String(sCode));
                }
            }
            catch (Exception ex)
            {
                SysClass.HandlerErr("GetMemberRGCode:" + ex.Message);
            }
        }
    }
}
