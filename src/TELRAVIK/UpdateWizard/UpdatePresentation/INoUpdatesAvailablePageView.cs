using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The page shown when no update applies.
    /// </summary>
    [PluginFamily("Default")]
    public interface INoUpdatesAvailablePageView : IPageView
    {
    }
}
