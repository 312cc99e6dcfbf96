using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Runs the job the update service was started for.
    /// </summary>
    [PluginFamily("Default")]
    public interface IUpdateServiceStarterPresenter
    {
        IUpdateServiceStarterView View { get; set; }

        /// <summary>
        /// Runs the job the command line names.
        /// </summary>
        /// <param name="commandLine">The parsed command line.</param>
        /// <param name="isPrimaryInstance">Whether no other update service holds the instance name.</param>
        void StartUpdateService(ICommandLine commandLine, bool isPrimaryInstance);
    }
}
