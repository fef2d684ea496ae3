/*
 * Carries one duty record as a plain object, with each column kept in a private backing field
 * behind a get/set property that passes the value through unchanged. Nothing here enforces
 * required fields or checks codes for uniqueness, and any value, including null strings, is
 * accepted.
 */
using System;

namespace JALDERO.Entity.DB {
    /// <summary>
    /// 职务能表
    /// </summary>
    public class t_base_duty {
        private Guid _id;
        /// <summary>
        /// ID
        /// </summary>
        public Guid id {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        /// <summary>
        /// 岗位名称
        /// </summary>
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private string _code;
        /// <summary>
        /// 岗位编码
        /// </summary>
        public string code {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Typed Guid? like t_base_dictionary_detail.id, so a duty's group can be matched directly
        /// against a detail row's id without conversion.
        /// </summary>
        private Guid? _group_id;
        /// <summary>
        /// 岗位分类（岗位字典细表ID）
        /// </summary>
        public Guid? group_id {
            get { return _group_id; }
            set { _group_id = value; }
        }
        /// <summary>
        /// Nullable short, so null means no level was set, and the setter enforces no range.
        /// </summary>
        private short? _level_no;
        /// <summary>
        /// 岗位级别
        /// </summary>
        public short? level_no {
            get { return _level_no; }
            set { _level_no = value; }
        }
        private string _description;
        /// <summary>
        /// 描述
        /// </summary>
        public string description {
            get { return _description; }
            set { _description = value; }
        }
        private Guid? _add_user;
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid? add_user {
            get { return _add_user; }
            set { _add_user = value; }
        }
        private DateTime? _add_time;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? add_time {
            get { return _add_time; }
            set { _add_time = value; }
        }
    }
}
