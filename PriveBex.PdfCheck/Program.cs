/*
 * Without arguments the program opens the window. With arguments it acts only when "-t" is
 * present, and it takes the argument after it as the PDF path. A missing file prints an error JSON
 * line and ends the process. Otherwise CheckPdf prints its progress and result, and any exception
 * is printed as JSON.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriveBex.Model;

namespace PriveBex.PdfCheck
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // 读取命令行参数
            if (args == null || args.Length == 0)
            {
                Application.Run(new Form1());
                return;
            }
            if (!args.Contains("-t"))
            {
                return;
            }

            try
            {
                var param = CommandLineArgumentParser.Parse(args);
                var arg = param.Get("-t");
                // The value after "-t" is read from the parsed argument that "-t" matched.
                var path = (string)arg.Next;

                if (!File.Exists(path))
                {
                    Console.WriteLine(new JsonData()
                    {
                        code = -1,
                        msg = "参数错误"
                    }.ToString());
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    return;
                }

                PdfToPicture pdfToPicture = new PdfToPicture();
                pdfToPicture.CheckPdf(path);
            }
            catch (Exception ex)
            {
                Console.WriteLine(new JsonData()
                {
                    code = -1,
                    msg = ex.Message
                }.ToString());
            }



        }
    }
}
