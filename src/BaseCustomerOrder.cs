/*
 * Runs read queries for customer order screens, such as departments, employees, declare groups, a
 * customer's main record with its fees, contacts, declares and document needs, and turns the
 * results into DataTables or JSON strings. Every raw SQL query goes through QueryToTable, which
 * runs it on the connection of the entity context held by the instance. Most lookups start from a
 * fixed "where 1=1" clause and add one parameterised filter only when an id is given, so an empty
 * id returns unfiltered rows. Edit gathers five of these lookups into one Hashtable, and
 * GetBaseCustomersMaxId gets a new id by saving a row through the same context.
 */
using JALDERO.Common;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace JALDERO.Entity.DB
{
    public class BaseCustomerOrder
    {
        /// <summary>
        /// Serialises the whole table with Json.NET, which writes it as an array of row objects
        /// keyed by column name.
        /// </summary>
        public string DataTableToJson(DataTable dtTemp)
        {
            string strTemp = "";
            strTemp = Newtonsoft.Json.JsonConvert.SerializeObject(dtTemp);
            return strTemp;
        }

        /// <summary>
        /// 将Json转换为DataTable
        /// </summary>
        /// <param name="strJson">Json的格式 如：[{"username":"admin","password":"password"}]</param>
        /// <returns></returns>
        public DataTable JsonToDataTable(string strJson)
        {
            DataTable dt = new DataTable();
            // Json.NET builds the columns from the properties of the objects in the array; the
            // empty table made on the line above is replaced, not filled.
            dt = JsonConvert.DeserializeObject<DataTable>(strJson);
            return dt;
        }

        /// <summary>
        /// One context per instance, shared by the LINQ query, every raw SQL query through
        /// QueryToTable and the insert in GetBaseCustomersMaxId.
        /// </summary>
        private Solvevex_TestEntities entity = new Solvevex_TestEntities();
        public string GetDeptJson()
        {
            string strTemp = "";
            // Projects each department to an id/text pair, so the JSON reads like
            // [{"id":...,"text":"..."}].
            var data = entity.t_base_department.Select(s => new { id = s.id, text = s.name }).ToList();
            strTemp = JsonConvert.SerializeObject(data);
            return strTemp;
        }

        public string GetJosn(string tablename, string fieldnames, string where, string searchField = "", string key = "")
        {
            string strTemp = "";

            where = string.IsNullOrEmpty(where) ? "" : " where " + where;

            SqlParameter[] parameters = null;
            // The like filter is added only when both searchField and key have non-blank text;
            // otherwise parameters stays null and the query runs with the where text alone.
            if (!string.IsNullOrEmpty(searchField.Trim()) && (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(key.Trim())))
            {
                where = string.IsNullOrEmpty(where) ? string.Format(" where {0} like @key ", searchField) : where + string.Format("  and {0} like @key ", searchField);
                parameters = new[] { new SqlParameter("@key", "%" + key.Trim() + "%") };
            }

            // top 50 caps the result, so a broad key or empty filter never returns more than fifty
            // rows.
            string strSQL = string.Format("select  top 50 {0} from {1}  {2}  ", fieldnames, tablename, where);
            DataTable dt = QueryToTable(entity, strSQL, parameters);
            strTemp = Globals.DataTableToJSON(dt);
            return strTemp;
        }

        /// <summary>
        /// Borrows the context's own connection for the command; SqlDataAdapter.Fill opens a closed
        /// connection and closes it again after reading, so callers need not manage it.
        /// </summary>
        public DataTable QueryToTable(Solvevex_TestEntities db, string queryText, SqlParameter[] parametes)
        {
            using (SqlDataAdapter da = new SqlDataAdapter())
            using (da.SelectCommand = (SqlCommand)db.Database.Connection.CreateCommand())
            {
                da.SelectCommand.CommandText = queryText;
                // A null array means the query has no placeholders, as in the unfiltered cases of
                // the callers.
                if (parametes != null)
                    da.SelectCommand.Parameters.AddRange(parametes);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Joins employees to their department and keeps only those with one fixed duty_id; with a
        /// department id it narrows to that department, otherwise it lists them from every
        /// department, sorted by name either way.
        /// </summary>
        public DataTable GetEmployeesInofByDeptID(string strDeptID)
        {
            string strSql = @"select * from t_base_employee a 
                            inner join t_base_department b 
                            on a.dept_id = b.id 
                            where 1=1 and a.duty_id ='4BDF9CBC-8146-4174-BF2B-561723EA7071' ";

            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strDeptID))
            {
                // The leading space in the base SQL's closing text keeps this "and" separate from
                // the fixed condition.
                strSql += @"and a.dept_id =@dept_id ";
                parameters = new[] { new SqlParameter("@dept_id", strDeptID) };
            }
            strSql += " order by a.name ";
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSql, parameters);
            return dt;
        }

        #region 客户订单管理
        #region 基础数据
        public DataTable GetDeclareGroupByOrgID(string strOrgID)
        {
            // The constant "0 as selected" column gives each group an unchecked flag for the
            // caller; only groups with ch_store of 0 or more are returned.
            string strSql = @"select id,name,0 as selected from t_base_declare_groups where 1=1 and ch_store >= 0 ";

            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strOrgID))
            {
                strSql += @"and org_id =@org_id ";
                parameters = new[] { new SqlParameter("@org_id", strOrgID) };
            }
            strSql += " order by name ";
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSql, parameters);
            return dt;
        }

        /// <summary>
        /// Returns the employees holding positions with zucode 'ZJSY'; the left join keeps
        /// positions with no employee, so rows can have null id and emp_name.
        /// </summary>
        public DataTable GetDeclareByOrgID(string strOrgID)
        {
            string strSql = @"select 
                            b.id,b.name emp_name
                            from t_base_positions  a
                            left join t_base_employee b on a.id = b.duty_id 
                            where 1=1 and a.zucode='ZJSY' ";

            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strOrgID))
            {
                // The in list holds one parameter, so it matches a single org_id value exactly,
                // not a comma-separated list.
                strSql += @" and (a.org_id in (@org_id) ) ";
                parameters = new[] { new SqlParameter("@org_id", strOrgID) };
            }
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSql, parameters);
            return dt;
        }

        /// <summary>
        /// Same query shape as GetDeclareByOrgID, differing only in the zucode of the positions it
        /// matches.
        /// </summary>
        public DataTable GetChargeByOrgID(string strOrgID)
        {
            string strSql = @"select 
                            b.id,b.name emp_name
                            from t_base_positions  a
                            left join t_base_employee b on a.id = b.duty_id 
                            where 1=1 and a.zucode='FJFY'";

            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strOrgID))
            {
                strSql += @" and (a.org_id in (@org_id) ) ";
                parameters = new[] { new SqlParameter("@org_id", strOrgID) };
            }
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSql, parameters);
            return dt;
        }
        #endregion

        #region 基本信息
        /// <summary>
        /// Calls the five customer lookups in turn with the same id and stores each result as JSON
        /// under the keys main, cost, linkman, declares and desires; an empty id makes each lookup
        /// return all rows of its table.
        /// </summary>
        public Hashtable Edit(string strCustomerID)
        {
            Hashtable htResult = new Hashtable();
            //客户信息
            DataTable dt_customer = GetCustomerInfoByID(strCustomerID);
            htResult["main"] = Globals.DataTableToJSON(dt_customer);

            //客户费用
            DataTable dt_cost = GetCustomerFeesByID(strCustomerID);
            htResult["cost"] = Globals.DataTableToJSON(dt_cost);
            //客户联系人
            DataTable dt_linkman = GetCustomerLinkManByID(strCustomerID);
            htResult["linkman"] = Globals.DataTableToJSON(dt_linkman);
            //客户代报单
            DataTable dt_declares = GetCustomerDeclaresByID(strCustomerID);
            htResult["declares"] = Globals.DataTableToJSON(dt_declares);

            //客户单证需求
            DataTable dt_desires = GetCustomerDesiresByID(strCustomerID);
            htResult["desires"] = Globals.DataTableToJSON(dt_desires);

            return htResult;


        }
        /// <summary>
        /// The inner join on t_base_customers drops objects that have no customer row, while the
        /// two employee left joins only add names and keep rows without them.
        /// </summary>
        public DataTable GetCustomerInfoByID(string strCustomerID)
        {
            //返回客户基本信息
            string strSQL = @"select a.*,b.hs_no,b.apply_num,b.amount,b.port_desc,b.address1,
                            b.credit_no,b.vip_no,b.trade_no,b.product_no,b.brand_impower,
                            b.license_no,b.regcapital,b.tax_no,b.brand,b.obj_class_cd,
                            b.legal_man,b.website,b.email,b.wharf_rate_yn,b.apply_cost_yn,
                            b.kh_note,a.zucode,b.info_no,b.sign_name,c.name created_man,
                            b.discuss_by_name,b.cooperate_dt,b.protocol_no,b.discuss_dt,
                            b.protocol_audit_name,b.audit_by,d.name audit_by_name,b.protocol_exp_dt,
                            b.discuss_cd,b.info_by_name,b.audit_dt,b.note
                            from t_base_objs a
                            inner join t_base_customers b 
                            on a.id = b.id
                            left join t_base_employee c on a.created_by = c.id
                            left join t_base_employee d on b.audit_by = d.id
                            where 1=1 ";

            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strCustomerID))
            {
                strSQL += @" and a.id=@customer_id";
                parameters = new[] { new SqlParameter("@customer_id", strCustomerID) };
            }
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSQL, parameters);
            return dt;
        }

        /// <summary>
        /// Turns coded columns into display labels: fee_type_id 1 or 2 gets one of two labels and
        /// anything else an empty string, drawback_no 01 is the only refund case, and sanitate_yn
        /// or stop_yn of 0 pick the first label, any other value the second.
        /// </summary>
        public DataTable GetCustomerFeesByID(string strCustomerID)
        {
            //返回客户费用信息
            string strSQL = @"select a.*,
                            case a.fee_type_id when 1 then '收入' when 2 then '支出' else '' end as fee_type,
                            b.znamec apply_port,c.name [declare],
                            case a.drawback_no when 01 then '退税' else '不退税' end as drawback,
                            d.znamec trade,a.container_type_no container_type,
                            e.name fee_cd_name,case a.sanitate_yn when 0 then '不包含' else '包含' end as sanitate,
                            case a.stop_yn when 0 then '否' else '是' end as [stop]
                            from t_base_customer_fees a
                            left join t_base_codes b on a.apply_port_no = b.zucode and b.zclass_id = 4
                            left join t_base_dictionary_detail c on c.dictionary_id = 'D4137D4F-3018-455D-81AD-FF62E072D8D9' and a.declare_id = c.id 
                            left join t_base_codes d on a.trade_no = d.zucode and d.zclass_id = 10
                            left join t_base_fees e on a.fee_cd = e.cd and a.org_id=e.org_id and a.fee_type_id = e.fee_type_id
                            where 1=1 ";

            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strCustomerID))
            {
                strSQL += @" and a.t_base_customer_id=@customer_id";
                parameters = new[] { new SqlParameter("@customer_id", strCustomerID) };
            }
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSQL, parameters);
            return dt;
        }

        /// <summary>
        /// Contacts are matched on customer_id, while fees use t_base_customer_id; the port name
        /// comes from t_base_custom_codes, not t_base_codes as in the fees query.
        /// </summary>
        public DataTable GetCustomerLinkManByID(string strCustomerID)
        {
            //返回客户联系人信息
            string strSQL = @"select a.*,b.znamec apply_port  from t_base_linkmen a 
                            left join t_base_custom_codes b on a.apply_port_no = b.zucode and b.zclass_id = 4
                            where 1=1  ";
            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strCustomerID))
            {
                strSQL += @" and a.customer_id=@customer_id";
                parameters = new[] { new SqlParameter("@customer_id", strCustomerID) };
            }
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSQL, parameters);
            return dt;
        }

        public DataTable GetCustomerDeclaresByID(string strCustomerID)
        {
            //返回客户代报单信息
            string strSQL = @"select a.*,b.znamec apply_port,c.name declare_group,
                            d.name balance_by_name,e.name charge_by_name,f.name trace_man
                            from t_base_customer_declares a 
                            left join t_base_custom_codes b on a.apply_port_no = b.zucode and b.zclass_id = 4
                            inner join t_base_declare_groups c on a.declare_group_id = c.id
                            left join t_base_employee d on a.balance_by = d.id
                            left join t_base_employee e on a.charge_by = e.id
                            left join t_base_employee f on a.trace_man_id = f.id
                            where 1=1 ";
            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strCustomerID))
            {
                strSQL += @" and a.customer_id=@customer_id";
                parameters = new[] { new SqlParameter("@customer_id", strCustomerID) };
            }
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSQL, parameters);
            return dt;
        }

        /// <summary>
        /// Same filter pattern as the contact lookup, over t_customer_desires.
        /// </summary>
        public DataTable GetCustomerDesiresByID(string strCustomerID)
        {
            //返回客户单证需求信息
            string strSQL = @"select a.*,b.znamec apply_port from t_customer_desires a 
                            left join t_base_custom_codes b on a.apply_port_no = b.zucode and b.zclass_id = 4
                            where 1=1 ";
            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strCustomerID))
            {
                strSQL += @" and a.customer_id=@customer_id";
                parameters = new[] { new SqlParameter("@customer_id", strCustomerID) };
            }
            DataTable dt = new DataTable();
            dt = QueryToTable(entity, strSQL, parameters);
            return dt;
        }
        #endregion
        #endregion

        /// <summary>
        /// Inserts an empty t_mins_id row and saves it at once, then returns the id the entity
        /// holds after SaveChanges; each call adds one row to that table.
        /// </summary>
        public string GetBaseCustomersMaxId()
        {
            t_mins_id test = new t_mins_id();
            entity.t_mins_id.Add(test);
            entity.SaveChanges();
            return test.id.ToString();
        }
    }


}
