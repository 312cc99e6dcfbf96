/*
 * Turns the user's schedule into one command line for the task scheduler. When enabled, the
 * command creates or overwrites the named task, which runs the update service with
 * /backgroundCheck; otherwise it deletes that task. Both commands run elevated and are waited on.
 */
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Hands the system's task scheduler (UpdateConstants.SchedulerCommand, with the arguments of
    /// schtasks) a task that runs the update service with /backgroundCheck, or removes it.
    /// </summary>
    [Pluggable("Default")]
    public class BackgroundChecker : IBackgroundChecker
    {
        public const string TaskName = "TELRAVIK Update Service";

        private static readonly string[] s_dayNames = { "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" };
        private readonly ILaunchProcess m_launcher;

        public BackgroundChecker(ILaunchProcess launcher)
        {
            m_launcher = launcher;
        }

        public void ScheduleBackgroundChecking(bool enabled, OptionsScheduleDays day, int hour)
        {
            string args = string.Format("/delete /tn \"{0}\" /f", TaskName);
            if (enabled)
            {
                // EVERY_DAY is 0 and SUNDAY is 1, so subtracting SUNDAY maps a weekday to its
                // name: MONDAY (2) minus 1 gives index 1, "MON".
                string schedule = day == OptionsScheduleDays.EVERY_DAY
                    ? "/sc DAILY"
                    : "/sc WEEKLY /d " + s_dayNames[(int)day - (int)OptionsScheduleDays.SUNDAY];
                // The {3:00} format pads the hour, so 7 becomes /st 07:00.
                args = string.Format("/create /tn \"{0}\" /tr \"{1} /backgroundCheck\" {2} /st {3:00}:00 /f",
                    TaskName, UpdateConstants.UpdateServiceExe, schedule, hour);
            }
            m_launcher.Launch(UpdateConstants.SchedulerCommand, args, true, true);
        }
    }
}
