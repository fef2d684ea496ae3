/*
 * Stores a query SQL string for an entity, optionally tied to a function id, as a mutable record
 * with pass-through properties and no validation.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_sys_datagrid_sql
    {
        private System.Guid _id;
        /// <summary>
        /// 主键
        /// </summary>
        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// This field is spelled functionid, while other records in this namespace use function_id;
        /// code that reads both must use each name as it stands.
        /// </summary>
        private Nullable<System.Guid> _functionid;
        /// <summary>
        /// 功能ID
        /// </summary>
        public Nullable<System.Guid> functionid
        {
            get { return _functionid; }
            set { _functionid = value; }
        }
        private string _entity;
        /// <summary>
        /// 实体名称
        /// </summary>
        public string entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        /// <summary>
        /// The SQL is stored as plain text; this class neither checks it nor runs it.
        /// </summary>
        private string _select_sql;
        /// <summary>
        /// 表数据查询SQL
        /// </summary>
        public string select_sql
        {
            get { return _select_sql; }
            set { _select_sql = value; }
        }
        private Nullable<System.Guid> _add_user;
        /// <summary>
        /// 添加者
        /// </summary>
        public Nullable<System.Guid> add_user
        {
            get { return _add_user; }
            set { _add_user = value; }
        }
        private Nullable<System.DateTime> _add_time;
        /// <summary>
        /// 添加时间
        /// </summary>
        public Nullable<System.DateTime> add_time
        {
            get { return _add_time; }
            set { _add_time = value; }
        }
    }
}
