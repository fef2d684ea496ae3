/*
 * Checks CustomerOrder's save and read paths against a live database. SaveOrder builds a head
 * Hashtable and detail rows through GeDetails, then calls Save, which returns the stored t_mains
 * with its new id. Other tests hang rows off that id through Db and read them back with Edit,
 * which returns a Hashtable of JSON text per table. Or they use the entity readers GeTMains,
 * GetDetailsList, GetGoodsList and GetAccompanyList. Further tests cover the employee search with
 * paging, goods elements, the cost item list, the logic list and the trade name lookup. Every
 * filter value comes from Db.Unique or a new order id, so leftover rows do not match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JALDERO.Entity.DB;
using Newtonsoft.Json.Linq;
using Xunit;

public class CustomerOrderTests
{
    /// <summary>
    /// Every detail gets the same container type and an apply_cost of the double 12.5. The head's
    /// trans is null and loadport_dt is a nullable DateTime.
    /// </summary>
    static t_mains SaveOrder(string port, params string[] containers)
    {
        var order = new CustomerOrder();
        var rows = new ArrayList();
        foreach (string container in containers)
            rows.Add(new Hashtable { { "container_no", container }, { "container_type_no", "40GP" }, { "apply_cost", 12.5 } });
        var head = new Hashtable { { "port_no", port }, { "trade_no", "T" + port }, { "loadport_dt", (DateTime?)new DateTime(2026, 5, 6) }, { "trans", null } };
        return order.Save(head, order.GeDetails<t_details>("JALDERO.Entity.DB.t_details", rows));
    }

    [Fact]
    public void SaveStoresTheHeadAndItsDetails()
    {
        string port = Db.Unique();
        t_mains main = SaveOrder(port, "C1", "C2");

        var order = new CustomerOrder();
        t_mains stored = order.GeTMains(main.id);
        Assert.Equal(port, stored.port_no);
        // A null trans in the head is stored as "", not null.
        Assert.Equal("", stored.trans);
        Assert.Equal(new DateTime(2026, 5, 6), stored.loadport_dt);
        List<t_details> details = order.GetDetailsList(main.id);
        Assert.Equal(new[] { "C1", "C2" }, details.Select(d => d.container_no).OrderBy(c => c));
        // Save links each detail to the new head by setting t_main_id to the head's id.
        Assert.All(details, d => Assert.Equal(main.id, d.t_main_id));
        Assert.All(details, d => Assert.Equal(12.5m, d.apply_cost));

        var none = new List<t_details>();
        // With an empty detail list, Save still stores the head. Date text such as "2026-05-07" is
        // parsed and a null date stays null.
        Assert.Equal(new DateTime(2026, 5, 7), order.GeTMains(order.Save(new Hashtable { { "loadport_dt", "2026-05-07" } }, none).id).loadport_dt);
        Assert.Null(order.GeTMains(order.Save(new Hashtable { { "loadport_dt", null } }, none).id).loadport_dt);
        // Text that is not a date makes Save throw FormatException.
        Assert.Throws<FormatException>(() => order.Save(new Hashtable { { "loadport_dt", "not a date" } }, none));
    }

    [Fact]
    public void EditShowsTheOrderWithItsParts()
    {
        string port = Db.Unique();
        int id = SaveOrder(port, "C1", "C2").id;
        // The class-4 code row is expected as port_name and the class-10 row as trade_name. The
        // class-4 custom code under the same port is expected as apply_port_name.
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 4, port, "port name");
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 10, "T" + port, "trade name");
        Db.Exec("insert into t_main_exts (t_main_id, custom_no, apply_port_no) values (@p0, @p1, @p2)", id, "custom", port);
        Db.Exec("insert into t_base_custom_codes (zid, zclass_id, zucode, znamec) values (@p0, @p1, @p2, @p3)", Db.NextId(), 4, port, "apply port");
        // Db.Add returns the row after SaveChanges, so status.id holds the id the database gave
        // it. The head must report that id as check_statusesid.
        var status = Db.Add(new t_check_statuses { t_main_id = id, customs_note = "checked" });
        Db.Add(new t_goods_details { t_main_id = id, goods_no = "G1", amount = 2.5m });
        Db.Add(new t_main_docs { uuid = Guid.NewGuid().ToString(), t_main_id = id, url = "/docs/scan.pdf", note = "scan" });
        Db.Add(new t_main_errors { t_main_id = id, message = "late" });
        Db.Add(new t_new_costs { t_main_id = id, fee_cd = "kd_cost", z_cost = 3m });
        Db.Add(new t_accompany_details { t_main_id = id, accompany_no = "A1" });

        Hashtable view = new CustomerOrder().Edit(id);

        var head = JArray.Parse((string)view["t_mains"]).Single();
        Assert.Equal(port, (string)head["port_no"]);
        Assert.Equal("port name", (string)head["port_name"]);
        Assert.Equal("trade name", (string)head["trade_name"]);
        Assert.Equal("apply port", (string)head["apply_port_name"]);
        Assert.Equal("custom", (string)head["custom_no"]);
        Assert.Equal(status.id, (int)head["check_statusesid"]);
        // t_check_statuses comes back as a single JSON object, unlike every other part, which is
        // an array.
        Assert.Equal("checked", (string)JObject.Parse((string)view["t_check_statuses"])["customs_note"]);
        Assert.Equal(new[] { "C1", "C2" }, JArray.Parse((string)view["t_details"]).Select(d => (string)d["container_no"]).OrderBy(c => c));
        Assert.Equal(2.5m, (decimal)JArray.Parse((string)view["t_goods_details"]).Single()["amount"]);
        var doc = JArray.Parse((string)view["t_main_docs"]).Single();
        // fujin holds only the file name after the last "/" of the doc's url ("/docs/scan.pdf"
        // gives "scan.pdf"), and simple_note holds its note.
        Assert.Equal("scan.pdf", (string)doc["fujin"]);
        Assert.Equal("scan", (string)doc["simple_note"]);
        Assert.Equal("late", (string)JArray.Parse((string)view["t_main_errors"]).Single()["message"]);
        Assert.Equal(3m, (decimal)JArray.Parse((string)view["t_new_costs"]).Single()["z_cost"]);
        Assert.Equal("A1", (string)JArray.Parse((string)view["t_accompany_details"]).Single()["accompany_no"]);
    }

    [Fact]
    public void EditOfAnUnknownOrderIsEmpty()
    {
        // For a missing order the array parts are empty arrays, and the single-object part is the
        // text "null".
        Hashtable view = new CustomerOrder().Edit(-1);
        Assert.Empty(JArray.Parse((string)view["t_mains"]));
        Assert.Equal("null", view["t_check_statuses"]);
        Assert.Empty(JArray.Parse((string)view["t_details"]));
    }

    [Fact]
    public void OrderPartsReadBackAsEntities()
    {
        int id = SaveOrder(Db.Unique(), "C1").id;
        Db.Add(new t_goods_details { t_main_id = id, goods_no = "G1" });
        Db.Add(new t_accompany_details { t_main_id = id, accompany_no = "A1" });
        var order = new CustomerOrder();

        Assert.Equal(id, order.GeTMains(id).id);
        Assert.Equal("G1", order.GetGoodsList(id).Single().goods_no);
        Assert.Equal("C1", order.GetDetailsList(id).Single().container_no);
        Assert.Equal("A1", order.GetAccompanyList(id).Single().accompany_no);
        // GeTMains fails with InvalidOperationException when no head has the id, while the list
        // readers just return an empty list.
        Assert.Throws<InvalidOperationException>(() => order.GeTMains(-1));
        Assert.Empty(order.GetGoodsList(-1));
    }

    [Fact]
    public void GetAccompanyDetailsNamesTheControl()
    {
        int id = SaveOrder(Db.Unique()).id;
        string control = Db.Unique();
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 11, control, "control");
        Db.Add(new t_accompany_details { t_main_id = id, control_no = control, accompany_no = "A1" });
        Db.Add(new t_accompany_details { t_main_id = id, control_no = "none", accompany_no = "A2" });

        // The second accompany row's control code "none" has no class-11 code row.
        var rows = new CustomerOrder().GetAccompany_details(id).Rows.Cast<DataRow>().OrderBy(r => r["accompany_no"]).ToList();

        // A matched control is shown as its code, a "|" and the name. An unmatched one gives
        // DBNull, so the lookup keeps rows that have no match.
        Assert.Equal(control + "|control", rows[0]["control_noname"]);
        Assert.Equal(DBNull.Value, rows[1]["control_noname"]);
    }

    [Fact]
    public void SearchEmployeesFiltersSortsAndPages()
    {
        string key = Db.Unique();
        // Four employees share the key in their names, with codes 3, 1, 4 and 2. The fifth, named
        // "other", does not match the key.
        foreach (string code in new[] { "3", "1", "4", "2" })
            Db.Add(new t_base_employee { id = Guid.NewGuid(), name = "emp " + key + code, code = code });
        Db.Add(new t_base_employee { id = Guid.NewGuid(), name = "other", code = "5" });
        var order = new CustomerOrder();

        // The total counts all 4 matches before paging. Sorted by code descending they run 4, 3,
        // 2, 1, so page index 1 with size 3 holds only "1". The page index starts at 0.
        Hashtable page = order.SearchEmployees(key, 1, 3, "code", "desc");
        Assert.Equal(4, page["total"]);
        Assert.Equal(new[] { "1" }, ((List<t_base_employee>)page["data"]).Select(e => e.code));

        // With an empty sort field the names decide the order, and they end in the codes, giving
        // 1, 2, 3 on page 0.
        var byName = (List<t_base_employee>)order.SearchEmployees(key, 0, 3, "", "asc")["data"];
        Assert.Equal(new[] { "1", "2", "3" }, byName.Select(e => e.code));

        // An empty key and null sort arguments leave the search unfiltered, so the total covers at
        // least the five employees added here.
        Assert.True((int)order.SearchEmployees("", 0, 1, null, null)["total"] >= 5);
    }

    [Fact]
    public void GetGoodsFactorReturnsTheElementsOfAGoodsNumber()
    {
        string goods = Db.Unique();
        Db.Add(new t_goods_elements { goods_no = goods, znamec = "weight", need_yn = 1 });
        Db.Add(new t_goods_elements { goods_no = goods, znamec = "origin" });
        Db.Add(new t_goods_elements { goods_no = goods + "x", znamec = "other" });

        // goods+"x" is not returned, so the goods number must match exactly and not as a prefix.
        Hashtable factor = new CustomerOrder().GetGoodsFactor(goods);

        Assert.Equal(2, factor["total"]);
        Assert.Equal(new[] { "origin", "weight" }, ((List<t_goods_elements>)factor["data"]).Select(e => e.znamec).OrderBy(n => n));
    }

    [Fact]
    public void GetCostItemInfoListsTheIncomeFeesWithTheOrdersCosts()
    {
        // Four fees are added under fixed ids. kd_cost, hgcg_cost and misc_cost are fee type 1,
        // and gb_cost is fee type 2.
        int id = SaveOrder(Db.Unique()).id;
        Db.Exec("insert into t_base_fees (id, fee_type_id, cd, name, category_cd, num_no) values (@p0, @p1, @p2, @p3, @p4, @p5)", 901, 1, "kd_cost", "express", "01", 2);
        Db.Exec("insert into t_base_fees (id, fee_type_id, cd, name, category_cd, num_no) values (@p0, @p1, @p2, @p3, @p4, @p5)", 902, 1, "hgcg_cost", "inspection", "02", 1);
        Db.Exec("insert into t_base_fees (id, fee_type_id, cd, name, category_cd, num_no) values (@p0, @p1, @p2, @p3, @p4, @p5)", 903, 2, "gb_cost", "expense", "01", 3);
        Db.Exec("insert into t_base_fees (id, fee_type_id, cd, name, category_cd, num_no) values (@p0, @p1, @p2, @p3, @p4, @p5)", 904, 1, "misc_cost", "misc", "01", 4);
        // This order has a cost only for kd_cost. The 7m hgcg_cost belongs to the next id, another
        // order.
        Db.Add(new t_new_costs { t_main_id = id, fee_cd = "kd_cost", z_cost = 12.5m });
        Db.Add(new t_new_costs { t_main_id = id + 1, fee_cd = "hgcg_cost", z_cost = 7m });

        var rows = new CustomerOrder().GetCostItemInfo(id).Rows.Cast<DataRow>().ToList();

        // Only hgcg_cost and kd_cost are listed, in that order. gb_cost (type 2) and misc_cost
        // (type 1) are both left out.
        Assert.Equal(new[] { "hgcg_cost", "kd_cost" }, rows.Select(r => (string)r["cd"]));
        // A fee with no cost on this order shows 0. kd_cost shows the order's 12.5.
        Assert.Equal(0.0, Convert.ToDouble(rows[0]["cost"]));
        Assert.Equal(12.5, Convert.ToDouble(rows[1]["cost"]));
        // edit_yn is 0 for hgcg_cost and 1 for kd_cost.
        Assert.Equal(new[] { 0, 1 }, rows.Select(r => (int)r["edit_yn"]));
    }

    [Fact]
    public void GetLogicListReturnsDeclarationCategory124()
    {
        Db.Exec("insert into logics (id) values (@p0)", 124);
        Db.Exec("insert into logics (id) values (@p0)", 125);

        // Of ids 124 and 125, only 124 is returned.
        Assert.Equal(124, new CustomerOrder().GetLogicList().Single().id);
    }

    [Fact]
    public void GetTradeNameReadsTheTradeCode()
    {
        string trade = Db.Unique();
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 10, trade, "general trade");
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 4, trade, "a port");
        var order = new CustomerOrder();

        // The same code also exists in class 4, but only the class-10 name is returned.
        Assert.Equal("general trade", order.GetTradeName(trade));
        // An unknown trade code throws InvalidOperationException instead of returning null.
        Assert.Throws<InvalidOperationException>(() => order.GetTradeName(trade + "x"));
    }
}
