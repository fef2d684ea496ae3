namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 主表新拆箱
    /// </summary>
    public class t_mins_id
    {
        /// <summary>
        /// id
        /// </summary>
        public int id { get; set; }
    }
}
