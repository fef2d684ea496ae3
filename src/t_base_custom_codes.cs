/*
 * Holds one record as plain get/set properties with no logic or checks, so any caller may read or
 * overwrite any value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
	public class t_base_custom_codes
	{
		public int zid { get; set; }
		/// <summary>
		/// Nullable, so null stays distinct from zero, and reading .Value while it is null throws.
		/// </summary>
		public Nullable<int> zclass_id { get; set; }
		public string zucode { get; set; }
		public string znamec { get; set; }
		public Nullable<int> zsequence { get; set; }
		public string ztype { get; set; }
		public string accom_no { get; set; }
		public string transmode_no { get; set; }
	}
}
