/*
 * Checks the conversion helpers, none of which needs rows of their own in the database.
 * DataTableToJson and JsonToDataTable must round-trip a table with its column order and long
 * values intact, and both classes must write identical JSON. CreateTypeBuilder must give a
 * TypeBuilder whose type can be created and instantiated. GeDetails maps Hashtable rows onto
 * t_details properties by key. It converts each value to the property's type, ignores unknown keys
 * and throws FormatException on text that does not parse.
 */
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
        // Columns keep their table order and long values are written without quotes.
        Assert.Equal("[{\"username\":\"admin\",\"amount\":3},{\"username\":\"guest\",\"amount\":5}]", json);
        Assert.Equal(json, quote.DataTableToJson(table));

        // The text goes JSON to table to JSON to table, across both classes. The last row must
        // still hold "guest" and a long 5, so numbers are not read back as strings.
        DataTable back = quote.JsonToDataTable(order.DataTableToJson(order.JsonToDataTable(json)));
        Assert.Equal(2, back.Rows.Count);
        Assert.Equal("guest", back.Rows[1]["username"]);
        Assert.Equal(5L, back.Rows[1]["amount"]);
    }

    [Fact]
    public void CreateTypeBuilderMakesACreatableType()
    {
        // The arguments are the assembly name, module name and full type name, and the type's
        // FullName must equal the last one.
        var builder = CustomerOrder.CreateTypeBuilder("DynamicAssembly", "DynamicModule", "Dynamic.Row");
        Type type = builder.CreateType();
        Assert.Equal("Dynamic.Row", type.FullName);
        Assert.IsType(type, Activator.CreateInstance(type));
    }

    [Fact]
    public void GeDetailsSetsThePostedFields()
    {
        // The first row covers each conversion case. A null string becomes "", the nullable
        // DateTime is marked Utc, the double 12.5 becomes decimal 12.5m, true becomes short 1,
        // date text is parsed, a null date stays null and an empty check_id becomes null.
        var checkDate = new DateTime(2026, 3, 4, 5, 6, 7);
        var rows = new ArrayList
        {
            new Hashtable { { "container_no", "CN-1" }, { "seal_no", null }, { "check_dt", (DateTime?)checkDate }, { "num_no", 7 },
                { "apply_cost", 12.5 }, { "fee_yn", true }, { "wharf_dt", "2026-03-04 05:06:07" }, { "audit_dt", null }, { "check_id", "" } },
            new Hashtable { { "container_no", "CN-2" }, { "unknown", "x" } },
        };

        // The type is named by its full name string, and each Hashtable becomes one t_details in
        // list order. The second row's unknown key is skipped, and its unset check_dt stays null.
        var details = new CustomerOrder().GeDetails<t_details>("JALDERO.Entity.DB.t_details", rows);

        Assert.Equal(new[] { "CN-1", "CN-2" }, details.ConvertAll(d => d.container_no));
        Assert.Equal("", details[0].seal_no);
        Assert.Equal(checkDate, details[0].check_dt);
        Assert.Equal(DateTimeKind.Utc, details[0].check_dt.Value.Kind);
        Assert.Equal(7, details[0].num_no);
        Assert.Equal(12.5m, details[0].apply_cost);
        Assert.Equal((short)1, details[0].fee_yn);
        Assert.Equal(checkDate, details[0].wharf_dt);
        Assert.Null(details[0].audit_dt);
        Assert.Null(details[0].check_id);
        Assert.Null(details[1].check_dt);

        // The text "seven" cannot become num_no's type, so GeDetails must throw FormatException
        // rather than skip the field.
        var bad = new ArrayList { new Hashtable { { "num_no", "seven" } } };
        Assert.Throws<FormatException>(() => new CustomerOrder().GeDetails<t_details>("JALDERO.Entity.DB.t_details", bad));
    }
}
