using System;
using System.Data;
using NorlaDor.QualarexWebService;

namespace NorlaDor
{
    /// <summary>
    /// The till's head-office calls (SysWcfSevice) with the two the console adds.
    /// </summary>
    class SysWcfService : SysWcfSevice
    {
        /// <summary>
        /// The shop's service end date: a packed DataSet whose first row holds FEndTime; null when
        /// the head office cannot be reached.
        /// </summary>
        public static byte[] GetEndTime()
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("FCorpID", typeof(int));
                dt.Columns.Add("FSystemAppID", typeof(string));
                dt.Rows.Add(SysVar.iCorpID, SysVar.sSystemAppID);
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);

                POSWebServiceEx ws = new POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                byte[] mBytes = ws.GetEndTime(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                ws.Dispose();
                return mBytes;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The member timed-card stock (26) and balances (29) from the watermarks in ds: the
        /// reply holds a data table and a watermark table for each; null when the head office
        /// cannot be reached.
        /// </summary>
        public static DataSet GetPosBaseInfoEx_MemberAmt(DataSet ds)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                POSWebServiceEx ws = new POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                byte[] mBytes = ws.GetPosBaseInfoEx_MemberAmt(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                ws.Dispose();
                return UnZipClass.ConvertZipBufferToDataSet(mBytes);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
