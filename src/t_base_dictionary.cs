/*
 * Holds one record as plain get/set properties with no logic; id is a required Guid, while
 * parent_id, add_user and add_time may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
	public class t_base_dictionary
	{
		public System.Guid id { get; set; }
		public string name { get; set; }
		public string code { get; set; }
		public string data_type { get; set; }
		public string description { get; set; }
		public Nullable<System.Guid> parent_id { get; set; }
		public Nullable<System.Guid> add_user { get; set; }
		public Nullable<System.DateTime> add_time { get; set; }
	}
}
