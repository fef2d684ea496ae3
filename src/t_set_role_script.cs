/*
 * Stores a script tied to an entity by name, together with its message text, as a mutable record
 * whose properties pass straight to private fields without checks.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_set_role_script
    {
        /// <summary>
        /// An id that is never assigned reads as Guid.Empty.
        /// </summary>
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
        /// The entity link is a name string, so several rows can name the same entity, and nothing
        /// here prevents it.
        /// </summary>
        private string _entity;
        /// <summary>
        /// 实体名
        /// </summary>
        public string entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        private string _script;
        /// <summary>
        /// 存储过程脚本
        /// </summary>
        public string script
        {
            get { return _script; }
            set { _script = value; }
        }
        private string _message;
        /// <summary>
        /// 错误消息
        /// </summary>
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// add_user and add_time stay null until a caller sets them.
        /// </summary>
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
    }
}
