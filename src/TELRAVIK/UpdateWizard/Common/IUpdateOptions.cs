using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The user's update options.
    /// </summary>
    [PluginFamily("Default")]
    public interface IUpdateOptions
    {
        /// <summary>
        /// Whether the user has saved options yet; false on the first run.
        /// </summary>
        bool IsConfigured { get; }

        bool ScheduledChecking { get; set; }

        OptionsScheduleDays ScheduleDay { get; set; }

        /// <summary>
        /// The hour of the scheduled check, 0 to 23.
        /// </summary>
        int ScheduleHour { get; set; }

        OptionsUpdateSelection UpdateSelection { get; set; }
    }
}
