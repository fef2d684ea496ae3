using System;
using System.Collections;
using JALDERO.Entity.DB;

/// <summary>
/// A caller of the library: saves an order head with two container details, prints the order back,
/// takes the next number and looks the order up by part of its port code.
/// </summary>
class Program
{
    static void Main()
    {
        var order = new CustomerOrder();
        string port = "CN" + DateTime.Now.ToString("HHmmss");
        var head = new Hashtable { { "port_no", port }, { "trade_no", "0110" }, { "loadport_dt", (DateTime?)DateTime.Today } };
        var containers = new ArrayList
        {
            new Hashtable { { "container_no", "TGHU1234567" }, { "container_type_no", "40GP" }, { "seal_no", "S001" } },
            new Hashtable { { "container_no", "MSKU7654321" }, { "container_type_no", "20GP" }, { "seal_no", "S002" } },
        };

        t_mains main = order.Save(head, order.GeDetails<t_details>("JALDERO.Entity.DB.t_details", containers));

        Hashtable view = order.Edit(main.id);
        Console.WriteLine("order " + main.id);
        Console.WriteLine("head: " + view["t_mains"]);
        Console.WriteLine("details: " + view["t_details"]);
        Console.WriteLine("next number: " + order.GetCustomersClearanceMaxId());
        Console.WriteLine("orders at ports like " + port.Substring(2) + ": " + new BaseCustomerOrder().GetJosn("t_mains", "id,port_no", "", "port_no", port.Substring(2)));
    }
}
