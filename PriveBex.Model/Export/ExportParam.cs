/*
 * A flat, serializable bag of export inputs: the output directory and name, the data, PDF, payment
 * and grant file paths, the agent's identity fields, project identifiers, work location, tender
 * mode and version strings. It has no behaviour. LegalPersion overlaps the grant, ID-card and
 * agent fields, which are also kept here as separate strings.
 */
using System;

namespace PriveBex.Model.Export
{
    [Serializable]
    public class ExportParam
    {
        public string Dir { set; get; }
        public string Name { set; get; }
        public string DataFile { set; get; }
        public string PdfFile { set; get; }
        public string PayFile { set; get; }
        public string GrantFile { set; get; }
        public string IdCardFrontFile { set; get; }
        public string IdCardBackFile { set; get; }
        public string AgentPersonName { set; get; }
        public string AgentCardNo { set; get; }
        public string AgentMobile { set; get; }
        public string ProjectName { set; get; }
        public string ProjectId { set; get; }
        public string WorkDir { set; get; }
        public string WorkName { set; get; }
        public string SheetPdf { set; get; }
        public string ZbvtFile { set; get; }
        public TenderModeCG TenderModeCG { set; get; }
        public string TbvtName { set; get; }
        public string TbvtVersion { set; get; }
        public string SourceHash { set; get; }

        public string ParaFile { set; get; }
        public LegalPersion LegalPersion { set; get; }
    }
}
