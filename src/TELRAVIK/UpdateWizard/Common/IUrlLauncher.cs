using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Opens web pages.
    /// </summary>
    [PluginFamily("Default")]
    public interface IUrlLauncher
    {
        /// <summary>
        /// Opens the URL in the browser.
        /// </summary>
        void LaunchUrl(string url);
    }
}
