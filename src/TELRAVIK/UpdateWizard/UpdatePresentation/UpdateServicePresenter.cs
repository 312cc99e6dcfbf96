/*
 * Keeps the state the main window's pages share and moves the window between pages. ChangePage
 * resolves a page view by its interface through ObjectFactory, may keep the current page as the
 * single Back target, shows it with its buttons and only then lets it fill itself. Because the
 * presenter family is a singleton, the page presenters all read Updates, UpdatesToInstall,
 * InstallResults and Error on this one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Moves the main window from page to page and answers its buttons.
    /// </summary>
    [Pluggable("Default")]
    public class UpdateServicePresenter : IUpdateServicePresenter
    {
        private readonly UpdateEngine.UpdateEngine m_engine;
        private IPageView m_currentPage;
        /// <summary>
        /// One slot: a later kept page replaces it, and Back never clears it.
        /// </summary>
        private IPageView m_backPage;

        public UpdateServicePresenter(UpdateEngine.UpdateEngine engine)
        {
            m_engine = engine;
            // The lists start empty, so a page can read them before any check has run.
            Updates = new List<UpdateBase>();
            UpdatesToInstall = new List<UpdateBase>();
            InstallResults = new List<KeyValuePair<UpdateBase, bool>>();
        }

        public IUpdateServiceView View { get; set; }

        public List<UpdateBase> Updates { get; set; }

        public List<UpdateBase> UpdatesToInstall { get; private set; }

        public List<KeyValuePair<UpdateBase, bool>> InstallResults { get; set; }

        public ErrorType Error { get; private set; }

        public bool LoadCachedCatalogs()
        {
            List<UpdateBase> updates = m_engine.LoadCachedCatalog();
            // A null catalog leaves the current Updates as they were.
            if (updates != null)
                Updates = updates;
            return updates != null;
        }

        public void ChangePage(Type viewType, bool keepForBack)
        {
            var page = (IPageView)ObjectFactory.GetInstance(viewType);
            // The back page must be taken before ShowPage overwrites the current page.
            if (keepForBack)
                m_backPage = m_currentPage;
            // The page is current and its buttons set before Display fills it.
            ShowPage(page);
            page.Display();
        }

        public void ShowError(ErrorType error)
        {
            // Set before the page change, so the error page finds it when Display runs;
            // keepForBack false leaves the earlier Back target in place.
            Error = error;
            ChangePage(typeof(IErrorPageView), false);
        }

        public void CheckForUpdatesPressed()
        {
            ChangePage(typeof(ICheckingForUpdatesPageView), true);
        }

        public void SelectAllPressed()
        {
            // Reached only from the list page, the one page whose buttons include Select All and
            // Select None, so the cast holds.
            ListPage.SelectAll();
        }

        public void SelectNonePressed()
        {
            ListPage.SelectNone();
        }

        public void DisplayOptionsDialog()
        {
            View.DisplayOptionsDialog();
        }

        public void DisplayPrivacyPolicy()
        {
            View.DisplayPrivacyPolicy();
        }

        public void CancelPressed()
        {
            View.Close();
        }

        /// <summary>
        /// Asks the user to confirm the warnings of the checked updates, then downloads and
        /// installs them.
        /// </summary>
        public void InstallPressed()
        {
            List<UpdateBase> checkedUpdates = ListPage.GetCheckedUpdates().ToList();
            List<WarningMessage> warnings = checkedUpdates.SelectMany(update => update.WarningMessages).ToList();
            // Warnings of all checked updates go in one dialog, e.g. 1 and 2 warnings make 3; with
            // none the dialog is skipped, and a refusal changes nothing.
            if (warnings.Count > 0 && !ListPage.DisplayWarningMessages(warnings))
                return;
            UpdatesToInstall = checkedUpdates;
            ChangePage(typeof(IDownloadingPageView), true);
        }

        public void FinishPressed()
        {
            View.Close();
        }

        /// <summary>
        /// Shows again the page left by the last page change that kept it.
        /// </summary>
        public void BackPressed()
        {
            // The kept page is shown again without Display, so its checked items stay as they
            // were.
            if (m_backPage != null)
                ShowPage(m_backPage);
        }

        public void HelpPressed()
        {
            View.DisplayHelp(null);
        }

        public void SaveUpdatesPressed()
        {
            ListPage.SaveUpdateList(ListPage.GetCheckedUpdates().ToList());
        }

        private IListOfUpdatesPageView ListPage
        {
            get { return (IListOfUpdatesPageView)m_currentPage; }
        }

        private void ShowPage(IPageView page)
        {
            m_currentPage = page;
            View.DisplayPage(page);
            View.EnableUIElements(GetUIElements(page));
        }

        private UIElements GetUIElements(IPageView page)
        {
            // A page not listed here, such as the checking or downloading page, gets Cancel only;
            // the error page offers Back only while a back page exists.
            if (page is IListOfUpdatesPageView)
                return UIElements.Install | UIElements.StatusLabel | UIElements.Cancel | UIElements.UpdateOptions
                    | UIElements.ExportUpdateList | UIElements.CheckForUpdates | UIElements.SelectAll | UIElements.SelectNone;
            if (page is INoUpdatesAvailablePageView)
                return UIElements.Cancel | UIElements.UpdateOptions | UIElements.CheckForUpdates;
            if (page is IErrorPageView)
                return UIElements.Cancel | UIElements.UpdateOptions | UIElements.CheckForUpdates
                    | (m_backPage != null ? UIElements.Back : UIElements.None);
            if (page is IFinalDialogPageView)
                return UIElements.Finish;
            return UIElements.Cancel;
        }
    }
}
