/*
 * Holds one record as plain get/set properties with no logic; several flags and numbers are
 * nullable ints or shorts, so an unset value stays distinct from zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
	public class t_base_declare_groups
	{
		public int id { get; set; }
		public string org_id { get; set; }
		public string name { get; set; }
		public string vch_describe { get; set; }
		public Nullable<int> ch_store { get; set; }
		public Nullable<int> customer_id { get; set; }
		public string shipper_no { get; set; }
		public Nullable<int> zx_yn { get; set; }
		public string entry_type { get; set; }
		public Nullable<int> jk_zx_yn { get; set; }
		public string jk_entry_type { get; set; }
		/// <summary>
		/// This is short? rather than int? like zx_yn, so assigning an int value needs a cast.
		/// </summary>
		public Nullable<short> stop_yn { get; set; }
		public string zucode { get; set; }
		public string qpserver { get; set; }
	}
}
