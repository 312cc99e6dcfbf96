/*
 * Fills the final page from the install results the main presenter holds: one history entry per
 * update with its success flag, then one failure message if any install failed.
 */
using System.Collections.Generic;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Lists each installed update with its result.
    /// </summary>
    [Pluggable("Default")]
    public class FinalDialogPagePresenter : UpdateServicePagePresenterBase, IFinalDialogPagePresenter
    {
        private readonly IUpdateServicePresenter m_mainPresenter;

        public FinalDialogPagePresenter(IUpdateServicePresenter mainPresenter)
        {
            m_mainPresenter = mainPresenter;
        }

        public IFinalDialogPageView View { get; set; }

        public override void Display()
        {
            // Clearing first keeps a repeated Display from listing entries twice.
            View.Clear();
            bool anyFailed = false;
            foreach (KeyValuePair<UpdateBase, bool> result in m_mainPresenter.InstallResults)
            {
                View.AddHistoryEntry(result.Key.Name, result.Value);
                anyFailed |= !result.Value;
            }
            // Shown once after the list, however many installs failed.
            if (anyFailed)
                View.DisplayItemFailedMessage();
        }
    }
}
