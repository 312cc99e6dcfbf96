/*
 * Runs all three stages for the chosen updates in one background worker: downloads with byte
 * progress and a time estimate, uncompresses with per-file progress, then installs each and
 * collects a success flag per update. Every view call is posted through ReportProgress so it runs
 * on the worker's event thread, and m_stageError records which stage is running so the completion
 * handler can show the matching error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Downloads, uncompresses and installs the chosen updates off the UI thread, showing the
    /// progress on the page, then shows the final page, or the error of the stage that failed.
    /// </summary>
    [Pluggable("Default")]
    public class DownloadingPagePresenter : UpdateServicePagePresenterBase, IDownloadingPagePresenter
    {
        /// <summary>
        /// How long the download runs before the time left is estimated.
        /// </summary>
        private static readonly TimeSpan EstimateAfter = TimeSpan.FromSeconds(1);

        private readonly IUpdateServicePresenter m_mainPresenter;
        private readonly UpdateEngine.UpdateEngine m_engine;
        /// <summary>
        /// Written on the worker thread and read in WorkCompleted after the worker ends; it stays
        /// DownloadError through uncompressing.
        /// </summary>
        private ErrorType m_stageError;

        public DownloadingPagePresenter(IUpdateServicePresenter mainPresenter, UpdateEngine.UpdateEngine engine)
        {
            m_mainPresenter = mainPresenter;
            m_engine = engine;
        }

        public IDownloadingPageView View { get; set; }

        public override void Display()
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            List<UpdateBase> updates = m_mainPresenter.UpdatesToInstall;
            worker.DoWork += delegate(object sender, DoWorkEventArgs e) { e.Result = Run(worker, updates); };
            // Each progress report carries a view call as its state; this handler just runs it.
            worker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e) { ((Action)e.UserState)(); };
            worker.RunWorkerCompleted += WorkCompleted;
            worker.RunWorkerAsync();
        }

        private List<KeyValuePair<UpdateBase, bool>> Run(BackgroundWorker worker, List<UpdateBase> updates)
        {
            // ReportProgress returns without waiting, so every value the posted delegate reads is
            // first copied into a local.
            Action<Action> onPage = delegate(Action call) { worker.ReportProgress(0, call); };

            m_stageError = ErrorType.DownloadError;
            ulong totalBytes = 0;
            foreach (UpdateBase update in updates)
                totalBytes += update.Downloaded ? 0 : update.Size;
            ulong bytesBefore = 0;
            Stopwatch clock = Stopwatch.StartNew();
            onPage(() => View.SetTotalProgress((int)totalBytes, 0));
            for (int i = 0; i < updates.Count; i++)
            {
                // Copy of the loop counter: the shared i may have moved on before the posted call
                // runs.
                int filesDownloaded = i;
                string fileName = Path.GetFileName(updates[i].Package);
                ulong fileBytes = 0;
                m_engine.Download(updates[i], delegate(ulong done, ulong total)
                {
                    fileBytes = done;
                    // Clamped because the server's length may exceed the catalog size the total
                    // was built from.
                    ulong overall = Math.Min(bytesBefore + done, totalBytes);
                    TimeSpan elapsed = clock.Elapsed;
                    onPage(delegate
                    {
                        View.SetTotalProgress((int)totalBytes, (int)overall);
                        View.SetCurrentProgress((int)total, (int)done);
                        // Estimate = elapsed × remaining / done; e.g. 25 of 100 MB after 10 s
                        // gives 10 × 75 / 25 = 30 s left. Skipped in the first second and while
                        // nothing has arrived, which also avoids dividing by zero.
                        if (elapsed < EstimateAfter || overall == 0)
                            View.SetOverallLabelDownloading(filesDownloaded, updates.Count);
                        else
                            View.SetOverallLabelDownloading(filesDownloaded, updates.Count,
                                TimeSpan.FromTicks((long)(elapsed.Ticks * ((double)(totalBytes - overall) / overall))));
                        View.SetCurrentLabelDownloading(fileName, done, total);
                    });
                });
                // fileBytes holds the last reported count, or 0 when the package was already
                // cached and Download reported nothing.
                bytesBefore += fileBytes;
            }

            onPage(() => View.SetOverallLabelUncompressing());
            foreach (UpdateBase update in updates)
            {
                m_engine.Uncompress(update, delegate(int done, int count)
                {
                    onPage(delegate
                    {
                        View.SetCurrentProgress(count, done);
                        View.SetCurrentLabelUncompressing(done, count);
                    });
                });
            }

            m_stageError = ErrorType.InstallError;
            onPage(() => View.SetCurrentProgressContinuous());
            var results = new List<KeyValuePair<UpdateBase, bool>>();
            foreach (UpdateBase update in updates)
                results.Add(new KeyValuePair<UpdateBase, bool>(update, m_engine.Install(update)));
            return results;
        }

        private void WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                m_mainPresenter.ShowError(m_stageError);
                return;
            }
            m_mainPresenter.InstallResults = (List<KeyValuePair<UpdateBase, bool>>)e.Result;
            m_mainPresenter.ChangePage(typeof(IFinalDialogPageView), false);
        }
    }
}
