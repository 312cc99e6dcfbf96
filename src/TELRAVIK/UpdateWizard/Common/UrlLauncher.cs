using System;
using System.Diagnostics;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Opens web pages in the user's browser; under Mono on Linux through the desktop's xdg-open.
    /// </summary>
    [Pluggable("Default")]
    public class UrlLauncher : IUrlLauncher
    {
        public void LaunchUrl(string url)
        {
            if (Type.GetType("Mono.Runtime") != null && Environment.OSVersion.Platform != PlatformID.Win32NT)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
            else
                Process.Start(url);
        }
    }
}
