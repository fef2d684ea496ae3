/*
 * Holds one detail row as a plain property bag with no logic. Most fields come in groups that
 * share a prefix, such as check, check01, wharf and protect, and each group has some of a decimal
 * cost, a flag, an int id and a date.
 */
using System;
namespace JALDERO.Entity.DB
{
using System;
using Newtonsoft.Json;
    
public class t_details
{

    public int id { get; set; }

    public Nullable<int> num_no { get; set; }

    public string container_type_no { get; set; }

    /// <summary>
    /// Has the same name and type as in t_check_statuses and t_goods_details, so rows of all three
    /// classes can be matched on this value.
    /// </summary>
    public Nullable<int> t_main_id { get; set; }

    public string container_no { get; set; }

    public string fee_type { get; set; }

    /// <summary>
    /// Flag types differ: fee_yn and most other _yn fields are short?, while audit_yn, audit2_yn
    /// and pt_yn are int?, so code comparing flags must handle both.
    /// </summary>
    public Nullable<short> fee_yn { get; set; }

    public string seal_no { get; set; }

    /// <summary>
    /// Costs are separate decimal? fields and no total is kept here; in C#, apply_cost of 100 plus
    /// a null scan_cost gives null, not 100.
    /// </summary>
    public Nullable<decimal> apply_cost { get; set; }

    public Nullable<decimal> scan_cost { get; set; }

    public Nullable<short> check_yn { get; set; }

    public Nullable<decimal> check_cost { get; set; }

    public Nullable<int> check_id { get; set; }

    public Nullable<System.DateTime> check_dt { get; set; }

    public Nullable<short> check01_yn { get; set; }

    public Nullable<decimal> check01_cost { get; set; }

    public Nullable<int> check01_id { get; set; }

    public Nullable<System.DateTime> check01_dt { get; set; }

    public Nullable<decimal> wharf_cost { get; set; }

    public Nullable<int> wharf_id { get; set; }

    public Nullable<short> wharf_yn { get; set; }

    public Nullable<System.DateTime> wharf_dt { get; set; }

    /// <summary>
    /// The audit and audit2 groups have a flag, id and date but no cost.
    /// </summary>
    public Nullable<int> audit_yn { get; set; }

    public Nullable<int> audit_id { get; set; }

    public Nullable<System.DateTime> audit_dt { get; set; }

    public Nullable<decimal> protect_cost { get; set; }

    public Nullable<System.DateTime> protect_dt { get; set; }

    public Nullable<int> protect_id { get; set; }

    public Nullable<short> protect_yn { get; set; }

    public Nullable<int> audit2_yn { get; set; }

    public Nullable<int> audit2_id { get; set; }

    public Nullable<System.DateTime> audit2_dt { get; set; }

    /// <summary>
    /// The fc group has a flag, date and cost but no id, unlike check, check01, wharf and protect.
    /// </summary>
    public Nullable<short> fc_yn { get; set; }

    public Nullable<System.DateTime> fc_dt { get; set; }

    public Nullable<decimal> fc_cost { get; set; }

    public Nullable<int> pt_yn { get; set; }

    public Nullable<System.DateTime> hgtz_dt { get; set; }

    public Nullable<System.DateTime> sjtz_dt { get; set; }

    public Nullable<System.DateTime> hgdc_dt { get; set; }

    public Nullable<System.DateTime> gjdc_dt { get; set; }

    public string hgwz { get; set; }

    public string gjwz { get; set; }

    public Nullable<System.DateTime> hgwc_dt { get; set; }

    public Nullable<short> sanitate_yn { get; set; }

    public string order_no { get; set; }

    public string hgcy_name { get; set; }

}

}
