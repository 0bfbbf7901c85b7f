/*
 * Defines the XML shapes of the Export namespace. ExportData is the root element bidding: its
 * scalar settings are attributes, and its open-sheet rows, legal person and text entries are child
 * elements. OpenSheetRow nests OpenSheetCol name/value pairs, and ExportOpenSheet carries a pack,
 * an envelope and column names as attributes. ExportData derives from Singleton, yet the public
 * default constructor that XmlSerializer needs also lets separate instances exist.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriveBex.Model.Export
{
    [Serializable]
    [XmlRoot(ElementName = "bidding")]
    public class ExportData : Singleton<ExportData>
    {
        [XmlAttribute("TenderId")]
        public string TenderId { set; get; }

        [XmlAttribute("ExportPrice")]
        public string ExportPrice { set; get; }

        [XmlAttribute("CurrentPack")]
        public int CurrentPack { set; get; }

        [XmlAttribute("tenderModeCG")]
        public TenderModeCG TenderModeCG { set; get; }

        [XmlAttribute("ExportPdfName")]
        public string ExportPdfName { set; get; }

        /// <summary>
        /// Defaults to true, so an instance that never sets it, or XML without this attribute,
        /// yields true.
        /// </summary>
        [XmlAttribute("HasOpenSheet")]
        public bool HasOpenSheet { set; get; } = true;

        [XmlAttribute("PayFile")]
        public string PayFile { set; get; }

        [XmlAttribute("OpenSheetPdf")]
        public string OpenSheetPdf { set; get; }

        /// <summary>
        /// Because XmlElement is applied to a list, each row is written as a repeated
        /// OpenSheetTable element directly under bidding, with no wrapping element.
        /// </summary>
        [XmlElement("OpenSheetTable")]
        public List<OpenSheetRow> OpenSheetRows { set; get; } = new List<OpenSheetRow>();

        [XmlElement("LegalPersion")]
        public LegalPersion LegalPersion { set; get; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned, and XmlSerializer then writes no
        /// ExportText elements.
        /// </summary>
        [XmlElement("ExportText")]
        public List<ExportText> ExportText { set; get; }

        [XmlAttribute("IpAddress")]
        public string IpAddress { set; get; }

        [XmlAttribute("CpuSerialNumber")]
        public string CpuSerialNumber { set; get; }

        [XmlAttribute("HardSerialNumber")]
        public string HardSerialNumber { set; get; }

        [XmlAttribute("NetWordAddress")]
        public string NetWordAddress { set; get; }

        [XmlAttribute("ServiceFile")]
        public string ServiceFile { set; get; }

        [XmlAttribute("IsMultiPrice")]
        public bool IsMultiPrice { set; get; }

        [XmlAttribute("TbvtVersion")]
        public string TbvtVersion { set; get; }

        /// <summary>
        /// Resets only ExportPdfName and the row list; every other attribute keeps its value. The
        /// list is emptied in place, so any other holder of the same list sees it empty too.
        /// </summary>
        public void Clear()
        {
            ExportPdfName = null;
            OpenSheetRows.Clear();
        }
    }

    [Serializable]
    public class OpenSheetRow
    {
        [XmlAttribute("envelope")]
        public int Envelope { set; get; }

        [XmlAttribute("RowIndex")]
        public int RowIndex { get; set; }

        [XmlElement("Columns")]
        public List<OpenSheetCol> Columns { get; set; }
    }

    [Serializable]
    public class OpenSheetCol
    {
        [XmlAttribute("ColumnName")]
        public string ColumName { get; set; }
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    [Serializable]
    public class ExportOpenSheet
    {
        [XmlAttribute("pack")]
        public int pack { set; get; }
        [XmlAttribute("ColNames")]
        public string ColNames { set; get; }
        [XmlAttribute("PriceName")]
        public string PriceName { set; get; }
        [XmlAttribute("envelope")]
        public int envelope { set; get; }
    }
}
