/*
 * Holds one custom form definition: the master table name, the template name, JSON for the master
 * and detail parts, separate web and mobile HTML content, a status, and a two-part number. Every
 * property passes straight through to a private field with no validation or parsing, so the JSON
 * and HTML are stored as opaque text and can be assigned in any order.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_sys_custom_define_form
    {
        /// <summary>
        /// An id that is never assigned reads as Guid.Empty.
        /// </summary>
        private System.Guid _id;
        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        /// <summary>
        /// 显示名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _master_table;
        /// <summary>
        /// 主表
        /// </summary>
        public string master_table
        {
            get { return _master_table; }
            set { _master_table = value; }
        }
        private string _template_name;
        /// <summary>
        /// 模板名称
        /// </summary>
        public string template_name
        {
            get { return _template_name; }
            set { _template_name = value; }
        }
        /// <summary>
        /// master_json and detail_json are plain strings, so malformed JSON is stored without any
        /// error.
        /// </summary>
        private string _master_json;
        /// <summary>
        /// 主表JSON属性
        /// </summary>
        public string master_json
        {
            get { return _master_json; }
            set { _master_json = value; }
        }
        private string _detail_json;
        /// <summary>
        /// 从表JSON属性
        /// </summary>
        public string detail_json
        {
            get { return _detail_json; }
            set { _detail_json = value; }
        }
        /// <summary>
        /// Web and mobile content are kept in separate fields, so updating one does not change the
        /// other.
        /// </summary>
        private string _web_form_content;
        /// <summary>
        /// WEB显示模板HTML内容
        /// </summary>
        public string web_form_content
        {
            get { return _web_form_content; }
            set { _web_form_content = value; }
        }
        private string _mob_form_content;
        /// <summary>
        /// 移动端显示模板HTML
        /// </summary>
        public string mob_form_content
        {
            get { return _mob_form_content; }
            set { _mob_form_content = value; }
        }
        /// <summary>
        /// Unlike Version and pacth, status is nullable, so a form can have no status at all.
        /// </summary>
        private Nullable<int> _status;
        /// <summary>
        /// 窗体状态
        /// </summary>
        public Nullable<int> status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Version and pacth are non-nullable ints that start at 0, and this class never increments
        /// them; any increase must come from the caller.
        /// </summary>
        private int _Version;
        /// <summary>
        /// 版本号
        /// </summary>
        public int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        private int _pacth;
        /// <summary>
        /// 修补号
        /// </summary>
        public int pacth
        {
            get { return _pacth; }
            set { _pacth = value; }
        }
        private Nullable<System.Guid> _add_user;
        /// <summary>
        /// 创建人
        /// </summary>
        public Nullable<System.Guid> add_user
        {
            get { return _add_user; }
            set { _add_user = value; }
        }
        /// <summary>
        /// add_user and add_time are nullable and are not set anywhere in this class.
        /// </summary>
        private Nullable<System.DateTime> _add_time;
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> add_time
        {
            get { return _add_time; }
            set { _add_time = value; }
        }
    }
}
