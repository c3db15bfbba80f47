using AlraLio.Localization;

namespace AlraLio.Help
{
    /// <summary>
    /// Gives access to the localized strings of the help assembly.
    /// </summary>
    public class ResourceBundleHelp : ResourceBundle
    {
        private static ResourceBundleHelp m_resourceBundle;
        private const string RESX_LOCATION = "AlraLio.Help.HelpStrings";

        private ResourceBundleHelp()
        {
        }

        /// <summary>
        /// Returns the single instance of the help resource bundle.
        /// </summary>
        internal static ResourceBundle GetResourceBundle()
        {
            // The instance is created on first call and then reused by every later call.
            if (ReferenceEquals(m_resourceBundle, null))
            {
                m_resourceBundle = new ResourceBundleHelp();
            }
            return m_resourceBundle;
        }

        protected override string GetResXStringLocation()
        {
            // This must match the resource base name that HelpStrings loads,
            // "AlraLio.Help.HelpStrings".
            return RESX_LOCATION;
        }
    }
}
