/*
 * Holds one logged data operation: the entity name, an optional function id, the affected data as
 * JSON text, the action name, and who made the change and when. It is a plain mutable record;
 * nothing here writes it, parses json_data, or restricts the action value.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_sys_data_log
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
        private string _entity;
        /// <summary>
        /// 实体类名称
        /// </summary>
        public string entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        private Nullable<System.Guid> _function_id;
        /// <summary>
        /// 功能功能ID
        /// </summary>
        public Nullable<System.Guid> function_id
        {
            get { return _function_id; }
            set { _function_id = value; }
        }
        /// <summary>
        /// json_data is opaque text that is never parsed, so any string is kept.
        /// </summary>
        private string _json_data;
        /// <summary>
        /// 操作的数据
        /// </summary>
        public string json_data
        {
            get { return _json_data; }
            set { _json_data = value; }
        }
        /// <summary>
        /// The values listed in the comment are not enforced; any other string, or null, is
        /// accepted.
        /// </summary>
        private string _action;
        /// <summary>
        /// 执行动作：delete/update/insert
        /// </summary>
        public string action
        {
            get { return _action; }
            set { _action = value; }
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
        /// <summary>
        /// add_time is nullable and is not stamped automatically.
        /// </summary>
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
