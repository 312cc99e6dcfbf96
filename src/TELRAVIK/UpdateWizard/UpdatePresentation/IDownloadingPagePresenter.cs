using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of the page that downloads, uncompresses and installs the chosen updates.
    /// </summary>
    [PluginFamily("Default")]
    public interface IDownloadingPagePresenter
    {
        IDownloadingPageView View { get; set; }
    }
}
