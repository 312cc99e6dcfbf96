using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of the page shown when no update applies.
    /// </summary>
    [PluginFamily("Default")]
    public interface INoUpdatesAvailablePagePresenter
    {
        INoUpdatesAvailablePageView View { get; set; }
    }
}
