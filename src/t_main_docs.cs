using System;
namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 主表上传图片
    /// </summary>
    public class t_main_docs
    {
        /// <summary>
        /// UUID
        /// </summary>
        public string uuid { get; set; }
        /// <summary>
        /// t_mainId
        /// </summary>
        public int? t_main_id { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string note { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// doctype
        /// </summary>
        public string doctype { get; set; }
        /// <summary>
        /// 上传日期
        /// </summary>
        public DateTime? created_dt { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public byte[] data { get; set; }
    }
}
