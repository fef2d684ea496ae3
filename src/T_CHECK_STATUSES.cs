/*
 * Holds one row of check results as a plain property bag with no logic, split into a customs group
 * and a commodity group, each with a result, a note and begin and end dates.
 */
using System;
namespace JALDERO.Entity.DB
{
using System;
        using Newtonsoft.Json;
    
public class t_check_statuses
{

    /// <summary>
    /// Every other field is Nullable or a string, so null marks an unset value, while an unassigned
    /// id reads 0.
    /// </summary>
    public int id { get; set; }

    public Nullable<int> t_main_id { get; set; }

    public Nullable<short> check_yn { get; set; }

    public Nullable<int> customs_package { get; set; }

    public Nullable<int> customs_goods { get; set; }

    public Nullable<int> customs_result { get; set; }

    public string customs_note { get; set; }

    public Nullable<System.DateTime> customs_t_dt { get; set; }

    public Nullable<System.DateTime> customs_b_dt { get; set; }

    public Nullable<System.DateTime> customs_e_dt { get; set; }

    public Nullable<short> check01_yn { get; set; }

    /// <summary>
    /// check_id and check01_id share their names and types with the same fields on t_details.
    /// </summary>
    public Nullable<int> check_id { get; set; }

    public Nullable<int> commodity_mark { get; set; }

    public Nullable<int> commodity_dt { get; set; }

    public Nullable<int> commodity_goods { get; set; }

    public Nullable<int> ippc { get; set; }

    public Nullable<int> commodity_bat { get; set; }

    public Nullable<int> commodity_regist { get; set; }

    public Nullable<int> registation_woodiness { get; set; }

    public Nullable<int> pest { get; set; }

    public Nullable<int> commodity_result { get; set; }

    public string commodity_note { get; set; }

    /// <summary>
    /// commodity_elapsed is stored as its own decimal; nothing here derives it from commodity_b_dt
    /// and commodity_e_dt, so it keeps its assigned value when either date changes.
    /// </summary>
    public Nullable<decimal> commodity_elapsed { get; set; }

    public Nullable<System.DateTime> commodity_b_dt { get; set; }

    public Nullable<System.DateTime> commodity_e_dt { get; set; }

    public Nullable<int> check01_id { get; set; }

    public Nullable<int> customs_type { get; set; }

}

}
