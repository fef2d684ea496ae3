/*
 * Holds one group record as a mutable data object: an id, a code, a caption, a description and who
 * added it and when, each read and written through a property with no checks.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_group
    {
        /// <summary>
        /// Non-nullable, so a new instance carries Guid.Empty until an id is assigned.
        /// </summary>
        private System.Guid _id;
        private string _code;
        private string _caption;
        private string _description;
        /// <summary>
        /// Nullable, so add_user and add_time stay null until set.
        /// </summary>
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;

        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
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
