/*
 * Checks a PDF page by page. Each page is rendered, turned to gray and binarized against local
 * thresholds, and its columns are then scanned for ones that are black from top to bottom.
 * CheckPdf spreads the pages over up to one task per processor. Each task writes flagged page
 * numbers and error messages into two concurrent bags, which CheckPdf resets first and reads only
 * after every task has finished. The combined outcome becomes a JsonData result that is printed
 * and returned. RenderPage and GetPageImage also serve plain page-to-JPEG conversion.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PdfiumViewer;
using PriveBex.Model;

namespace PriveBex.PdfCheck
{
    public class PdfToPicture
    {
        /// <summary>
        /// Number of grid cells per axis for the local thresholds, and both GetIndex and
        /// Gray2Binaryzation depend on it.
        /// </summary>
        int Sensibility = 4;
        /// <summary>
        /// Flagged page numbers, added to from several tasks at once and replaced at the start of
        /// each CheckPdf call, so it must run before the per-page check.
        /// </summary>
        private ConcurrentBag<int> CkIndexes;
        /// <summary>
        /// Messages for pages whose rendering or check threw, shared across tasks and reset like
        /// the page bag.
        /// </summary>
        private ConcurrentBag<string> CkString;
        /// <summary>
        /// Number of fully black columns a page may have, and one more than this flags the page.
        /// </summary>
        private int checkCount = 1;
        private Color color = Color.FromArgb(0, 0, 0);
        public int GetIndex(int location, int length)
        {
            // Maps a coordinate to its grid cell with integer division. For example, x = 150 in a
            // 400-pixel width gives 150 * 4 / 400 = 1, and any location from 0 to length - 1 lands
            // in 0 to Sensibility - 1.
            return location * Sensibility / length;
        }
        /// <summary>
        /// 灰度图转二值化
        /// </summary>
        /// <param name="GrayImg"></param>
        /// <returns></returns>
        public Bitmap Gray2Binaryzation(Bitmap GrayImg)
        {
            int Width = GrayImg.Width;//长
            int Height = GrayImg.Height;//宽
            Bitmap BinImg = new Bitmap(Width, Height);
            // Sums of the gray level per grid cell, kept as long so that large cells cannot
            // overflow.
            long[,] xy = new long[Sensibility, Sensibility];
            for (int i = 0; i < Sensibility; i++)
            {
                for (int j = 0; j < Sensibility; j++)
                {
                    xy[i, j] = 0;
                }
            }
            for (int x = 0; x < Width; x++)
            {
                for (int y = 0; y < Height; y++)
                {
                    // Only R is summed because a gray image from Img2Gray has equal R, G and B.
                    xy[GetIndex(x, Width), GetIndex(y, Height)] += (GrayImg.GetPixel(x, y)).R;
                }
            }
            for (int i = 0; i < Sensibility; i++)
            {
                for (int j = 0; j < Sensibility; j++)
                {
                    // Turns each sum into 85% of the approximate cell mean, and each integer
                    // division truncates. Example: a 400×400 image has 100×100 cells; if every
                    // pixel has R = 200 the sum is 2,000,000, and then /400 = 5000, *4 = 20000,
                    // /400 = 50, *4 = 200, *17 = 3400 and /20 gives a threshold of 170.
                    xy[i, j] = xy[i, j] / Width * Sensibility / Height * Sensibility * 17 / 20;
                }
            }
            for (int x = 0; x < Width; x++)
            {
                for (int y = 0; y < Height; y++)
                {
                    // A pixel at or above its cell's threshold becomes white and any darker pixel
                    // becomes black, so dark marks stay black even on unevenly lit pages.
                    if ((GrayImg.GetPixel(x, y)).R >= xy[GetIndex(x, Width), GetIndex(y, Height)])
                    {
                        BinImg.SetPixel(x, y, Color.FromArgb(255, 255, 255));
                    }
                    else
                    {
                        BinImg.SetPixel(x, y, Color.FromArgb(0, 0, 0));
                    }
                }
            }
            return BinImg;
        }

        /// <summary>
        /// 转灰度图
        /// </summary>
        /// <param name="curBitmap"></param>
        /// <returns></returns>
        public unsafe Bitmap Img2Gray(Bitmap curBitmap)
        {
            int Width = curBitmap.Width;//长
            int Height = curBitmap.Height;//宽
            Bitmap NewBitmap = new Bitmap(Width, Height);
            byte tmpValue;
            Rectangle rect = new Rectangle(0, 0, curBitmap.Width, curBitmap.Height);
            // Locking as 24bpp gives three bytes per pixel in B, G, R order whatever the source
            // format, so ptr[2] is red and ptr[0] is blue.
            BitmapData bmpData = curBitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)(bmpData.Scan0);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    // Weighted luminance, truncated by the cast: pure red (255,0,0) gives 76 and
                    // pure green gives 149.
                    tmpValue = (byte)(0.299 * ptr[2] + 0.587 * ptr[1] + 0.114 * ptr[0]);
                    NewBitmap.SetPixel(j, i, Color.FromArgb(tmpValue, tmpValue, tmpValue));
                    ptr = ptr + 3;
                }
                // Skips the row padding. For example, width 401 uses 1203 bytes of a 1204-byte
                // stride, so 1 byte is skipped before the next row.
                ptr += bmpData.Stride - bmpData.Width * 3;

            }
            curBitmap.UnlockBits(bmpData);
            return NewBitmap;
        }

        /// <summary>
        /// Scans columns from startPoint.X leftwards to endPoint.X inclusive, and in each one
        /// counts matching pixels from the top until the first pixel of another color. A column
        /// counts as full when that run reaches endPoint.Y, which is the column height only because
        /// the caller starts at row 0. The method returns false once more than checkCount columns
        /// are full, so with checkCount 1 two fully black columns anywhere flag the page.
        /// </summary>
        private bool CheckImage(Bitmap bitmap, System.Drawing.Color color, System.Drawing.Point startPoint, System.Drawing.Point endPoint)
        {
            var xcount = 0; //横向的
            var ycount = 0; // 纵向的

            for (int startx = startPoint.X; startx >= endPoint.X; startx--)
            {
                xcount = 0;
                for (int starty = startPoint.Y; starty < endPoint.Y; starty++)
                {
                    var tmp = bitmap.GetPixel(startx, starty);
                    if (tmp != color)
                    {
                        break;
                    }
                    xcount++;
                }

                if (xcount == endPoint.Y)
                {
                    ycount++;
                }
                if (ycount > checkCount)
                {
                    return false;
                }
            }
            return true;
        }

        private void CheckImage(string dir, List<int> list, IList<SizeF> pagesizes, IPdfDocument document)
        {
            var jd = new JsonData();
            var page = 0;
            Bitmap bitmap = null, grayimg = null, binaryzationimg = null;
            try
            {
                var size = new Size();
                foreach (var pageNumber in list)
                {
                    page = pageNumber;
                    // The page size values are truncated to int and used as the render width and
                    // height in pixels; for example, 595.3 by 841.9 becomes 595 by 841.
                    size.Height = (int)pagesizes[pageNumber - 1].Height;
                    size.Width = (int)pagesizes[pageNumber - 1].Width;
                    using (var image = GetPageImage(pageNumber, size, document, 100))
                    {
                        // The rendered image is copied into a Bitmap because Img2Gray takes one.
                        // The copies are disposed below, and the using block disposes the rendered
                        // image.
                        bitmap = new Bitmap(image);

                        //灰度变换
                        grayimg = Img2Gray(bitmap);
                        //二值化
                        binaryzationimg = Gray2Binaryzation(grayimg);
                        // Saved in the application base directory rather than in dir, named by
                        // page number. Each page belongs to exactly one task, so tasks never write
                        // the same file name.
                        binaryzationimg.Save(AppDomain.CurrentDomain.BaseDirectory + "\\" + pageNumber.ToString() + ".jpg");

                        //从右往左
                        var width = bitmap.Width;
                        var height = bitmap.Height;
                        var startpoint = new Point(width - 1, 0);
                        var endpoint = new Point(0, height);
                        // Scans the full height from the rightmost column to column 0.
                        if (!CheckImage(binaryzationimg, color, startpoint, endpoint))
                        {
                            CkIndexes.Add(pageNumber);
                        }

                        bitmap.Dispose();
                        grayimg.Dispose();
                        binaryzationimg.Dispose();
                        binaryzationimg = null;
                        grayimg = null;
                        bitmap = null;

                        // One progress line per page; with several tasks the lines from different
                        // tasks interleave in no fixed order.
                        jd.code = 3;
                        jd.msg = $"正在检查{pageNumber}页,共{pagesizes.Count}页";
                        Console.WriteLine(jd.ToString());

                    }
                }
            }
            catch (Exception ex)
            {
                // The images of the page that failed are released here; finished pages set theirs
                // to null.
                bitmap?.Dispose();
                grayimg?.Dispose();
                binaryzationimg?.Dispose();
                jd.code = -1;
                // The exception ends this task's loop, so its remaining pages go unchecked, and
                // only the page in progress appears in the message.
                CkString.Add($"{page}页发生错误,{ex.Message}");
            }
        }
        /// <summary>
        /// 检查pdf是否包含空白页
        /// </summary>
        /// <param name="pdfFile"></param>
        /// <returns>The final result, which is also written as the last JSON line.</returns>
        public JsonData CheckPdf(string pdfFile)
        {
            JsonData result;
            string dir;
            Dictionary<int, List<int>> dic;
            IList<SizeF> pagesizes;
            try
            {

                var cpunum = Environment.ProcessorCount;
                cpunum = cpunum == 0 ? 1 : cpunum;
                CkString = new ConcurrentBag<string>();
                CkIndexes = new ConcurrentBag<int>();
                using (var document = PdfDocument.Load(pdfFile))
                {
                    var pageCount = document.PageCount;
                    pagesizes = document.PageSizes;

                    dir = AppDomain.CurrentDomain.BaseDirectory + "images";
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    dic = new Dictionary<int, List<int>>();
                    // Groups pages by page number modulo the processor count. With 4 processors
                    // and 10 pages, key 1 gets 1, 5 and 9, key 2 gets 2, 6 and 10, key 3 gets 3
                    // and 7, and key 0 gets 4 and 8. A document with fewer pages than processors
                    // therefore gets fewer tasks.
                    for (int i = 1; i <= pageCount; i++)
                    {
                        var index = i % cpunum;
                        if (!dic.ContainsKey(index))
                        {
                            dic[index] = new List<int>();

                        }
                        dic[index].Add(i);
                    }

                    var taskList = new List<Task>();
                    foreach (var key in dic.Keys)
                    {
                        // Each task sees its own key because a foreach variable is new in every
                        // iteration, while all tasks share the same document and page sizes.
                        var task = new Task(() =>
                        {
                            CheckImage(dir, dic[key], pagesizes, document);
                        });
                        taskList.Add(task);
                        task.Start();
                    }
                    // The wait has to come here, because the document is disposed when the using
                    // block ends and the bags are read right after.
                    Task.WaitAll(taskList.ToArray());
                    // Code 4 means nothing was flagged and nothing failed. Errors alone give code
                    // -1 with the joined messages, and any flagged page gives code -1 with the
                    // sorted page list.
                    if (CkIndexes.Count == 0)
                    {
                        if (CkString.Count == 0)
                        {
                            result = new JsonData() { code = 4 };
                        }
                        else
                        {
                            result = new JsonData() { code = -1, msg = string.Join(",", CkString) };
                        }
                    }
                    else
                    {
                        // For example, pages 7 and 3 flagged plus one error give the list 3,7
                        // followed by a comma and the error text. When there are no errors, strre
                        // stays null and adds nothing.
                        var lst = CkIndexes.OrderBy(r => r).ToList();
                        string strre = null;
                        if (CkString.Count > 0)
                        {
                            strre = string.Join(",", CkString);
                            strre = "," + strre;
                        }
                        result = new JsonData() { code = -1, msg = "请检查" + string.Join(",", lst) + "页" + strre };
                    }
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message; //  "File not in PDF format or corrupted"
                // Only that exact text, compared case-insensitively, is replaced by the local
                // message, and any other exception text passes through unchanged.
                if (string.Compare(msg, "File not in PDF format or corrupted", true) == 0)
                {
                    msg = "文件不是pdf格式或已损坏";

                }
                result = new JsonData() { code = -1, msg = msg };
            }
            // The result is printed as the last console line, after the progress lines, so a
            // caller that reads the output sees the outcome there.
            Console.WriteLine(result);
            return result;
        }




        /// <summary>
        /// 将全部或部分pdf页转换为图片
        /// </summary>
        /// <param name="document"></param>
        /// <param name="startPage"></param>
        /// <param name="endPage"></param>
        /// <param name="outputDir"></param>
        /// <param name="dpi"></param>
        public void RenderPage(PdfDocument document, int startPage, int endPage, string outputDir, int dpi = 100)
        {
            // Writes pages startPage through endPage inclusive, 1-based, as JPEG files named by
            // page number in outputDir. Each page is rendered at its own size from the document.
            var pagesizes = document.PageSizes;
            for (int i = startPage; i <= endPage; i++)
            {

                string outpath = outputDir + "\\" + i.ToString() + ".jpg";
                var size = new Size();
                size.Height = (int)pagesizes[i - 1].Height;
                size.Width = (int)pagesizes[i - 1].Width;
                using (var output = new FileStream(outpath, FileMode.Create))
                {
                    using (var image = GetPageImage(i, size, document, dpi))
                    {
                        image.Save(output, ImageFormat.Jpeg);
                    }
                    output.Close();
                }
            }
        }

        /// <summary>
        /// 读取pdf的某一页
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <param name="pageNumber"></param>
        /// <param name="size"></param>
        /// <param name="outputPath"></param>
        /// <param name="dpi"></param>
        public void RenderPage(string pdfPath, int pageNumber, Size size, string outputPath, int dpi = 100)
        {
            // Loads the file for a single page, so repeated calls reload the document each time.
            using (var document = PdfDocument.Load(pdfPath))
            {
                using (var output = new FileStream(outputPath, FileMode.Create))
                {
                    using (var image = GetPageImage(pageNumber, size, document, dpi))
                    {
                        image.Save(output, ImageFormat.Jpeg);
                    }
                }


            }
        }

        /// <summary>
        /// 获取pdf的某一页的图片预览
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="size"></param>
        /// <param name="document"></param>
        /// <param name="dpi"></param>
        /// <returns></returns>
        private static Image GetPageImage(int pageNumber, Size size, IPdfDocument document, int dpi = 100)
        {
            // Converts the 1-based page number to the 0-based index that Render expects, uses the
            // same dpi on both axes, and includes annotations in the image.
            return document.Render(
            pageNumber - 1,
            size.Width,
            size.Height,
            dpi,
            dpi,
            PdfRenderFlags.Annotations);
        }
    }
}
