namespace ControlLib.Properties
{
    /// <summary>
    /// The button images of ControlLib, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ControlLib.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap b1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("b1"); } }
        internal static global::System.Drawing.Bitmap Btn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Btn"); } }
        internal static global::System.Drawing.Bitmap BtnBg1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BtnBg1"); } }
        internal static global::System.Drawing.Bitmap Box_bg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Box_bg"); } }
        internal static global::System.Drawing.Bitmap Box_bg_on { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Box_bg_on"); } }
    }
}
