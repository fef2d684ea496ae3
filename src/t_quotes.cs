using System;
namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 询价表
    /// </summary>
    public class t_quotes
    {
        /// <summary>
        /// Quote ids are Guids, and t_quote_details.quote_id points to them. quote_by and
        /// created_by are also Guids, while the main-record tables store created_by as an int, so
        /// user references from the two groups of tables cannot be compared directly. quote_nos
        /// holds related quote numbers as a single string, separate from this quote's own quote_no.
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 组织ID
        /// </summary>

        public string org_id { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>

        public int? customer_id { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>

        public string customer_name { get; set; }

        /// <summary>
        /// 客户简称
        /// </summary>

        public string customer_short { get; set; }

        /// <summary>
        /// 询价单号
        /// </summary>

        public string quote_no { get; set; }

        /// <summary>
        /// 关联的询价单
        /// </summary>

        public string quote_nos { get; set; }

        /// <summary>
        /// 询价日期
        /// </summary>

        public DateTime? quote_dt { get; set; }

        /// <summary>
        /// 询价人
        /// </summary>

        public Guid? quote_by { get; set; }

        /// <summary>
        /// 询价人姓名
        /// </summary>

        public string quote_name { get; set; }

        /// <summary>
        /// 记录日期
        /// </summary>

        public DateTime? created_dt { get; set; }

        /// <summary>
        /// 记录人
        /// </summary>

        public Guid? created_by { get; set; }

        /// <summary>
        /// 生效日期
        /// </summary>

        public DateTime? sign_dt { get; set; }

        /// <summary>
        /// 备注
        /// </summary>

        public string note { get; set; }

        /// <summary>
        /// 申请有效日期
        /// </summary>

        public DateTime? f_apply_dt { get; set; }
    }
}
