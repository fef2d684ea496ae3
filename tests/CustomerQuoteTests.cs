/*
 * Checks CustomerQuote's template filter and quote view against a live database. Template adds a
 * t_quote_templetes row under a Db.NextId id, and Detail adds a t_quote_details row linked to a
 * quote Guid. A template and a detail are of the same type when both port_type_no and declare_id
 * match, and the code passes such types as "port||declare" keys. GetQuoteTempleByOrg filters one
 * org's templates by a list of these keys. Edit returns JSON text for the quote head, its details,
 * the distinct types of those details and the templates of those types that the quote does not yet
 * hold.
 */
using System;
using System.Data;
using System.Linq;
using JALDERO.Entity.DB;
using Newtonsoft.Json.Linq;
using Xunit;

public class CustomerQuoteTests
{
    static void Template(string org, string port, int declare, int sort, string item)
    {
        Db.Exec("insert into t_quote_templetes (id, org_id, port_type_no, declare_id, sort, item_name) values (@p0, @p1, @p2, @p3, @p4, @p5)", Db.NextId(), org, port, declare, sort, item);
    }

    static void Detail(Guid quote, string port, int declare, int sort, string item)
    {
        Db.Exec("insert into t_quote_details (id, quote_id, port_type_no, declare_id, sort, item_name) values (@p0, @p1, @p2, @p3, @p4, @p5)", Guid.NewGuid(), quote, port, declare, sort, item);
    }

    [Fact]
    public void GetQuoteTempleByOrgFiltersByOrgAndTypes()
    {
        string org = Db.Unique();
        Template(org, "P1", 1, 1, "one");
        Template(org, "P2", 2, 2, "two");
        Template(org, "P3", 3, 3, "three");
        Template(org + "x", "P1", 1, 4, "other org");
        var quote = new CustomerQuote();

        // The key list is SQL literal text. Quoted items, with or without an N prefix, are
        // separated by commas. The result has five columns.
        DataTable typed = quote.GetQuoteTempleByOrg(org, "'P1||1', N'P2||2'");
        Assert.Equal(new[] { "one", "two" }, typed.Rows.Cast<DataRow>().Select(r => (string)r["item_name"]).OrderBy(n => n));
        Assert.Equal(5, typed.Columns.Count);

        // An empty key list returns all three of this org's templates and none of org+"x"'s.
        Assert.Equal(3, quote.GetQuoteTempleByOrg(org, "").Rows.Count);
        // A single key without quotes is also accepted.
        Assert.Equal(new[] { "P3" }, quote.GetQuoteTempleByOrg(org, "P3||3").Rows.Cast<DataRow>().Select(r => (string)r["port_type_no"]));
    }

    [Fact]
    public void EditShowsTheQuoteWithItsDetailsAndRemainingTemplates()
    {
        string port = Db.Unique();
        Guid id = Guid.NewGuid(), quoter = Guid.NewGuid(), creator = Guid.NewGuid();
        Db.Add(new t_base_employee { id = quoter, name = "quoter" });
        Db.Add(new t_base_employee { id = creator, name = "creator" });
        // The quote belongs to "org" and names two employees, one as quote_by and one as
        // created_by. The view must show both names.
        Db.Exec("insert into t_quotes (id, org_id, quote_no, quote_by, created_by) values (@p0, @p1, @p2, @p3, @p4)", id, "org", "Q-1", quoter, creator);
        Detail(id, port + "A", 1, 1, "a");
        Detail(id, port + "A", 1, 2, "b");
        Detail(id, port + "B", 2, 3, "c");
        Template("org", port + "A", 1, 1, "used");
        // The "used" template has the same type and sort as detail "a", while "remaining" has the
        // same type with sort 4. "unquoted type" has a type that no detail holds.
        Template("org", port + "A", 1, 4, "remaining");
        Template("org", port + "C", 3, 5, "unquoted type");

        var view = new CustomerQuote().Edit(id.ToString());

        var main = JArray.Parse((string)view["main"]).Single();
        Assert.Equal("Q-1", (string)main["quote_no"]);
        Assert.Equal("quoter", (string)main["quote_by_name"]);
        Assert.Equal("creator", (string)main["create_name"]);
        Assert.Equal(new[] { "a", "b", "c" }, JArray.Parse((string)view["dtl"]).Select(d => (string)d["item_name"]).OrderBy(n => n));
        // dtlsum lists each detail type once as "port||declare", so the two "A" details give a
        // single entry.
        Assert.Equal(new[] { port + "A||1", port + "B||2" }, JArray.Parse((string)view["dtlsum"]).Select(s => (string)s).OrderBy(s => s));
        // The only template left is the one whose type the quote holds and whose sort no detail
        // uses.
        Assert.Equal("remaining", (string)JArray.Parse((string)view["dtltemp"]).Single()["item_name"]);

        var unknown = new CustomerQuote().Edit(Guid.NewGuid().ToString());
        Assert.Empty(JArray.Parse((string)unknown["main"]));
        // For an unknown quote, main is an empty array and dtlsum is exactly the text "[]".
        Assert.Equal("[]", unknown["dtlsum"]);
    }
}
