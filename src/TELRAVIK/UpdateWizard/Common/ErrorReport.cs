/*
 * Appends each error to a log in the user's data folder: a line with the time, the function and
 * the message, then the exception's text on the next line.
 */
using System;
using System.IO;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Appends errors to UpdateService.log in the user's folder.
    /// </summary>
    [Pluggable("Default")]
    public class ErrorReport : IReport
    {
        public static string LogPath
        {
            get { return Path.Combine(UpdateConstants.UserDataPath, "UpdateService.log"); }
        }

        public bool IsErrorReportingEnabled
        {
            get { return UpdateConstants.ErrorReportingEnabled; }
        }

        public void LogError(string functionName, string message, Exception exception)
        {
            // Creating the folder first lets the append succeed on a first run; the call does
            // nothing if the folder already exists.
            Directory.CreateDirectory(UpdateConstants.UserDataPath);
            File.AppendAllText(LogPath, string.Format("{0:u} {1}: {2}{3}{4}{3}",
                DateTime.Now, functionName, message, Environment.NewLine, exception));
        }
    }
}
