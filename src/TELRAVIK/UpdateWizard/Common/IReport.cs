using System;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Reports errors.
    /// </summary>
    [PluginFamily("Default")]
    public interface IReport
    {
        bool IsErrorReportingEnabled { get; }

        /// <summary>
        /// Logs an error of the named function.
        /// </summary>
        void LogError(string functionName, string message, Exception exception);
    }
}
