using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Schedules the background check with the system's task scheduler.
    /// </summary>
    [PluginFamily("Default")]
    public interface IBackgroundChecker
    {
        /// <summary>
        /// Schedules the background check at the day and hour, or removes it when not enabled.
        /// </summary>
        void ScheduleBackgroundChecking(bool enabled, OptionsScheduleDays day, int hour);
    }
}
