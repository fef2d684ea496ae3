/*
 * Holds one record as plain get/set properties with no logic; id and the user fields are Guids,
 * and most numbers and dates are nullable, so a missing value stays null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
	public class t_base_department
	{
		public System.Guid id { get; set; }
		/// <summary>
		/// Same Guid type as id, so it can hold another record's id; null is allowed, and reading
		/// .Value while null throws InvalidOperationException.
		/// </summary>
		public Nullable<System.Guid> parent_id { get; set; }
		public string name { get; set; }
		public string long_name { get; set; }
		public string help_code { get; set; }
		public Nullable<System.Guid> manager { get; set; }
		public Nullable<int> organize { get; set; }
		public string status { get; set; }
		public Nullable<int> level_no { get; set; }
		public string path { get; set; }
		public Nullable<int> sort { get; set; }
		/// <summary>
		/// Both dates are nullable; comparing a null one with &lt; or &gt; gives false rather than
		/// throwing.
		/// </summary>
		public Nullable<System.DateTime> effect_date { get; set; }
		public Nullable<System.DateTime> expire_date { get; set; }
		public Nullable<int> is_out_department { get; set; }
		public Nullable<int> is_virtual_department { get; set; }
		public Nullable<int> dept_type { get; set; }
		public string description { get; set; }
		public string email { get; set; }
		public string url { get; set; }
		public string office_address { get; set; }
		public string phone { get; set; }
		public string post_code { get; set; }
		public string fax { get; set; }
		public Nullable<System.Guid> add_user { get; set; }
		public Nullable<System.DateTime> add_time { get; set; }
	}
}
