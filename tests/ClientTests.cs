/*
 * Exercises the client's ImportBidder page, FileService and ExportHandler against real files in
 * the temp folder. All three tests share the BiddingProjectInfo singleton, so each one sets the
 * project fields it relies on before acting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using PriveBex.Client;
using PriveBex.Client.Handler;
using PriveBex.Model;
using PriveBex.Service;
using Xunit;

namespace PriveBex.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// call then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        [Fact]
        public void ImportBidderShowsTheUploadedPdfOfTheCurrentPack()
        {
            var project = BiddingProjectInfo.Instance;
            project.CurrentPack = 1;
            project.UploadPdf.Clear();
            using (var page = new ImportBidder())
            {
                page.Show();
                // With no upload for pack 1, the page shows the import picture and hides the PDF
                // viewer.
                Assert.True(Field<PictureBox>(page, "pictureBoxImport").Visible);
                Assert.False(Field<PdfViewControl>(page, "pdfViewControl1").Visible);

                project.UploadPdf[1] = TestPdf.Write("import.pdf", 3);
                page.LoadData();
                var viewer = Field<PdfViewControl>(page, "pdfViewControl1");
                Assert.True(viewer.Visible);
                Assert.False(Field<PictureBox>(page, "pictureBoxImport").Visible);
                Assert.True(Field<Button>(page, "btnAgain").Visible);
                // The viewer's first control is the page panel that PdfViewControl adds in its
                // constructor, holding one PictureBox per page, so the 3-page file gives 3.
                Assert.Equal(3, viewer.Controls[0].Controls.Count);

                var other = Path.Combine(Path.GetTempPath(), "bid.zip");
                File.WriteAllText(other, "zip");
                project.UploadPdf[1] = other;
                page.LoadData();
                // A .zip upload hides the viewer and shows panel4 with just the file name.
                Assert.False(viewer.Visible);
                Assert.True(Field<Panel>(page, "panel4").Visible);
                Assert.Equal("bid.zip", Field<Label>(page, "labelName").Text);
            }
        }

        [Fact]
        public void FileCopyAddsTheContentHashAndFailsWithoutCopying()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var source = Path.Combine(dir, "bid.pdf");
            File.WriteAllText(source, "bid content");
            var dest = Path.Combine(dir, "copy.pdf");
            var hashs = new List<string>();

            // Overwrite true lets the copy succeed, and the hash list gets the upper-case hex
            // SHA-256 of the copy, without dashes.
            Assert.True(FileService.FileCopy(source, dest, true, hashs));
            Assert.Equal("bid content", File.ReadAllText(dest));
            var expected = BitConverter.ToString(SHA256.Create().ComputeHash(File.ReadAllBytes(source))).Replace("-", "");
            Assert.Equal(expected, hashs.Single());
            Assert.Contains(source, FileService.GetSourceFileInfo(source, hashs[0]));
            Assert.Contains(expected, FileService.GetSourceFileInfo(source, hashs[0]));

            // Copying onto the existing dest without overwrite fails, and so does copying a
            // missing source. The hash is added only after File.Copy succeeds, so the list still
            // holds one entry.
            Assert.False(FileService.FileCopy(source, dest, false, hashs));
            Assert.False(FileService.FileCopy(Path.Combine(dir, "missing.pdf"), Path.Combine(dir, "other.pdf"), true, hashs));
            Assert.Single(hashs);
            Assert.False(File.Exists(Path.Combine(dir, "other.pdf")));
        }

        [Fact]
        public void SaveTbptWritesTheProjectThatReadsBack()
        {
            var project = BiddingProjectInfo.Instance;
            project.ProjectId = Guid.NewGuid().ToString();
            project.TbptFile = Path.Combine(Path.GetTempPath(), project.ProjectId + ".tbpt");
            project.UploadPdf[2] = "upload/bidding/" + project.ProjectId + ".pdf";

            // SaveTbpt takes its path from the singleton, so the file lands in the temp folder set
            // above.
            new ExportHandler().SaveTbpt();

            using (var stream = File.OpenRead(project.TbptFile))
            {
                var saved = (BiddingProjectInfo)new BinaryFormatter().Deserialize(stream);
                Assert.Equal(project.ProjectId, saved.ProjectId);
                Assert.Equal(project.UploadPdf[2], saved.UploadPdf[2]);
            }
        }
    }
}
