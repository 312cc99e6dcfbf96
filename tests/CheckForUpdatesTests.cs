/*
 * Checks the main window's check-and-list flow, the engine's catalog filtering and caching, link
 * launching, and the error and help paths. CheckInWindow and Page are shared with InstallTests.
 * CheckInWindow resolves the window from the container, moves its presenter to the checking page,
 * shows it and pumps messages until the page the check leads to appears. Page returns the single
 * control of a type on a form. Settings such as the update selection and the installed list are
 * written before the check starts, so the check sees them.
 */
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
    public class CheckForUpdatesTests
    {
        /// <summary>
        /// Opens the main window on the checking page and waits for the page the check leads to.
        /// </summary>
        internal static UpdateServiceForm CheckInWindow<TPage>() where TPage : Control
        {
            // The presenter is switched to the checking page before Show. The check then runs
            // while PumpUntil processes window messages, and the wait ends once a TPage control is
            // among the form's direct children.
            var window = (UpdateServiceForm)ObjectFactory.GetInstance<IUpdateServiceView>();
            ((IUpdateServiceView)window).Presenter.ChangePage(typeof(ICheckingForUpdatesPageView), false);
            window.Show();
            TestEnvironment.PumpUntil(() => window.Controls.OfType<TPage>().Any());
            return window;
        }

        internal static T Page<T>(Form window)
        {
            // Single throws when the form holds none or several controls of T, so every caller
            // also asserts that exactly one such page is shown.
            return window.Controls.OfType<T>().Single();
        }

        [Fact]
        public void TheMainWindowChecksAndListsTheUpdatesThatApply()
        {
            using (new TestEnvironment())
            {
                var window = (UpdateServiceForm)ObjectFactory.GetInstance<IUpdateServiceView>();
                // The window and the container hand out the same presenter instance, so presenter
                // calls made through either act on this window.
                Assert.Same(ObjectFactory.GetInstance<IUpdateServicePresenter>(), ((IUpdateServiceView)window).Presenter);
                ((IUpdateServiceView)window).Presenter.ChangePage(typeof(ICheckingForUpdatesPageView), false);
                // The checking page is in place straight after ChangePage, before any message is
                // pumped; the list page appears only once the check finishes.
                Assert.Single(window.Controls.OfType<CheckingForUpdatesPage>());
                TestEnvironment.PumpUntil(() => window.Controls.OfType<ListOfUpdatesPage>().Any());

                ListOfUpdatesPage list = Page<ListOfUpdatesPage>(window);
                // Three updates start checked, and the status label sums their download sizes in
                // kilobytes.
                Assert.Equal(new[] { "TELRAVIK DAQ Driver", "TELRAVIK Measurement Studio", "TELRAVIK Report Generator" },
                    list.GetCheckedUpdates().Select(u => u.Name).ToArray());
                Assert.Equal("3 items selected (357.6 KB)", TestEnvironment.Find<Label>(window, "selectedItemStatusLabel").Text);
                Assert.True(TestEnvironment.Find<Button>(window, "installButton").Enabled);
            }
        }

        [Fact]
        public void AnUpdateWithoutItsServiceAgreementIsListedAsExpiredUncheckedAndWarned()
        {
            using (new TestEnvironment())
            {
                ListOfUpdatesPage list = Page<ListOfUpdatesPage>(CheckInWindow<ListOfUpdatesPage>());
                var sections = list.Controls[0].Controls.Cast<ListSectionControl>().ToList();
                // The third section's first entry is the toolkit update that has no service
                // agreement.
                var vision = (UpdateControl)sections[2].GetContentControls()[0];

                Assert.Equal("TELRAVIK Vision Toolkit", vision.GetPendingUpdate().Name);
                // The entry is both unchecked and locked, so it cannot be picked for install, and
                // its single warning gives the reason.
                Assert.False(vision.GetChecked());
                Assert.False(vision.IsCheckboxEnabled());
                Assert.Equal("This update requires an active service agreement, and none was found for this product.",
                    vision.GetPendingUpdate().WarningMessages.Single().Text);
                // Four sections are built for this catalog, and only the last one is hidden.
                Assert.Equal(new[] { true, true, true, false }, sections.Select(s => s.Visible).ToArray());
            }
        }

        [Fact]
        public void SelectNoneAndSelectAllFollowTheEnabledUpdatesAndTheStatusLabel()
        {
            using (new TestEnvironment())
            {
                UpdateServiceForm window = CheckInWindow<ListOfUpdatesPage>();
                IUpdateServicePresenter presenter = ((IUpdateServiceView)window).Presenter;
                var status = TestEnvironment.Find<Label>(window, "selectedItemStatusLabel");

                // Clearing the selection also disables install, since nothing is left to install.
                presenter.SelectNonePressed();
                Assert.Equal("No items selected", status.Text);
                Assert.False(TestEnvironment.Find<Button>(window, "installButton").Enabled);

                presenter.SelectAllPressed();
                // Select all checks four updates, one more than the default three. The label grows
                // from 357.6 KB to 437.2 KB, so the added entry accounts for about 79.6 KB.
                Assert.Equal(4, Page<ListOfUpdatesPage>(window).GetCheckedUpdates().Count());
                Assert.Equal("4 items selected (437.2 KB)", status.Text);
            }
        }

        [Fact]
        public void LinksReachTheUrlLauncherWithTheirUrls()
        {
            using (new TestEnvironment())
            {
                var launcher = new RecordingUrlLauncher();
                // The recording launcher replaces IUrlLauncher before the window is resolved. The
                // two clicks and the privacy call then record their URLs in order instead of
                // opening them.
                ObjectFactory.Inject<IUrlLauncher>(launcher);
                UpdateServiceForm window = CheckInWindow<ListOfUpdatesPage>();
                // Only visible links are kept. The first click hits an update's extended-info
                // link, the second the restart explanation inside a warning on this form.
                var links = window.Controls.Find("moreInfoLink", true).Cast<LinkLabel>().Where(l => l.Visible).ToList();

                TestEnvironment.Click(links.First(l => l.Parent is FlowLayoutPanel && l.Parent.Name == "extendedInfoPanel"));
                TestEnvironment.Click(links.First(l => l.FindForm() == window && l.Parent.Name == "warningFlowPanel"
                    && l.Text == "Why must the computer restart?"));
                ((IUpdateServiceView)window).Presenter.DisplayPrivacyPolicy();

                Assert.Equal(new[]
                {
                    "https://vendor.example/updates/daq-driver-19.5",
                    "https://vendor.example/updates/daq-driver-19.5/restart",
                    "https://vendor.example/privacy"
                }, launcher.Urls.ToArray());
            }
        }

        [Fact]
        public void TheUrlLauncherHandsTheUrlToXdgOpen()
        {
            using (var environment = new TestEnvironment())
            {
                string bin = Path.Combine(environment.Root, "bin"), received = Path.Combine(environment.Root, "url.txt");
                Directory.CreateDirectory(bin);
                // The stub shell script writes its first argument to a .part file and then renames
                // it, so the polling test never reads a half-written file.
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + received + ".part\" && mv \"" + received + ".part\" \"" + received + "\"\n");
                TestEnvironment.Run("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"");
                string path = System.Environment.GetEnvironmentVariable("PATH");
                // The stub folder goes first on PATH so it is found ahead of any real xdg-open.
                // The finally block restores the old PATH even when the wait fails.
                System.Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                try
                {
                    ObjectFactory.GetInstance<IUrlLauncher>().LaunchUrl("https://vendor.example/privacy?a=1&b=2");
                    TestEnvironment.PumpUntil(() => File.Exists(received));
                }
                finally
                {
                    System.Environment.SetEnvironmentVariable("PATH", path);
                }

                // The query string with its ampersand must arrive intact as one argument; the
                // trailing newline comes from echo.
                Assert.Equal("https://vendor.example/privacy?a=1&b=2\n", File.ReadAllText(received));
            }
        }

        [Fact]
        public void TheCriticalSelectionAndInstalledUpdatesAreLeftOut()
        {
            using (new TestEnvironment())
            {
                // Selecting only critical updates and marking the driver as installed leaves just
                // the toolkit update in the engine's result.
                new UpdateConfig().UpdateSelection = OptionsUpdateSelection.CRITICAL;
                Directory.CreateDirectory(UpdateConstants.MachineDataPath);
                // Each installed.txt line holds a name followed by its version.
                File.WriteAllText(Path.Combine(UpdateConstants.MachineDataPath, "installed.txt"), "TELRAVIK DAQ Driver 19.5.0\n");

                var updates = ObjectFactory.GetInstance<Engine>().CheckForUpdates();

                Assert.Equal(new[] { "TELRAVIK Vision Toolkit" }, updates.Select(u => u.Name).ToArray());
            }
        }

        [Fact]
        public void PageDisplayListsTheCachedCatalogWithInstalledUpdatesCollapsed()
        {
            using (new TestEnvironment())
            {
                var presenter = ObjectFactory.GetInstance<IUpdateServicePresenter>();
                // No check has run yet, so there is no cached catalog to load.
                Assert.False(presenter.LoadCachedCatalogs());

                var engine = ObjectFactory.GetInstance<Engine>();
                // The check caches the catalog. LoadCachedCatalogs later reads that cache together
                // with the installed list written after it.
                engine.CheckForUpdates();
                Directory.CreateDirectory(UpdateConstants.MachineDataPath);
                File.WriteAllText(Path.Combine(UpdateConstants.MachineDataPath, "installed.txt"), "TELRAVIK DAQ Driver 19.5.0\n");
                var window = (UpdateServiceForm)ObjectFactory.GetInstance<IUpdateServiceView>();
                Assert.True(presenter.LoadCachedCatalogs());
                presenter.ChangePage(typeof(IListOfUpdatesPageView), false);

                var items = Page<ListOfUpdatesPage>(window).Controls[0].Controls.Cast<ListSectionControl>()
                    .SelectMany(s => s.GetContentControls().Cast<UpdateControl>()).ToList();
                // All five cached entries are listed; the installed driver is kept but collapsed
                // rather than removed.
                Assert.Equal(5, items.Count);
                Assert.Equal(new[] { "TELRAVIK DAQ Driver" },
                    items.Where(i => i.GetIsCollapsed()).Select(i => i.GetPendingUpdate().Name).ToArray());
            }
        }

        [Fact]
        public void AMissingCatalogShowsTheCheckingErrorAndCheckForUpdatesTriesAgain()
        {
            using (var environment = new TestEnvironment())
            {
                // With the catalog moved off the server folder, the check fails and the window
                // lands on the error page showing the checking error.
                File.Move(Path.Combine(environment.ServerPath, "catalog.xml"), Path.Combine(environment.Root, "catalog.xml"));
                UpdateServiceForm window = CheckInWindow<ErrorPage>();
                IUpdateServicePresenter presenter = ((IUpdateServiceView)window).Presenter;
                Assert.Equal(ErrorType.CheckingForUpdatesError, presenter.Error);
                Assert.Equal("Unable to check for updates", TestEnvironment.Find<Label>(window, "errorTitleLabel").Text);
                Assert.True(TestEnvironment.Find<Button>(window, "checkForUpdatesButton").Visible);

                // After the catalog is restored, pressing check-for-updates reruns the check on
                // the same window, which now reaches the list page.
                File.Move(Path.Combine(environment.Root, "catalog.xml"), Path.Combine(environment.ServerPath, "catalog.xml"));
                presenter.CheckForUpdatesPressed();
                TestEnvironment.PumpUntil(() => window.Controls.OfType<ListOfUpdatesPage>().Any());
            }
        }

        [Fact]
        public void ABrokenCatalogFailsTheCheckAndKeepsTheCachedCatalog()
        {
            using (var environment = new TestEnvironment())
            {
                var engine = ObjectFactory.GetInstance<Engine>();
                engine.CheckForUpdates();
                // The truncated attribute breaks the XML, and the parse error surfaces from the
                // check. The catalog cached by the first check still holds its five entries
                // afterwards.
                File.WriteAllText(Path.Combine(environment.ServerPath, "catalog.xml"), "<catalog><update name=");

                Assert.ThrowsAny<System.Xml.XmlException>(() => engine.CheckForUpdates());
                Assert.Equal(5, engine.LoadCachedCatalog().Count);
            }
        }

        [Fact]
        public void ACatalogWithNothingLeftToInstallShowsTheNoUpdatesPage()
        {
            using (new TestEnvironment())
            {
                Directory.CreateDirectory(UpdateConstants.MachineDataPath);
                // With the toolkit and the driver marked as installed and only critical updates
                // selected, nothing is left to offer. The window shows the no-updates page without
                // an install button.
                File.WriteAllText(Path.Combine(UpdateConstants.MachineDataPath, "installed.txt"),
                    "TELRAVIK Vision Toolkit 3.0.0\nTELRAVIK DAQ Driver 19.5.0\n");
                new UpdateConfig().UpdateSelection = OptionsUpdateSelection.CRITICAL;

                UpdateServiceForm window = CheckInWindow<NoUpdatesAvailablePage>();

                Assert.False(TestEnvironment.Find<Button>(window, "installButton").Visible);
            }
        }

        [Fact]
        public void HelpWithoutAHelpFileSaysItIsNotFound()
        {
            using (new TestEnvironment())
            using (MessageBoxAnswerer answerer = TestEnvironment.AnswerMessageBoxes(DialogResult.OK))
            {
                UpdateServiceForm window = CheckInWindow<ListOfUpdatesPage>();

                ((IUpdateServiceView)window).Presenter.HelpPressed();

                // With no help file present, the box reports the help as not installed.
                Assert.Contains("Help Not Found\nThe help for the TELRAVIK Update Service is not installed", answerer.Texts.Single());
            }
        }
    }
}
