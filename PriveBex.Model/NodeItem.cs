/*
 * Serializable description of one node: its name and description, template and uploaded files,
 * check and node types, selectable values, chapter, pack and envelope. Every member is written as
 * an XML attribute.
 */
using System;
using System.Xml.Serialization;
namespace PriveBex.Model
{
    [Serializable]
    public class NodeItem
    {
        /// <summary>
        /// Each new instance gets a fresh GUID string; on deserialization, an ID attribute in the
        /// XML replaces it.
        /// </summary>
        [XmlAttribute("ID")]
        public string ID { set; get; } = Guid.NewGuid().ToString();

        [XmlAttribute("Name")]
        public string Name { set; get; }

        [XmlAttribute("Desc")]
        public string Desc { set; get; }

        [XmlAttribute("TemplateFile")]
        public string TemplateFile { set; get; }

        [XmlAttribute("UploadFile")]
        public string UploadFile { get; set; }

        [XmlAttribute("PicPdfFile")]
        public string PicPdfFile { set; get; }

        /// <summary>
        /// The property is PdfName, but it is written under the attribute name FileName.
        /// </summary>
        [XmlAttribute("FileName")]
        public string PdfName { set; get; }

        /// <summary>
        /// CheckType and NodeType are written by enum member name, for example 上传文件 or QualCheck.
        /// </summary>
        [XmlAttribute("CheckType")]
        public CheckType CheckType { get; set; }

        [XmlAttribute("NodeType")]
        public NodeType NodeType { get; set; }

        [XmlAttribute("SelectValues")]
        public string SelectValues { get; set; }

        [XmlAttribute("Value")]
        public string Value { get; set; }

        [XmlAttribute("ChapterName")]
        public string ChapterName { get; set; }


        //附件类型
        [XmlAttribute("UploadType")]
        public string UploadType { get; set; }

        [XmlAttribute("PackNum")]
        public int PackNum { set; get; }

        [XmlAttribute("HaveTemplateFile")]
        public int HaveTemplateFile { get; set; }

        [XmlAttribute("envelope")]
        public int Envelope { set; get; }
    }
}
