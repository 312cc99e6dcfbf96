#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using StructureMap;

#endregion

/// <summary>
/// View which starts the update service and notifies the user.
/// </summary>
[Pluggable("Default")]
public class UpdateServiceStarterView : IUpdateServiceStarterView
{
    /// <summary>
    /// Resolved from the container in the constructor and never replaced.
    /// </summary>
    private readonly IUpdateServiceStarterPresenter m_presenter;
    private RemovingCacheDialog m_cacheRemovingView;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateServiceStarterView"/> class.
    /// </summary>
    public UpdateServiceStarterView()
    {
        // The presenter gets this view as its View right after it is resolved. Anything the
        // presenter does when View is assigned runs before the constructor returns.
        m_presenter = ObjectFactory.GetInstance<IUpdateServiceStarterPresenter>();
        m_presenter.View = this;
    }

    #region IUpdateServiceStarterView Members

    /// <summary>
    /// Notification to display.
    /// </summary>
    public void DisplayAnotherInstanceRunningMessage()
    {
        MessageBox.Show(Resources.AnotherInstanceRunning, Resources.GeneralTitle, MessageBoxButtons.OK);
    }

    /// <summary>
    /// Notify the user that the disabled state could not be changed.
    /// </summary>
    public void DisplayUnableToChangeDisabledStateMessage()
    {
        MessageBox.Show(Resources.UnableToChangeDisabled, Resources.GeneralTitle, MessageBoxButtons.OK);
    }

    /// <summary>
    /// Notify the user that the caching state could not be changed.
    /// </summary>
    public void DisplayUnableToChangeCacheStateMessage()
    {
        MessageBox.Show(Resources.UnableToChangeCache, Resources.GeneralTitle, MessageBoxButtons.OK);
    }

    /// <summary>
    /// Notify the user that there is an update to the Update Service.
    /// </summary>
    public void DisplayToastForUpdateServiceUpdate()
    {
        IToaster toaster = ObjectFactory.GetInstance<IToaster>();
        // Accepting the toast starts the updater executable with /updateUpdateServiceSilent.
        toaster.DisplayMessage(
            Resources.UpdateServiceUpdateToast,
            Resources.UpdateServiceUpdateToastDescription,
            Resources.UpdateToastButton,
            UpdateConstants.UpdateUpdaterExe,
            "/updateUpdateServiceSilent",
            3,
            Resources.Later);
    }

    /// <summary>
    /// Notify the user about both new and existing updates.
    /// </summary>
    /// <param name="numNewUpdates">The number of new updates.</param>
    /// <param name="numPreviousUpdates">The number of previous updates.</param>
    public void DisplayToastForNewAndOldUpdates(int numNewUpdates, int numPreviousUpdates)
    {
        // Only a count above one uses the text that shows both counts. Zero or one new update
        // falls through to the single-new text, which receives only numPreviousUpdates, so zero is
        // shown the same as one.
        if (numNewUpdates > 1)
        {
            DisplayToastForUpdate(
                string.Format(
                    Resources.UpdateToastWithOld,
                    numNewUpdates,
                    numPreviousUpdates));
        }
        else
        {
            DisplayToastForUpdate(
                string.Format(
                    Resources.UpdateToastWithOldOneNew,
                    numPreviousUpdates));
        }
    }

    /// <summary>
    /// Notify the user about new updates.
    /// </summary>
    /// <param name="numNewUpdates">The number of new updates.</param>
    public void DisplayToastForNewUpdates(int numNewUpdates)
    {
        // Exactly one new update uses fixed text with no count. Zero and any larger count go
        // through the formatted text.
        if (numNewUpdates == 1)
        {
            DisplayToastForUpdate(Resources.UpdateToastNewSingle);
        }
        else
        {
            DisplayToastForUpdate(
                string.Format(
                    Resources.UpdateToastNew,
                    numNewUpdates));
        }
    }

    /// <summary>
    /// Display the main window.
    /// </summary>
    /// <param name="viewType">The type of the view.</param>
    /// <param name="loadFromCache">if set to <c>true</c>, catalogs are loaded from the cache when possible.</param>
    public void RunMainWindow(Type viewType, bool loadFromCache)
    {
        IUpdateServiceView mainWindow = ObjectFactory.GetInstance<IUpdateServiceView>();
        var newView = viewType;

        // load catalogs from cache if possible, otherwise check for updates
        if (loadFromCache && !mainWindow.Presenter.LoadCachedCatalogs())
        {
            newView = typeof(ICheckingForUpdatesPageView);
        }

        // change the view
        mainWindow.Presenter.ChangePage(newView, false);

        // start the gui
        Application.Run((Form)mainWindow);
    }

    /// <summary>
    /// Start the update service
    /// </summary>
    /// <param name="commandLine">The command line object.</param>
    /// <param name="isPrimaryInstance">if set to <c>true</c>, no other update service holds the instance name.</param>
    public void StartUpdateService(ICommandLine commandLine, bool isPrimaryInstance)
    {
        m_presenter.StartUpdateService(commandLine, isPrimaryInstance);
    }

    /// <summary>
    /// Show the cache removing progress dialog
    /// </summary>
    public void ShowCacheRemovingDialog()
    {
        // Each call creates a new dialog and overwrites the field. Hide and SetProgress use
        // whichever dialog was created last and need Show to have been called first, because the
        // field starts out null.
        m_cacheRemovingView = new RemovingCacheDialog();
        m_cacheRemovingView.Show();
    }

    /// <summary>
    /// Hide the cache removing progress dialog
    /// </summary>
    public void HideCacheRemovingDialog()
    {
        // Disposing closes the dialog, but the field still points to it. Call Show again before
        // setting progress.
        m_cacheRemovingView.Dispose();
    }

    /// <summary>
    /// Change the progress percentage for cache removal percentage
    /// </summary>
    /// <param name="percentage">The percentage.</param>
    /// <param name="max">The maximum percentage.</param>
    public void SetCacheRemovingDialogProgress(int percentage, int max)
    {
        m_cacheRemovingView.SetProgress(percentage, max);
    }

    /// <summary>
    /// Notifies the user of an unknown error.
    /// </summary>
    public void DisplayUnknownErrorMessage()
    {
        UpdateUiLauncher.ShowUnknownErrorMessage();
    }
    #endregion

    /// <summary>
    /// Method which notifies user when new install is found to be configured.
    /// </summary>
    public void ToastNewInstallMessage()
    {
        IToaster toaster = ObjectFactory.GetInstance<IToaster>();
        // Both buttons start the service executable with /newInstallConfigure, passing 1 for Yes
        // and 0 for No. The answer reaches a new process and is not returned here.
        toaster.DisplayMessage(
            Resources.NewInstallToastTitle, 
            Resources.NewInstallToastBody,
            Resources.Yes,
            UpdateConstants.UpdateServiceExe, 
            "/newInstallConfigure 1",
            Resources.No,
            UpdateConstants.UpdateServiceExe,
            "/newInstallConfigure 0");
    }

    /// <summary>
    /// Method prompts user when new install found to be configured will cause the modal dialog.
    /// </summary>
    /// <returns>Returns true when the user wants to configure and false when the user does not.</returns>
    public bool DisplayNewInstallMessage()
    {
        // This is the modal version of the new-install toast. Yes is the default button, and any
        // result other than Yes counts as declining.
        DialogResult choice = MessageBox.Show(
            Resources.NewInstallToastBody,
            Resources.UpdateServiceDialogTitle,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button1);

        return choice == DialogResult.Yes;
    }

    /// <summary>
    /// Method displays cached directories that could not be removed.
    /// </summary>
    /// <param name="cachedDirectoriesBeingUsed">The list of cached directories that could not be removed.</param>
    public void DisplayFailedCacheRemovalWarningMessage(List<string> cachedDirectoriesBeingUsed)
    {
        // The header is followed by one line per directory. An empty list shows the header alone.
        var failureMessage = new System.Text.StringBuilder(Resources.CachedDirectoriesFailedRemoval);
        foreach (string directory in cachedDirectoriesBeingUsed)
        {
            failureMessage.AppendFormat("\n{0}", directory);
        }

        MessageBox.Show(
            failureMessage.ToString(),
            Resources.GeneralTitle,
            MessageBoxButtons.OK);
    }

    /// <summary>
    /// Method displays the toast when there are new updates and uses the passed in message.
    /// </summary>
    /// <param name="message">The message to use in the toast.</param>
    private static void DisplayToastForUpdate(string message)
    {
        IToaster toaster = ObjectFactory.GetInstance<IToaster>();
        // The details button starts the service executable with "/page display".
        toaster.DisplayMessage(
            Resources.UpdateToastTitle,
            message,
            Resources.DetailsToastButton,
            UpdateConstants.UpdateServiceExe,
            "/page display",
            3,
            Resources.Later);
    }

    /// <summary>
    /// Method notifies user that new update install configuration was successful.
    /// </summary>
    public void DisplayNewConfigureSuccessMessage()
    {
        MessageBox.Show(Resources.NewInstallConfigureSuccess, Resources.UpdateServiceDialogTitle);
    }
}
