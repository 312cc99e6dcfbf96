using System.Collections.Generic;
using System.Drawing;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdateView.Properties;

/// <summary>
/// Writes the report of the updates.
/// </summary>
public class UpdateReportWriter
{
    /// <summary>
    /// Write report file.
    /// </summary>
    /// <param name="reportFilePath">The report file path.</param>
    /// <param name="downloadedOrToBeDownloaded">The updates.</param>
    /// <param name="fileWriter">The file writer.</param>
    public static void WriteReport(string reportFilePath, IEnumerable<UpdateBase> downloadedOrToBeDownloaded, IFileWriter fileWriter)
    {
        fileWriter.DrawImageResource(Resources.UpdateServiceLogo);
        fileWriter.DrawDivisionLine(true);

        // create the report data
        foreach (var update in downloadedOrToBeDownloaded)
        {
            fileWriter.DrawText(update.Name, FileWriterStyle.Heading);
            // An update that is already downloaded shows a status line. Otherwise its formatted
            // download size is shown.
            if (update.Downloaded)
            {
                fileWriter.DrawText(Resources.Downloaded, FileWriterStyle.Normal);
            }
            else
            {
                fileWriter.DrawText(
                    string.Format(
                        Resources.DownloadSize,
                        SizeFormatter.FormatBytes(update.Size)),
                    FileWriterStyle.Normal);
            }

            fileWriter.DrawParagraph(update.Description, FileWriterStyle.Small);
            // Warnings are indented under their update. IncreaseIndent and DecreaseIndent must
            // stay paired so that the next update starts at the outer indent.
            fileWriter.IncreaseIndent();

            // Add the warning messages to the file
            foreach (var warning in update.WarningMessages)
            {
                fileWriter.DrawParagraph(warning.Text, FileWriterStyle.Error, true);
            }

            fileWriter.DecreaseIndent();
            fileWriter.DrawDivisionLine(false);
        }

        // write it out to a file
        fileWriter.DrawDivisionLine(true);
        // Nothing is written to disk until this call. An empty sequence still produces a file with
        // the logo and two division lines.
        fileWriter.WriteToFile(reportFilePath);
    }
}
