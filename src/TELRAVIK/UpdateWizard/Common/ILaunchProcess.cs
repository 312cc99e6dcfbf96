using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Starts programs.
    /// </summary>
    [PluginFamily("Default")]
    public interface ILaunchProcess
    {
        /// <summary>
        /// Starts a program with its arguments.
        /// </summary>
        /// <param name="exe">The program.</param>
        /// <param name="args">Its arguments.</param>
        /// <param name="wait">Whether to wait for it to end.</param>
        /// <param name="elevated">Whether it runs with administrator rights.</param>
        /// <returns>The exit code when waiting, 0 when not, and -1 when it could not start.</returns>
        int Launch(string exe, string args, bool wait, bool elevated);
    }
}
