using System.Collections.Generic;
using PriveBex.Model;
using PriveBex.Model.Export;

namespace PrileNix.ClientWinForm.HtmlSharpEvent
{
    /// <summary>
    /// Plain data holder for the main page, with no constructor and no initializers, so every List
    /// and Dictionary property stays null until a caller assigns it. Check for null or assign a new
    /// collection before calling Add or reading entries. The int keys in the per-lot dictionaries
    /// stand for the lot the property comments describe, but nothing here keeps those dictionaries
    /// in step. A lot present in Price can be absent from MoneyType or UploadPdf, and reading a
    /// missing key with the indexer throws KeyNotFoundException, so TryGetValue is the safer read.
    /// </summary>
    public class MainPageData
    {
        /// <summary>
        /// 模块名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 信息
        /// </summary>
        public Dictionary<int,List<NodeItem>> NodeItem { get; set; }

        /// <summary>
        /// 开标数据
        /// </summary>
        public List<OpenSheetRow> OpenSheetRow { get; set; }

        /// <summary>
        /// 开标列表头部信息
        /// </summary>
        public List<string> OpenSheetCol { get; set; }

        /// <summary>
        /// 对应标段币种
        /// </summary>
        public Dictionary<int, MoneyType> MoneyType { get; set; }

        /// <summary>
        /// 供应商报价记录页头部
        /// </summary>
        public Dictionary<int, List<string>> Headers { get; set; }

        /// <summary>
        /// 记录每个标段的总价
        /// </summary>
        public Dictionary<int, string> Price { get; set; }

        /// <summary>
        /// 标段的上传文件名
        /// </summary>
        public Dictionary<int, string> UploadPdf { get; set; }

        /// <summary>
        /// 招标方上传文件名
        /// </summary>
        public Dictionary<int, string> SourceUploadPdf { get; set; }

        /// <summary>
        /// 招标方服务费上传文件名
        /// </summary>
        public string SourceServicePdf { get; set; }

        /// <summary>
        /// 标段支付方式上传文件路径
        /// </summary>
        public string PayFile { get; set; }

        /// <summary>
        /// 法人上传文件
        /// </summary>
        public LegalPersion LegalPersion { get; set; }

        /// <summary>
        /// 招标工具开标记录单保存路径
        /// </summary>
        public Dictionary<int, string> SheetPdfNames { get; set; }
        /// <summary>
        /// 标段价格方式
        /// </summary>
        public TenderModeCG TenderMode { get; set; }
        /// <summary>
        ///  标段价格方式名称
        /// </summary>
        public string TipName { get; set; }

        /// <summary>
        /// 记录排序字段
        /// </summary>
        public int Rocatiton { get; set; }
        /// <summary>
        /// 判断是否已开标
        /// </summary>
        public bool HasOpenSheet { get; set; }

        /// <summary>
        /// 报价单价计价方式
        /// </summary>
        public Dictionary<int,string> PriceMethod { get; set; }


        /// <summary>
        /// 标段单位计量
        /// </summary>
        public Dictionary<int, NumbersType> NumberType { get; set; }
    }
}
