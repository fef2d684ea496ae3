/*
 * Carries one function record as a mutable data object. Each property reads and writes its own
 * private field with no checks, and the t_sys_function_operation collection links the record to
 * its operation objects, which point back through their own t_sys_function and function_id
 * properties.
 */
using System;
using System.Collections.Generic;

namespace JALDERO.Entity.DB
{
    public class t_sys_function
    {
        /// <summary>
        /// A Guid field, so a new instance holds Guid.Empty here until a value is assigned, while
        /// the nullable fields below start as null.
        /// </summary>
        private System.Guid _id;
        private string _name;
        private string _code;
        /// <summary>
        /// Nullable, so a record can have no parent; only the Guid is kept, and nothing here loads
        /// or checks the record it names.
        /// </summary>
        private System.Nullable<System.Guid> _parent_id;
        private string _entity_name;
        private string _page;
        private string _master_entity_name;
        private string _condition;
        private string _querystring;
        private string _url;
        private string _path;
        private System.Nullable<short> _type;
        private System.Nullable<short> _sort;
        /// <summary>
        /// Kept as a string while is_mode below is a nullable int, so the two fields hold different
        /// kinds of values.
        /// </summary>
        private string _is_menu;
        private System.Nullable<int> _is_mode;
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;
    	/// <summary>
    	/// Backing store for the operation collection; the constructor fills it, so it stays
    	/// non-null until a caller assigns null through the setter.
    	/// </summary>
    	private ICollection<t_sys_function_operation> _t_sys_function_operation;
    

        public t_sys_function()
        {

            // Starts with an empty HashSet so callers can add operations at once. Because
            // t_sys_function_operation does not override Equals, the set compares by reference, so
            // two objects with the same id are both kept.
            this.t_sys_function_operation = new HashSet<t_sys_function_operation>();

        }


        public System.Guid id
        {
            get { return _id; }
            set{ _id=value;}
        }

        public string name
        {
            get { return _name; }
            set{ _name=value;}
        }

        public string code
        {
            get { return _code; }
            set{ _code=value;}
        }

        public System.Nullable<System.Guid> parent_id
        {
            get { return _parent_id; }
            set{ _parent_id=value;}
        }

        public string entity_name
        {
            get { return _entity_name; }
            set{ _entity_name=value;}
        }

        public string page
        {
            get { return _page; }
            set{ _page=value;}
        }

        public string master_entity_name
        {
            get { return _master_entity_name; }
            set{ _master_entity_name=value;}
        }

        public string condition
        {
            get { return _condition; }
            set{ _condition=value;}
        }

        public string querystring
        {
            get { return _querystring; }
            set{ _querystring=value;}
        }

        public string url
        {
            get { return _url; }
            set{ _url=value;}
        }

        public string path
        {
            get { return _path; }
            set{ _path=value;}
        }

        public System.Nullable<short> type
        {
            get { return _type; }
            set{ _type=value;}
        }

        public System.Nullable<short> sort
        {
            get { return _sort; }
            set{ _sort=value;}
        }

        public string is_menu
        {
            get { return _is_menu; }
            set{ _is_menu=value;}
        }

        public System.Nullable<int> is_mode
        {
            get { return _is_mode; }
            set{ _is_mode=value;}
        }

        public System.Nullable<System.Guid> add_user
        {
            get { return _add_user; }
            set{ _add_user=value;}
        }

        public System.Nullable<System.DateTime> add_time
        {
            get { return _add_time; }
            set{ _add_time=value;}
        }

        /// <summary>
        /// Virtual so a derived type can override the accessors. The setter swaps the whole
        /// collection and does not set t_sys_function on the added operations, so the caller must
        /// set both sides of the link.
        /// </summary>
        public virtual ICollection<t_sys_function_operation> t_sys_function_operation
        {
            get { return _t_sys_function_operation; }
            set { _t_sys_function_operation = value; }
        }
    }
}
