using System;
using System.Collections;
using System.Data;
using JALDERO.Entity.DB;
using Xunit;

public class ConversionTests
{
    [Fact]
    public void TableAndJsonRoundTrip()
    {
        var table = new DataTable();
        table.Columns.Add("username");
        table.Columns.Add("amount", typeof(long));
        table.Rows.Add("admin", 3L);
        table.Rows.Add("guest", 5L);

        var order = new BaseCustomerOrder();
        var quote = new CustomerQuote();
        string json = order.DataTableToJson(table);
        Assert.Equal("[{\"username\":\"admin\",\"amount\":3},{\"username\":\"guest\",\"amount\":5}]", json);
        Assert.Equal(json, quote.DataTableToJson(table));

        DataTable back = quote.JsonToDataTable(order.DataTableToJson(order.JsonToDataTable(json)));
        Assert.Equal(2, back.Rows.Count);
        Assert.Equal("guest", back.Rows[1]["username"]);
        Assert.Equal(5L, back.Rows[1]["amount"]);
    }

    [Fact]
    public void CreateTypeBuilderMakesACreatableType()
    {
        var builder = CustomerOrder.CreateTypeBuilder("DynamicAssembly", "DynamicModule", "Dynamic.Row");
        Type type = builder.CreateType();
        Assert.Equal("Dynamic.Row", type.FullName);
        Assert.IsType(type, Activator.CreateInstance(type));
    }

    [Fact]
    public void GeDetailsSetsStringAndDateFields()
    {
        var checkDate = new DateTime(2026, 3, 4, 5, 6, 7);
        var rows = new ArrayList
        {
            new Hashtable { { "container_no", "CN-1" }, { "seal_no", null }, { "check_dt", (DateTime?)checkDate }, { "num_no", 7 } },
            new Hashtable { { "container_no", "CN-2" }, { "unknown", "x" } },
        };

        var details = new CustomerOrder().GeDetails<t_details>("JALDERO.Entity.DB.t_details", rows);

        Assert.Equal(new[] { "CN-1", "CN-2" }, details.ConvertAll(d => d.container_no));
        Assert.Equal("", details[0].seal_no);
        Assert.Equal(checkDate, details[0].check_dt);
        Assert.Equal(DateTimeKind.Utc, details[0].check_dt.Value.Kind);
        Assert.Null(details[0].num_no);
        Assert.Null(details[1].check_dt);
    }
}
