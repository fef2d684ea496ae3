/*
 * Holds one library record as a mutable data object with plain field-backed properties, plus a
 * collection of t_sys_entity_lib objects that the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace JALDERO.Entity.DB
{
    public class t_sys_lib
    {
        private System.Guid _id;
        private string _name;
        private string _type;
        private string _description;
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;
        private string _assembly_name;
        /// <summary>
        /// Filled by the constructor, so it is non-null after construction unless a caller assigns
        /// null through the setter.
        /// </summary>
        private ICollection<t_sys_entity_lib> _t_sys_entity_lib;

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

        public string type
        {
            get { return _type; }
            set { _type = value; }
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

        public string assembly_name
        {
            get { return _assembly_name; }
            set { _assembly_name = value; }
        }

        /// <summary>
        /// Virtual so a derived type can override the accessors; the setter replaces the whole
        /// collection rather than merging into it.
        /// </summary>
        public virtual ICollection<t_sys_entity_lib> t_sys_entity_lib
        {
            get { return _t_sys_entity_lib; }
            set { _t_sys_entity_lib = value; }
        }

        public t_sys_lib()
        {

            // Gives callers an empty HashSet to add to without a null check. This goes through the
            // virtual setter, so an override of it in a derived type runs during construction.
            this.t_sys_entity_lib = new HashSet<t_sys_entity_lib>();

        }
    }
}
