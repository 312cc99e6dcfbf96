using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Paths, settings and the machine-wide values of the update service. Settings come from the
    /// program's configuration file; relative paths there are taken from the program's folder.
    /// </summary>
    public static class UpdateConstants
    {
        private const string MachineStateFile = "machine.ini";

        static UpdateConstants()
        {
            UpdateServerUrl = new Uri(new Uri(UpdateServicePath + Path.DirectorySeparatorChar), Setting("UpdateServerUrl", "update-server/")).AbsoluteUri;
            InstallerExe = SettingPath("InstallerExe", "installer");
            SchedulerCommand = SettingPath("SchedulerCommand", "schtasks");
            UpdateUpdaterExe = SettingPath("UpdateUpdaterExe", "UpdateUpdater.exe");
            MachineDataPath = SettingPath("MachineDataPath", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"TELRAVIK\UpdateService"));
            UserDataPath = SettingPath("UserDataPath", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"TELRAVIK\UpdateService"));
            ErrorReportingEnabled = bool.Parse(Setting("ErrorReportingEnabled", "true"));
        }

        /// <summary>
        /// The folder of the update service program.
        /// </summary>
        public static string UpdateServicePath
        {
            get { return Path.GetDirectoryName(UpdateServiceExe); }
        }

        /// <summary>
        /// The update service program itself.
        /// </summary>
        public static string UpdateServiceExe
        {
            get { return typeof(UpdateConstants).Assembly.Location; }
        }

        /// <summary>
        /// The version of the update service program.
        /// </summary>
        public static Version UpdateServiceVersion
        {
            get { return typeof(UpdateConstants).Assembly.GetName().Version; }
        }

        /// <summary>
        /// The separate program that updates the update service.
        /// </summary>
        public static string UpdateUpdaterExe { get; set; }

        /// <summary>
        /// The folder of the update server, holding catalog.xml and the packages it names.
        /// </summary>
        public static string UpdateServerUrl { get; set; }

        /// <summary>
        /// The installer that installs an uncompressed package, given its folder.
        /// </summary>
        public static string InstallerExe { get; set; }

        /// <summary>
        /// The command of the system's task scheduler.
        /// </summary>
        public static string SchedulerCommand { get; set; }

        /// <summary>
        /// The machine-wide folder: system options, installed updates and the installer cache.
        /// </summary>
        public static string MachineDataPath { get; set; }

        /// <summary>
        /// The user's folder: options, the cached catalog and the error log.
        /// </summary>
        public static string UserDataPath { get; set; }

        public static bool ErrorReportingEnabled { get; set; }

        /// <summary>
        /// Whether downloaded packages stay in the installer cache after they are installed.
        /// </summary>
        public static bool InstallerCacheEnabled
        {
            get { return bool.Parse(ReadValue(MachineStatePath, "InstallerCacheEnabled") ?? "true"); }
            set { WriteValue(MachineStatePath, "InstallerCacheEnabled", value.ToString()); }
        }

        /// <summary>
        /// Whether a local administrator has disabled the update service.
        /// </summary>
        public static bool LocalAdminDisable
        {
            get { return bool.Parse(ReadValue(MachineStatePath, "LocalAdminDisable") ?? "false"); }
            set { WriteValue(MachineStatePath, "LocalAdminDisable", value.ToString()); }
        }

        /// <summary>
        /// The lock a site administrator has put on the update service.
        /// </summary>
        public static SiteAdminModes SiteAdminDisable
        {
            get
            {
                string mode = ReadValue(MachineStatePath, "SiteAdminDisable");
                return mode == null ? SiteAdminModes.UPDATESERVICE_ADMIN_NONE : (SiteAdminModes)Enum.Parse(typeof(SiteAdminModes), mode);
            }
        }

        private static string MachineStatePath
        {
            get { return Path.Combine(MachineDataPath, MachineStateFile); }
        }

        /// <summary>
        /// Reads a value from a file of key=value lines; null when the file or key is missing.
        /// </summary>
        internal static string ReadValue(string file, string key)
        {
            string value;
            return ReadValues(file).TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// Writes a value into a file of key=value lines, creating the file and its folder.
        /// </summary>
        internal static void WriteValue(string file, string key, string value)
        {
            Dictionary<string, string> values = ReadValues(file);
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value).ToArray());
        }

        private static Dictionary<string, string> ReadValues(string file)
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                        values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
            return values;
        }

        private static string Setting(string name, string defaultValue)
        {
            return ConfigurationManager.AppSettings[name] ?? defaultValue;
        }

        private static string SettingPath(string name, string defaultValue)
        {
            return Path.GetFullPath(Path.Combine(UpdateServicePath, Setting(name, defaultValue).Replace('\\', Path.DirectorySeparatorChar)));
        }
    }
}
