using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Shows notifications in a small window in the corner of the screen.
    /// </summary>
    [PluginFamily("Default")]
    public interface IToaster
    {
        /// <summary>
        /// Shows a notification whose button starts a program; returns when the toast closes.
        /// </summary>
        /// <param name="minutesShown">The minutes after which the toast closes by itself.</param>
        void DisplayMessage(string title, string message, string buttonText, string exe, string args,
            int minutesShown, string laterText);

        /// <summary>
        /// Shows a notification whose two buttons each start a program; returns when the toast closes.
        /// </summary>
        void DisplayMessage(string title, string message, string firstButtonText, string firstExe, string firstArgs,
            string secondButtonText, string secondExe, string secondArgs);
    }
}
