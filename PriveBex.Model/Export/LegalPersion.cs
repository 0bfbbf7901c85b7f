/*
 * Serializable record of person or agent details, written as XML attributes, with PersonType
 * defaulting to "1".
 */
using System;
using System.Xml.Serialization;

namespace PriveBex.Model.Export
{
    [Serializable]
    public class LegalPersion
    {

        [XmlAttribute("PersonType")]
        public string PersonType { set; get; } = "1";

        [XmlAttribute("GrantFile")]
        public string GrantFile { set; get; }

        [XmlAttribute("GrantName")]
        public string GrantName { set; get; }

        [XmlAttribute("IdCardFrontFile")]
        public string IdCardFrontFile { set; get; }

        [XmlAttribute("IdCardBackFile")]
        public string IdCardBackFile { set; get; }

        [XmlAttribute("AgentPersonName")]
        public string AgentPersonName { set; get; }

        [XmlAttribute("AgentCardNo")]
        public string AgentCardNo { set; get; }

        [XmlAttribute("AgentMobile")]
        public string AgentMobile { set; get; }
        /// <summary>
        /// MemberwiseClone copies every field. Since all members are immutable strings, changing
        /// the copy never changes the source.
        /// </summary>
        public LegalPersion Clone()
        {
            return MemberwiseClone() as LegalPersion;
        }
    }
}
