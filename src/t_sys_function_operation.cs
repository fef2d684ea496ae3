/*
 * Holds one operation of a function as a mutable data object whose properties pass values straight
 * to private fields; it links to its owner both by the function_id Guid and by the t_sys_function
 * object reference.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_function_operation
    {
        private System.Guid _id;
        private string _name;
        private string _caption;
        private string _action;
        private string _custom_defing_script;
        private string _is_common;
        /// <summary>
        /// Unlike most numeric fields in these classes, sort is a plain short, so it is 0 when
        /// never set rather than null.
        /// </summary>
        private short _sort;
        /// <summary>
        /// Nullable, so an operation may have no owning function; nothing here keeps this Guid
        /// equal to the id of the t_sys_function object set below.
        /// </summary>
        private System.Nullable<System.Guid> _function_id;
        private string _description;
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;
        private string _icon_css;
        private string _place;
        private string _is_list_page;
        /// <summary>
        /// Object reference to the owner, set separately from function_id; assigning one does not
        /// change the other.
        /// </summary>
        private t_sys_function _t_sys_function;
    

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

        public string caption
        {
            get { return _caption; }
            set{ _caption=value;}
        }

        public string action
        {
            get { return _action; }
            set{ _action=value;}
        }

        public string custom_defing_script
        {
            get { return _custom_defing_script; }
            set{ _custom_defing_script=value;}
        }

        public string is_common
        {
            get { return _is_common; }
            set{ _is_common=value;}
        }

        public short sort
        {
            get { return _sort; }
            set{ _sort=value;}
        }

        public System.Nullable<System.Guid> function_id
        {
            get { return _function_id; }
            set{ _function_id=value;}
        }

        public string description
        {
            get { return _description; }
            set{ _description=value;}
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

        public string icon_css
        {
            get { return _icon_css; }
            set { _icon_css = value; }
        }

        public string place
        {
            get { return _place; }
            set { _place = value; }
        }

        public string is_list_page
        {
            get { return _is_list_page; }
            set { _is_list_page = value; }
        }

        /// <summary>
        /// Virtual so a derived type can override the accessors; setting it does not add this
        /// operation to the owner's t_sys_function_operation collection.
        /// </summary>
        public virtual t_sys_function t_sys_function
        {
            get { return _t_sys_function; }
            set { _t_sys_function = value; }
        }
    }
}
