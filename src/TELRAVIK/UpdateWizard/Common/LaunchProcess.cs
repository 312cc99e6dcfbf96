/*
 * Builds one start request for a program and runs it, choosing among three cases. Under Mono a
 * .exe runs through the mono command; on Windows NT an elevated request goes through the shell
 * with the runas verb; otherwise the program starts directly. A program that cannot start comes
 * back as -1 instead of an exception.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Starts programs; a .NET program runs under Mono where the update service itself does.
    /// </summary>
    [Pluggable("Default")]
    public class LaunchProcess : ILaunchProcess
    {
        public int Launch(string exe, string args, bool wait, bool elevated)
        {
            var startInfo = new ProcessStartInfo(exe, args) { UseShellExecute = false };
            if (Type.GetType("Mono.Runtime") != null && Path.GetExtension(exe).ToLowerInvariant() == ".exe")
            {
                startInfo.FileName = "mono";
                startInfo.Arguments = string.Format("\"{0}\" {1}", exe, args);
            }
            else if (elevated && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                startInfo.UseShellExecute = true;
                startInfo.Verb = "runas";
            }

            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    if (!wait)
                        return 0;
                    // Disposing the Process object only frees its handle, so a program that is not
                    // waited on keeps running.
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
            catch (Win32Exception)
            {
                return -1;
            }
            catch (FileNotFoundException)
            {
                return -1;
            }
        }
    }
}
