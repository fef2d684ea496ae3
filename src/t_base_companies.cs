/*
 * Plain property holder with no methods or validation; id is a non-nullable Guid, so an unset
 * instance carries Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
    public class t_base_companies
    {
        public System.Guid id { get; set; }
        public string org_id { get; set; }
        public string zucode { get; set; }
        public string ste_no { get; set; }
        public string znamec { get; set; }
        public Nullable<int> num_no { get; set; }
        /// <summary>
        /// The @ prefix lets the keyword short serve as the property name.
        /// </summary>
        public string @short { get; set; }
        public string customer_cate { get; set; }
        public string com_iden { get; set; }
        /// <summary>
        /// This and the other date fields are nullable DateTime values, so an absent date is null
        /// rather than DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> exp_dt { get; set; }
        public Nullable<System.DateTime> tgexp_dt { get; set; }
        public string ientry_type { get; set; }
        public string oentry_type { get; set; }
        /// <summary>
        /// This, stop_yn and pin_main_yn are nullable ints, while organizes holds its stop_yn as a
        /// nullable short, so copying this value into organizes needs an explicit narrowing cast.
        /// </summary>
        public Nullable<int> zx_yn { get; set; }
        public Nullable<int> stop_yn { get; set; }
        public Nullable<System.DateTime> last_apply_dt { get; set; }
        public string last_customer_name { get; set; }
        public Nullable<int> pin_main_yn { get; set; }
        public string address { get; set; }
    }
}
