using System.Data;
using System.IO;
using System.IO.Compression;

namespace POS
{
    /// <summary>
    /// Packs a DataSet for the web services and unpacks their replies: the DataSet's XML with
    /// its schema (so column types, nulls and every table survive), gzip-compressed.
    /// </summary>
    public static class UnZipClass
    {
        public static byte[] ConvertDataSetToZipBuffer(DataSet ds)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    ds.WriteXml(zip, XmlWriteMode.WriteSchema);
                }
                return ms.ToArray();
            }
        }

        /// <summary>null or an empty buffer gives null.</summary>
        public static DataSet ConvertZipBufferToDataSet(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            DataSet ds = new DataSet();
            using (MemoryStream ms = new MemoryStream(bytes))
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress))
            {
                ds.ReadXml(zip, XmlReadMode.ReadSchema);
            }
            return ds;
        }

        /// <summary>The first table of the packed DataSet; null when there is none.</summary>
        public static DataTable ConvertZipBufferToDataTable(byte[] bytes)
        {
            DataSet ds = ConvertZipBufferToDataSet(bytes);
            if (ds == null || ds.Tables.Count == 0) return null;
            return ds.Tables[0];
        }
    }
}
