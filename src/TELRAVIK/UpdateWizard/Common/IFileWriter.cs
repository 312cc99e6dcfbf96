using System.Drawing;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Writes a report, top to bottom, then saves it to a file.
    /// </summary>
    public interface IFileWriter
    {
        void DrawImageResource(Bitmap image);

        /// <summary>
        /// Draws a line across the page, heavy or light.
        /// </summary>
        void DrawDivisionLine(bool heavy);

        /// <summary>
        /// Draws one line of text.
        /// </summary>
        void DrawText(string text, FileWriterStyle style);

        /// <summary>
        /// Draws text wrapped to the width of the page.
        /// </summary>
        void DrawParagraph(string text, FileWriterStyle style);

        /// <summary>
        /// Draws text wrapped to the width of the page, behind a bullet when asked.
        /// </summary>
        void DrawParagraph(string text, FileWriterStyle style, bool bulleted);

        void IncreaseIndent();

        void DecreaseIndent();

        void WriteToFile(string path);
    }
}
