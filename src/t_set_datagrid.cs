/*
 * Holds the settings for one data-grid column as a mutable record. Every public property reads and
 * writes its own private field with no checks, conversion or side effects, so any value, null
 * included, is stored as given, and the properties can be set in any order. The yes/no settings
 * are kept as strings rather than bool, so their meaning is fixed only by the code that reads
 * them. The column links to other records only through the entity name string and the nullable
 * function_id.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_set_datagrid
    {
        /// <summary>
        /// Guid is a value type, so an instance whose id is never assigned holds Guid.Empty rather
        /// than null.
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
        /// The existing comment marks this value as required, but the setter accepts null or empty
        /// text; any required check has to happen in the code that fills or saves the record.
        /// </summary>
        private string _header;
        /// <summary>
        /// 列的数据字段(必填)
        /// </summary>
        public string header
        {
            get { return _header; }
            set { _header = value; }
        }
        
        private string _caption;
        /// <summary>
        /// 列的标题文本(必填)
        /// </summary>
        public string caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        private string _name;
        /// <summary>
        /// 列的展现文本
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _data_type;
        /// <summary>
        /// 数据类型
        /// </summary>
        public string data_type
        {
            get { return _data_type; }
            set { _data_type = value; }
        }
        /// <summary>
        /// The editor kind is free text, and the values listed in the comment are not checked here,
        /// so an unlisted value is stored unchanged.
        /// </summary>
        private string _editor;
        /// <summary>
        /// 编辑器类型:textbox,combobox,datebox
        /// </summary>
        public string editor
        {
            get { return _editor; }
            set { _editor = value; }
        }
        private string _column_type;
        /// <summary>
        /// 列类型:普通文本，
        /// </summary>
        public string column_type
        {
            get { return _column_type; }
            set { _column_type = value; }
        }
        /// <summary>
        /// This value is stored separately from data_source, and nothing here checks that the two
        /// agree.
        /// </summary>
        private string _data_source_type;
        /// <summary>
        /// 数据源类型：json,none,url
        /// </summary>
        public string data_source_type
        {
            get { return _data_source_type; }
            set { _data_source_type = value; }
        }
        /// <summary>
        /// Like the other is_ fields, this flag is a string, so a null, empty or unexpected value
        /// is kept as is, and its meaning depends on the code that interprets it.
        /// </summary>
        private string _is_allow_edit;
        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public string is_allow_edit
        {
            get { return _is_allow_edit; }
            set { _is_allow_edit = value; }
        }
        private string _data_source;
        /// <summary>
        /// 数据源内容
        /// </summary>
        public string data_source
        {
            get { return _data_source; }
            set { _data_source = value; }
        }
        /// <summary>
        /// Width is a non-nullable int, so an unset width reads as 0 rather than as missing;
        /// negative values are accepted too.
        /// </summary>
        private int _width;
        /// <summary>
        /// 列宽度
        /// </summary>
        public int width
        {
            get { return _width; }
            set { _width = value; }
        }
        private string _data_formatter;
        /// <summary>
        /// 数据的格式化方式
        /// </summary>
        public string data_formatter
        {
            get { return _data_formatter; }
            set { _data_formatter = value; }
        }
        /// <summary>
        /// Sort also defaults to 0, so columns that are never assigned a value share the same sort;
        /// equal values are allowed, and this class does not break ties.
        /// </summary>
        private int _sort;
        /// <summary>
        /// 列顺序
        /// </summary>
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        private string _is_key;
        /// <summary>
        /// 是否是主键字段
        /// </summary>
        public string is_key
        {
            get { return _is_key; }
            set { _is_key = value; }
        }
        private string _is_visiable;
        /// <summary>
        /// 列是否隐藏
        /// </summary>
        public string is_visiable
        {
            get { return _is_visiable; }
            set { _is_visiable = value; }
        }
        
        private string _is_fixed;
        /// <summary>
        /// 是否锁住
        /// </summary>
        public string is_fixed
        {
            get { return _is_fixed; }
            set { _is_fixed = value; }
        }
        private string _is_resize;
        /// <summary>
        /// 列宽度是否可拖拉
        /// </summary>
        public string is_resize
        {
            get { return _is_resize; }
            set { _is_resize = value; }
        }
        /// <summary>
        /// is_query, is_define_query and is_between are three separate strings, and nothing here
        /// stops is_between being set while is_query is not.
        /// </summary>
        private string _is_query;
        /// <summary>
        /// 是否为查询列
        /// </summary>
        public string is_query
        {
            get { return _is_query; }
            set { _is_query = value; }
        }
        private string _is_define_query;
        /// <summary>
        /// 是否定制查询条件
        /// </summary>
        public string is_define_query
        {
            get { return _is_define_query; }
            set { _is_define_query = value; }
        }
        private string _is_between;
        /// <summary>
        /// 是否为区间值
        /// </summary>
        public string is_between
        {
            get { return _is_between; }
            set { _is_between = value; }
        }
        /// <summary>
        /// The column refers to its entity by name rather than by key, and nothing in this class
        /// updates the text if that name changes elsewhere.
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
        /// <summary>
        /// This field is nullable, so a column can exist without any function; a null value reads
        /// back as null, not as Guid.Empty.
        /// </summary>
        private Nullable<System.Guid> _function_id;
        /// <summary>
        /// 对应的功能模块
        /// </summary>
        public Nullable<System.Guid> function_id
        {
            get { return _function_id; }
            set { _function_id = value; }
        }
        /// <summary>
        /// add_user and add_time are nullable and are not filled in by this class, so they stay
        /// null until a caller sets them.
        /// </summary>
        private Nullable<System.Guid> _add_user;
        /// <summary>
        /// 添加用户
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
