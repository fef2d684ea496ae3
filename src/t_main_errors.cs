using System;
namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 主表差错
    /// </summary>
    public class t_main_errors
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
        /// 类型
        /// </summary>
        public string error_type_no { get; set; }
        /// <summary>
        /// 信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// 记录人
        /// </summary>
        public int? created_by { get; set; }
        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime? created_dt { get; set; }
    }
}
