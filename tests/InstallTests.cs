/*
 * Runs the install flow through the main window and the engine: download, uncompress, install, the
 * installed list and the package cache. Window tests reuse CheckForUpdatesTests.CheckInWindow to
 * reach the list page. They answer the pre-install warning box through AnswerMessageBoxes, then
 * pump messages until the page the stage leads to appears. InstalledList reads installed.txt,
 * where each successful install adds one name and version line.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using Xunit;
using Engine = TELRAVIK.UpdateWizard.UpdateEngine.UpdateEngine;

namespace UpdateService.Tests
{
    public class InstallTests
    {
        private static string InstalledList
        {
            get { return File.ReadAllText(Path.Combine(UpdateConstants.MachineDataPath, "installed.txt")); }
        }

        [Fact]
        public void TheCheckedUpdatesAreDownloadedInstalledAndReported()
        {
            using (new TestEnvironment())
            using (MessageBoxAnswerer answerer = TestEnvironment.AnswerMessageBoxes(DialogResult.OK))
            {
                UpdateServiceForm window = CheckForUpdatesTests.CheckInWindow<ListOfUpdatesPage>();
                IUpdateServicePresenter presenter = ((IUpdateServiceView)window).Presenter;

                presenter.InstallPressed();
                // Install first shows the checked updates' warnings in one message box, and
                // answering OK lets the install go on.
                Assert.Contains("* Close all programs that use DAQ devices", answerer.Texts.Single());
                TestEnvironment.PumpUntil(() => window.Controls.OfType<FinalDialogPage>().Any());

                // Results keep the listed order. The report generator entry is reported as not
                // installed and is absent from installed.txt.
                Assert.Equal(new[] { "TELRAVIK DAQ Driver:True", "TELRAVIK Measurement Studio:True", "TELRAVIK Report Generator:False" },
                    presenter.InstallResults.Select(r => r.Key.Name + ":" + r.Value).ToArray());
                Assert.Equal("Update Status", TestEnvironment.Find<Label>(window, "successHeaderLabel").Text);
                Assert.Equal("TELRAVIK DAQ Driver 19.5.0\nTELRAVIK Measurement Studio 2.1.0\n", InstalledList);
                Assert.True(TestEnvironment.Find<Button>(window, "finishButton").Visible);
            }
        }

        [Fact]
        public void TheDownloadingPageShowsByteCountsAboveTheBarsFirstMaximum()
        {
            using (new TestEnvironment())
            using (var page = (DownloadingPage)ObjectFactory.GetInstance<IDownloadingPageView>())
            {
                // The first argument sets a bar's maximum and the second its value, as the
                // expected text shows. 163120 exceeds a ProgressBar's default maximum of 100, so
                // the maximum must be raised before the value, or WinForms rejects the value.
                page.SetTotalProgress(163120, 16384);
                page.SetCurrentProgress(71858, 71858);

                Assert.Equal(new[] { "16384/163120", "71858/71858" },
                    TestEnvironment.AllControls(page).OfType<ProgressBar>().Select(b => b.Value + "/" + b.Maximum).ToArray());
            }
        }

        [Fact]
        public void DecliningTheWarningsStaysOnTheList()
        {
            using (new TestEnvironment())
            using (TestEnvironment.AnswerMessageBoxes(DialogResult.Cancel))
            {
                UpdateServiceForm window = CheckForUpdatesTests.CheckInWindow<ListOfUpdatesPage>();
                ListOfUpdatesPage list = CheckForUpdatesTests.Page<ListOfUpdatesPage>(window);

                ((IUpdateServiceView)window).Presenter.InstallPressed();

                // The same list page instance stays on screen, and nothing is queued for install.
                Assert.Same(list, CheckForUpdatesTests.Page<ListOfUpdatesPage>(window));
                Assert.Empty(((IUpdateServiceView)window).Presenter.UpdatesToInstall);
            }
        }

        [Fact]
        public void TheCacheKeepsPackagesForTheNextListOnlyWhileCachingIsOn()
        {
            using (new TestEnvironment())
            {
                var engine = ObjectFactory.GetInstance<Engine>();
                Dictionary<string, UpdateBase> updates = engine.CheckForUpdates().ToDictionary(u => u.Name);
                foreach (string name in new[] { "TELRAVIK Report Generator", "TELRAVIK Measurement Studio" })
                {
                    // Caching is on only while the report generator is processed, so only its
                    // package may stay in the cache.
                    UpdateConstants.InstallerCacheEnabled = name == "TELRAVIK Report Generator";
                    // Progress callbacks are ignored here.
                    engine.Download(updates[name], delegate { });
                    engine.Uncompress(updates[name], delegate { });
                    engine.Install(updates[name]);
                }

                Dictionary<string, UpdateBase> next = engine.CheckForUpdates().ToDictionary(u => u.Name);
                // The next check still offers the report generator, now marked as downloaded and
                // not installed, while the installed studio update is no longer offered.
                Assert.True(next["TELRAVIK Report Generator"].Downloaded);
                Assert.False(engine.IsInstalled(next["TELRAVIK Report Generator"]));
                Assert.False(next.ContainsKey("TELRAVIK Measurement Studio"));
                // The cache folder holds a single directory, named after the kept package and its
                // version.
                Assert.Equal(new[] { "report-generator-4.0.1" },
                    Directory.GetDirectories(Path.Combine(UpdateConstants.MachineDataPath, "Cache")).Select(Path.GetFileName).ToArray());
            }
        }

        [Fact]
        public void AFailedStageShowsItsErrorAndBackReturnsToTheList()
        {
            using (var environment = new TestEnvironment())
            using (TestEnvironment.AnswerMessageBoxes(DialogResult.OK))
            {
                // Without the studio package on the server, the download stage fails and the
                // window shows the download error.
                File.Delete(Path.Combine(environment.ServerPath, "packages/measurement-studio-2.1.zip"));
                UpdateServiceForm window = CheckForUpdatesTests.CheckInWindow<ListOfUpdatesPage>();
                IUpdateServicePresenter presenter = ((IUpdateServiceView)window).Presenter;
                ListOfUpdatesPage list = CheckForUpdatesTests.Page<ListOfUpdatesPage>(window);

                presenter.InstallPressed();
                TestEnvironment.PumpUntil(() => window.Controls.OfType<ErrorPage>().Any());
                Assert.Equal(ErrorType.DownloadError, presenter.Error);

                // Back returns to the list page instance that was shown before the install.
                presenter.BackPressed();
                TestEnvironment.PumpUntil(() => window.Controls.OfType<ListOfUpdatesPage>().Any());
                Assert.Same(list, CheckForUpdatesTests.Page<ListOfUpdatesPage>(window));

                // The checks on the reused list are cleared and reselected, and the installer path
                // is pointed at a file that does not exist.
                list.SelectNone();
                UpdateConstants.InstallerExe = Path.Combine(environment.Root, "no-installer");
                presenter.SelectAllPressed();
                // The package is restored from the stub server copy, so the download succeeds and
                // the run fails at the install stage instead.
                File.Copy(Path.Combine(TestEnvironment.StubsPath, "update-server/packages/measurement-studio-2.1.zip"),
                    Path.Combine(environment.ServerPath, "packages/measurement-studio-2.1.zip"));
                presenter.InstallPressed();
                TestEnvironment.PumpUntil(() => window.Controls.OfType<ErrorPage>().Any());
                Assert.Equal(ErrorType.InstallError, presenter.Error);
            }
        }
    }
}
