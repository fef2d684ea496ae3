/*
 * Holds one log entry as a mutable data object: an action, an entity, a role_message and an
 * optional function_id, plus who added it and when, all stored without checks.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_role_log
    {
        private System.Guid _id;
        private string _action;
        private string _entity;
        private string _role_message;
        /// <summary>
        /// Nullable Guid with no object reference, so an entry may name no function, and nothing
        /// here checks that the Guid matches a t_sys_function id.
        /// </summary>
        private System.Nullable<System.Guid> _function_id;
        private System.Nullable<System.Guid> _add_user;
        /// <summary>
        /// A nullable DateTime left null until set; nothing here fills it when the entry is
        /// created.
        /// </summary>
        private System.Nullable<System.DateTime> _add_time;

        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string action
        {
            get { return _action; }
            set { _action = value; }
        }

        public string entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public string role_message
        {
            get { return _role_message; }
            set { _role_message = value; }
        }

        public System.Nullable<System.Guid> function_id
        {
            get { return _function_id; }
            set { _function_id = value; }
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
