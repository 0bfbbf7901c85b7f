/*
 * Serializable enumerations shared by the model classes. TenderModeCG and MoneyType assign
 * explicit numbers, so casts to and from int depend on those numbers. The others count from 0 in
 * declaration order, so inserting a member shifts every later value.
 */
using System;

namespace PriveBex.Model
{
    [Serializable]
    /// <summary>
    /// 投标保证金类型
    /// </summary>
    public enum BondType
    {
        收取,
        不收取
    }

    [Serializable]
    public enum TenderModeCG
    { 
        /// <summary>
        /// BiddingProjectInfo.HasOpenSheet treats 公开招标 and 邀请招标 as the modes that always have an
        /// open sheet.
        /// </summary>
        公开招标 = 1,
        邀请招标 = 2,
        竞争性谈判 = 3,
        单一来源采购 = 4,
        询价 = 5,
        竞争性磋商 = 6,
        协议供货 = 7
    }


    [Serializable]
    public enum CheckType
    {
        编辑文字,
        上传文件,
        Both,
        Radio,
        OpenSheet
    }

    [Serializable]
    /// <summary>
    /// 联合体约定书
    /// </summary>
     public enum UnionType
    {
        接受,
        不接受
    }

    [Serializable]
    public enum NodeType
    {
        QualCheck,
        BussCheck,
        TeloCheck,
        PriceCheck,
        OpenCheck,
        FavoCheck
    }

    [Serializable]
    public enum ScoreMethod
    {
        综合评分,
        最低评分 
    }

    [Serializable]
    public enum NumbersType
    { 
        文本,
        数字
    }
    /// <summary>
    /// Values do not follow declaration order: 费率 is 0 and 其他报价类型 is 2, so casting picks by number,
    /// for example (MoneyType)4 is 折扣率.
    /// </summary>
    [Serializable]
    public enum MoneyType
    {
        总价=1,
        单价=3,
        下浮率=5,
        折扣率=4,
        费率=0,
        优惠率=6,
        其他报价类型=2
    }

    [Serializable]
    public enum ProjectType
    {
        NewProject,
        OpenProject
    }
}
