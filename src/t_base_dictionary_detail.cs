/*
 * Holds one data dictionary detail row as a plain object: each column sits in a private backing
 * field behind a get/set property that stores and returns the value unchanged, with no validation
 * or side effects. Only id is a non-nullable value type, so a missing column value can be carried
 * as null in every other Guid, number or date field.
 */
using System;

namespace JALDERO.Entity.DB {
    /// <summary>
    /// 数据字典细表
    /// </summary>
    public class t_base_dictionary_detail {
        private Guid _id;
        /// <summary>
        /// ID
        /// </summary>
        public Guid id {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Nullable Guid of the same type as id, so a detail row can point at a parent record or
        /// carry null when no parent is assigned.
        /// </summary>
        private Guid? _dictionary_id;
        /// <summary>
        /// 主表ID
        /// </summary>
        public Guid? dictionary_id {
            get { return _dictionary_id; }
            set { _dictionary_id = value; }
        }
        private string _name;
        /// <summary>
        /// 数据字典名称
        /// </summary>
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private string _value;
        /// <summary>
        /// 数据字典值
        /// </summary>
        public string value {
            get { return _value; }
            set { _value = value; }
        }
        private string _description;
        /// <summary>
        /// 描述
        /// </summary>
        public string description {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Nullable short, so ordering code must decide where null entries go, and values outside
        /// -32768 to 32767 cannot be stored.
        /// </summary>
        private short? _sort;
        /// <summary>
        /// 排序
        /// </summary>
        public short? sort {
            get { return _sort; }
            set { _sort = value; }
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
