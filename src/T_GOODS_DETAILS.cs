/*
 * Holds one goods line as a plain property bag, carrying t_main_id and num_no like t_details, with
 * three quantity and unit sets and price fields.
 */
using System;
namespace JALDERO.Entity.DB
{
using System;
using Newtonsoft.Json;
    
public class t_goods_details
{

    public int id { get; set; }

    public Nullable<int> t_main_id { get; set; }

    public Nullable<int> num_no { get; set; }

    public string item_no { get; set; }

    public string goods_no { get; set; }

    public string goods_name { get; set; }

    public string goods_brand { get; set; }

    public string goods_spec { get; set; }

    public string ver_no { get; set; }

    /// <summary>
    /// Each of the three quantities sits beside a unit code and a unit name; nothing here keeps the
    /// code and name in step.
    /// </summary>
    public Nullable<decimal> amount { get; set; }

    public string unit_no { get; set; }

    public string unit_name { get; set; }

    public Nullable<decimal> amount02 { get; set; }

    public string unit02_no { get; set; }

    public string unit02_name { get; set; }

    public Nullable<decimal> amount03 { get; set; }

    public string unit03_no { get; set; }

    public string unit03_name { get; set; }

    public string country_no { get; set; }

    public string country_name { get; set; }

    /// <summary>
    /// sum is stored, not computed: with amount 10 and price 2.5 it still holds whatever was
    /// assigned, not 25.
    /// </summary>
    public Nullable<decimal> sum { get; set; }

    public Nullable<decimal> price { get; set; }

    public string currency_no { get; set; }

    public string currency_name { get; set; }

    public string impose_no { get; set; }

    public string impose_name { get; set; }

}

}
