namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 主表新费用表
    /// </summary>
    public class t_new_costs
    {
        /// <summary>
        /// id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 主表ID
        /// </summary>
        public int? t_main_id { get; set; }

        /// <summary>
        /// 项目类型
        /// </summary>
        public string category_cd { get; set; }

        /// <summary>
        /// 容器类型
        /// </summary>
        public string container_type_no { get; set; }

        /// <summary>
        /// 费用类型
        /// </summary>
        public string fee_item { get; set; }

        /// <summary>
        /// 费用编码
        /// </summary>
        public string fee_cd { get; set; }

        /// <summary>
        /// 费用名称
        /// </summary>
        public string fee_name { get; set; }

        /// <summary>
        /// 应收ID
        /// </summary>
        public int? t_arp_id { get; set; }

        /// <summary>
        /// 收据ID
        /// </summary>
        public int? t_receipt_id { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int? sort { get; set; }

        /// <summary>
        /// 件数
        /// </summary>
        public int? num_no { get; set; }

        /// <summary>
        /// 费用对象
        /// </summary>
        public int? target_id { get; set; }

        /// <summary>
        /// 对象名称
        /// </summary>
        public string target_name { get; set; }

        /// <summary>
        /// 标准费用
        /// </summary>
        public decimal? cost { get; set; }

        /// <summary>
        /// 实收费用
        /// </summary>
        public decimal? actual_cost { get; set; }

        /// <summary>
        /// 是否已征收
        /// </summary>
        public short? fee_yn { get; set; }
        /// <summary>
        /// 离柜应收ID
        /// </summary>
        public int? z_t_arp_id { get; set; }

        /// <summary>
        /// 离柜收据ID
        /// </summary>
        public int? z_t_receipt_id { get; set; }

        /// <summary>
        /// 离柜费用对象
        /// </summary>
        public int? z_target_id { get; set; }

        /// <summary>
        /// 离柜对象名称
        /// </summary>
        public string z_target_name { get; set; }

        /// <summary>
        /// 离柜标准费用
        /// </summary>
        public decimal? z_cost { get; set; }

        /// <summary>
        /// 离柜实收费用
        /// </summary>
        public decimal? z_actual_cost { get; set; }

        /// <summary>
        /// 离柜是否已征收
        /// </summary>
        public short? z_fee_yn { get; set; }
        /// <summary>
        /// t_bus表中id
        /// </summary>
        public int? bus_id { get; set; }
    }
}
