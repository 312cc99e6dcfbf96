/*
 * Declares the main window that the main presenter drives: it shows one page at a time, enables
 * the buttons that fit that page, and opens the help, options and privacy dialogs.
 */
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The main window, which shows one page at a time.
    /// </summary>
    [PluginFamily("Default")]
    public interface IUpdateServiceView
    {
        IUpdateServicePresenter Presenter { get; }

        void Close();

        void HideUpdateService();

        void ShowUpdateService();

        void DisplayPrivacyPolicy();

        void DisplayPage(IPageView pageView);

        void EnableUIElements(UIElements elements);

        void SetStatusLabel(int selectedItemCount, ulong selectedItemSize);

        /// <summary>
        /// The main presenter passes null here.
        /// </summary>
        void DisplayHelp(string url);

        void DisplayOptionsDialog();
    }
}
