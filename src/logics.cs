namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 报关类别
    /// </summary>
    public class logics
    {
        /// <summary>
        /// id
        /// </summary>
        public int id { get; set; }
    }
}
