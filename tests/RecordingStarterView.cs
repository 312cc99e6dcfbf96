/*
 * A test double for the starter presenter's view that turns each call into one text entry in
 * Calls, so a test can assert the exact sequence of dialogs, toasts and windows the presenter
 * asked for. Apart from StartUpdateService, each member appends one entry, and
 * DisplayNewInstallMessage also returns the scripted NewInstallAnswer.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.UpdateWizard.UpdatePresentation;

namespace UpdateService.Tests
{
    /// <summary>
    /// Records what the starter presenter asks of its view.
    /// </summary>
    public class RecordingStarterView : IUpdateServiceStarterView
    {
        /// <summary>
        /// Entries are kept in call order; each is the method name followed by its arguments,
        /// separated by single spaces, so DisplayToastForNewAndOldUpdates(3, 1) records
        /// "DisplayToastForNewAndOldUpdates 3 1".
        /// </summary>
        public readonly List<string> Calls = new List<string>();

        /// <summary>
        /// Returned by DisplayNewInstallMessage; it defaults to false, so the first-run question
        /// counts as declined unless a test sets it.
        /// </summary>
        public bool NewInstallAnswer { get; set; }

        public void DisplayAnotherInstanceRunningMessage() { Calls.Add("DisplayAnotherInstanceRunningMessage"); }

        public void DisplayUnableToChangeDisabledStateMessage() { Calls.Add("DisplayUnableToChangeDisabledStateMessage"); }

        public void DisplayUnableToChangeCacheStateMessage() { Calls.Add("DisplayUnableToChangeCacheStateMessage"); }

        public void DisplayToastForUpdateServiceUpdate() { Calls.Add("DisplayToastForUpdateServiceUpdate"); }

        public void DisplayToastForNewAndOldUpdates(int numNewUpdates, int numPreviousUpdates) { Calls.Add("DisplayToastForNewAndOldUpdates " + numNewUpdates + " " + numPreviousUpdates); }

        public void DisplayToastForNewUpdates(int numNewUpdates) { Calls.Add("DisplayToastForNewUpdates " + numNewUpdates); }

        /// <summary>
        /// Only the type's short Name is recorded, without its namespace, and the flag is recorded
        /// as "True" or "False".
        /// </summary>
        public void RunMainWindow(Type viewType, bool loadFromCache) { Calls.Add("RunMainWindow " + viewType.Name + " " + loadFromCache); }

        public void StartUpdateService(ICommandLine commandLine, bool isPrimaryInstance) { }

        public void ShowCacheRemovingDialog() { Calls.Add("ShowCacheRemovingDialog"); }

        public void HideCacheRemovingDialog() { Calls.Add("HideCacheRemovingDialog"); }

        public void SetCacheRemovingDialogProgress(int percentage, int max) { Calls.Add("SetCacheRemovingDialogProgress " + percentage + " " + max); }

        public void DisplayUnknownErrorMessage() { Calls.Add("DisplayUnknownErrorMessage"); }

        public void ToastNewInstallMessage() { Calls.Add("ToastNewInstallMessage"); }

        public bool DisplayNewInstallMessage() { Calls.Add("DisplayNewInstallMessage"); return NewInstallAnswer; }

        /// <summary>
        /// With an empty list the entry ends in a trailing space, and a null list makes string.Join
        /// throw ArgumentNullException.
        /// </summary>
        public void DisplayFailedCacheRemovalWarningMessage(List<string> cachedDirectoriesBeingUsed) { Calls.Add("DisplayFailedCacheRemovalWarningMessage " + string.Join(" ", cachedDirectoriesBeingUsed)); }

        public void DisplayNewConfigureSuccessMessage() { Calls.Add("DisplayNewConfigureSuccessMessage"); }
    }
}
