using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The page shown while the check runs.
    /// </summary>
    [PluginFamily("Default")]
    public interface ICheckingForUpdatesPageView : IPageView
    {
    }
}
