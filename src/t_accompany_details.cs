/*
 * Plain property holder with no logic; t_main_id and eport_yn are nullable, so a missing value
 * stays null instead of defaulting to zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
    public class t_accompany_details
    {
        public int id { get; set; }
        public Nullable<int> t_main_id { get; set; }
        public string control_no { get; set; }
        public string accompany_no { get; set; }
        public Nullable<short> eport_yn { get; set; }
    }
}
