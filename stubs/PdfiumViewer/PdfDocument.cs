// Replacement for the PdfiumViewer library, which NuGet does not serve: only the members that
// PriveBex calls. It renders for real through pdfium (libpdfium.so from bblanchon.PDFium.Linux,
// copied next to the programs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace PdfiumViewer
{
    /// <summary>
    /// This stub defines only None and Annotations, whereas PdfiumViewer's PdfRenderFlags also has
    /// flags such as ForPrinting and CorrectFromDpi.
    /// </summary>
    [Flags]
    public enum PdfRenderFlags
    {
        None = 0,
        Annotations = 0x01
    }

    public interface IPdfDocument : IDisposable
    {
        int PageCount { get; }

        /// <summary>
        /// Page sizes in points, indexed from 0.
        /// </summary>
        IList<SizeF> PageSizes { get; }

        Image Render(int page, int width, int height, float dpiX, float dpiY, PdfRenderFlags flags);
    }

    public class PdfDocument : IPdfDocument
    {
        /// <summary>
        /// pdfium is not thread-safe, so every native call runs under this lock.
        /// </summary>
        private static readonly object NativeLock = new object();
        private IntPtr _document;

        static PdfDocument()
        {
            FPDF_InitLibrary();
        }

        private PdfDocument(IntPtr document)
        {
            _document = document;
            var pageSizes = new List<SizeF>();
            for (int i = 0; i < FPDF_GetPageCount(document); i++)
            {
                FPDF_GetPageSizeByIndex(document, i, out double width, out double height);
                pageSizes.Add(new SizeF((float)width, (float)height));
            }
            PageSizes = pageSizes.AsReadOnly();
        }

        public static PdfDocument Load(string path)
        {
            lock (NativeLock)
            {
                var document = FPDF_LoadDocument(path, null);
                if (document == IntPtr.Zero)
                {
                    // A failed load throws a plain System.Exception here; PdfiumViewer throws its
                    // PdfException instead.
                    var error = FPDF_GetLastError();
                    // 3 is FPDF_ERR_FORMAT.
                    throw new Exception(error == 3 ? "File not in PDF format or corrupted" : "Unable to open the PDF document, pdfium error " + error);
                }
                return new PdfDocument(document);
            }
        }

        public int PageCount
        {
            get { return PageSizes.Count; }
        }

        public IList<SizeF> PageSizes { get; }

        /// <summary>
        /// Draws the 0-based page on white into a width by height bitmap.
        /// </summary>
        public Image Render(int page, int width, int height, float dpiX, float dpiY, PdfRenderFlags flags)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            bitmap.SetResolution(dpiX, dpiY);
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            try
            {
                lock (NativeLock)
                {
                    // 4 is FPDFBitmap_BGRA, the layout of Format32bppArgb.
                    var nativeBitmap = FPDFBitmap_CreateEx(width, height, 4, data.Scan0, data.Stride);
                    var nativePage = FPDF_LoadPage(_document, page);
                    try
                    {
                        FPDFBitmap_FillRect(nativeBitmap, 0, 0, width, height, 0xFFFFFFFF);
                        FPDF_RenderPageBitmap(nativeBitmap, nativePage, 0, 0, width, height, 0, (int)flags);
                    }
                    finally
                    {
                        FPDF_ClosePage(nativePage);
                        FPDFBitmap_Destroy(nativeBitmap);
                    }
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        public void Dispose()
        {
            lock (NativeLock)
            {
                if (_document != IntPtr.Zero)
                {
                    FPDF_CloseDocument(_document);
                    _document = IntPtr.Zero;
                }
            }
        }

        [DllImport("pdfium")]
        private static extern void FPDF_InitLibrary();

        [DllImport("pdfium")]
        private static extern IntPtr FPDF_LoadDocument(string path, string password);

        [DllImport("pdfium")]
        private static extern void FPDF_CloseDocument(IntPtr document);

        [DllImport("pdfium")]
        private static extern uint FPDF_GetLastError();

        [DllImport("pdfium")]
        private static extern int FPDF_GetPageCount(IntPtr document);

        [DllImport("pdfium")]
        private static extern int FPDF_GetPageSizeByIndex(IntPtr document, int index, out double width, out double height);

        [DllImport("pdfium")]
        private static extern IntPtr FPDF_LoadPage(IntPtr document, int index);

        [DllImport("pdfium")]
        private static extern void FPDF_ClosePage(IntPtr page);

        [DllImport("pdfium")]
        private static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr firstScan, int stride);

        [DllImport("pdfium")]
        private static extern void FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, uint color);

        [DllImport("pdfium")]
        private static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int flags);

        [DllImport("pdfium")]
        private static extern void FPDFBitmap_Destroy(IntPtr bitmap);
    }
}
