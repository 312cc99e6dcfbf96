namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The days on which scheduled checking runs.
    /// </summary>
    public enum OptionsScheduleDays
    {
        EVERY_DAY,
        SUNDAY,
        MONDAY,
        TUESDAY,
        WEDNESDAY,
        THURSDAY,
        FRIDAY,
        SATURDAY
    }
}
