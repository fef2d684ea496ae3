/*
 * Holds one row of the customer order head, mapped by the context to the table named after this
 * class; each property is a column of the same name.
 */
using System;
namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 客户订单主表
    /// </summary>
    public class t_mains
    {
        /// <summary>
        /// The key, found by EF's convention for a property named id, since the context configures
        /// none for this class.
        /// </summary>
        public int id { get; set; }
        public string port_no { get; set; }
        public string transmode_no { get; set; }
        public string trade_no { get; set; }
        public string entry_type { get; set; }
        public string shipper_no { get; set; }
        public string imposemode_no { get; set; }
        public string remitmode_no { get; set; }
        public string start_country_no { get; set; }
        public string loadport_no { get; set; }
        /// <summary>
        /// Nullable, so an order without a load date keeps NULL.
        /// </summary>
        public Nullable<System.DateTime> loadport_dt { get; set; }
        public string end_country_no { get; set; }
        public string bargainmode_no { get; set; }
        public string pack_no { get; set; }
        public string freightmode_no { get; set; }
        public string freight_currency_no { get; set; }
        public string subscribemode_no { get; set; }
        public string subscribe_currency_no { get; set; }
        public string incidentalmode_no { get; set; }
        public string incidental_currency_no { get; set; }
        public string trans { get; set; }
    }
}
