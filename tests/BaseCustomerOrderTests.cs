/*
 * Runs the shared lookup and query helpers of BaseCustomerOrder, CustomerOrder and CustomerQuote
 * against a live database and checks the JSON text or DataTable each one returns. Each test first
 * inserts its own rows through Db. It keys them with a Db.Unique string or a Db.NextId number, so
 * rows left by other tests or earlier runs cannot match its filters. Several tests loop over all
 * three classes to show that the same call gives the same result on each. The Department and
 * Employee helpers return the new Guid so a test can link employees to departments and duties. No
 * test deletes its rows, so assertions select by the unique key rather than counting whole tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using JALDERO.Entity.DB;
using Newtonsoft.Json.Linq;
using Xunit;

public class BaseCustomerOrderTests
{
    /// <summary>
    /// GetEmployeesInofByDeptID keeps only employees whose duty_id equals this Guid. Employees
    /// given any other duty are expected to be dropped.
    /// </summary>
    const string FixedDuty = "4BDF9CBC-8146-4174-BF2B-561723EA7071";

    /// <summary>
    /// Inserts a department row under a fresh Guid through the entity context and returns that Guid
    /// so employees can point at it.
    /// </summary>
    static Guid Department(string name)
    {
        var id = Guid.NewGuid();
        Db.Add(new t_base_department { id = id, name = name });
        return id;
    }

    /// <summary>
    /// Both dept and duty may be null. The declare and charge test passes a null department because
    /// only the duty link matters there.
    /// </summary>
    static Guid Employee(string name, Guid? dept, Guid? duty)
    {
        var id = Guid.NewGuid();
        Db.Add(new t_base_employee { id = id, name = name, dept_id = dept, duty_id = duty });
        return id;
    }

    [Fact]
    public void GetDeptJsonListsDepartmentsAsIdAndText()
    {
        string name = "dept " + Db.Unique();
        Guid id = Department(name);

        // The department must appear exactly once in each class's output. Single would fail on a
        // duplicate, and the unique suffix on the name prevents one.
        foreach (string json in new[] { new BaseCustomerOrder().GetDeptJson(), new CustomerOrder().GetDeptJson(), new CustomerQuote().GetDeptJson() })
        {
            var dept = JArray.Parse(json).Single(d => (string)d["text"] == name);
            Assert.Equal(id, (Guid)dept["id"]);
            // Each entry must carry exactly two keys, id and text, with no other columns.
            Assert.Equal(2, ((JObject)dept).Count);
        }
    }

    [Fact]
    public void GetJosnFiltersByWhereAndKey()
    {
        string code = Db.Unique();
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 31, code + "A", "first");
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 31, code + "B", "second");
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 32, code + "C", "third");

        foreach (Func<string, string, string, string, string, string> getJosn in new Func<string, string, string, string, string, string>[]
            { new BaseCustomerOrder().GetJosn, new CustomerOrder().GetJosn, new CustomerQuote().GetJosn })
        {
            // The stored value is lower-case hex plus "B", but the key is upper-case hex plus "b",
            // so the key match must ignore case. An empty where string adds no filter, and only
            // the requested znamec column comes back.
            var keyOnly = JArray.Parse(getJosn("t_base_codes", "znamec", "", "zucode", code.ToUpper() + "b"));
            Assert.Equal("second", (string)keyOnly.Single()["znamec"]);
            Assert.Single(keyOnly.Single().Children());

            // The key is shorter than the stored values yet still matches both code+"A" and
            // code+"B". "zclass_id = 31" keeps out code+"C", which is in class 32.
            var whereAndKey = JArray.Parse(getJosn("t_base_codes", "zucode,znamec", "zclass_id = 31", "zucode", code));
            Assert.Equal(new[] { "first", "second" }, whereAndKey.Select(r => (string)r["znamec"]).OrderBy(n => n));

            // A key of only spaces must not filter rows out, so class-32 rows, including code+"C",
            // are still listed.
            var blankKey = JArray.Parse(getJosn("t_base_codes", "zucode", "zclass_id = 32", "zucode", "  "));
            Assert.Contains(blankKey, r => (string)r["zucode"] == code + "C");
        }
    }

    [Fact]
    public void GetJosnReturnsAtMostFiftyRows()
    {
        string code = Db.Unique();
        // All 55 rows share class 33 and the code prefix, so only the row cap limits the result.
        // 55 rows in gives 50 rows out.
        for (int i = 0; i < 55; i++)
            Db.Exec("insert into t_base_codes (zclass_id, zucode) values (@p0, @p1)", 33, code + i);

        Assert.Equal(50, JArray.Parse(new CustomerQuote().GetJosn("t_base_codes", "zucode", "zclass_id = 33", "zucode", code)).Count);
    }

    [Fact]
    public void QueryToTableRunsParameterisedSql()
    {
        string code = Db.Unique();
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec, zsequence) values (@p0, @p1, @p2, @p3)", 34, code, "name", 9);
        const string sql = "select zucode, zsequence from t_base_codes where zucode = @code";

        // BaseCustomerOrder and CustomerQuote take an entity context as their first argument,
        // while CustomerOrder's overload takes only the SQL and parameters. In all three, @code is
        // bound from the SqlParameter rather than written into the text.
        var tables = new[]
        {
            new BaseCustomerOrder().QueryToTable(new Solvevex_TestEntities(), sql, new[] { new SqlParameter("@code", code) }),
            new CustomerOrder().QueryToTable(sql, new[] { new SqlParameter("@code", code) }),
            new CustomerQuote().QueryToTable(new Solvevex_TestEntities(), sql, new[] { new SqlParameter("@code", code) }),
        };
        foreach (DataTable table in tables)
        {
            Assert.Equal(code, table.Rows.Cast<DataRow>().Single()["zucode"]);
            // The value comes back as a boxed int 9, so the column keeps its database type instead
            // of being turned into text.
            Assert.Equal(9, table.Rows[0]["zsequence"]);
        }
    }

    [Fact]
    public void QueryToTableReportsARefusedStatement()
    {
        // A missing table and an @missing parameter with a null parameter array must both surface
        // as SqlException rather than being swallowed.
        Assert.Throws<SqlException>(() => new CustomerOrder().QueryToTable("select name from no_such_table", null));
        Assert.Throws<SqlException>(() => new BaseCustomerOrder().QueryToTable(new Solvevex_TestEntities(), "select zid from t_base_codes where zucode = @missing", null));
    }

    /// <summary>
    /// Four employees are used. "b" and "a" have the fixed duty in dept, "c" has another duty in
    /// dept, and "d" has the fixed duty in the other department.
    /// </summary>
    [Fact]
    public void GetEmployeesInofByDeptIDKeepsTheFixedDuty()
    {
        string name = Db.Unique();
        Guid dept = Department("dept " + name), other = Department("other " + name);
        Employee(name + " b", dept, new Guid(FixedDuty));
        Employee(name + " a", dept, new Guid(FixedDuty));
        Employee(name + " c", dept, Guid.NewGuid());
        Employee(name + " d", other, new Guid(FixedDuty));
        var order = new BaseCustomerOrder();

        DataTable inDept = order.GetEmployeesInofByDeptID(dept.ToString());
        // Only "a" and "b" come back, ordered by name even though "b" was inserted first. "c" is
        // dropped because of its duty.
        Assert.Equal(new[] { name + " a", name + " b" }, inDept.Rows.Cast<DataRow>().Select(r => (string)r["name"]));
        // name1 carries the employee's department name alongside the employee's own name column.
        Assert.Equal("dept " + name, inDept.Rows[0]["name1"]);

        // An empty department id removes the department filter but keeps the duty filter. So "d"
        // from the other department joins the result and "c" stays out.
        var all = order.GetEmployeesInofByDeptID("").Rows.Cast<DataRow>().Select(r => (string)r["name"]).Where(n => n.StartsWith(name));
        Assert.Equal(new[] { name + " a", name + " b", name + " d" }, all);
    }

    /// <summary>
    /// Three of the groups use this org with ch_store values 0, 2 and -1, and the fourth belongs to
    /// org+"x".
    /// </summary>
    [Fact]
    public void GetDeclareGroupByOrgIDListsStoredGroupsByName()
    {
        string org = Db.Unique();
        int id = Db.NextId();
        Db.Exec("insert into t_base_declare_groups (id, org_id, name, ch_store) values (@p0, @p1, @p2, @p3)", id, org, "b", 0);
        Db.Exec("insert into t_base_declare_groups (id, org_id, name, ch_store) values (@p0, @p1, @p2, @p3)", id + 1, org, "a", 2);
        Db.Exec("insert into t_base_declare_groups (id, org_id, name, ch_store) values (@p0, @p1, @p2, @p3)", id + 2, org, "c", -1);
        Db.Exec("insert into t_base_declare_groups (id, org_id, name, ch_store) values (@p0, @p1, @p2, @p3)", id + 3, org + "x", "d", 0);
        var order = new BaseCustomerOrder();

        DataTable groups = order.GetDeclareGroupByOrgID(org);
        // Only the groups with ch_store 0 and 2 come back, ordered by name, so "a" (id+1) comes
        // before "b" (id). The group with ch_store -1 is left out.
        Assert.Equal(new[] { id + 1, id }, groups.Rows.Cast<DataRow>().Select(r => (int)r["id"]));
        // Every listed group carries a selected column set to 0.
        Assert.Equal(0, groups.Rows[0]["selected"]);

        // A null org lists groups of every org, which brings in org+"x"'s group, but the ch_store
        // -1 group is still excluded.
        var all = order.GetDeclareGroupByOrgID(null).Rows.Cast<DataRow>().Select(r => (int)r["id"]);
        Assert.Contains(id + 3, all);
        Assert.DoesNotContain(id + 2, all);
    }

    [Fact]
    public void GetDeclareAndChargeByOrgIDListTheirPositionsEmployees()
    {
        string org = Db.Unique();
        Guid declarePosition = Guid.NewGuid(), chargePosition = Guid.NewGuid();
        // Two positions of this org are added, one with code ZJSY and one with FJFY. Each employee
        // below points at one of them through duty_id.
        Db.Exec("insert into t_base_positions (id, org_id, zucode) values (@p0, @p1, @p2)", declarePosition, org, "ZJSY");
        Db.Exec("insert into t_base_positions (id, org_id, zucode) values (@p0, @p1, @p2)", chargePosition, org, "FJFY");
        Guid declarer = Employee("declarer " + org, null, declarePosition);
        Guid charger = Employee("charger " + org, null, chargePosition);
        var order = new BaseCustomerOrder();

        // GetDeclareByOrgID must return only the employee on the ZJSY position, with the
        // employee's id and emp_name. GetChargeByOrgID must return only the FJFY one.
        DataRow declare = order.GetDeclareByOrgID(org).Rows.Cast<DataRow>().Single();
        Assert.Equal(declarer, declare["id"]);
        Assert.Equal("declarer " + org, declare["emp_name"]);
        DataRow charge = order.GetChargeByOrgID(org).Rows.Cast<DataRow>().Single();
        Assert.Equal(charger, charge["id"]);
        // An empty org still returns the charge employee, so the org filter is dropped when no org
        // is given.
        Assert.Contains(order.GetChargeByOrgID("").Rows.Cast<DataRow>(), r => charger.Equals(r["id"]));
    }

    /// <summary>
    /// Builds one customer with a row in each related table, all linked by the same int id. Edit
    /// must return each part as JSON text under the keys main, cost, linkman, declares and desires.
    /// </summary>
    [Fact]
    public void EditReturnsTheCustomerProfile()
    {
        int id = Db.NextId();
        string org = Db.Unique();
        Guid creator = Employee("creator " + org, null, null), tracer = Employee("tracer " + org, null, null);
        Guid declareKind = Guid.NewGuid();
        Db.Exec("insert into t_base_objs (id, org_id, zucode, znamec, created_by) values (@p0, @p1, @p2, @p3, @p4)", id, org, "C" + id, "customer", creator);
        // The customers row shares its id with the objs row. main merges both and resolves
        // created_by and audit_by to employee names.
        Db.Exec("insert into t_base_customers (id, protocol_no, amount, audit_by) values (@p0, @p1, @p2, @p3)", id, "P-1", 12.5m, tracer);
        Db.Exec("insert into t_base_codes (zclass_id, zucode, znamec) values (@p0, @p1, @p2)", 4, "port" + org, "port name");
        Db.Exec("insert into t_base_custom_codes (zid, zclass_id, zucode, znamec) values (@p0, @p1, @p2, @p3)", id, 4, "port" + org, "custom port");
        // The declare-kind row is stored under this fixed dictionary id. The cost row's declare_id
        // points at the row, and its name is expected in the declare column.
        Db.Exec("insert into t_base_dictionary_detail (id, dictionary_id, name) values (@p0, @p1, @p2)", declareKind, new Guid("D4137D4F-3018-455D-81AD-FF62E072D8D9"), "declare kind");
        Db.Exec("insert into t_base_fees (id, org_id, fee_type_id, cd, name) values (@p0, @p1, @p2, @p3, @p4)", id, org, 2, "fee" + org, "fee name");
        Db.Exec("insert into t_base_customer_fees (t_base_customer_id, org_id, fee_type_id, apply_port_no, declare_id, drawback_no, fee_cd, sanitate_yn, stop_yn) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
            id, org, 2, "port" + org, declareKind, "02", "fee" + org, (short)1, (short)0);
        // This second fee row has fee type 1 and no org, port, declare or fee code. Sorting by
        // fee_type_id therefore puts it first in costs.
        Db.Exec("insert into t_base_customer_fees (t_base_customer_id, fee_type_id, drawback_no, sanitate_yn, stop_yn) values (@p0, @p1, @p2, @p3, @p4)", id, 1, "01", (short)0, (short)1);
        Db.Exec("insert into t_base_linkmen (customer_id, apply_port_no) values (@p0, @p1)", id, "port" + org);
        Db.Exec("insert into t_base_declare_groups (id, org_id, name) values (@p0, @p1, @p2)", id, org, "group");
        Db.Exec("insert into t_base_customer_declares (customer_id, apply_port_no, declare_group_id, trace_man_id) values (@p0, @p1, @p2, @p3)", id, "port" + org, id, tracer);
        Db.Exec("insert into t_customer_desires (customer_id, apply_port_no) values (@p0, @p1)", id, "unknown port");

        var profile = new BaseCustomerOrder().Edit(id.ToString());

        var main = JArray.Parse((string)profile["main"]).Single();
        Assert.Equal("customer", (string)main["znamec"]);
        Assert.Equal(12.5m, (decimal)main["amount"]);
        Assert.Equal("creator " + org, (string)main["created_man"]);
        Assert.Equal("tracer " + org, (string)main["audit_by_name"]);
        var costs = JArray.Parse((string)profile["cost"]).OrderBy(c => (int)c["fee_type_id"]).ToList();
        // Fee type 1, drawback "01", sanitate 0 and stop 1 must each be shown as the fixed text
        // values listed here, not as raw codes.
        Assert.Equal(new[] { "收入", "退税", "不包含", "是" }, new[] { "fee_type", "drawback", "sanitate", "stop" }.Select(f => (string)costs[0][f]));
        var cost = costs[1];
        Assert.Equal("支出", (string)cost["fee_type"]);
        // On cost rows the port name comes from t_base_codes ("port name"). On linkman rows it
        // comes from t_base_custom_codes ("custom port").
        Assert.Equal("port name", (string)cost["apply_port"]);
        Assert.Equal("declare kind", (string)cost["declare"]);
        Assert.Equal("不退税", (string)cost["drawback"]);
        Assert.Equal("fee name", (string)cost["fee_cd_name"]);
        Assert.Equal("包含", (string)cost["sanitate"]);
        Assert.Equal("否", (string)cost["stop"]);
        Assert.Equal("custom port", (string)JArray.Parse((string)profile["linkman"]).Single()["apply_port"]);
        var declare = JArray.Parse((string)profile["declares"]).Single();
        Assert.Equal("group", (string)declare["declare_group"]);
        Assert.Equal("tracer " + org, (string)declare["trace_man"]);
        // The desire's port matches no code row. The row is still returned, with apply_port null,
        // so the port lookup must not drop unmatched rows.
        Assert.Equal(JTokenType.Null, JArray.Parse((string)profile["desires"]).Single()["apply_port"].Type);
    }

    [Fact]
    public void EditOfAnUnknownCustomerIsEmpty()
    {
        // No customer has id -1. Every part must still be present as an empty JSON array, not null
        // or missing.
        var profile = new BaseCustomerOrder().Edit("-1");
        foreach (string part in new[] { "main", "cost", "linkman", "declares", "desires" })
            Assert.Empty(JArray.Parse((string)profile[part]));
    }

    [Fact]
    public void MaxIdsGrowOnEachCall()
    {
        // Both methods return numeric text. The second call, to a different method, must fall
        // between two calls to the first, so each call yields a larger number than any earlier
        // call to either method.
        int first = int.Parse(new BaseCustomerOrder().GetBaseCustomersMaxId());
        int second = int.Parse(new CustomerOrder().GetCustomersClearanceMaxId());
        int third = int.Parse(new BaseCustomerOrder().GetBaseCustomersMaxId());
        Assert.True(first < second && second < third);
    }
}
