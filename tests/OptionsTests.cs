/*
 * Drives the options dialog and the -change switches that flip machine-wide settings. Results are
 * read back through a fresh UpdateConfig, UpdateConstants and the task recorded by
 * TestEnvironment. The dialog is built from the container's IUpdateOptions and shown so its
 * controls can be set and OK clicked; OK saves the choices and updates the scheduled task. Cache
 * removal and failure paths are checked through the ordered view calls that TestEnvironment.Start
 * records.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using Xunit;

namespace UpdateService.Tests
{
    public class OptionsTests
    {
        private static UpdateOptionsDialog OpenOptions()
        {
            var dialog = new UpdateOptionsDialog(ObjectFactory.GetInstance<IUpdateOptions>());
            // Showing the dialog makes its buttons visible, which PerformClick needs before it
            // raises a click.
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void OkSavesTheOptionsAndSchedulesTheBackgroundCheck()
        {
            using (var environment = new TestEnvironment())
            {
                UpdateOptionsDialog dialog = OpenOptions();
                Assert.Equal("Version 1.0.0.0", TestEnvironment.Find<Label>(dialog, "optionsVersionLabel").Text);
                TestEnvironment.Find<CheckBox>(dialog, "optionsEnableScheduledChecking").Checked = true;
                // The enums are cast straight to dropdown indexes, so their values follow the
                // order of the dropdown items.
                TestEnvironment.Find<ComboBox>(dialog, "dayDropDown").SelectedIndex = (int)OptionsScheduleDays.MONDAY;
                // Index 5 is hour 5, which both the saved option and the 05:00 start time confirm.
                TestEnvironment.Find<ComboBox>(dialog, "hourDropDown").SelectedIndex = 5;
                TestEnvironment.Find<ComboBox>(dialog, "updateActionsDropDown").SelectedIndex = (int)OptionsUpdateSelection.CRITICAL;

                TestEnvironment.Find<Button>(dialog, "okButton").PerformClick();

                var options = new UpdateConfig();
                Assert.True(options.ScheduledChecking);
                Assert.Equal(OptionsScheduleDays.MONDAY, options.ScheduleDay);
                Assert.Equal(5, options.ScheduleHour);
                Assert.Equal(OptionsUpdateSelection.CRITICAL, options.UpdateSelection);
                // Monday becomes a weekly task with /d MON and the hour becomes 05:00; the command
                // ends with /f followed by a space.
                Assert.EndsWith("UpdateService.exe /backgroundCheck /sc WEEKLY /d MON /st 05:00 /f ", environment.ScheduledTask);
                // OK closes and disposes the dialog.
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void TheScheduleIsRemovedWhileTheServiceIsDisabled()
        {
            using (var environment = new TestEnvironment())
            {
                new UpdateConfig().ScheduledChecking = true;
                // A daily task is registered first so the test can see it removed.
                ObjectFactory.GetInstance<IBackgroundChecker>().ScheduleBackgroundChecking(true, OptionsScheduleDays.EVERY_DAY, 12);
                Assert.NotNull(environment.ScheduledTask);
                UpdateConstants.LocalAdminDisable = true;

                UpdateOptionsDialog dialog = OpenOptions();
                // While the service is disabled, scheduled checking cannot be changed, but the
                // switch that turns the service back on stays usable.
                Assert.False(TestEnvironment.Find<CheckBox>(dialog, "optionsEnableScheduledChecking").Enabled);
                Assert.True(TestEnvironment.Find<CheckBox>(dialog, "optionsEnableUpdateServiceCheckBox").Enabled);
                // OK with the service disabled deletes the task, and the access mode reports the
                // service as off.
                TestEnvironment.Find<Button>(dialog, "okButton").PerformClick();

                Assert.Null(environment.ScheduledTask);
                Assert.False(ObjectFactory.GetInstance<IUpdateServiceAccessMode>().IsEnabled());
            }
        }

        [Fact]
        public void TheChangeSwitchesFlipTheMachineWideValues()
        {
            using (new TestEnvironment())
            {
                // Each start flips one value: the global disable goes from off to on and back, the
                // installer cache from on to off and back.
                TestEnvironment.Start(true, "-changeGlobalState");
                Assert.True(UpdateConstants.LocalAdminDisable);
                TestEnvironment.Start(true, "-changeGlobalState");
                Assert.False(UpdateConstants.LocalAdminDisable);

                TestEnvironment.Start(true, "-changeCacheState");
                Assert.False(UpdateConstants.InstallerCacheEnabled);
                TestEnvironment.Start(true, "-changeCacheState");
                Assert.True(UpdateConstants.InstallerCacheEnabled);
            }
        }

        [Fact]
        public void TurningCachingOffRemovesTheCacheAndListsTheFoldersThatStay()
        {
            using (new TestEnvironment())
            {
                string cache = Path.Combine(UpdateConstants.MachineDataPath, "Cache");
                string held = Path.Combine(cache, "held", "package.zip");
                // One empty folder and one holding a file are created. The file is then made
                // immutable with chattr +i, so it cannot be deleted.
                Directory.CreateDirectory(Path.Combine(cache, "free"));
                Directory.CreateDirectory(Path.GetDirectoryName(held));
                File.WriteAllText(held, "package");
                Chattr("+i", held);
                try
                {
                    RecordingStarterView view = TestEnvironment.Start(true, "-changeCacheState");

                    // Two folders give progress 1 of 2 and 2 of 2. The dialog is hidden before the
                    // warning names the folder that could not be removed.
                    Assert.Equal(new[] { "ShowCacheRemovingDialog", "SetCacheRemovingDialogProgress 1 2",
                        "SetCacheRemovingDialogProgress 2 2", "HideCacheRemovingDialog",
                        "DisplayFailedCacheRemovalWarningMessage " + Path.GetDirectoryName(held) },
                        view.Calls.ToArray());
                    // Only the folder holding the locked file remains.
                    Assert.Equal(new[] { Path.GetDirectoryName(held) }, Directory.GetDirectories(cache));
                }
                finally
                {
                    // The flag is cleared in finally, even when an assertion fails, so the file
                    // can be deleted afterwards.
                    Chattr("-i", held);
                }
            }
        }

        [Fact]
        public void AValueThatCannotBeWrittenOrIsLockedGivesTheUnableToChangeMessage()
        {
            using (var environment = new TestEnvironment())
            {
                string machine = UpdateConstants.MachineDataPath;
                File.WriteAllText(Path.Combine(environment.Root, "file"), "");
                // With the machine folder placed under a plain file, it cannot be created. Neither
                // switch can save its value, and each reports that it cannot change it.
                UpdateConstants.MachineDataPath = Path.Combine(environment.Root, "file", "machine");
                Assert.Equal(new[] { "DisplayUnableToChangeCacheStateMessage" }, TestEnvironment.Start(true, "-changeCacheState").Calls);
                Assert.Equal(new[] { "DisplayUnableToChangeDisabledStateMessage" }, TestEnvironment.Start(true, "-changeGlobalState").Calls);

                UpdateConstants.MachineDataPath = machine;
                Directory.CreateDirectory(machine);
                // With the folder restored, machine.ini sets a site-wide lock, so the global
                // switch is refused and the local disable value stays off.
                File.WriteAllText(Path.Combine(machine, "machine.ini"), "SiteAdminDisable=UPDATESERVICE_ADMIN_GLOBAL_LOCK\n");
                Assert.Equal(new[] { "DisplayUnableToChangeDisabledStateMessage" }, TestEnvironment.Start(true, "-changeGlobalState").Calls);
                Assert.False(UpdateConstants.LocalAdminDisable);
            }
        }

        private static void Chattr(string flag, string path)
        {
            // The path is quoted so spaces in it do not split it into several arguments.
            TestEnvironment.Run("chattr", flag + " \"" + path + "\"");
        }
    }
}
