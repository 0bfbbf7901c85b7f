/*
 * Holds the in-memory state of one bidding project: file and project identity, int-keyed
 * dictionaries of PDFs, prices, money types, tender ids and unzip paths, legal-person details and
 * export progress. It derives from Singleton, so the shared Instance can be reached from anywhere.
 * Clone copies another instance's public state into this one by reflection, and Clear resets part
 * of that state for a new project. HasOpenSheet is not stored from outside but derived on every
 * access from TenderModeCG and CurrentRation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriveBex.Model.Export;
using PriveBex.Model.Import;

namespace PriveBex.Model
{
    /// <summary>
    /// Because the class is [Serializable], every member type must be serializable too, including
    /// ImportData, NodeItem, LegalPersion and OpenSheetRow, and the ones shown are.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 投标项目信息
    /// </summary>
    public class BiddingProjectInfo : Singleton<BiddingProjectInfo>
    {
        public string ProjectId { set; get; }
        public string BidderName { set; get; }
        public bool IsExportEncry { set; get; }
        public string ExportPdfName { set; get; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string TenderProjectName { set; get; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { set; get; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { set; get; }

        /// <summary>
        /// 文件包数
        /// </summary>
        public int PackCount { set; get; }

        /// <summary>
        /// 当前包号
        /// </summary>
        public int CurrentPack { set; get; }
        /// <summary>
        /// PID 坐标集合
        /// </summary>
        public Dictionary<string, string> ImageNames { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Only records the last value HasOpenSheet computed; neither accessor reads it back.
        /// </summary>
        private bool hasOpenSheet = true;

        /// <summary>
        /// 是否公开开标一览表
        /// </summary>

        public bool HasOpenSheet
        {
            // Both accessors compute the result from TenderModeCG and CurrentRation rather than
            // from an assigned value. The result is true for 公开招标 or 邀请招标, or whenever
            // CurrentRation is 1. For example, 询价 with CurrentRation 2 gives false, and 询价 with
            // CurrentRation 1 gives true.
            set
            {
                hasOpenSheet = TenderModeCG == TenderModeCG.公开招标 || TenderModeCG == TenderModeCG.邀请招标 || CurrentRation == 1;
            }
            get
            {
                return hasOpenSheet = TenderModeCG == TenderModeCG.公开招标 || TenderModeCG == TenderModeCG.邀请招标 || CurrentRation == 1;
            }

        }
        /// <summary>
        /// 投标人须知
        /// </summary>
        public Dictionary<int, string> UploadPdf { set; get; } = new Dictionary<int, string>();

        /// <summary>
        /// 汇总 投标人须知
        /// </summary>
        public Dictionary<int, string> SourceUploadPdf { set; get; } = new Dictionary<int, string>();

        /// <summary>
        /// 开标一览表
        /// </summary>
        public Dictionary<int, string> SheetPdf { set; get; } = new Dictionary<int, string>();

        /// <summary>
        /// 汇总的时候用
        /// </summary>
        public Dictionary<int, string> SourceSheetPdf { set; get; } = new Dictionary<int, string>();

        /// <summary>
        /// 资质文件
        /// </summary>
        public Dictionary<int, List<NodeItem>> NodeItem { set; get; } = new Dictionary<int, List<NodeItem>>();
        /// <summary>
        /// 投标担保
        /// </summary>
        public string PayFile { set; get; }
        /// <summary>
        /// 导入的数据
        /// </summary>
        public Dictionary<int, ImportData> ImportData { set; get; }
        /// <summary>
        /// 信封数
        /// </summary>
        public int EnvelopeCount { set; get; }
        /// <summary>
        /// 报价币种
        /// </summary>
        public Dictionary<int, MoneyType> MoneyType { set; get; } = new Dictionary<int, MoneyType>();
        /// <summary>
        /// 报价金额
        /// </summary>
        public Dictionary<int, string> Price { set; get; } = new Dictionary<int, string>();
        /// <summary>
        /// 中文报价
        /// </summary>
        public string ChinesPrice { set; get; }
        /// <summary>
        /// 保存的openfiledialog的解压的路径
        /// </summary>
        public string UnZipDir { set; get; }
        public string BidderCode { set; get; }
        public string ExportInfo { set; get; }
        public double ExportProgress { set; get; }
        public byte[] TempFile { set; get; }
        public byte[] TenderTempFile { set; get; }
        /// <summary>
        /// 是开标一览表
        /// </summary>
        public List<OpenSheetRow> OpenSheetRows { set; get; } = new List<OpenSheetRow>();
        public Dictionary<int, NumbersType> NumberTypes { set; get; } = new Dictionary<int, NumbersType>();
        /// <summary>
        /// Starts at 1, which on its own makes HasOpenSheet true whatever TenderModeCG is.
        /// </summary>
        public int CurrentRation { set; get; } = 1;
        public string TbptFile { set; get; } = null;
        public Dictionary<int, List<string>> OpenSheetCols { set; get; } = new Dictionary<int, List<string>>();

     
        public int NowOperator { set; get; } = 0;
        public Dictionary<int, string> TenderId { set; get; } = new Dictionary<int, string>();
        /// <summary>
        /// Makes a shallow copy: each public property from GetProperties and each public field from
        /// GetFields is read from source and written onto this object. As a result, the
        /// dictionaries and lists are shared between both objects, not duplicated. PairLegalPersion
        /// is the only public field; the private hasOpenSheet is not copied, but HasOpenSheet
        /// recomputes it anyway. On the first exception, including a null source, a message box
        /// appears on the default desktop and copying stops, and members already copied keep their
        /// new values.
        /// </summary>
        public void Clone(BiddingProjectInfo source)
        {
            try
            {
                var properties = source.GetType().GetProperties();
                foreach (var item in properties)
                {
                    var itemValue = item.GetValue(source);
                    item.SetValue(this, itemValue);
                }
                var fields = source.GetType().GetFields();
                foreach (var item in fields)
                {
                    var itemValue = item.GetValue(source);
                    item.SetValue(this, itemValue);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }

        }
        /// <summary>
        /// 项目工作目录
        /// </summary>
        public string WorkDir { set; get; }

        /// <summary>
        /// 工作文件名
        /// </summary>
        public string WorkName { set; get; }

        /// <summary>
        /// 当前项目的类型
        /// </summary>
        public ProjectType ProjectType { get; set; } = ProjectType.NewProject;
          
        /// <summary>
        /// 公开的电子  文件的集合 包\
        /// </summary>
        public Dictionary<int, string> ZbvtPath { set; get; } = new Dictionary<int, string>();
        /// <summary>
        /// Hash对应的路径
        /// </summary>
        public Dictionary<int, string> ImportHash { set; get; } = new Dictionary<int, string>();

        /// <summary>
        /// 解压后的投标文件的集合
        /// </summary>
        public Dictionary<int, string> TenderUnzipDir { set; get; } = new Dictionary<int, string>();

        /// <summary>
        /// 导出的时候填的信息
        /// </summary>
        public LegalPersion LegalPersion { set; get; } = new LegalPersion();
        /// <summary>
        /// 多个授权书的情况
        /// </summary>
        public Dictionary<int, LegalPersion> PairLegalPersion = new Dictionary<int, LegalPersion>();

        /// <summary>
        /// 招标方式
        /// </summary>
        public TenderModeCG TenderModeCG { get; set; } = TenderModeCG.公开招标;
        /// <summary>
        /// 包记录
        /// </summary>
        public int RotationCount { get; set; } = 1;
        /// <summary>
        /// 开标一览表Html
        /// </summary>
        public Dictionary<int, string> SheetHtmlFile { get; set; } = new Dictionary<int, string>();
        /// <summary>
        /// 清理下数据用的
        /// </summary>
        public void Clear()
        {
            // ImportData, NodeItem, OpenSheetCols, Price, SourceUploadPdf and UploadPdf become
            // null rather than empty, so code adding to them later must assign a new collection
            // first. The other collections get fresh empty instances. Members not listed here keep
            // their values, including TenderModeCG, WorkDir, ZbvtPath, ImportHash, TenderUnzipDir
            // and SourceHash.
            this.CurrentPack = 0;
            this.EnvelopeCount = 0;
            this.ExportPdfName = null;
            this.ImportData = null;
            this.LegalPersion = new LegalPersion();
            this.NodeItem = null;
            this.OpenSheetCols = null;
            this.OpenSheetRows = new List<OpenSheetRow>();
            this.PackCount = 0;
            this.PayFile = null;
            this.Price = null;
            this.ProjectId = null;
            this.ProjectType = Model.ProjectType.NewProject;
            this.SheetPdf = new Dictionary<int, string>();
            this.SourceSheetPdf = new Dictionary<int, string>();
            this.SourceUploadPdf = null;
            this.TenderId = new Dictionary<int, string>();
            this.UploadPdf = null;
            this.WorkName = null;
            this.PairLegalPersion = new Dictionary<int, LegalPersion>();
            this.SheetHtmlFile = new Dictionary<int, string>();
            // RotationCount returns to its initial 1, but CurrentRation, which HasOpenSheet reads,
            // is not reset.
            this.RotationCount = 1;
        }
        /// <summary>
        /// hash 和 path的字典
        /// </summary>
        public Dictionary<string, string> SourceHash { get; set; } = new Dictionary<string, string>();
    }


}
