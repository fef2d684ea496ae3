/*
 * Holds one sequence definition as a mutable data object: numeric bounds, a step and a current
 * value, plus string and length settings, each read and written directly with no logic to advance
 * or format numbers.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_sequence
    {
        private System.Guid _id;
        private string _name;
        private string _code;
        /// <summary>
        /// start_num, max_num and cur_num are nullable longs while step is a nullable int, so any
        /// of them can be left unset.
        /// </summary>
        private System.Nullable<long> _start_num;
        private System.Nullable<int> _step;
        private System.Nullable<long> _max_num;
        /// <summary>
        /// Plain storage: nothing here keeps cur_num between start_num and max_num or moves it by
        /// step, so a caller that updates it must apply those rules itself.
        /// </summary>
        private System.Nullable<long> _cur_num;
        /// <summary>
        /// Stored as a string, so whatever num_function names is not checked or run by this class.
        /// </summary>
        private string _num_function;
        private string _pre_position;
        /// <summary>
        /// Nullable int with no range check, so zero or a negative value is stored as given.
        /// </summary>
        private System.Nullable<int> _num_length;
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

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public System.Nullable<long> start_num
        {
            get { return _start_num; }
            set { _start_num = value; }
        }

        public System.Nullable<int> step
        {
            get { return _step; }
            set { _step = value; }
        }

        public System.Nullable<long> max_num
        {
            get { return _max_num; }
            set { _max_num = value; }
        }

        public System.Nullable<long> cur_num
        {
            get { return _cur_num; }
            set { _cur_num = value; }
        }

        public string num_function
        {
            get { return _num_function; }
            set { _num_function = value; }
        }

        public string pre_position
        {
            get { return _pre_position; }
            set { _pre_position = value; }
        }

        public System.Nullable<int> num_length
        {
            get { return _num_length; }
            set { _num_length = value; }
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
