using System;
namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 询价明细表
    /// </summary>
    public class t_quote_details
    {
        /// <summary>
        /// Unlike the int ids of the fee and error tables, a detail line is keyed by a Guid,
        /// matching the Guid id of t_quotes.
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// Holds a t_quotes id. It is nullable, so a detail line can be stored without belonging to
        /// any quote.
        /// </summary>
        public Guid? quote_id { get; set; }

        /// <summary>
        /// 货类
        /// </summary>

        public string port_type_no { get; set; }

        /// <summary>
        /// 报关单编号
        /// </summary>

        public int? declare_id { get; set; }

        /// <summary>
        /// 费用类型
        /// </summary>

        public int? fee_type_id { get; set; }

        /// <summary>
        /// 费用名称
        /// </summary>

        public string item_name { get; set; }

        /// <summary>
        /// 费用标准
        /// </summary>

        public string item_criterion { get; set; }

        /// <summary>
        /// 排序
        /// </summary>

        public int? sort { get; set; }
    }
}
