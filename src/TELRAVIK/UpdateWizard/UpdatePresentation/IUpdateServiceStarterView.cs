/*
 * Declares what the starter presenter asks of its view: messages for refused option changes and
 * unknown errors, toasts after a background check, the cache-removal progress dialog, the
 * new-install question and the start of the main window.
 */
using System;
using System.Collections.Generic;
using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The view that starts the update service and notifies the user.
    /// </summary>
    [PluginFamily("Default")]
    public interface IUpdateServiceStarterView
    {
        void DisplayAnotherInstanceRunningMessage();

        void DisplayUnableToChangeDisabledStateMessage();

        void DisplayUnableToChangeCacheStateMessage();

        void DisplayToastForUpdateServiceUpdate();

        void DisplayToastForNewAndOldUpdates(int numNewUpdates, int numPreviousUpdates);

        void DisplayToastForNewUpdates(int numNewUpdates);

        void RunMainWindow(Type viewType, bool loadFromCache);

        void StartUpdateService(ICommandLine commandLine, bool isPrimaryInstance);

        void ShowCacheRemovingDialog();

        void HideCacheRemovingDialog();

        /// <summary>
        /// The starter presenter passes this method as the progress callback of the engine's cache
        /// removal.
        /// </summary>
        void SetCacheRemovingDialogProgress(int percentage, int max);

        void DisplayUnknownErrorMessage();

        void ToastNewInstallMessage();

        /// <summary>
        /// The answer becomes the scheduled-checking choice saved in the options.
        /// </summary>
        bool DisplayNewInstallMessage();

        void DisplayFailedCacheRemovalWarningMessage(List<string> cachedDirectoriesBeingUsed);

        void DisplayNewConfigureSuccessMessage();
    }
}
