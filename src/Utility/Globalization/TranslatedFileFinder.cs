using System.Globalization;
using System.IO;

namespace AlraLio.Utility.Globalization
{
    /// <summary>
    /// Finds the translation of a file for the user's UI culture in a folder that holds one
    /// subfolder per culture.
    /// </summary>
    public class TranslatedFileFinder
    {
        private readonly string m_folder;

        public TranslatedFileFinder(string folder)
        {
            m_folder = folder;
        }

        /// <summary>
        /// Looks in the folder of the UI culture, then in those of its parents, and last in the
        /// folder itself (the invariant culture).
        /// </summary>
        /// <returns>The full path of the first file that exists.</returns>
        /// <exception cref="FileNotFoundException">No culture has the file.</exception>
        public virtual string GetTranslatedFile(string fileName)
        {
            for (var culture = CultureInfo.CurrentUICulture; ; culture = culture.Parent)
            {
                var path = Path.Combine(m_folder, culture.Name, fileName);
                if (File.Exists(path))
                {
                    return path;
                }
                if (culture.Name.Length == 0)
                {
                    throw new FileNotFoundException("No translated file found", fileName);
                }
            }
        }
    }
}
