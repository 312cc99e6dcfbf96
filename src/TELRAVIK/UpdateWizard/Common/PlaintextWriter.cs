/*
 * Builds the report in memory as fixed-width text and writes it to the file in one go. Styles are
 * ignored, images are dropped, and division lines become rows of = or - characters. Each indent
 * level adds four spaces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Writes a report as plain text; images are left out.
    /// </summary>
    public class PlaintextWriter : IFileWriter
    {
        private const int LineWidth = 78;
        private const int IndentWidth = 4;
        private const string Bullet = "* ";

        private readonly StringBuilder m_text = new StringBuilder();
        private int m_indent;

        public void DrawImageResource(Bitmap image)
        {
        }

        public void DrawDivisionLine(bool heavy)
        {
            m_text.AppendLine(new string(heavy ? '=' : '-', LineWidth));
        }

        public void DrawText(string text, FileWriterStyle style)
        {
            m_text.AppendLine(new string(' ', m_indent * IndentWidth) + text);
        }

        public void DrawParagraph(string text, FileWriterStyle style)
        {
            DrawParagraph(text, style, false);
        }

        public void DrawParagraph(string text, FileWriterStyle style, bool bulleted)
        {
            string indent = new string(' ', m_indent * IndentWidth);
            string firstIndent = bulleted ? indent + Bullet : indent;
            // Continuation lines line up under the text after the bullet; e.g. at indent 1 a
            // bulleted paragraph starts with four spaces and "* ", later lines start with six
            // spaces, and text wraps at 72 columns.
            string nextIndent = bulleted ? indent + new string(' ', Bullet.Length) : indent;
            foreach (string line in Wrap(text ?? string.Empty, LineWidth - nextIndent.Length))
            {
                m_text.AppendLine(firstIndent + line);
                firstIndent = nextIndent;
            }
        }

        public void IncreaseIndent()
        {
            m_indent++;
        }

        public void DecreaseIndent()
        {
            m_indent = Math.Max(0, m_indent - 1);
        }

        public void WriteToFile(string path)
        {
            File.WriteAllText(path, m_text.ToString());
        }

        /// <summary>
        /// Words, split on any whitespace, are joined by single spaces until the next word would
        /// pass the width. A longer word stays alone on its line, and empty text still yields one
        /// line, holding just the indent or bullet.
        /// </summary>
        private static IEnumerable<string> Wrap(string text, int width)
        {
            var line = new StringBuilder();
            foreach (string word in text.Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Length > 0 && line.Length + 1 + word.Length > width)
                {
                    yield return line.ToString();
                    line.Length = 0;
                }
                if (line.Length > 0)
                    line.Append(' ');
                line.Append(word);
            }
            yield return line.ToString();
        }
    }
}
