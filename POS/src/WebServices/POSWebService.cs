using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace POS.sysgoods
{
    /// <summary>
    /// SOAP client of the public goods service (goods by barcode). No address is configured for it:
    /// the caller must set Url before a call, otherwise the call fails.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "POSWebServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class POSWebService : SoapHttpClientProtocol
    {
        public POSWebService()
        {
        }

        [SoapDocumentMethod("http://tempuri.org/GetSysGood_Code", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetSysGood_Code([XmlElement(DataType = "base64Binary")] byte[] zip)
        {
            object[] results = this.Invoke("GetSysGood_Code", new object[] { zip });
            return (byte[])results[0];
        }
    }
}
