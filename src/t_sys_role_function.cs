/*
 * Holds one role-to-function link as a mutable data object. role_id and function_id name the two
 * sides by Guid, and the string fields carry extra settings for that pair, each read and written
 * with no checks.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_role_function
    {
        private System.Guid _id;
        /// <summary>
        /// Both link fields are nullable and hold only Guids, with no object references. Nothing
        /// here checks that they name an existing role or function, or that a pair appears only
        /// once.
        /// </summary>
        private System.Nullable<System.Guid> _role_id;
        private System.Nullable<System.Guid> _function_id;
        /// <summary>
        /// The remaining settings are free strings, so any format or null is accepted as set.
        /// </summary>
        private string _bar_items;
        private string _operate_range_type;
        private string _dept_range;
        private string _define_condition;
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;

        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        public System.Nullable<System.Guid> role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        public System.Nullable<System.Guid> function_id
        {
            get { return _function_id; }
            set { _function_id = value; }
        }

        public string bar_items
        {
            get { return _bar_items; }
            set { _bar_items = value; }
        }

        public string operate_range_type
        {
            get { return _operate_range_type; }
            set { _operate_range_type = value; }
        }

        public string dept_range
        {
            get { return _dept_range; }
            set { _dept_range = value; }
        }

        public string define_condition
        {
            get { return _define_condition; }
            set { _define_condition = value; }
        }

        public System.Nullable<System.Guid> add_user
        {
            get { return _add_user; }
            set { _add_user = value; }
        }

        public System.Nullable<System.DateTime> add_time
        {
            get { return _add_time; }
            set { _add_time = value; }
        }
    }
}
