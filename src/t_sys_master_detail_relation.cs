/*
 * Holds one master-detail relation record as a mutable data object: an object_name and field_name
 * paired with an FKTable_name and FKField_name, plus who added it and when.
 */
using System;

namespace JALDERO.Entity.DB
{
    public class t_sys_master_detail_relation
    {
        private System.Guid _id;
        /// <summary>
        /// All four name fields are plain strings with no checks, so any may be null or empty, and
        /// nothing here ties them to an existing table or column.
        /// </summary>
        private string _object_name;
        private string _field_name;
        private string _FKTable_name;
        private string _FKField_name;
        private System.Nullable<System.Guid> _add_user;
        private System.Nullable<System.DateTime> _add_time;

        public System.Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string object_name
        {
            get { return _object_name; }
            set { _object_name = value; }
        }

        public string field_name
        {
            get { return _field_name; }
            set { _field_name = value; }
        }

        public string FKTable_name
        {
            get { return _FKTable_name; }
            set { _FKTable_name = value; }
        }

        public string FKField_name
        {
            get { return _FKField_name; }
            set { _FKField_name = value; }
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
