using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace POS.QualarexShopWebService
{
    /// <summary>
    /// SOAP client of the head-office service (Interfaces/POSWebServiceEx.asmx); the caller sets Url
    /// (SysVar.webServiceUrl) and Timeout. Requests and replies are mostly DataSets packed by UnZipClass.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "POSWebServiceExSoap", Namespace = "http://tempuri.org/")]
    public partial class POSWebServiceEx : SoapHttpClientProtocol
    {
        public POSWebServiceEx()
        {
        }

        [SoapDocumentMethod("http://tempuri.org/GetPosBaseInfoEx", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosBaseInfoEx([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetPosBaseInfoEx", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetUserData20", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetUserData20([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetUserData20", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetCouponData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetCouponData([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetCouponData", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetVerifyCode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetVerifyCode([XmlElement(DataType = "base64Binary")] byte[] zip)
        {
            object[] results = this.Invoke("GetVerifyCode", new object[] { zip });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetCorpInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetCorpInfo([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetCorpInfo", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPosStockIn", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetPosStockIn([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPosStockIn", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPosShopRequir", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetPosShopRequir([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPosShopRequir", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPosAdjPrice", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetPosAdjPrice([XmlElement(DataType = "base64Binary")] byte[] zip)
        {
            object[] results = this.Invoke("SetPosAdjPrice", new object[] { zip });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetStockCheckData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetStockCheckData([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetStockCheckData", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPosParameter", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetPosParameter([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPosParameter", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetMtPackGoods", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetMtPackGoods([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetMtPackGoods", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPosGoodData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetPosGoodData([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPosGoodData", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetUserPassword", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetUserPassword(string sRequest, string sSystemSign)
        {
            object[] results = this.Invoke("SetUserPassword", new object[] { sRequest, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetMemberPassword", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetMemberPassword(string sRequest, string sSystemSign)
        {
            object[] results = this.Invoke("SetMemberPassword", new object[] { sRequest, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetCouponData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetCouponData(string sRequest, string sSystemSign)
        {
            object[] results = this.Invoke("GetCouponData", new object[] { sRequest, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetMallOrder", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetMallOrder(string orderNo, string sSystemAppID)
        {
            object[] results = this.Invoke("GetMallOrder", new object[] { orderNo, sSystemAppID });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetUpPosDataOff", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetUpPosDataOff([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetUpPosDataOff", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetAnniversary", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetAnniversary([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetAnniversary", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SaveMemberAnni", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SaveMemberAnni([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SaveMemberAnni", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPosDataList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosDataList([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetPosDataList", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPosDataSet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosDataSet(string fcommand, string sSystemSign)
        {
            object[] results = this.Invoke("GetPosDataSet", new object[] { fcommand, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetStockTotal", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetStockTotal([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetStockTotal", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetReportData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetReportData(string sSystemAppID)
        {
            object[] results = this.Invoke("GetReportData", new object[] { sSystemAppID });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPosItemList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosItemList([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetPosItemList", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPayResult", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPayResult([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetPayResult", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetMemberCoupon", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetMemberCoupon([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetMemberCoupon", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetMemberRGCode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetMemberRGCode([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetMemberRGCode", new object[] { zip, sSystemSign });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPOSClassData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetPOSClassData([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPOSClassData", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPOSClassOffWord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetPOSClassOffWord([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPOSClassOffWord", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetReportFile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetReportFile(string path)
        {
            object[] results = this.Invoke("GetReportFile", new object[] { path });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetReportFile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool SetReportFile([XmlElement(DataType = "base64Binary")] byte[] file, string path)
        {
            object[] results = this.Invoke("SetReportFile", new object[] { file, path });
            return (bool)results[0];
        }
    }
}
