using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace POS.POSWebServiceVip
{
    /// <summary>
    /// SOAP client of the member service (PosWebServiceVip.asmx); the URL is SysVar.FMemberUrl.
    /// Requests and replies are mostly DataSets packed by UnZipClass.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "POSWebServiceVipSoap", Namespace = "http://tempuri.org/")]
    public partial class POSWebServiceVip : SoapHttpClientProtocol
    {
        public POSWebServiceVip()
        {
        }

        [SoapDocumentMethod("http://tempuri.org/GetPosMemberInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosMemberInfo([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetPosMemberInfo", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPosMemberDataEx", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetPosMemberDataEx([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPosMemberDataEx", new object[] { zip, sSystemSign });
            return (byte[])results[0];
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

        [SoapDocumentMethod("http://tempuri.org/SetMemberRechargeEx", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetMemberRechargeEx([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetMemberRechargeEx", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetMemberCreditPay", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetMemberCreditPay([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetMemberCreditPay", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetMemberTimeLogout", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetMemberTimeLogout([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetMemberTimeLogout", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetMemberDpOrderState", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetMemberDpOrderState([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetMemberDpOrderState", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetContinueDeposite", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetContinueDeposite([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetContinueDeposite", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/DepositeRefund", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] DepositeRefund([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("DepositeRefund", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/AddMemberFace", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string AddMemberFace([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("AddMemberFace", new object[] { zip, sSystemSign });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateMemberFace", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UpdateMemberFace([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("UpdateMemberFace", new object[] { zip, sSystemSign });
            return (string)results[0];
        }
    }
}
