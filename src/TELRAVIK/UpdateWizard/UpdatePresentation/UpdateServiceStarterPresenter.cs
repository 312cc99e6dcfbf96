/*
 * Chooses one job from the command line and runs it, with every exception caught, logged when
 * reporting is on, and answered by the unknown-error message. The option toggles change a shared
 * setting and tell the user when the change is refused; turning the installer cache off also
 * removes it behind a progress dialog. The background check compares a fresh check with the cached
 * catalog and raises one toast; otherwise the main window opens, after the new-install question
 * when the options aren't configured.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Runs the job the update service was started for: a change of a system option, the answer
    /// to the new-install question, the background check, or the main window.
    /// </summary>
    [Pluggable("Default")]
    public class UpdateServiceStarterPresenter : IUpdateServiceStarterPresenter
    {
        private readonly UpdateEngine.UpdateEngine m_engine;
        private readonly IUpdateOptions m_options;
        private readonly IBackgroundChecker m_backgroundChecker;
        private readonly IUpdateServiceAccessMode m_accessMode;
        private readonly IReport m_report;

        public UpdateServiceStarterPresenter(UpdateEngine.UpdateEngine engine, IUpdateOptions options,
            IBackgroundChecker backgroundChecker, IUpdateServiceAccessMode accessMode, IReport report)
        {
            m_engine = engine;
            m_options = options;
            m_backgroundChecker = backgroundChecker;
            m_accessMode = accessMode;
            m_report = report;
        }

        public IUpdateServiceStarterView View { get; set; }

        /// <summary>
        /// The system option changes run whatever other instance holds the name; a second
        /// background check ends quietly, a second window says so.
        /// </summary>
        public void StartUpdateService(ICommandLine commandLine, bool isPrimaryInstance)
        {
            try
            {
                // The first matching test wins: a command line with both ChangeCacheState and
                // BackgroundCheck only changes the cache state.
                if (commandLine.ChangeGlobalState)
                    ChangeGlobalState();
                else if (commandLine.ChangeCacheState)
                    ChangeCacheState();
                else if (commandLine.NewInstallConfigure.HasValue)
                    ConfigureNewInstall(commandLine.NewInstallConfigure.Value);
                else if (!isPrimaryInstance)
                {
                    if (!commandLine.BackgroundCheck)
                        View.DisplayAnotherInstanceRunningMessage();
                }
                else if (commandLine.BackgroundCheck)
                    CheckInBackground();
                else
                {
                    // The answer is saved before the window opens, so the question is not asked
                    // again.
                    if (!m_options.IsConfigured)
                        ConfigureNewInstall(View.DisplayNewInstallMessage());
                    // DisplayPage true opens the list page straight from the cached catalog; false
                    // starts at the checking page.
                    View.RunMainWindow(
                        commandLine.DisplayPage ? typeof(IListOfUpdatesPageView) : typeof(ICheckingForUpdatesPageView),
                        commandLine.DisplayPage);
                }
            }
            catch (Exception exception)
            {
                // The message is shown whether or not the error is logged.
                if (m_report.IsErrorReportingEnabled)
                    m_report.LogError("UpdateServiceStarterPresenter:StartUpdateService", string.Empty, exception);
                View.DisplayUnknownErrorMessage();
            }
        }

        private void ChangeGlobalState()
        {
            // A site-wide lock refuses the toggle without trying to write it.
            if (UpdateConstants.SiteAdminDisable == SiteAdminModes.UPDATESERVICE_ADMIN_GLOBAL_LOCK)
            {
                View.DisplayUnableToChangeDisabledStateMessage();
                return;
            }
            try
            {
                // Other exceptions than these two reach the catch of StartUpdateService and show
                // the unknown-error message.
                UpdateConstants.LocalAdminDisable = !UpdateConstants.LocalAdminDisable;
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                View.DisplayUnableToChangeDisabledStateMessage();
            }
        }

        /// <summary>
        /// Turning the installer cache off removes it, and lists the folders that stay.
        /// </summary>
        private void ChangeCacheState()
        {
            bool cacheEnabled = !UpdateConstants.InstallerCacheEnabled;
            try
            {
                UpdateConstants.InstallerCacheEnabled = cacheEnabled;
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                View.DisplayUnableToChangeCacheStateMessage();
                return;
            }
            // Turning the cache on needs no further step.
            if (cacheEnabled)
                return;

            View.ShowCacheRemovingDialog();
            // The engine reports progress through the view's method and returns the folders it
            // could not remove.
            List<string> failedFolders = m_engine.RemoveCache(View.SetCacheRemovingDialogProgress);
            View.HideCacheRemovingDialog();
            if (failedFolders.Count > 0)
                View.DisplayFailedCacheRemovalWarningMessage(failedFolders);
        }

        /// <summary>
        /// Either answer saves the options, so the question is asked once.
        /// </summary>
        private void ConfigureNewInstall(bool scheduleChecking)
        {
            m_options.ScheduledChecking = scheduleChecking;
            // Scheduling uses the day and hour already in the options, whether checking is turned
            // on or off.
            m_backgroundChecker.ScheduleBackgroundChecking(scheduleChecking, m_options.ScheduleDay, m_options.ScheduleHour);
            if (scheduleChecking)
                View.DisplayNewConfigureSuccessMessage();
        }

        /// <summary>
        /// Tells, through a toast, of a newer update service, else of the updates that are new
        /// since the previous check.
        /// </summary>
        private void CheckInBackground()
        {
            // Nothing happens when the access mode is not enabled.
            if (!m_accessMode.IsEnabled())
                return;
            if (!m_options.IsConfigured)
            {
                View.ToastNewInstallMessage();
                return;
            }

            // The keys are read before CheckForUpdates runs; a missing cache counts as empty, so
            // every update found is new.
            List<string> previous = (m_engine.LoadCachedCatalog() ?? new List<UpdateBase>())
                .Select(UpdateEngine.UpdateEngine.Key).ToList();
            List<UpdateBase> updates = m_engine.CheckForUpdates();
            // A newer update service replaces the update counts in the toast.
            if (m_engine.UpdateServiceUpdateAvailable)
            {
                View.DisplayToastForUpdateServiceUpdate();
                return;
            }

            // With cached keys A and B and updates A, C and D found, newUpdates is 2 and
            // oldUpdates 1, so the combined toast shows; only old updates, or none, raise no
            // toast.
            int newUpdates = updates.Count(update => !previous.Contains(UpdateEngine.UpdateEngine.Key(update)));
            int oldUpdates = updates.Count - newUpdates;
            if (newUpdates > 0 && oldUpdates > 0)
                View.DisplayToastForNewAndOldUpdates(newUpdates, oldUpdates);
            else if (newUpdates > 0)
                View.DisplayToastForNewUpdates(newUpdates);
        }
    }
}
