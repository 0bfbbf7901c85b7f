/*
 * A Windows Forms window whose buttons each run a separate PDF tool. The first button downloads a
 * list of files into a fixed temporary folder. The others verify the document signatures against
 * the user's trusted roots, run the page check in PdfToPicture, and render every page of a chosen
 * PDF to JPEG files. The handlers share no state, and the only link between calls is the folder
 * that the downloads write to. The page-extraction, image-validation and pixel-counting helpers
 * stand apart from the handlers.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfiumViewer;
using PdfDocument = PdfiumViewer.PdfDocument;
using Org.BouncyCastle.Security;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace PriveBex.PdfCheck
{
    public partial class Form1 : Form
    {
       
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url">URL to file to fetch from server</param>
        /// <param name="path">Path where to store fetched file</param>
        /// <returns>
        ///   <b>true</b> if was downloaded successfully<br />
        ///   <b>false</b> if was not downloaded successfully<br />
        /// </returns>
        public bool HttpDownload(string url, string path)
        {
            // Downloads land in a fixed folder that is created on first use, and the GUID name
            // keeps repeated downloads from using the same temporary file.
            string tempDir = "f:/temp";
            if (!System.IO.Directory.Exists(tempDir))
            {
                System.IO.Directory.CreateDirectory(tempDir);
            }
            string tempFile = tempDir + "/" + System.Guid.NewGuid().ToString() + ".temp";
            if (System.IO.File.Exists(tempFile))
            {
                System.IO.File.Delete(tempFile);
            }
            System.IO.FileStream writer = null;
            System.Net.HttpWebResponse response = null;
            try
            {
                // Append mode on a new GUID file acts as a create, and ReadWrite sharing lets
                // other processes read the file while it grows.
                writer = new System.IO.FileStream(tempFile, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                System.Net.HttpWebRequest request = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                response = request.GetResponse() as System.Net.HttpWebResponse;
                System.IO.Stream reader = response.GetResponseStream();
                byte[] buff = new byte[1024];
                int c = 0; //实际读取的字节数
                // Copies the response in 1 KB chunks until Read returns 0 at the end of the
                // stream.
                while ((c = reader.Read(buff, 0, buff.Length)) > 0)
                {
                    writer.Write(buff, 0, c);
                }
                writer.Close();
                writer.Dispose();
                reader.Close();
                reader.Dispose();
                response.Close();
                // An existing target is never overwritten. The file then goes to f:/temp under the
                // target's base name plus a new GUID and .pdf, so a.pdf becomes a<guid>.pdf. Only
                // the local parameter holds that new name, so the caller cannot learn it.
                if (!System.IO.File.Exists(path))
                {
                    System.IO.File.Move(tempFile, path);
                }
                else
                {
                    path = "f:/temp/" + System.IO.Path.GetFileNameWithoutExtension(path) + System.Guid.NewGuid().ToString() + ".pdf";
                    System.IO.File.Move(tempFile, path);
                }
                return true;
            }
            catch (System.Exception)
            {
                // A failed request or read releases the file and the response and drops the
                // partial temporary file.
                if (writer != null) writer.Close();
                if (response != null) response.Close();
                System.IO.File.Delete(tempFile);
                return false;
            }
        }
        #region 下载
        private void button1_Click(object sender, EventArgs e)
        {
            // Reads the list beside the executable in the system's default code page. Distinct
            // drops exact duplicate lines before any trimming, so two lines that differ only in
            // spaces are both kept.
            string[] filelist = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "投标文件.txt", Encoding.Default).Distinct().ToArray();
            List<string> fails = new List<string>();
            foreach (var item in filelist)
            {
                if (string.IsNullOrEmpty(item.Trim()))
                {
                    continue;
                }
                // Each line is an address without a scheme, and the local name is its last path
                // segment. Two addresses that end in the same file name therefore share a target,
                // and HttpDownload renames the second one.
                var url = "http://" + item;
                string localFile = "f:/temp/"+Path.GetFileName(item);
                if (!HttpDownload(url, localFile))
                {
                    fails.Add(item);
                }
            }
            // fail.txt is rewritten on every run, and it is empty when every download succeeded.
            File.WriteAllLines(AppDomain.CurrentDomain.BaseDirectory + "fail.txt", fails);
        }
        #endregion 下载

        #region 验签
        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog opd = new OpenFileDialog();
            opd.Filter = "pdf文件|*.pdf";
            if (opd.ShowDialog() == DialogResult.OK)
            {
                PdfReader reader = new PdfReader(opd.FileName);
                try
                {
                    AcroFields fields = reader.AcroFields;
                    IList<String> names = fields.GetSignatureNames();
                    // A document with no signatures falls through and is reported as not passed.
                    if (names.Count > 0)
                    {
                        // Signer certificates must chain to a root that the user's store trusts.
                        var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
                        store.Open(OpenFlags.ReadOnly);
                        // The roots are converted to BouncyCastle certificates because the
                        // iTextSharp chain check takes that type.
                        var trusted = store.Certificates.Cast<X509Certificate>().Select(DotNetUtilities.FromX509Certificate).ToList();
                        store.Close();
                        foreach (var name in names)
                        {
                            var pkcs7 = fields.VerifySignature(name);
                            // Verify checks the signed digest against the document content.
                            // VerifyCertificates returns null when the chain reaches one of the
                            // trusted roots and is valid at the signing date, and returns a
                            // failure description otherwise, so either failure stops the loop.
                            if (!pkcs7.Verify() || PdfPkcs7.VerifyCertificates(pkcs7.Certificates, trusted, null, pkcs7.SignDate) != null)
                            {
                                reader.Close();
                                MessageBox.Show("验签不通过");
                                return;
                            }
                        }
                    }
                    reader.Close();
                    MessageBox.Show(names.Count > 0 ? "验签通过" : "验签不通过");
                }
                finally
                {
                    reader.Close();
                }
            }
        }
        #endregion 验签

        #region 提取pdf 指定页面
        //提取PDF 指定页面
        private void ExtractPages(string sourcePDFpath, string outputPDFpath, int startpage, int endpage)
        {
            PdfReader reader = new PdfReader(sourcePDFpath);
            try
            {
                // The range string keeps only the requested pages in the reader; for example, 3
                // and 5 give "3-5".
                reader.SelectPages(string.Format("{0}-{1}", startpage, endpage));
                using (FileStream fs = new FileStream(outputPDFpath, FileMode.Create, FileAccess.Write))
                {
                    PdfStamper stamper = null;

                    try
                    {
                        // Opening a stamper on the reduced reader and closing it writes the
                        // selected pages to the output. The stamper must close before the using
                        // block disposes the file stream.
                        stamper = new PdfStamper(reader, fs);
                    }
                    finally
                    {
                        if (stamper != null)
                        {
                            stamper.Close();
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// 提取pdf 指定页面
        /// </summary>
        /// <param name="sourcePdfPath">源文件</param>
        /// <param name="outputPdfPath">输出到的文件</param>
        /// <param name="startPage">第几页开始</param>
        /// <param name="endPage">到第几页结束</param>
        public void ExtractPages2(string sourcePdfPath, string outputPdfPath, int startPage, int endPage)
        {
            // Copies pages startPage through endPage inclusive, both 1-based, into a new document.
            // The document's initial page size, rotation included, comes from the first copied
            // page.
            PdfReader reader = null;
            Document document = null;
            PdfCopy pdfCpy = null;

            PdfImportedPage page = null;
            FileStream stream = null;
            try
            {
                reader = new PdfReader(sourcePdfPath);
                document = new Document(reader.GetPageSizeWithRotation(startPage));
                stream = new FileStream(outputPdfPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                pdfCpy = new PdfCopy(document, stream);
                document.Open();
                for (int i = startPage; i <= endPage; i++)
                {
                    page = pdfCpy.GetImportedPage(reader, i);
                    pdfCpy.AddPage(page);
                }
                // Closing the document finishes writing the copy before the finally block closes
                // the stream.
                document.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releases the source and the output file also when a page cannot be copied.
                if (reader != null) reader.Close();
                if (stream != null) stream.Close();
            }
        }
        #endregion 提取pdf 指定页面

        /// <summary>
        /// Returns true when GDI+ can build a bitmap from the bytes. Any exception gives false,
        /// including the one that MemoryStream throws for null data.
        /// </summary>
        public bool IsValidGDIPlusImage(byte[] imageData)
        {
            try
            {
                using (var ms = new MemoryStream(imageData))
                {
                    using (var bmp = new Bitmap(ms))
                    {
                        // Mono's GDI+ reports bytes it cannot decode only when the image is first read.
                        var width = bmp.Width;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Not a valid GDI+ image
                return false;
            }
        }

        #region 检查pdf
        private void button3_Click(object sender, EventArgs e)
        {
            OpenFileDialog opd = new OpenFileDialog();
            opd.Filter = "pdf文件|*.pdf";
            if (opd.ShowDialog() == DialogResult.OK)
            {
                string file = opd.FileName;
                // CheckPdf also prints its progress and result to the console, and the dialog
                // shows the text of the returned result.
                MessageBox.Show(new PdfToPicture().CheckPdf(file).ToString());
            }
        }



        private void button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog opd = new OpenFileDialog();
            opd.Filter = "pdf文件|*.pdf";
            if (opd.ShowDialog() == DialogResult.OK)
            {
                var filePath = opd.FileName;
                var createtime = DateTime.Now;
                // Renders pages 1 to PageCount at the default 100 dpi as JPEG files named by page
                // number, into the images folder beside the executable. The seconds shown
                // afterwards cover both loading and rendering.
                var document = PdfDocument.Load(filePath);
                try
                {
                    var pageCount = document.PageCount;
                    string dir = AppDomain.CurrentDomain.BaseDirectory + "images";
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    var pdfToPicture = new PdfToPicture();
                    pdfToPicture.RenderPage(document, 1, pageCount, dir);
                }
                finally
                {
                    document.Dispose();
                }
                MessageBox.Show((DateTime.Now - createtime).TotalSeconds.ToString());
            }
        }
       
       
        #endregion 检查pdf
        /// <summary>
        /// Counts the pixels that equal color inside a rectangle and returns false as soon as more
        /// than 10000 match. With "right", x runs from startPoint.X down to endPoint.X inclusive;
        /// with any other direction it runs from startPoint.X up to endPoint.X exclusive. In both
        /// cases y runs from startPoint.Y up to endPoint.Y exclusive.
        /// </summary>
        private bool CheckImage(Bitmap bitmap, Color color, Point startPoint, Point endPoint, string direction = "right")
        {
            var count = 0;
            if (direction == "right")
            {
                for (int x = startPoint.X; x >= endPoint.X; x--)
                {
                    for (int y = startPoint.Y; y < endPoint.Y; y++)
                    {
                        var tmp = bitmap.GetPixel(x, y);
                        if (tmp == color) count++;
                        if (count > 10000)//容错
                            return false;
                    }
                }
            }
            else
            {
                for (int x = startPoint.X; x < endPoint.X; x++)
                {
                    for (int y = startPoint.Y; y < endPoint.Y; y++)
                    {
                        var tmp = bitmap.GetPixel(x, y);
                        if (tmp == color) count++;
                        if (count > 10000)//容错
                            return false;
                    }
                }
            }
            return true;
        }
        private void button5_Click(object sender, EventArgs e)
        {
        }
    }
}
