/*
 * Holds one user account record as a mutable data object: a username and password string, an
 * optional employee_id, effect and expire dates, type and status codes, and who added it and when.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_user
    {
        private System.Guid _id;
        private string _username;
        /// <summary>
        /// The setter stores the string exactly as given; this class does no hashing or comparison
        /// of it.
        /// </summary>
        private string _password;
        private System.Nullable<System.Guid> _employee_id;
        /// <summary>
        /// Both dates are nullable and unchecked, so either may be missing, and nothing stops
        /// expire_date from coming before effect_date.
        /// </summary>
        private System.Nullable<System.DateTime> _effect_date;
        private System.Nullable<System.DateTime> _expire_date;
        /// <summary>
        /// Nullable shorts with no range defined here; this class does not set what each number
        /// means.
        /// </summary>
        private System.Nullable<short> _user_type;
        private System.Nullable<short> _status;
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;

        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        public System.Nullable<System.Guid> employee_id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }

        public System.Nullable<System.DateTime> effect_date
        {
            get { return _effect_date; }
            set { _effect_date = value; }
        }

        public System.Nullable<System.DateTime> expire_date
        {
            get { return _expire_date; }
            set { _expire_date = value; }
        }

        public System.Nullable<short> user_type
        {
            get { return _user_type; }
            set { _user_type = value; }
        }

        public System.Nullable<short> status
        {
            get { return _status; }
            set { _status = value; }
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
