using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【客户首次提起会话前提交的额外内容 】的配置
    /// 站点配置信息之中，【客户首次提起会话前提交的额外内容】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_CustomerFillInFieldBeforeStart : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,1号
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1 { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,1号,显示多行文本框
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1_MultipleRow { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】，是否必填
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1_Required { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】，输入框名称
        /// </summary>
        [MaxLength(50)]
        public string CustomerFillInFieldBeforeStart1_Name { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,1号的标识
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Title { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,1号的介绍文字
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Description { set; get; }

        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,2号
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2 { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,2号,显示多行文本框
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2_MultipleRow { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】，是否必填
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2_Required { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】，输入框名称
        /// </summary>
        [MaxLength(50)]
        public string CustomerFillInFieldBeforeStart2_Name { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,2号的标识
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Title { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,2号的介绍文字
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Description { set; get; }

        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,3号
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3 { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,3号,显示多行文本框
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3_MultipleRow { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】，是否必填
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3_Required { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】，输入框名称
        /// </summary>
        [MaxLength(50)]
        public string CustomerFillInFieldBeforeStart3_Name { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,3号的标识
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Title { set; get; }
        /// <summary>
        /// 【客户首次提起会话前提交的额外内容】,3号的介绍文字
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Description { set; get; }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
