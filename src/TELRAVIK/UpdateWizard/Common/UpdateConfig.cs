/*
 * Keeps each option as a key=value line in the user's options file. Every getter rereads the file
 * and falls back to a default when the key is missing, and every setter rewrites the file at once.
 * The file exists only after a first setter has run, which is what IsConfigured checks.
 */
using System;
using System.IO;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The user's update options, kept in the user's folder; setting a property saves it.
    /// </summary>
    [Pluggable("Default")]
    public class UpdateConfig : IUpdateOptions
    {
        private static string OptionsPath
        {
            get { return Path.Combine(UpdateConstants.UserDataPath, "options.ini"); }
        }

        public bool IsConfigured
        {
            get { return File.Exists(OptionsPath); }
        }

        public bool ScheduledChecking
        {
            get { return bool.Parse(Read("ScheduledChecking", "false")); }
            set { Write("ScheduledChecking", value); }
        }

        public OptionsScheduleDays ScheduleDay
        {
            // Values are stored in their ToString form, so enums are kept by name, such as MONDAY;
            // a stored value that fails to parse throws.
            get { return (OptionsScheduleDays)Enum.Parse(typeof(OptionsScheduleDays), Read("ScheduleDay", "EVERY_DAY")); }
            set { Write("ScheduleDay", value); }
        }

        public int ScheduleHour
        {
            get { return int.Parse(Read("ScheduleHour", "12")); }
            set { Write("ScheduleHour", value); }
        }

        public OptionsUpdateSelection UpdateSelection
        {
            get { return (OptionsUpdateSelection)Enum.Parse(typeof(OptionsUpdateSelection), Read("UpdateSelection", "ALL")); }
            set { Write("UpdateSelection", value); }
        }

        private static string Read(string key, string defaultValue)
        {
            return UpdateConstants.ReadValue(OptionsPath, key) ?? defaultValue;
        }

        private static void Write(string key, object value)
        {
            UpdateConstants.WriteValue(OptionsPath, key, value.ToString());
        }
    }
}
