/*
 * Runs the PDF check tool's -t job in a child mono process and reads its standard output as one
 * JSON object per line. The tool prints code 3 for each page, then a final 4 when no page is
 * flagged. It prints a final -1 with a message for flagged pages, a file that is not a PDF, a
 * missing file or a missing argument.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PriveBex.Tests
{
    /// <summary>
    /// The -t job, run as its users run it: the program in a child process (it may end itself).
    /// </summary>
    public class PdfCheckTests
    {
        private static JObject[] RunCheck(params string[] args)
        {
            // Each argument is wrapped in double quotes so a temp path with spaces arrives as one
            // argument.
            var start = new ProcessStartInfo("mono", "PriveBex.PdfCheck.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            // The tool's messages are Chinese, so the child's locale is set to UTF-8 to match the
            // decoding set above.
            start.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var process = Process.Start(start))
            {
                // All output is read before waiting, so a child that fills the pipe cannot block
                // while the test waits for it to exit.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(JObject.Parse).ToArray();
            }
        }

        [Fact]
        public void CheckReportsEachPageThenTheFlaggedPages()
        {
            var clean = RunCheck("-t", TestPdf.Write("check-clean.pdf", 3));
            Assert.Equal(3, clean.Count(line => (int)line["code"] == 3));
            Assert.Equal(4, (int)clean.Last()["code"]);

            // Bars on pages 2 and 4 of four: every page is still reported, and the final message
            // lists the flagged pages as 2,4.
            var flagged = RunCheck("-t", TestPdf.Write("check-bars.pdf", 4, 2, 4));
            Assert.Equal(4, flagged.Count(line => (int)line["code"] == 3));
            Assert.Equal(-1, (int)flagged.Last()["code"]);
            Assert.Equal("请检查2,4页", (string)flagged.Last()["msg"]);
        }

        [Fact]
        public void CheckReportsAFileThatIsNotAPdf()
        {
            var path = Path.Combine(Path.GetTempPath(), "check-not-a.pdf");
            File.WriteAllText(path, "plain text");
            var result = RunCheck("-t", path).Single();
            Assert.Equal(-1, (int)result["code"]);
            Assert.Equal("文件不是pdf格式或已损坏", (string)result["msg"]);
        }

        [Fact]
        public void CheckReportsAMissingFileAndAMissingValue()
        {
            var missing = RunCheck("-t", Path.Combine(Path.GetTempPath(), "no-such-file.pdf")).Single();
            Assert.Equal(-1, (int)missing["code"]);
            Assert.Equal("参数错误", (string)missing["msg"]);

            // With nothing after -t the tool still prints one JSON line, whose message contains
            // out of range.
            var noValue = RunCheck("-t").Single();
            Assert.Equal(-1, (int)noValue["code"]);
            Assert.Contains("out of range", (string)noValue["msg"]);
        }
    }
}
