/*
 * Maps a table name to an entity name under one library id, with optional audit fields and a
 * virtual property holding a t_sys_lib object. The fields pass straight through without checks.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_sys_entity_lib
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
        private string _table_name;
        /// <summary>
        /// 表名
        /// </summary>
        public string table_name
        {
            get { return _table_name; }
            set { _table_name = value; }
        }
        private string _entity_name;
        /// <summary>
        /// 实体名
        /// </summary>
        public string entity_name
        {
            get { return _entity_name; }
            set { _entity_name = value; }
        }
        /// <summary>
        /// Unlike the nullable ids elsewhere, lib_id is a plain Guid, so it cannot be null and
        /// reads as Guid.Empty until it is set.
        /// </summary>
        private System.Guid _lib_id;
        /// <summary>
        /// 对应的数据库
        /// </summary>
        public System.Guid lib_id
        {
            get { return _lib_id; }
            set { _lib_id = value; }
        }
        private Nullable<System.Guid> _add_user;
        /// <summary>
        /// 添加人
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
    
        /// <summary>
        /// This is a virtual auto-property with no declared backing field, and nothing in this
        /// class keeps it in step with lib_id.
        /// </summary>
        public virtual t_sys_lib t_sys_lib { get; set; }
    }
}
