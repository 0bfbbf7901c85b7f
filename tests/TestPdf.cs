using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriveBex.Tests
{
    /// <summary>
    /// Writes the PDFs the tests use: each page has a line of text, and a page listed in barPages
    /// also has a full-height black bar near its right edge.
    /// </summary>
    static class TestPdf
    {
        public static string Write(string name, int pages, params int[] barPages)
        {
            var path = Path.Combine(Path.GetTempPath(), name);
            var document = new Document(PageSize.A4);
            var writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            for (int page = 1; page <= pages; page++)
            {
                if (page > 1)
                {
                    document.NewPage();
                }
                document.Add(new Paragraph("Bid document page " + page));
                if (System.Array.IndexOf(barPages, page) >= 0)
                {
                    writer.DirectContent.Rectangle(PageSize.A4.Width - 40, 0, 20, PageSize.A4.Height);
                    writer.DirectContent.Fill();
                }
            }
            document.Close();
            return path;
        }
    }
}
