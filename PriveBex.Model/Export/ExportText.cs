/*
 * One text entry of the export XML, held entirely in attributes. Pack and envelope are strings
 * here, unlike the int Pack and Envelope of ImportData.ImportText.
 */
using System;
using System.Xml.Serialization;

namespace PriveBex.Model.Export
{
    [Serializable]
    public class ExportText
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("pack")]
        public string Pack { get; set; }

        [XmlAttribute("envelope")]
        public string Envelope { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
