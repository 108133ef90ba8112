namespace POS.Properties
{
    /// <summary>
    /// The images of the POS, read from Properties/Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("POS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap KeyBoardLogo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("KeyBoardLogo"); } }
        internal static global::System.Drawing.Bitmap Loading { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Loading"); } }
        internal static global::System.Drawing.Bitmap Login_bg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_bg"); } }
        internal static global::System.Drawing.Bitmap Login_key { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_key"); } }
        internal static global::System.Drawing.Bitmap Member_bg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Member_bg"); } }
        internal static global::System.Drawing.Bitmap SetCash3 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SetCash3"); } }
        internal static global::System.Drawing.Bitmap Top1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Top1"); } }
        internal static global::System.Drawing.Bitmap TopBg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TopBg"); } }
        internal static global::System.Drawing.Bitmap WSStatus { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("WSStatus"); } }
        internal static global::System.Drawing.Bitmap WSStatusNot { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("WSStatusNot"); } }
        internal static global::System.Drawing.Bitmap _01 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_01"); } }
        internal static global::System.Drawing.Bitmap _02 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_02"); } }
        internal static global::System.Drawing.Bitmap _03 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_03"); } }
        internal static global::System.Drawing.Bitmap _04 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_04"); } }
        internal static global::System.Drawing.Bitmap _05 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_05"); } }
        internal static global::System.Drawing.Bitmap _06 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_06"); } }
        internal static global::System.Drawing.Bitmap _07 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_07"); } }
        internal static global::System.Drawing.Bitmap _10 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_10"); } }
        internal static global::System.Drawing.Bitmap bg_memu { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bg_memu"); } }
        internal static global::System.Drawing.Bitmap btn_002 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_002"); } }
        internal static global::System.Drawing.Bitmap btn_cmd_blue { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_cmd_blue"); } }
        internal static global::System.Drawing.Bitmap btn_cmd_gray { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_cmd_gray"); } }
        internal static global::System.Drawing.Bitmap btn_cmd_green1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_cmd_green1"); } }
        internal static global::System.Drawing.Bitmap btn_cmd_green4 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_cmd_green4"); } }
        internal static global::System.Drawing.Bitmap btn_cmd_red { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_cmd_red"); } }
        internal static global::System.Drawing.Bitmap btn_min { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_min"); } }
        internal static global::System.Drawing.Bitmap btnbg3 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btnbg3"); } }
        internal static global::System.Drawing.Bitmap btnbg4 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btnbg4"); } }
        internal static global::System.Drawing.Bitmap close3 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close3"); } }
        internal static global::System.Drawing.Bitmap goback { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("goback"); } }
        internal static global::System.Drawing.Bitmap keyboarico { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("keyboarico"); } }
        internal static global::System.Drawing.Bitmap logo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("logo"); } }
        internal static global::System.Drawing.Bitmap skin3 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("skin3"); } }
    }
}
