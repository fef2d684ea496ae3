namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 询价模板表
    /// </summary>
    public class t_quote_templetes
    {
        /// <summary>
        /// Templates use an int id, not a Guid. A template row has no quote_id or fee_type_id, so a
        /// template is grouped only by org_id, port_type_no and declare_id.
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 组织ID
        /// </summary>

        public string org_id { get; set; }

        /// <summary>
        /// 货类
        /// </summary>

        public string port_type_no { get; set; }

        /// <summary>
        /// 报关单编号
        /// </summary>

        public int? declare_id { get; set; }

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
