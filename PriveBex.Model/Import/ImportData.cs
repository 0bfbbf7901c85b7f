/*
 * Describes the XML read under the root element tender: scalar settings arrive as attributes,
 * while repeated ExportOpenSheet and text elements fill two lists. ImportText is nested, so
 * outside code refers to it as ImportData.ImportText. BiddingProjectInfo keeps one ImportData per
 * int key in its ImportData dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PriveBex.Model.Export;
namespace PriveBex.Model.Import
{
    [Serializable]
    [XmlRoot(ElementName = "tender")]
    public class ImportData
    {
        [XmlAttribute("tenderId")]
        public string TenderId { set; get; }

        [XmlAttribute("packCount")]
        public int PackCount { set; get; }

        [XmlAttribute("currentPack")]
        public int CurrentPack { set; get; }

        [XmlAttribute("tenderProjectName")]
        public string TenderProjectName { set; get; }

        /// <summary>
        /// XmlSerializer reads and writes an enum attribute by member name, for example 公开招标, not
        /// by its number.
        /// </summary>
        [XmlAttribute("tenderModeCG")]
        public TenderModeCG TenderModeCG { set; get; }

        [XmlAttribute("tenderModeFile")]
        public string TenderModeFile { set; get; }

        [XmlAttribute("envelopeCount")]
        public int EnvelopeCount { set; get; }

        [XmlAttribute("currentEnvelope")]
        public int CurrentEnvelope { set; get; }

        /// <summary>
        /// When these attributes are absent from the XML, the initial values stay: IsMultiPrice is
        /// false and HasOpenSheet is true.
        /// </summary>
        [XmlAttribute("IsMultiPrice")]
        public bool IsMultiPrice { set; get; } = false;

        [XmlAttribute("hash")]
        public string Hash { set; get; }

        [XmlAttribute("ZbvtVersion")]
        public string ZbvtVersion { set; get; }

        [XmlAttribute("ExtensionName")]
        public string ExtensionName { set; get; }

        [XmlAttribute("HasOpenSheet")]
        public bool HasOpenSheet { set; get; } = true;

        [XmlAttribute("ExportPdfName")]
        public string ExportPdfName { set; get; }
       

        /// <summary>
        /// This is a public field, which XmlSerializer handles like a property; each
        /// ExportOpenSheet element sits directly under tender without a wrapper.
        /// </summary>
        [XmlElement("ExportOpenSheet")]
        public List<ExportOpenSheet> ExportOpenSheets = new List<ExportOpenSheet>();

        [XmlElement("text")]
        public List<ImportText> Texts { set; get; } = new List<ImportText>();

        /// <summary>
        /// Empties both lists in place and leaves every attribute unchanged.
        /// </summary>
        public void Clear()
        {
            ExportOpenSheets.Clear();
            Texts.Clear();
        }

        [Serializable]
        public class ImportText
        {
            [XmlAttribute("pack")]
            public int Pack { set; get; }

            [XmlAttribute("name")]
            public string Name { set; get; }

            [XmlAttribute("type")]
            public string Type { set; get; }

            [XmlAttribute("value")]
            public string Value { get; set; }
            [XmlAttribute("ChapterName")]
            public string ChapterName { set; get; }

            [XmlAttribute("envelope")]
            public int Envelope { set; get; }
        }
    }
}
