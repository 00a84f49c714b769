namespace WebLinkCSI.Properties
{
    /// <summary>
    /// Reads the images of Properties/Resources.resx by name. The files behind them in Resources/
    /// are blank placeholders of the right size.
    /// </summary>
    internal class Resources
    {
        #region "Application image resources"
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("WebLinkCSI.Properties.Resources", typeof(Resources).Assembly);

        //Logo shown at the top of both forms (502x130)
        internal static global::System.Drawing.Bitmap imgCALLARELLogoSplScn00 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("imgCALLARELLogoSplScn00");

        //Application image shown in the About window (128x128)
        internal static global::System.Drawing.Bitmap WebLinkCSI01_128x128 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("WebLinkCSI01_128x128");
        #endregion
    }
}
