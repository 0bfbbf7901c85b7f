/*
 * Builds the PDF fixtures for the tests. Write lays out A4 pages with a line of text each, plus
 * black bars on chosen pages. Sign stamps a file with a signature from a freshly generated
 * self-signed certificate. Files go to the system temp folder under the given name, replacing any
 * earlier file there.
 */
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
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
        /// <summary>
        /// Pages count from 1, matching the numbers callers pass in barPages; a number outside
        /// 1..pages never matches.
        /// </summary>
        public static string Write(string name, int pages, params int[] barPages)
        {
            var path = Path.Combine(Path.GetTempPath(), name);
            var document = new Document(PageSize.A4);
            var writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            for (int page = 1; page <= pages; page++)
            {
                // The document starts on page 1 at Open, so only later pages need NewPage.
                if (page > 1)
                {
                    document.NewPage();
                }
                document.Add(new Paragraph("Bid document page " + page));
                if (System.Array.IndexOf(barPages, page) >= 0)
                {
                    // The bar is 20 points wide, from 40 to 20 points inside the right edge,
                    // running from y 0 for the full page height; on A4, 595 wide, that is x 555 to
                    // 575.
                    writer.DirectContent.Rectangle(PageSize.A4.Width - 40, 0, 20, PageSize.A4.Height);
                    writer.DirectContent.Fill();
                }
            }
            // Closing the document also closes the writer and its file stream, so the file is
            // complete before its path is returned.
            document.Close();
            return path;
        }

        /// <summary>
        /// Signs the PDF into output with a new self-signed certificate, and returns the certificate.
        /// </summary>
        public static X509Certificate Sign(string source, string output)
        {
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            var pair = keys.GenerateKeyPair();
            var subject = new X509Name("CN=Bidder");
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.One);
            generator.SetIssuerDN(subject);
            generator.SetSubjectDN(subject);
            // Issuer and subject are one name, making the certificate self-signed, and it is valid
            // from a day before to a day after now.
            generator.SetNotBefore(System.DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(System.DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(pair.Public);
            var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", pair.Private));
            var reader = new PdfReader(source);
            using (var stream = new FileStream(output, FileMode.Create))
            {
                // The '\0' version argument keeps the source's PDF version.
                var stamper = PdfStamper.CreateSignature(reader, stream, '\0');
                stamper.SignatureAppearance.SetCrypto(pair.Private, new[] { certificate }, null, PdfSignatureAppearance.WincerSigned);
                // Visible signature box on page 1, 100 by 50 points with its lower-left corner at
                // (100,100).
                stamper.SignatureAppearance.SetVisibleSignature(new Rectangle(100, 100, 200, 150), 1, null);
                stamper.Close();
            }
            reader.Close();
            return certificate;
        }
    }
}
