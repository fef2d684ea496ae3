/*
 * Plain property holder with no methods, where every field is set on its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
    public class t_base_codes
    {
        public int zid { get; set; }
        /// <summary>
        /// This and zsequence are nullable ints, so unset values stay null rather than zero, and
        /// nothing here checks their range.
        /// </summary>
        public Nullable<int> zclass_id { get; set; }
        public string zucode { get; set; }
        public string znamec { get; set; }
        public Nullable<int> zsequence { get; set; }
        public string ztype { get; set; }
        public string znamee { get; set; }
        public string zucode_p { get; set; }
    }
}
