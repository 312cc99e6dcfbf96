/*
 * Exercises the service's start path, mostly with the /backgroundCheck switch, inside a
 * TestEnvironment that supplies a server folder and per-test state. Some tests build the real
 * starter view and capture its toasts through an injected IToaster. The others call
 * TestEnvironment.Start and compare the ordered list of view calls it records. Server and admin
 * settings are changed through static UpdateConstants members and catalog files inside each using
 * block. The order of configuration, edits and starts within a test therefore decides what the
 * next start sees.
 */
using System;
using System.Collections.Generic;
using System.IO;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using Xunit;

namespace UpdateService.Tests
{
    public class BackgroundCheckTests
    {
        [Fact]
        public void TheBackgroundCheckAsksOnceThenToastsTheNewUpdates()
        {
            using (var environment = new TestEnvironment())
            {
                // The recording toaster replaces the container's IToaster before the view is
                // resolved, so the view built next reports into it instead of showing real
                // notifications.
                var toaster = new RecordingToaster();
                ObjectFactory.Inject<IToaster>(toaster);
                var commandLine = new CommandLine();
                commandLine.Parse(new[] { "/backgroundCheck" });
                IUpdateServiceStarterView view = ObjectFactory.GetInstance<IUpdateServiceStarterView>();

                // Three starts use the same command line. The first runs before Configure and can
                // only ask the new-install question, and the second, after Configure, toasts the
                // catalog's five updates. The third finds nothing new, which is why exactly two
                // messages are expected.
                view.StartUpdateService(commandLine, true);
                environment.Configure();
                view.StartUpdateService(commandLine, true);
                view.StartUpdateService(commandLine, true);

                // The first message comes through the two-button overload, so both buttons'
                // arguments appear. The second uses the one-button overload, which records the
                // button's arguments and the dismiss text.
                Assert.Equal(new[]
                {
                    "Do you want the TELRAVIK Update Service to check for updates to your TELRAVIK software periodically?"
                        + " Yes: /newInstallConfigure 1, No: /newInstallConfigure 0",
                    "5 new updates are available for your TELRAVIK software. Details: /page display, Later"
                }, toaster.Messages.ToArray());
                // Only the first toast's program is checked; it must be the service's own
                // executable, which its buttons relaunch with their switches.
                Assert.EndsWith("UpdateService.exe", toaster.Programs[0]);
            }
        }

        [Fact]
        public void NewUpdatesAreCountedAgainstThePreviousCatalog()
        {
            using (var environment = new TestEnvironment())
            {
                environment.Configure();
                // The first check caches the catalog; the second sees the same catalog and must
                // make no view call at all.
                TestEnvironment.Start(true, "/backgroundCheck");
                Assert.Empty(TestEnvironment.Start(true, "/backgroundCheck").Calls);

                string catalog = Path.Combine(environment.ServerPath, "catalog.xml");
                // The entry is inserted just before the closing tag so the catalog stays
                // well-formed. The next check then reports one new update against the five already
                // known.
                File.WriteAllText(catalog, File.ReadAllText(catalog).Replace("</catalog>",
                    "<update name=\"TELRAVIK DAQ Firmware\" version=\"2.0\" package=\"packages/x.zip\" size=\"10\" /></catalog>"));
                Assert.Equal(new[] { "DisplayToastForNewAndOldUpdates 1 5" }, TestEnvironment.Start(true, "/backgroundCheck").Calls);
            }
        }

        [Fact]
        public void ANewerUpdateServiceIsToastedBeforeTheOtherUpdates()
        {
            using (var environment = new TestEnvironment())
            {
                environment.Configure();
                // The trailing slash keeps newer-service as the base of the URI, so files such as
                // the catalog resolve inside that folder rather than beside it. AbsoluteUri turns
                // the local path into a file URI.
                UpdateConstants.UpdateServerUrl = new Uri(Path.Combine(environment.ServerPath, "newer-service") + "/").AbsoluteUri;

                // Only the service-update toast is recorded, so the other updates are not toasted
                // in the same run.
                Assert.Equal(new[] { "DisplayToastForUpdateServiceUpdate" }, TestEnvironment.Start(true, "/backgroundCheck").Calls);
            }
        }

        [Fact]
        public void NothingRunsInTheBackgroundWhileTheServiceIsDisabled()
        {
            using (new TestEnvironment())
            {
                // With the local admin switch set, the check must neither call the view nor write
                // a catalog into the user data folder.
                UpdateConstants.LocalAdminDisable = true;

                Assert.Empty(TestEnvironment.Start(true, "/backgroundCheck").Calls);
                Assert.False(File.Exists(Path.Combine(UpdateConstants.UserDataPath, "catalog.xml")));
            }
        }

        [Fact]
        public void TheNewInstallQuestionIsAskedOnceAndYesSchedulesTheCheck()
        {
            using (var environment = new TestEnvironment())
            {
                // A plain interactive start on a fresh environment asks the new-install question,
                // then opens the main window on the checking page. No task is scheduled until the
                // answer arrives.
                Assert.Equal(new[] { "DisplayNewInstallMessage", "RunMainWindow ICheckingForUpdatesPageView False" },
                    TestEnvironment.Start(true).Calls);
                Assert.Null(environment.ScheduledTask);
                // The page switch opens the list page directly, and the question is not asked
                // again.
                Assert.Equal(new[] { "RunMainWindow IListOfUpdatesPageView True" }, TestEnvironment.Start(true, "/page", "display").Calls);

                // Answering yes stores scheduled checking and registers a daily noon task that
                // relaunches the service with /backgroundCheck.
                Assert.Equal(new[] { "DisplayNewConfigureSuccessMessage" }, TestEnvironment.Start(true, "/newInstallConfigure", "1").Calls);
                Assert.True(new UpdateConfig().ScheduledChecking);
                Assert.Contains("/backgroundCheck /sc DAILY /st 12:00", environment.ScheduledTask);
            }
        }

        [Fact]
        public void ASecondInstanceIsRefused()
        {
            using (var environment = new TestEnvironment())
            {
                environment.Configure();

                // Passing false to Start makes the start see another running instance. An
                // interactive start explains this, while a background check stays silent.
                Assert.Equal(new[] { "DisplayAnotherInstanceRunningMessage" }, TestEnvironment.Start(false).Calls);
                Assert.Empty(TestEnvironment.Start(false, "/backgroundCheck").Calls);
            }
        }

        [Fact]
        public void AnErrorInAJobIsLoggedAndShown()
        {
            using (var environment = new TestEnvironment())
            {
                environment.Configure();
                // Replacing the catalog with an unclosed root element makes the XML parse fail
                // inside the job.
                File.WriteAllText(Path.Combine(environment.ServerPath, "catalog.xml"), "<catalog>");

                Assert.Equal(new[] { "DisplayUnknownErrorMessage" }, TestEnvironment.Start(true, "/backgroundCheck").Calls);
                // The log must name the failing presenter method and the exception type, while the
                // user only sees the generic error message.
                Assert.Contains("UpdateServiceStarterPresenter:StartUpdateService", File.ReadAllText(ErrorReport.LogPath));
                Assert.Contains("XmlException", File.ReadAllText(ErrorReport.LogPath));
            }
        }

        [Fact]
        public void TheContainerNamesATypeItCannotBuild()
        {
            using (new TestEnvironment())
            {
                // The container is asked for an interface with no registration, so it throws, and
                // its message must name the type.
                var error = Assert.Throws<StructureMapException>(() => ObjectFactory.GetInstance<ICloneable>());

                Assert.Contains("System.ICloneable", error.Message);
            }
        }

        /// <summary>
        /// Turns each toast into one line of text so tests can compare them in order; titles and
        /// display time are not recorded.
        /// </summary>
        private class RecordingToaster : IToaster
        {
            public readonly List<string> Messages = new List<string>();
            public readonly List<string> Programs = new List<string>();

            public void DisplayMessage(string title, string message, string buttonText, string exe, string args,
                int minutesShown, string laterText)
            {
                // One-button form: message, button text, the button's arguments, then the dismiss
                // text.
                Messages.Add(string.Format("{0} {1}: {2}, {3}", message, buttonText, args, laterText));
                Programs.Add(exe);
            }

            public void DisplayMessage(string title, string message, string firstButtonText, string firstExe, string firstArgs,
                string secondButtonText, string secondExe, string secondArgs)
            {
                // Two-button form: the program kept is the first button's, which is the one the
                // first test inspects.
                Messages.Add(string.Format("{0} {1}: {2}, {3}: {4}", message, firstButtonText, firstArgs, secondButtonText, secondArgs));
                Programs.Add(firstExe);
            }
        }
    }
}
