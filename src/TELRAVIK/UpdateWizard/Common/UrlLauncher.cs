using System.Diagnostics;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Opens web pages in the user's browser.
    /// </summary>
    [Pluggable("Default")]
    public class UrlLauncher : IUrlLauncher
    {
        public void LaunchUrl(string url)
        {
            Process.Start(url);
        }
    }
}
