/*
 * Writes update reports to files through UpdateReportWriter with a plain-text or PDF writer, then
 * checks the layout of the output. Updates builds the shared input: one entry with a size and a
 * warning, and one already downloaded. Larger filler entries follow, and their long descriptions
 * force line wrapping and page breaks.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using TELRAVIK.UpdateWizard.Common;
using Xunit;

namespace UpdateService.Tests
{
    public class ExportTests
    {
        private static List<UpdateBase> Updates(int count)
        {
            var updates = new List<UpdateBase>
            {
                new UpdateBase { Name = "TELRAVIK DAQ Driver", Size = 163120, Description = "Fixes a timing fault." },
                new UpdateBase { Name = "TELRAVIK Report Generator", Downloaded = true, Description = "Corrects page numbering." }
            };
            updates[0].WarningMessages.Add(new WarningMessage("Close all programs that use DAQ devices first.", "Why?", "https://vendor.example/why"));
            // Filler starts at index 2, so Updates(3) adds one entry and Updates(30) adds 28. Each
            // filler entry is 2048000 bytes with a 40-word description.
            for (int i = updates.Count; i < count; i++)
                updates.Add(new UpdateBase { Name = "Update " + i, Size = 2048000, Description = string.Join(" ", Enumerable.Repeat("description", 40)) });
            return updates;
        }

        [Fact]
        public void TheTextReportListsEachUpdateWithItsSizeDescriptionAndIndentedWarnings()
        {
            string path = Path.GetTempFileName();
            UpdateReportWriter.WriteReport(path, Updates(3), new PlaintextWriter());

            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.StartsWith("=====", lines[0]);
            // 163120 bytes divided by 1024 is about 159.3 KB. The warning is indented four spaces
            // with a bullet, and its link text is not printed before the separator.
            Assert.Equal(new[] { "TELRAVIK DAQ Driver", "Download size: 159.3 KB", "Fixes a timing fault.",
                "    * Close all programs that use DAQ devices first." }, lines.Skip(1).Take(4).ToArray());
            Assert.StartsWith("-----", lines[5]);
            Assert.Equal(new[] { "TELRAVIK Report Generator", "Downloaded" }, lines.Skip(6).Take(2).ToArray());
            Assert.Equal("Download size: 2 MB", lines[11]);
            // No line may exceed 78 characters, so the filler's long description must be wrapped.
            Assert.True(lines.All(line => line.Length <= 78));
        }

        [Fact]
        public void ThePdfReportHoldsTheUpdatesOnAsManyPagesAsTheyNeed()
        {
            string path = Path.GetTempFileName() + ".pdf";
            UpdateReportWriter.WriteReport(path, Updates(30), new PdfWriter());

            // Import mode allows reading page contents, and thirty updates must need more than one
            // page.
            PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            File.Delete(path);
            Assert.True(document.PageCount > 1);
            // The first content stream is decoded with code page 1252, in which PDFsharp's drawn
            // text appears as parenthesised literal strings.
            string firstPage = Encoding.GetEncoding(1252).GetString(
                ((PdfDictionary)document.Pages[0].Contents.Elements.GetObject(0)).Stream.UnfilteredValue);
            Assert.Contains("(TELRAVIK DAQ Driver)", firstPage);
            Assert.Contains("(Download size: 159.3 KB)", firstPage);
            Assert.Contains("(Close all programs that use DAQ devices first.)", firstPage);
            // The first page must also list an XObject resource, so the writer draws at least one
            // external object there.
            Assert.NotNull(document.Pages[0].Resources.Elements.GetDictionary("/XObject"));
        }

        [Fact]
        public void AReportThatCannotBeWrittenFailsWithAnIOException()
        {
            string path = Path.Combine(Path.GetTempPath(), "no-such-folder", "report.txt");

            // The folder does not exist, so opening the file fails with
            // DirectoryNotFoundException; ThrowsAny accepts it because it derives from
            // IOException.
            Assert.ThrowsAny<IOException>(() => UpdateReportWriter.WriteReport(path, Updates(1), new PlaintextWriter()));
        }
    }
}
