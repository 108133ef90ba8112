using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorlaDor.QualarexWebService
{
    /// <summary>
    /// SOAP client of the head-office service the console calls; the caller sets Url (the head
    /// office's POSWebServiceEx.asmx, or the member service for the deposit methods). Requests and
    /// replies are DataSets packed by UnZipClass.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "POSWebServiceExSoap", Namespace = "http://tempuri.org/")]
    public partial class POSWebServiceEx : SoapHttpClientProtocol
    {
        public POSWebServiceEx()
        {
        }

        [SoapDocumentMethod("http://tempuri.org/GetPosBaseInfoEx_Batch20", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosBaseInfoEx_Batch20([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetPosBaseInfoEx_Batch20", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPosBaseInfoEx_MemberAmt", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosBaseInfoEx_MemberAmt([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetPosBaseInfoEx_MemberAmt", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetEndTime", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetEndTime([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetEndTime", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPOSBillData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetPOSBillData([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPOSBillData", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetPOSClassOffWord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] SetPOSClassOffWord([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetPOSClassOffWord", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetTimeDetail", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetTimeDetail([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetTimeDetail", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetBatchDepositeOrder", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetBatchDepositeOrder([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("SetBatchDepositeOrder", new object[] { zip, sSystemSign });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetDepositeOff", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetDepositeOff([XmlElement(DataType = "base64Binary")] byte[] zip, string sSystemSign)
        {
            object[] results = this.Invoke("GetDepositeOff", new object[] { zip, sSystemSign });
            return (byte[])results[0];
        }
    }
}
