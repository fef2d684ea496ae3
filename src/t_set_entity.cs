/*
 * Describes one entity as a mutable record. Each public property passes straight through to its
 * private field, with no validation, defaults or side effects, so values are stored exactly as
 * assigned and can be set in any order. The record carries the table name, list and edit page
 * settings, script text, and the connection key and database type, all as plain values whose use
 * is left to the code that reads the record.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_set_entity
    {
        /// <summary>
        /// An id that is never assigned reads as Guid.Empty, since Guid is a value type.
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
        
        private string _name;
        /// <summary>
        /// 实体名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// table_name is independent of name; nothing here keeps the two consistent or checks that
        /// the table exists.
        /// </summary>
        private string _table_name;
        /// <summary>
        /// 实体对应的表名
        /// </summary>
        public string table_name
        {
            get { return _table_name; }
            set { _table_name = value; }
        }
        private string _list_page;
        /// <summary>
        /// 列表页名称
        /// </summary>
        public string list_page
        {
            get { return _list_page; }
            set { _list_page = value; }
        }
        private string _edit_page;
        /// <summary>
        /// 编辑页字段
        /// </summary>
        public string edit_page
        {
            get { return _edit_page; }
            set { _edit_page = value; }
        }
        
        /// <summary>
        /// The width is nullable, so an unset width or height reads as null, which is not the same
        /// as 0; the two dimensions are set separately, and either one may be missing.
        /// </summary>
        private Nullable<int> _edit_page_width;
        /// <summary>
        /// 编辑页宽度
        /// </summary>
        public Nullable<int> edit_page_width
        {
            get { return _edit_page_width; }
            set { _edit_page_width = value; }
        }
        private Nullable<int> _edit_page_height;
        /// <summary>
        /// 编辑页高度
        /// </summary>
        public Nullable<int> edit_page_height
        {
            get { return _edit_page_height; }
            set { _edit_page_height = value; }
        }
        private string _parameter;
        /// <summary>
        /// 编辑页URL参数
        /// </summary>
        public string parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }
        private string _bussiness_config;
        /// <summary>
        /// 业务逻辑配置
        /// </summary>
        public string bussiness_config
        {
            get { return _bussiness_config; }
            set { _bussiness_config = value; }
        }
        /// <summary>
        /// Script bodies are stored as raw text; this class neither parses nor runs them.
        /// </summary>
        private string _edit_self_script;
        /// <summary>
        /// 编辑页个性化脚本
        /// </summary>
        public string edit_self_script
        {
            get { return _edit_self_script; }
            set { _edit_self_script = value; }
        }
        private string _list_self_script;
        /// <summary>
        /// 列表页个性化脚本
        /// </summary>
        public string list_self_script
        {
            get { return _list_self_script; }
            set { _list_self_script = value; }
        }
        private string _role_script;
        /// <summary>
        /// 存储过人控制脚本
        /// </summary>
        public string role_script
        {
            get { return _role_script; }
            set { _role_script = value; }
        }
        /// <summary>
        /// conn_key and dbtype are separate strings, so a key and a database type that do not match
        /// are accepted.
        /// </summary>
        private string _conn_key;
        /// <summary>
        /// 连接DB的关键字
        /// </summary>
        public string conn_key
        {
            get { return _conn_key; }
            set { _conn_key = value; }
        }
        private string _dbtype;
        /// <summary>
        /// 数据库类型
        /// </summary>
        public string dbtype
        {
            get { return _dbtype; }
            set { _dbtype = value; }
        }
        /// <summary>
        /// add_user and add_time are both nullable and stay null unless a caller sets them.
        /// </summary>
        private Nullable<System.Guid> _add_user;
        public Nullable<System.Guid> add_user
        {
            get { return _add_user; }
            set { _add_user = value; }
        }
        private Nullable<System.DateTime> _add_time;
        public Nullable<System.DateTime> add_time
        {
            get { return _add_time; }
            set { _add_time = value; }
        }
        /// <summary>
        /// dept_field and user_field are stored as text, so a name that matches no column in
        /// table_name goes undetected here.
        /// </summary>
        private string _dept_field;
        /// <summary>
        /// 部门ID字段名称
        /// </summary>
        public string dept_field
        {
            get { return _dept_field; }
            set { _dept_field = value; }
        }
        private string _user_field;
        /// <summary>
        /// 用户ID字段
        /// </summary>
        public string user_field
        {
            get { return _user_field; }
            set { _user_field = value; }
        }
    }
}
