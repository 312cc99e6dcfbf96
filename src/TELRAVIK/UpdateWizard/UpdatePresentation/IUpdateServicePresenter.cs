using System;
using System.Collections.Generic;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of the main window; its pages share it and the updates it holds.
    /// </summary>
    [PluginFamily("Default", IsSingleton = true)]
    public interface IUpdateServicePresenter
    {
        IUpdateServiceView View { get; set; }

        /// <summary>
        /// The updates the list page shows.
        /// </summary>
        List<UpdateBase> Updates { get; set; }

        /// <summary>
        /// The updates the user chose to install.
        /// </summary>
        List<UpdateBase> UpdatesToInstall { get; }

        /// <summary>
        /// Each installed update with whether it installed.
        /// </summary>
        List<KeyValuePair<UpdateBase, bool>> InstallResults { get; set; }

        /// <summary>
        /// The error the error page shows.
        /// </summary>
        ErrorType Error { get; }

        /// <summary>
        /// Takes the updates from the cached catalog.
        /// </summary>
        /// <returns>false when there is no cached catalog.</returns>
        bool LoadCachedCatalogs();

        /// <summary>
        /// Shows a new page of the view type.
        /// </summary>
        /// <param name="viewType">The page's view interface.</param>
        /// <param name="keepForBack">Whether Back returns to the page shown now.</param>
        void ChangePage(Type viewType, bool keepForBack);

        /// <summary>
        /// Shows the error page with the error.
        /// </summary>
        void ShowError(ErrorType error);

        void CheckForUpdatesPressed();

        void SelectAllPressed();

        void SelectNonePressed();

        void DisplayOptionsDialog();

        void DisplayPrivacyPolicy();

        void CancelPressed();

        void InstallPressed();

        void FinishPressed();

        void BackPressed();

        void HelpPressed();

        void SaveUpdatesPressed();
    }
}
