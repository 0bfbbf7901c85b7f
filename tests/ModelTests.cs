/*
 * Pins how a project record is copied, cleared and given its open-sheet flag, and which XML
 * element and attribute names the export, import and node types write or accept. It also checks
 * the field names in the JSON reply. Each serializer check runs the real serializer and reads the
 * result back as XML or JSON, so the tests compare names, not raw text.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using PriveBex.Model;
using PriveBex.Model.Export;
using PriveBex.Model.Import;
using Xunit;

namespace PriveBex.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ProjectInfoCloneClearAndTheOpenSheetRule()
        {
            Assert.Same(BiddingProjectInfo.Instance, Singleton<BiddingProjectInfo>.Instance);
            var source = new BiddingProjectInfo { ProjectId = "p1", CurrentPack = 2, TenderModeCG = TenderModeCG.询价, CurrentRation = 2 };
            source.PairLegalPersion[1] = new LegalPersion();
            var copy = new BiddingProjectInfo();
            copy.Clone(source);
            Assert.Equal("p1", copy.ProjectId);
            Assert.Equal(2, copy.CurrentPack);
            // Clone copies these two by reference, so the copy and the source share one price
            // object and one legal-person collection.
            Assert.Same(source.Price, copy.Price);
            Assert.Same(source.PairLegalPersion, copy.PairLegalPersion);

            // With CurrentRation 2 and mode 询价 the flag reads false. Assigning true leaves it
            // false, so the value comes from other fields. Either CurrentRation 1, or
            // CurrentRation 2 with mode 邀请招标, makes it true.
            Assert.False(copy.HasOpenSheet);
            copy.HasOpenSheet = true;
            Assert.False(copy.HasOpenSheet);
            copy.CurrentRation = 1;
            Assert.True(copy.HasOpenSheet);
            copy.CurrentRation = 2;
            copy.TenderModeCG = TenderModeCG.邀请招标;
            Assert.True(copy.HasOpenSheet);

            copy.Clear();
            Assert.Null(copy.ProjectId);
            Assert.Null(copy.UploadPdf);
            Assert.Equal(0, copy.CurrentPack);
            Assert.Empty(copy.PairLegalPersion);
            // Clear resets identifiers, counters and collections but leaves the tender mode as it
            // was.
            Assert.Equal(TenderModeCG.邀请招标, copy.TenderModeCG);
        }

        private static XElement ToXml<T>(T value)
        {
            // Serializes to a string and parses it back so callers can query element and attribute
            // names.
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return XElement.Parse(writer.ToString());
        }

        [Fact]
        public void XmlAndJsonUseTheirMappedNames()
        {
            var export = new ExportData { TenderId = "T1", TenderModeCG = TenderModeCG.公开招标, HasOpenSheet = false };
            export.OpenSheetRows.Add(new OpenSheetRow { RowIndex = 1, Columns = new List<OpenSheetCol> { new OpenSheetCol { ColumName = "报价", Value = "100" } } });
            var exported = ToXml(export);
            Assert.Equal("bidding", exported.Name.LocalName);
            Assert.Equal("T1", (string)exported.Attribute("TenderId"));
            Assert.Equal("false", (string)exported.Attribute("HasOpenSheet"));
            // The ColumName property is written under the spelling ColumnName.
            Assert.Equal("报价", (string)exported.Element("OpenSheetTable").Element("Columns").Attribute("ColumnName"));

            var xml = "<tender tenderId=\"X\" packCount=\"2\" tenderModeCG=\"询价\"><ExportOpenSheet pack=\"1\" ColNames=\"a,b\" /><text pack=\"1\" name=\"n\" value=\"v\" envelope=\"2\" /></tender>";
            // Import reads a lowercase root and attribute names unlike the export's. The input has
            // no HasOpenSheet attribute, yet the result reports true, and the envelope text
            // becomes the integer 2.
            var imported = (ImportData)new XmlSerializer(typeof(ImportData)).Deserialize(new StringReader(xml));
            Assert.Equal("X", imported.TenderId);
            Assert.Equal(TenderModeCG.询价, imported.TenderModeCG);
            Assert.True(imported.HasOpenSheet);
            Assert.Equal("a,b", imported.ExportOpenSheets[0].ColNames);
            Assert.Equal(2, imported.Texts[0].Envelope);

            var node = ToXml(new NodeItem { PdfName = "qual.pdf", CheckType = CheckType.上传文件 });
            Assert.Equal("qual.pdf", (string)node.Attribute("FileName"));
            // The enum is written as its member name.
            Assert.Equal("上传文件", (string)node.Attribute("CheckType"));

            var json = JObject.Parse(new JsonData { code = 4, msg = "ok", data = new[] { 1, 2 } }.ToString());
            Assert.Equal(4, (int)json["code"]);
            Assert.Equal("ok", (string)json["msg"]);
            Assert.Equal(new[] { 1, 2 }, json["data"].ToObject<int[]>());
        }
    }
}
