using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The page that lists what was installed.
    /// </summary>
    [PluginFamily("Default")]
    public interface IFinalDialogPageView : IPageView
    {
        void AddHistoryEntry(string name, bool itemSuccess);

        void Clear();

        void DisplayItemFailedMessage();
    }
}
