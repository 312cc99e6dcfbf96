using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of the list of updates.
    /// </summary>
    [PluginFamily("Default")]
    public interface IListOfUpdatesPagePresenter
    {
        IListOfUpdatesPageView View { get; set; }

        /// <summary>
        /// Shows the count and size of the checked updates in the main window.
        /// </summary>
        void CalculateStatusLabel();
    }
}
