/*
 * Lays out a report on PDF pages from top to bottom. A running vertical position, in points, moves
 * down after each image, line or paragraph, and MakeRoom starts a new page whenever the next item
 * would pass the bottom margin. The indent level shifts the left edge of text, and paragraphs are
 * word-wrapped by measuring strings with the current page's graphics. WriteToFile must be the last
 * call, since it releases the drawing surface before saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Writes a report as a PDF document through PDFsharp.
    /// </summary>
    public class PdfWriter : IFileWriter
    {
        private const double Margin = 50;
        private const double IndentWidth = 20;
        private const string FontFamily = "DejaVu Sans";

        private readonly PdfDocument m_document = new PdfDocument();
        private XGraphics m_graphics;
        private double m_top;
        private int m_indent;

        /// <summary>
        /// The resolver is global to PDFsharp, so it is set here only when no resolver has been set
        /// yet.
        /// </summary>
        static PdfWriter()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontFileResolver();
        }

        public PdfWriter()
        {
            AddPage();
        }

        public void DrawImageResource(Bitmap image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                XImage pdfImage = XImage.FromStream(stream);
                // Pixels are scaled by 0.75, the points per pixel at 96 dpi; e.g. an
                // 800-pixel-wide image becomes 600 points, is then capped at the text width, and
                // its height is scaled to keep the aspect ratio.
                double width = Math.Min(image.Width * 0.75, PageWidth);
                double height = width * image.Height / image.Width;
                MakeRoom(height);
                m_graphics.DrawImage(pdfImage, Left, m_top, width, height);
                m_top += height + 5;
            }
        }

        public void DrawDivisionLine(bool heavy)
        {
            MakeRoom(10);
            // The line sits in the middle of a 10-point band and spans the full text width,
            // ignoring the indent.
            m_graphics.DrawLine(new XPen(XColors.Black, heavy ? 2 : 0.5), Margin, m_top + 5, Margin + PageWidth, m_top + 5);
            m_top += 10;
        }

        public void DrawText(string text, FileWriterStyle style)
        {
            XFont font = GetFont(style);
            DrawLine(text, font, GetBrush(style), Left);
        }

        public void DrawParagraph(string text, FileWriterStyle style)
        {
            DrawParagraph(text, style, false);
        }

        public void DrawParagraph(string text, FileWriterStyle style, bool bulleted)
        {
            XFont font = GetFont(style);
            XBrush brush = GetBrush(style);
            double left = Left;
            if (bulleted)
            {
                MakeRoom(font.GetHeight());
                m_graphics.DrawString("\u2022", font, brush, left, m_top, XStringFormats.TopLeft);
                // Text after a bullet starts half an indent, 10 points, further right, and the
                // wrap width shrinks by the same amount.
                left += IndentWidth / 2;
            }
            foreach (string line in Wrap(text ?? string.Empty, font, Margin + PageWidth - left))
                DrawLine(line, font, brush, left);
            // Half a line of extra space separates paragraphs.
            m_top += font.GetHeight() / 2;
        }

        public void IncreaseIndent()
        {
            m_indent++;
        }

        public void DecreaseIndent()
        {
            // Clamps at zero, so an extra DecreaseIndent cannot push text into the margin.
            m_indent = Math.Max(0, m_indent - 1);
        }

        public void WriteToFile(string path)
        {
            m_graphics.Dispose();
            m_document.Save(path);
        }

        private double PageWidth
        {
            // Taken from the first page's width less both margins; e.g. a page 595 points wide
            // leaves 495.
            get { return m_document.Pages[0].Width.Point - 2 * Margin; }
        }

        private double Left
        {
            get { return Margin + m_indent * IndentWidth; }
        }

        private void DrawLine(string text, XFont font, XBrush brush, double left)
        {
            MakeRoom(font.GetHeight());
            m_graphics.DrawString(text, font, brush, left, m_top, XStringFormats.TopLeft);
            m_top += font.GetHeight();
        }

        /// <summary>
        /// Starts a new page when the height doesn't fit on this one.
        /// </summary>
        private void MakeRoom(double height)
        {
            // Compares the item's bottom with the last page's height less the bottom margin.
            if (m_top + height > m_document.Pages[m_document.PageCount - 1].Height.Point - Margin)
                AddPage();
        }

        private void AddPage()
        {
            // Only one graphics object is kept, so the previous page's one is disposed before
            // drawing moves on.
            if (m_graphics != null)
                m_graphics.Dispose();
            m_graphics = XGraphics.FromPdfPage(m_document.AddPage());
            m_top = Margin;
        }

        /// <summary>
        /// Greedy wrap: words, split on any whitespace, are added while the measured line fits. A
        /// word wider than the width stays alone on its line, and empty text yields one empty line.
        /// </summary>
        private IEnumerable<string> Wrap(string text, XFont font, double width)
        {
            string line = string.Empty;
            foreach (string word in text.Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string longer = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && m_graphics.MeasureString(longer, font).Width > width)
                {
                    yield return line;
                    longer = word;
                }
                line = longer;
            }
            yield return line;
        }

        private static XFont GetFont(FileWriterStyle style)
        {
            // A new font is built on each call: Heading is 14-point bold, Small 8-point, Error
            // 10-point italic, and any other style 10-point regular.
            var options = new XPdfFontOptions(PdfFontEncoding.WinAnsi);
            switch (style)
            {
                case FileWriterStyle.Heading:
                    return new XFont(FontFamily, 14, XFontStyleEx.Bold, options);
                case FileWriterStyle.Small:
                    return new XFont(FontFamily, 8, XFontStyleEx.Regular, options);
                case FileWriterStyle.Error:
                    return new XFont(FontFamily, 10, XFontStyleEx.Italic, options);
                default:
                    return new XFont(FontFamily, 10, XFontStyleEx.Regular, options);
            }
        }

        private static XBrush GetBrush(FileWriterStyle style)
        {
            return style == FileWriterStyle.Error ? XBrushes.DarkRed : XBrushes.Black;
        }

        /// <summary>
        /// Gives PDFsharp the one TrueType font of the reports, DejaVu Sans; bold and italic are
        /// simulated.
        /// </summary>
        private class FontFileResolver : IFontResolver
        {
            private const string FontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

            /// <summary>
            /// Every family and style maps to the same face name, with bold and italic passed on as
            /// simulation flags.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo(FontFamily, bold, italic);
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(FontFile);
            }
        }
    }
}
