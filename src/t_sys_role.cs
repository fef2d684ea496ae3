/*
 * Holds one role record as a mutable data object with an id, a name, an optional group_id, a
 * description and who added it and when, all passed straight to private fields.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_role
    {
        private System.Guid _id;
        private string _name;
        /// <summary>
        /// Nullable Guid, so a role can exist without a group; only the id is kept here, with no
        /// object reference to a t_sys_group.
        /// </summary>
        private System.Nullable<System.Guid> _group_id;
        private string _description;
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;

        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public System.Nullable<System.Guid> group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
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
