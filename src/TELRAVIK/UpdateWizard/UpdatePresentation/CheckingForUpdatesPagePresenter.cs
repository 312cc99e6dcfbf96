/*
 * Runs the catalog check on a background worker so the page stays responsive, then, in the
 * completion handler, either hands the error to the main presenter or stores the found updates on
 * it and switches to the list page or the no-updates page.
 */
using System.Collections.Generic;
using System.ComponentModel;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Checks for updates off the UI thread, then shows the list, the no-updates page or the error.
    /// </summary>
    [Pluggable("Default")]
    public class CheckingForUpdatesPagePresenter : UpdateServicePagePresenterBase, ICheckingForUpdatesPagePresenter
    {
        private readonly IUpdateServicePresenter m_mainPresenter;
        private readonly UpdateEngine.UpdateEngine m_engine;

        public CheckingForUpdatesPagePresenter(IUpdateServicePresenter mainPresenter, UpdateEngine.UpdateEngine engine)
        {
            m_mainPresenter = mainPresenter;
            m_engine = engine;
        }

        public ICheckingForUpdatesPageView View { get; set; }

        public override void Display()
        {
            var worker = new BackgroundWorker();
            // Runs on a pool thread; the returned list travels to CheckCompleted through e.Result.
            worker.DoWork += delegate(object sender, DoWorkEventArgs e) { e.Result = m_engine.CheckForUpdates(); };
            worker.RunWorkerCompleted += CheckCompleted;
            worker.RunWorkerAsync();
        }

        private void CheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception from the download or the catalog parse arrives here; return before
            // touching e.Result, which rethrows when Error is set.
            if (e.Error != null)
            {
                m_mainPresenter.ShowError(ErrorType.CheckingForUpdatesError);
                return;
            }
            m_mainPresenter.Updates = (List<UpdateBase>)e.Result;
            m_mainPresenter.ChangePage(m_mainPresenter.Updates.Count > 0
                ? typeof(IListOfUpdatesPageView)
                : typeof(INoUpdatesAvailablePageView), false);
        }
    }
}
