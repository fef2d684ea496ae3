/*
 * Serves customer-order data as lists, JSON strings, Hashtables and DataTables. Simple reads go
 * through the Entity Framework context Solvevex_TestEntities, while multi-table reports and
 * caller-shaped queries are raw SQL run by QueryToTable on that context's connection. Save and
 * GeDetails turn loosely typed Hashtable input into entity objects by reflection, matching keys to
 * property names and converting each value by property type. Save inserts the header before the
 * details, because each detail needs the header's id. Edit gathers one order and all its child
 * tables into JSON strings keyed by table name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JALDERO.Common;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Linq.Expressions;
using System.Reflection.Emit;
namespace JALDERO.Entity.DB
{
    public class CustomerOrder
    {
        /// <summary>
        /// Shared context behind SearchEmployees, GetDeptJson, QueryToTable, GetGoodsFactor and
        /// GetCustomersClearanceMaxId, created once per instance; GetTmains and Edit reach it
        /// through QueryToTable.
        /// </summary>
        private Solvevex_TestEntities entity = new Solvevex_TestEntities();
        /// <summary>
        /// Second instance-wide context, read only by GetLogicList; Edit declares a local with the
        /// same name that hides this field.
        /// </summary>
        private Solvevex_TestEntities solvevexEntities = new Solvevex_TestEntities();

        /// <summary>
        /// 测试方法
        /// </summary>
        public void test()
        {
        }

        /// <summary>
        /// 报检单列表模糊查询
        /// </summary>
        /// <param name="key"></param>
        /// <param name="index"></param>
        /// <param name="size"></param>
        /// <param name="sortField"></param>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        public Hashtable SearchEmployees(string key, int index, int size, string sortField, string sortOrder)
        {
            // Filter, sort and paging are composed onto this IQueryable, so they run as one
            // database query instead of in memory.
            IQueryable<t_base_employee> query = entity.t_base_employee;
            if (!string.IsNullOrEmpty(key))
            {
                // In LINQ to Entities, Contains becomes a LIKE '%key%' match, so any part of the
                // name matches.
                query = query.Where(s => s.name.Contains(key));
            }
            // The sort field arrives as a string, so the key selector is built as an expression
            // tree; a sortField that is not a property of t_base_employee makes
            // Expression.Property throw, and an empty one falls back to name.
            ParameterExpression s1 = Expression.Parameter(typeof(t_base_employee), "s");
            LambdaExpression sort = Expression.Lambda(Expression.Property(s1, string.IsNullOrEmpty(sortField) ? "name" : sortField), s1);
            // Only the exact text "desc" sorts descending; null, "DESC" or anything else sorts
            // ascending.
            string method = sortOrder == "desc" ? "OrderByDescending" : "OrderBy";
            // Calls Queryable.OrderBy or OrderByDescending with the key's own type as second type
            // argument, so non-string fields sort too; e.g. sortField "name", sortOrder "asc"
            // gives query.OrderBy(s => s.name).
            var sorted = (IQueryable<t_base_employee>)query.Provider.CreateQuery(Expression.Call(typeof(Queryable), method, new[] { typeof(t_base_employee), sort.ReturnType }, query.Expression, Expression.Quote(sort)));
            Hashtable jo = new Hashtable();
            // index is a zero-based page number: index 2, size 10 skips 20 rows and takes 10.
            // Entity Framework needs the ordering applied above before Skip.
            jo["data"] = sorted.Skip(index * size).Take(size).ToList();
            // Counts the filtered but unpaged query, so the caller gets the full match count
            // alongside one page.
            jo["total"] = query.Count();
            return jo;
        }

        /// <summary>
        /// 获取组织结构为Json格式
        /// </summary>
        /// <returns></returns>
        public String GetDeptJson()
        {
            // Projects each department to an id/text pair and serializes the list with
            // Globals.ObjectToJSON.
            return Globals.ObjectToJSON(entity.t_base_department.Select(s => new { id = s.id, text = s.name }).ToList());
        }

        /// <summary>
        /// 根据表名字段名称以及其他约束获取列表
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="fieldnames">字段名称，以逗号区分</param>
        /// <param name="where">查询条件</param>
        /// <param name="searchField">模糊查询字段缺省为空</param>
        /// <param name="key">模糊查询字段缺省为空</param>
        /// <returns></returns>
        public string GetJosn(string tablename, string fieldnames, string where, string searchField = "", string key = "")
        {
            string json = "";
            // A caller condition gets its " where " prefix here, so the fuzzy-search step below
            // only has to choose between starting a clause and adding "and".
            if (string.IsNullOrEmpty(where))
            {
                where = "";
            }
            else
            {
                where = " where " + where;
            }
            SqlParameter[] parameters = null;
            // A null searchField throws on Trim; a null or blank key skips the fuzzy search and
            // leaves parameters null.
            if (!string.IsNullOrEmpty(searchField.Trim()) && key != null && !string.IsNullOrEmpty(key.Trim()))
            {
                //首先是条件为where那么是第一个where查询
                if (string.IsNullOrEmpty(where))
                {
                    where = string.Format(" where {0} like @key ", searchField);
                }
                else
                {
                    where = where + string.Format("  and {0} like @key ", searchField);
                }
                parameters = new SqlParameter[] { new SqlParameter("@key", "%" + key.Trim() + "%") };
            }
            // Returns at most 50 rows; fieldnames and tablename are placed into the statement as
            // given, so they must be valid SQL column and table text.
            string sqlselect = string.Format("select  top 50 {0} from {1}  {2}  ", fieldnames, tablename, where);
            DataTable dt = QueryToTable(sqlselect, parameters);
          
            json = Globals.DataTableToJSON(dt);
            return json;





        }
        /// <summary>
        /// 内部sql语句执行方法返回datatable
        /// </summary>
        /// <param name="queryText"></param>
        /// <param name="parametes"></param>
        /// <returns></returns>
        public DataTable QueryToTable(string queryText, SqlParameter[] parametes)
        {
            // Runs arbitrary SQL on the shared context's underlying connection. DbDataAdapter.Fill
            // opens a closed connection and closes it again afterwards.
            using (DbDataAdapter adapter = new SqlDataAdapter())
            using (adapter.SelectCommand = entity.Database.Connection.CreateCommand())
            {
                // A SqlParameter can belong to only one command at a time; every caller here
                // passes a new array or null.
                adapter.SelectCommand.CommandText = queryText;
                if (parametes != null)
                    adapter.SelectCommand.Parameters.AddRange(parametes);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }
        /// <summary>
        /// 创建对象方法
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="moduleName"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public static TypeBuilder CreateTypeBuilder(string assemblyName, string moduleName, string typeName)
        {
            // Each call defines a new run-only dynamic assembly in the current AppDomain, with one
            // module holding one public type. The type gets a public parameterless constructor,
            // and the caller adds members and calls CreateType.
            TypeBuilder typeBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(assemblyName), AssemblyBuilderAccess.Run).DefineDynamicModule(moduleName).DefineType(typeName, TypeAttributes.Public);
            typeBuilder.DefineDefaultConstructor(MethodAttributes.Public);
            return typeBuilder;
        }

        /// <summary>
        /// 查询检验检疫因素价格
        /// </summary>
        /// <param name="goodsid"></param>
        /// <returns></returns>
        public Hashtable GetGoodsFactor(string goodsid)
        {
     
            var resultList = (from s in entity.t_goods_elements where s.goods_no == goodsid select s).ToList();
            Hashtable jo = new Hashtable();
            jo["data"] = resultList.ToList();
            jo["total"] = resultList.Count();
            return jo;
        }
        /// <summary>
        /// 获取费用项目信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetCostItemInfo(int id = 0)
        {
            // Starts from t_base_fees so every listed fee code appears even when the order has no
            // cost row, with isnull giving 0. edit_yn is 1 only for category_cd '01'. With the
            // default id 0, costs stay 0 unless some cost row has t_main_id 0.
            string strSql = string.Format(@"select   b.cd,b.name,isnull(a.z_cost ,0) cost ,(CASE WHEN b.category_cd = '01' THEN 1 ELSE 0 END)
                        AS edit_yn,b.num_no from  t_base_fees b 
                        left join t_new_costs a    on a.fee_cd = b.cd AND a.t_main_id = {0}
                        where b.cd IN ('hgcg_cost','sjhz_cost','sjdd_cost','sjsz_cost','xzxd_cost','sjbj_cost','sjcg_cost','jkhd_cost','wts_cost','gc_cost','qtc_cost','kd_cost','gsdl_cost','gb_cost','kb_cost')
                        and b.fee_type_id = 1 order by b.num_no", id);
            DataTable listResult = this.QueryToTable(strSql, null);
            return listResult;
        }
        /// <summary>
        /// 客户订单保存修改新增调整方法
        /// </summary>
        /// <param name="info"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public t_mains Save(Hashtable info, List<t_details> details)
        {
            // Fills a new header by reflection over every public property of t_mains. Only keys
            // that exactly match a property name are used; other keys are ignored, and missing
            // properties keep their defaults.
            System.Reflection.PropertyInfo[] mainInfos = new t_mains().GetType().GetProperties();
            t_mains main = new t_mains();
            foreach (PropertyInfo info1 in mainInfos)
            {
                if (info.ContainsKey(info1.Name))
                {
                    try
                    {
                        if (info1.PropertyType == typeof(string))
                        {
                            // A null value for a string property is stored as "" rather than null.
                            object value = info[info1.Name]==null?"":info[info1.Name];
                            object result = Convert.ChangeType(value, info1.PropertyType);
                            info1.SetValue(main, Convert.ChangeType(value, info1.PropertyType), null);
                        }
                        else if (info1.PropertyType == typeof(DateTime))
                        {
                            // Convert.ToDateTime(null) gives DateTime.MinValue. SpecifyKind only
                            // labels the value as UTC and leaves its clock time unchanged.
                            DateTime value = Convert.ToDateTime(info[info1.Name]);
                            value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                            info1.SetValue(main, value, null);

                        }
                        else if (info1.PropertyType == typeof(DateTime?))
                        {
                            // Null or empty input becomes a null date; any other text must parse
                            // as a date or the call throws.
                            DateTime? value = string.IsNullOrEmpty(Convert.ToString(info[info1.Name])) ? (DateTime?)null : Convert.ToDateTime(info[info1.Name]);
                            DateTime? value1 = value == null ? value : new DateTime?(DateTime.SpecifyKind(value.Value, DateTimeKind.Utc));
                            info1.SetValue(main, value1, null);
                        }
                        else if (!string.IsNullOrEmpty(Convert.ToString(info[info1.Name])))
                        {
                            // Nullable types are unwrapped because Convert.ChangeType cannot
                            // target Nullable<T>; e.g. an int? property with "5" gets
                            // ChangeType("5", int) = 5. Guid is parsed from text because
                            // ChangeType cannot produce it.
                            Type type = Nullable.GetUnderlyingType(info1.PropertyType) ?? info1.PropertyType;
                            info1.SetValue(main, type == typeof(Guid) ? new Guid(info[info1.Name].ToString()) : Convert.ChangeType(info[info1.Name], type), null);
                        }
                    }
                    catch (Exception)
                    {
                        // A failed conversion, such as "abc" into an int property, propagates
                        // before anything is added to a context, so nothing is saved.
                        throw;
                    }
                }
            }
           

            // Uses its own context, which hides the entity field inside this block.
            using (Solvevex_TestEntities entity = new Solvevex_TestEntities())
            {
                entity.t_mains.Add(main);
                entity.SaveChanges();
                details.ForEach(d => { d.t_main_id = main.id; entity.t_details.Add(d); });
                // Writes all details in one further save; an empty details list adds nothing.
                entity.SaveChanges();

                return main;
            }
        }
        /// <summary>
        /// 反射方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"></param>
        /// <param name="array"></param>
        /// <returns></returns>
        public List<T> GeDetails<T>(string name, ArrayList array)
        {
            // name must be the full type name of a type in the executing assembly.
            // Assembly.CreateInstance returns null when the type is missing, and obj.GetType()
            // then throws.
            Assembly asm = Assembly.GetExecutingAssembly();
            var list = new List<T>();
            //反射创建对象，把对象添加到集合
            foreach (var j in array)
            {
                #region 反射代码
                object obj = asm.CreateInstance(name);//使用命名空间和类名，通过程序集创建一个对象。
                PropertyInfo[] impInfos = obj.GetType().GetProperties();//获得类型的所有属性
                // Every element of array must be a Hashtable, or the cast throws; keys map to
                // properties with the same conversion rules as Save.
                Hashtable info = (Hashtable)j;//v2为对应的key值
                foreach (PropertyInfo info1 in impInfos)
                {
                    //给类赋值
                    if (info.ContainsKey(info1.Name))
                    {
                        //给s类设置值
                        try
                        {
                            if (info1.PropertyType == typeof(string))
                            {

                                object value = info[info1.Name] == null ? "" : info[info1.Name];
                                object result = Convert.ChangeType(value, info1.PropertyType);
                                info1.SetValue(obj, Convert.ChangeType(value, info1.PropertyType), null);
                            }
                            else if (info1.PropertyType == typeof(DateTime))
                            {

                                DateTime value = Convert.ToDateTime(info[info1.Name]);
                                value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                                info1.SetValue(obj, value, null);

                            }
                            else if (info1.PropertyType == typeof(DateTime?))
                            {

                                DateTime? value = string.IsNullOrEmpty(Convert.ToString(info[info1.Name])) ? (DateTime?)null : Convert.ToDateTime(info[info1.Name]);
                                DateTime? value1 = value == null ? value : new DateTime?(DateTime.SpecifyKind(value.Value, DateTimeKind.Utc));
                                info1.SetValue(obj, value1, null);
                            }
                            else if (!string.IsNullOrEmpty(Convert.ToString(info[info1.Name])))
                            {
                                Type type = Nullable.GetUnderlyingType(info1.PropertyType) ?? info1.PropertyType;
                                info1.SetValue(obj, type == typeof(Guid) ? new Guid(info[info1.Name].ToString()) : Convert.ChangeType(info[info1.Name], type), null);
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }

                // Throws InvalidCastException when the type named by name is not a T; an empty
                // array returns an empty list.
                T results = (T)obj;
                list.Add(results);
                #endregion
            }
            return list;

        }
        /// <summary>
        /// 客户订单查询接口
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Hashtable Edit(int id)
        {
            Hashtable jo = new Hashtable();
            // Local context that hides the field of the same name; the header comes from GetTmains
            // through the shared entity context instead.
            Solvevex_TestEntities solvevexEntities = new Solvevex_TestEntities();
            var t_mains = GetTmains(id);

            var t_details = (from t in solvevexEntities.t_details where t.t_main_id == id select t).ToList();

            var t_goods_details = (from t in solvevexEntities.t_goods_details where t.t_main_id == id select t).ToList();

            var t_main_docs = (from t in solvevexEntities.t_main_docs where t.t_main_id == id select t).ToList();

            var t_main_errors = (from t in solvevexEntities.t_main_errors where t.t_main_id == id select t).ToList();

            // At most one status row per order: null when none exists, and SingleOrDefault throws
            // when there are several.
            var t_check_statuses = (from t in solvevexEntities.t_check_statuses where t.t_main_id == id select t).SingleOrDefault();

            var t_new_costs = (from t in solvevexEntities.t_new_costs where t.t_main_id == id select t).ToList();

            var t_accompany_details = (from t in solvevexEntities.t_accompany_details where t.t_main_id == id select t).ToList();
            // Every query above has already run through ToList or SingleOrDefault, so disposing
            // here does not affect the in-memory lists used below.
            solvevexEntities.Dispose();

            // fujin is the file-name part of the stored url, e.g. "docs/a/b.pdf" gives "b.pdf";
            // uuid and note are renamed to ddid and simple_note.
            var ddDoc = from t in t_main_docs select new { url = t.url, ddid = t.uuid, simple_note = t.note, fujin = Path.GetFileName(t.url) };

            var ddDoc1 = ddDoc.ToList();
            // The header is a DataTable, so it uses DataTableToJSON; each other key holds the JSON
            // of the child table with the same name.
            jo["t_mains"] = Globals.DataTableToJSON(t_mains);
            jo["t_check_statuses"] = Globals.ObjectToJSON(t_check_statuses);
            jo["t_details"] = Globals.ObjectToJSON(t_details);
            jo["t_goods_details"] = Globals.ObjectToJSON(t_goods_details);
            jo["t_main_docs"] = Globals.ObjectToJSON(ddDoc1);
            jo["t_main_errors"] = Globals.ObjectToJSON(t_main_errors);
            jo["t_new_costs"] = Globals.ObjectToJSON(t_new_costs);
            jo["t_accompany_details"] = Globals.ObjectToJSON(t_accompany_details);

            return jo;
        }
        /// <summary>
        /// 查询头数据方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetTmains(int id)
        {
            // Builds the header row with a display name for each coded field. Each left join looks
            // up one code in t_base_codes, t_base_custom_codes or t_base_companies, filtered by
            // zclass_id. Left joins keep the row when a lookup finds nothing, but a join that
            // matches several rows repeats the header. id is an int, so only digits enter the
            // literal.
            string sql = @"select  z.znamec incidental_currency_name,y.znamec incidentalmode_name,x.znamec subscribe_currency_name,w.znamec subscribemode_name,v.znamec freight_currency_name,u.znamec  freightmode_name,t.znamec  pack_name,s.znamec  bargainmode_name,r.znamec end_country_name, q.znamec loadport_name, p.znamec start_country_name, o.znamec remitmode_name, k.znamec imposemode_name, i.znamec shipper_grade,  trans trans2 ,h.znamec apply_port_name, f.id check_statusesid, e.znamec entry_typename,d.znamec trade_name, 
            a.loadport_dt loadport_dt2,b.znamec  port_name,c.znamec transmode_name,a.*,g.*  from t_mains a 
            left join t_main_exts g on g.t_main_id = a.id 
            left join t_base_codes b on a.port_no= b.zucode and  b.zclass_id =4
            left join t_base_codes c on a.transmode_no= c.zucode and  c.zclass_id =12
            left join t_base_codes d on a.trade_no= d.zucode and  d.zclass_id =10
            left join t_base_custom_codes e on a.entry_type= e.zucode and  e.zclass_id =2
            left join t_check_statuses f on f.t_main_id = a.id
            left join t_base_custom_codes h on g.apply_port_no =h.zucode and  h.zclass_id=4
			left join t_base_companies i on a.shipper_no = i.zucode  
			left join t_base_codes k on a.imposemode_no = k.zucode and k.zclass_id= 7
			left join t_base_codes o on a.remitmode_no = o.zucode and o.zclass_id= 17
			left join t_base_codes p on a.start_country_no = p.zucode and p.zclass_id=  2
			left join t_base_codes q on a.loadport_no = q.zucode and q.zclass_id=  18
			left join t_base_codes r on a.end_country_no = r.zucode and r.zclass_id=  5
			left join t_base_codes s on a.bargainmode_no = s.zucode and s.zclass_id=  9
			left join t_base_codes t on a.pack_no = t.zucode and t.zclass_id=  16
			left join t_base_codes u on a.freightmode_no = u.zucode and u.zclass_id=  23
			left join t_base_codes v on a.freight_currency_no = v.zucode and v.zclass_id=  3
			left join t_base_codes w on a.subscribemode_no = w.zucode and w.zclass_id=  23
			left join t_base_codes x on a.subscribe_currency_no = x.zucode and x.zclass_id=  3
			left join t_base_codes y on a.incidentalmode_no = y.zucode and y.zclass_id=  23
			left join t_base_codes z on a.incidental_currency_no = z.zucode and z.zclass_id=  3
            where a.id = '" + id + " '";
            DataTable dt = QueryToTable(sql, null);
            return dt;
        }
        /// <summary>
        /// 查询陪同单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetAccompany_details(int id)
        {
            // control_noname joins code and name with '|', e.g. code "A1", name "X" gives "A1|X";
            // no matching code gives NULL.
            string sql = @" select a.*,b.zucode+'|'+ b.znamec control_noname from t_accompany_details a
            left join  t_base_codes b on a.control_no = b.zucode and b.zclass_id =11  
             where a.t_main_id = '" + id + " '";
            DataTable dt = QueryToTable(sql, null);
            return dt;
        }
        /// <summary>
        /// 获取报检单单号
        /// </summary>
        /// <returns></returns>
        public string GetCustomersClearanceMaxId()
        {
            // Inserts an empty row and returns the id it received on save, so each call uses up
            // one number; the row stays tracked by the shared context.
            t_mins_id t = new t_mins_id();
            entity.t_mins_id.Add(t);
            entity.SaveChanges();
            return t.id.ToString();
        }
        /// <summary>
        /// 客户订单查询接口
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public t_mains GeTMains(int id)
        {
            using (Solvevex_TestEntities solvevexEntities1 = new Solvevex_TestEntities())
            {

                // Single throws when no header or more than one has this id; the result is
                // returned after its context is disposed.
                var t_mains = (from t in solvevexEntities1.t_mains where t.id == id select t).Single();
                return t_mains;
            }
        }
        /// <summary>
        /// 查询商品列表方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<t_goods_details> GetGoodsList(int id)
        {
            using (Solvevex_TestEntities solvevexEntities1 = new Solvevex_TestEntities())
            {
                // ToList runs the query before the using block disposes the context; no match
                // gives an empty list.
                return (from g in solvevexEntities1.t_goods_details where g.t_main_id == id select g).ToList();
            }
        }
        /// <summary>
        ///  /提单附属信息查询方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<t_details> GetDetailsList(int id)
        {
            using (Solvevex_TestEntities solvevexEntities2 = new Solvevex_TestEntities())
            {
                // Same pattern as GetGoodsList: materialized inside the using block, empty list
                // when the order has no details.
                return (from t in solvevexEntities2.t_details where t.t_main_id == id select t).ToList();
            }
        }
        /// <summary>
        ///   //查询陪同人列表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<t_accompany_details> GetAccompanyList(int id)
        {
            using (Solvevex_TestEntities solvevexEntities3 = new Solvevex_TestEntities())
            {
                // Materialized inside the using block; an order with no accompanying persons gives
                // an empty list.
                return (from t in solvevexEntities3.t_accompany_details where t.t_main_id == id select t).ToList();
            }
        }
        /// <summary>
        /// /查询报关类别
        /// </summary>
        /// <returns></returns>
        public List<logics> GetLogicList()
        {
            // Returns the logics rows whose id is 124, as a list that is empty when none exists.
            return (from l in solvevexEntities.logics where l.id == 124 select l).ToList();
        }
        /// <summary>
        /// 获取具体贸易类型
        /// </summary>
        /// <param name="trandid"></param>
        /// <returns></returns>
        public string GetTradeName(string trandid)
        {
            using (Solvevex_TestEntities solvevexEntities5 = new Solvevex_TestEntities())
            {
                // Looks up the name of trade code trandid in code class 10; Single throws when no
                // code or more than one matches.
                return solvevexEntities5.t_base_codes.Where(t => t.zclass_id == 10 && t.zucode == trandid).Single().znamec;
            }
        }

    }
}
