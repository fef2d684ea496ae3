/*
 * Describes one part of a custom form, linked to its form through the nullable form_id, with tab
 * settings, an entity name, and grid JSON, configuration and load-page text. Properties pass
 * straight to private fields with no checks, so the link and the text values are whatever the
 * caller assigned.
 */
namespace JALDERO.Entity.DB
{
    using System;
    
    public class t_sys_custom_form_detail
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
        /// form_id is nullable, so a detail row can exist without a parent form, and a null value
        /// is not turned into Guid.Empty.
        /// </summary>
        private Nullable<System.Guid> _form_id;
        /// <summary>
        /// 所属窗体ID
        /// </summary>
        public Nullable<System.Guid> form_id
        {
            get { return _form_id; }
            set { _form_id = value; }
        }
        /// <summary>
        /// is_tab is text rather than bool, so its meaning depends on the code that reads it;
        /// tab_caption is stored whatever is_tab holds.
        /// </summary>
        private string _is_tab;
        /// <summary>
        /// 是否明细
        /// </summary>
        public string is_tab
        {
            get { return _is_tab; }
            set { _is_tab = value; }
        }
        private string _tab_caption;
        /// <summary>
        /// 明细显示名称
        /// </summary>
        public string tab_caption
        {
            get { return _tab_caption; }
            set { _tab_caption = value; }
        }
        private string _entity;
        /// <summary>
        /// 明细实体名称
        /// </summary>
        public string entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        /// <summary>
        /// The three datagrid_ strings are independent, and none of them is parsed or checked
        /// against the others here.
        /// </summary>
        private string _datagrid_json;
        /// <summary>
        /// 列表页JSON属性
        /// </summary>
        public string datagrid_json
        {
            get { return _datagrid_json; }
            set { _datagrid_json = value; }
        }
        private string _datagrid_config;
        /// <summary>
        /// 业务逻辑配置
        /// </summary>
        public string datagrid_config
        {
            get { return _datagrid_config; }
            set { _datagrid_config = value; }
        }
        private string _datagrid_load_page;
        /// <summary>
        /// 列表页加载脚本
        /// </summary>
        public string datagrid_load_page
        {
            get { return _datagrid_load_page; }
            set { _datagrid_load_page = value; }
        }
        /// <summary>
        /// fk is stored exactly as given, null included; this class gives it no further meaning.
        /// </summary>
        private string _fk;
        public string fk
        {
            get { return _fk; }
            set { _fk = value; }
        }
        /// <summary>
        /// add_user and add_time are both null until a caller sets them.
        /// </summary>
        private Nullable<System.Guid> _add_user;
        /// <summary>
        /// 创建人
        /// </summary>
        public Nullable<System.Guid> add_user
        {
            get { return _add_user; }
            set { _add_user = value; }
        }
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
