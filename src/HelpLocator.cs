using AlraLio.Utility.Application;
using AlraLio.Utility.Globalization;

namespace AlraLio.Help
{
    /// <summary>
    /// A utility to aid in finding help file paths based on user's current language.
    /// </summary>
    public class HelpLocator
    {
        private IApplicationInformation m_appInfo;
        private TranslatedFileFinder m_translatedFileFinder;
        /// <summary>
        /// The error page is looked up through the translator as well, so each language can supply
        /// its own.
        /// </summary>
        private string ERROR_PAGE = "error.htm";

        /// <summary>
        /// Creates an <see cref="HelpLocator"/> that uses the given <see cref="IApplicationInformation"/> to find the application-specific path for files and uses the given <see cref="TranslatedFileFinder"/> to find the user's current language and culture.
        /// </summary>
        /// <param name="appInfo"></param>
        /// <param name="translatedFileFinder"></param>
        public HelpLocator(IApplicationInformation appInfo, TranslatedFileFinder translatedFileFinder)
        {
            m_appInfo = appInfo;
            m_translatedFileFinder = translatedFileFinder;
	  }

        /// <summary>
        /// Looks for the HTML help file of the given file name in the help directory of the main SpectroTools HelpPath.
        /// </summary>
        /// <param name="strFileName">The HTML file name to search for in a help directory on the Help drive.</param>
        /// <returns>The path to the file if it is found.</returns>
        public virtual string GetHelpPath(string strFileName)
        {
            try
            {
                // The application name is put in front as a subfolder. For example, with
                // application name "PressTool" and "PT.htm", the lookup is for "PressTool\PT.htm".
                return m_translatedFileFinder.GetTranslatedFile(m_appInfo.ApplicationName + "\\" + strFileName);
            }
            catch
            {
					// Any lookup failure returns the error page instead of throwing, so callers
					// always get a string back.
					return GetErrorPage();
            }
        }

		  /// <summary>
		  /// Looks for the PDF help file of the given file name in the help directory of the main SpectroTools HelpPath.
		  /// </summary>
		  /// <param name="strFileName">The PDF file name to search for in a help directory on the Help drive.</param>
		  /// <returns>The path to the file if it is found.</returns>
		  public string GetPDFHelpPath( string strFileName )
		  {
			  try
			  {
				  // PDF names are looked up as given, without the application subfolder.
				  return m_translatedFileFinder.GetTranslatedFile( strFileName );
			  }
			  catch
			  {
				  return GetErrorPage();
			  }
		  }

		  /// <summary>
		  /// If even the error page cannot be found, this returns "". No exception ever leaves this
		  /// locator.
		  /// </summary>
		  private string GetErrorPage()
		  {
			  try
			  {
				return m_translatedFileFinder.GetTranslatedFile( ERROR_PAGE );
			  }
			  catch
			  {
				  return "";
			  }
		  }

        /// <summary>
        /// Looks for the HTML help file of the given file name without prefixing the application name.
        /// </summary>
        /// <param name="strFileName">The HTML file name to search for in a help directory.</param>
        /// <returns>The path to the file if it is found.</returns>
        public virtual string GetHelpPathWithOutApplicationName(string strFileName)
        {
            try
            {
                // This is the same as GetHelpPath without the prefix. It is used for names that
                // already carry their folder.
                return m_translatedFileFinder.GetTranslatedFile(strFileName);
            }
            catch
            {
                return GetErrorPage();
            }
        }
    }
}
