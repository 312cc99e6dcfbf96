using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of the page shown while the check runs.
    /// </summary>
    [PluginFamily("Default")]
    public interface ICheckingForUpdatesPagePresenter
    {
        ICheckingForUpdatesPageView View { get; set; }
    }
}
