using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of the error page.
    /// </summary>
    [PluginFamily("Default")]
    public interface IErrorPagePresenter
    {
        IErrorPageView View { get; set; }
    }
}
