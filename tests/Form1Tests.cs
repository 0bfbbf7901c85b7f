/*
 * Drives PdfCheck's Form1 and PdfToPicture on generated PDFs. ClickWithFile answers the window's
 * file dialog and message box from a timer, so a button handler can run without a user. The other
 * tests call the form's methods directly and check the files, images, HTTP download and extracted
 * pages they produce.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using PriveBex.PdfCheck;
using Xunit;
using PdfDocument = PdfiumViewer.PdfDocument;

namespace PriveBex.Tests
{
    /// <summary>
    /// The parts of PdfCheck's window that run without a dialog.
    /// </summary>
    public class Form1Tests
    {
        private static string NewTempPath(string name)
        {
            // Makes a new GUID-named directory on each call; the render test relies on it being
            // empty so it can list exactly the JPEGs written.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Clicks a button of the window, picks file in its file dialog as a user types it, and
        /// returns the text of the message box that follows (Mono's dialogs, found by their fields).
        /// </summary>
        private static string ClickWithFile(string button, string file)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            string message = null;
            // A WinForms timer ticks on the UI thread, and only while a message loop runs, which
            // here is the loop of the modal dialog the button opened.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (var open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form with a msgbox_text field is Mono's message box; a form whose owner
                    // field holds a FileDialog is that dialog's window.
                    var text = open.GetType().GetField("msgbox_text", flags);
                    var dialog = open.GetType().GetField("owner", flags)?.GetValue(open) as FileDialog;
                    if (text != null)
                    {
                        // Only the last message box seen is returned; if none appears, message
                        // stays null.
                        message = (string)text.GetValue(open);
                        open.Close();
                    }
                    else if (dialog != null && open.Visible)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                    }
                }
            };
            timer.Start();
            using (var form = new Form1())
            {
                // Calls the private click handler with a null sender; it returns once the timer
                // has answered and closed its dialogs.
                typeof(Form1).GetMethod(button + "_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            timer.Dispose();
            return message;
        }

        [Fact]
        public void VerifyPassesOnlyUntouchedPdfsSignedByATrustedCertificate()
        {
            var unsigned = TestPdf.Write("verify.pdf", 1);
            var signed = Path.Combine(Path.GetTempPath(), "verify-signed.pdf");
            var certificate = new X509Certificate2(TestPdf.Sign(unsigned, signed).GetEncoded());
            var changed = Path.Combine(Path.GetTempPath(), "verify-changed.pdf");
            var bytes = File.ReadAllBytes(signed);
            // Changing one byte of the signed copy must break the signature.
            bytes[7]++;
            File.WriteAllBytes(changed, bytes);

            Assert.Equal("验签不通过", ClickWithFile("button2", unsigned));
            Assert.Equal("验签不通过", ClickWithFile("button2", signed));
            // Trusting the certificate means adding it to the current user's root store; the
            // finally block removes it again, so a failed assert leaves no trusted test
            // certificate behind.
            var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            try
            {
                Assert.Equal("验签通过", ClickWithFile("button2", signed));
                Assert.Equal("验签不通过", ClickWithFile("button2", changed));
            }
            finally
            {
                store.Remove(certificate);
                store.Close();
            }
        }

        [Fact]
        public void HttpDownloadSavesTheBodyAndFailsWhenNoHostAnswers()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once, so only
            // its number is kept for the HttpListener.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/bid/file.pdf";
            port.Stop();
            var body = Encoding.UTF8.GetBytes("%PDF- downloaded body");
            var listener = new HttpListener();
            listener.Prefixes.Add(url.Substring(0, url.IndexOf("bid/")));
            listener.Start();
            var serve = Task.Run(() =>
            {
                var context = listener.GetContext();
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            var form = new Form1();
            var target = NewTempPath("file.pdf");

            Assert.True(form.HttpDownload(url, target));
            // Makes sure the one request was served within ten seconds.
            Assert.True(serve.Wait(10000));
            Assert.Equal(body, File.ReadAllBytes(target));

            listener.Close();
            // With the listener closed, nothing answers on that port, so the download reports
            // false.
            Assert.False(form.HttpDownload(url, NewTempPath("file.pdf")));
        }

        [Fact]
        public void RenderPageWritesJpegsOfTheRangeAndOfOnePage()
        {
            var pdf = TestPdf.Write("render.pdf", 3, 2);
            var dir = Path.GetDirectoryName(NewTempPath("x"));
            var picture = new PdfToPicture();
            using (var document = PdfDocument.Load(pdf))
            {
                picture.RenderPage(document, 2, 3, dir);
            }
            // Rendering pages 2 to 3 writes one JPEG per page, named by its page number.
            Assert.Equal(new[] { "2.jpg", "3.jpg" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            using (var image = new Bitmap(Path.Combine(dir, "2.jpg")))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(595, 842), image.Size);
                // The bar lies at x 555 to 575 over the full height; the middle of the page is white.
                Assert.True(image.GetPixel(565, 421).GetBrightness() < 0.2);
                Assert.True(image.GetPixel(300, 421).GetBrightness() > 0.9);
            }

            var single = Path.Combine(dir, "one.jpg");
            // The overload taking a path and a Size scales page 1 to exactly 300 by 400 pixels.
            picture.RenderPage(pdf, 1, new Size(300, 400), single);
            var form = new Form1();
            Assert.True(form.IsValidGDIPlusImage(File.ReadAllBytes(single)));
            Assert.False(form.IsValidGDIPlusImage(Encoding.ASCII.GetBytes("not an image")));
            using (var image = new Bitmap(single))
            {
                Assert.Equal(new Size(300, 400), image.Size);
            }
        }

        [Fact]
        public void ExtractPages2CopiesTheInclusivePageRange()
        {
            var pdf = TestPdf.Write("extract.pdf", 5);
            var output = NewTempPath("pages.pdf");
            // Extracts pages 2 to 4 inclusive, giving three pages: the first holds page 2's text
            // and the third holds page 4's.
            new Form1().ExtractPages2(pdf, output, 2, 4);
            var reader = new PdfReader(output);
            Assert.Equal(3, reader.NumberOfPages);
            Assert.Contains("page 2", Encoding.ASCII.GetString(reader.GetPageContent(1)));
            Assert.Contains("page 4", Encoding.ASCII.GetString(reader.GetPageContent(3)));
            reader.Close();
        }
    }
}
