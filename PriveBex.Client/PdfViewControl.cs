/*
 * Loads a PDF through PdfiumViewer and adds one PictureBox per page to a fill-docked, top-down,
 * non-wrapping, auto-scrolling panel, so the pages stack vertically and replace those of the
 * previous file.
 */
using System.Drawing;
using System.Windows.Forms;
using PdfiumViewer;

namespace PriveBex.Client
{
    /// <summary>
    /// Shows the pages of a PDF one under another in a scrolling panel.
    /// </summary>
    public class PdfViewControl : UserControl
    {
        private FlowLayoutPanel panelPages = new FlowLayoutPanel();

        public PdfViewControl()
        {
            panelPages.Dock = DockStyle.Fill;
            panelPages.AutoScroll = true;
            panelPages.FlowDirection = FlowDirection.TopDown;
            panelPages.WrapContents = false;
            panelPages.BackColor = Color.Gray;
            Controls.Add(panelPages);
        }

        public void OpenFile(string path)
        {
            panelPages.Controls.Clear();
            using (var document = PdfDocument.Load(path))
            {
                for (int i = 0; i < document.PageCount; i++)
                {
                    // PageSizes are in points, and rendering at 72 dpi gives one pixel per point,
                    // so a 595 by 842 point page becomes a 595 by 842 pixel image.
                    var size = Size.Round(document.PageSizes[i]);
                    var page = new PictureBox();
                    page.Size = size;
                    page.Image = document.Render(i, size.Width, size.Height, 72, 72, PdfRenderFlags.Annotations);
                    panelPages.Controls.Add(page);
                }
            }
        }
    }
}
