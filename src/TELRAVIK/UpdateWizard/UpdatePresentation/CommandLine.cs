/*
 * Scans the arguments in one pass, matching each lowercased argument against the known switches
 * and, for /page and /newInstallConfigure, reading the next argument as its value; a repeated
 * switch keeps its last value.
 */
using System;
using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Reads the switches of the update service; switches are not case-sensitive.
    /// </summary>
    [Pluggable("Default")]
    public class CommandLine : ICommandLine
    {
        public bool DisplayPage { get; private set; }

        public bool BackgroundCheck { get; private set; }

        public bool? NewInstallConfigure { get; private set; }

        public bool ChangeCacheState { get; private set; }

        public bool ChangeGlobalState { get; private set; }

        public void Parse(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                // The value is peeked, not consumed, so it is also checked as a switch and matches
                // nothing; a switch at the end gets an empty value.
                string value = i + 1 < args.Length ? args[i + 1] : string.Empty;
                switch (args[i].ToLowerInvariant())
                {
                    case "/page":
                        DisplayPage = string.Equals(value, "display", StringComparison.OrdinalIgnoreCase);
                        break;
                    case "/newinstallconfigure":
                        // Only an exact "1" means true; "0", other text or a missing value gives
                        // false, so null remains only when the switch is absent.
                        NewInstallConfigure = value == "1";
                        break;
                    case "/backgroundcheck":
                        BackgroundCheck = true;
                        break;
                    case "-changecachestate":
                        ChangeCacheState = true;
                        break;
                    case "-changeglobalstate":
                        ChangeGlobalState = true;
                        break;
                }
            }
        }
    }
}
