using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The switches the update service was started with.
    /// </summary>
    [PluginFamily("Default")]
    public interface ICommandLine
    {
        void Parse(string[] args);

        /// <summary>
        /// /page display: open the main window on the list of updates from the cached catalog.
        /// </summary>
        bool DisplayPage { get; }

        /// <summary>
        /// /backgroundCheck: the scheduled check, which notifies through toasts.
        /// </summary>
        bool BackgroundCheck { get; }

        /// <summary>
        /// /newInstallConfigure 1|0: the answer to the new-install question; null without it.
        /// </summary>
        bool? NewInstallConfigure { get; }

        /// <summary>
        /// -changeCacheState: turn the installer cache on or off.
        /// </summary>
        bool ChangeCacheState { get; }

        /// <summary>
        /// -changeGlobalState: turn the update service on or off for all users.
        /// </summary>
        bool ChangeGlobalState { get; }
    }
}
