/*
 * Holds one record as public read-write properties with no methods, validation or defaults of its
 * own, so each field can be set or read on its own and nothing ties one field to another.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
    public class organizes
    {
        /// <summary>
        /// A non-nullable Guid, so an instance created without setting it carries Guid.Empty rather
        /// than null.
        /// </summary>
        public System.Guid uuid { get; set; }
        public string cd { get; set; }
        public string name { get; set; }
        public string printhead { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword short serve as the property name; reflection and other
        /// code see it as short.
        /// </summary>
        public string @short { get; set; }
        public string port_type_cd { get; set; }
        public string english { get; set; }
        /// <summary>
        /// Stored as a string while uuid is a Guid; this class does no conversion or check between
        /// the two.
        /// </summary>
        public string parent_id { get; set; }
        public string license_no { get; set; }
        public string tax_no { get; set; }
        public string hs_no { get; set; }
        public string pre_hs_no { get; set; }
        public string inspect_no { get; set; }
        public string legal_man { get; set; }
        public string address { get; set; }
        public string tel { get; set; }
        public string fax { get; set; }
        public string website { get; set; }
        public string email { get; set; }
        public string bank { get; set; }
        public string account { get; set; }
        public string tree_path { get; set; }
        /// <summary>
        /// This and stop_yn are nullable shorts rather than bools, so null and any short value can
        /// be held; nothing here limits them to particular values.
        /// </summary>
        public Nullable<short> main_yn { get; set; }
        public Nullable<short> stop_yn { get; set; }
        public string platform { get; set; }
        public string ptname { get; set; }
        public string ptword { get; set; }
        public string show_name { get; set; }
        public string port_no { get; set; }
        public string transmode_no { get; set; }
        public string accom_no { get; set; }
        public string m_gsj { get; set; }
        public string m_swj { get; set; }
        public string js_bank { get; set; }
        public string js_account { get; set; }
        public Nullable<decimal> chacuo_norm { get; set; }
        public string qpserver { get; set; }
        public string dept_name { get; set; }
        public string tag { get; set; }
        public Nullable<int> show_sort { get; set; }
        public Nullable<System.Guid> dept_id { get; set; }
    }
}
