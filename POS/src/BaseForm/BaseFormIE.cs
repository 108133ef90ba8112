namespace BaseForm
{
    /// <summary>
    /// Title-strip form that hosts a web page (frmWebBrowser); the strip shows the page address.
    /// </summary>
    public class BaseFormIE : BaseForm
    {
    }
}
