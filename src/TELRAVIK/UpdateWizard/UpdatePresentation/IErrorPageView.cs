using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The page that tells what went wrong.
    /// </summary>
    [PluginFamily("Default")]
    public interface IErrorPageView : IPageView
    {
        void SetError(ErrorType errorType);
    }
}
