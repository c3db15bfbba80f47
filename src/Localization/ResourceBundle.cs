using System.Resources;

namespace AlraLio.Localization
{
    /// <summary>
    /// Reads the localized strings of the resources that a subclass names, from the subclass's
    /// assembly.
    /// </summary>
    public abstract class ResourceBundle
    {
        private ResourceManager m_resourceManager;

        protected abstract string GetResXStringLocation();

        public string GetString(string name)
        {
            if (ReferenceEquals(m_resourceManager, null))
            {
                m_resourceManager = new ResourceManager(GetResXStringLocation(), GetType().Assembly);
            }
            return m_resourceManager.GetString(name);
        }
    }
}
