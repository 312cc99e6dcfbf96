using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of the page that lists what was installed.
    /// </summary>
    [PluginFamily("Default")]
    public interface IFinalDialogPagePresenter
    {
        IFinalDialogPageView View { get; set; }
    }
}
