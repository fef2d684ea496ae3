/*
 * Reads customer quotes and quote templates and returns them as DataTables or JSON strings. SQL is
 * built from "where 1=1", so each optional condition can be appended with "and". Values go in as
 * SqlParameters, and QueryToTable runs the SQL on the shared Entity Framework context's
 * connection. Edit combines the quote header, its detail lines, the distinct port-type and declare
 * pairs of those lines, and the template items the quote does not yet contain. The JSON helpers
 * wrap Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using JALDERO.Common;
using System.Collections;
using Newtonsoft.Json;
namespace JALDERO.Entity.DB
{
    public class CustomerQuote
    {
        /// <summary>
        /// Context whose connection runs every query in this class, kept for the life of the
        /// instance.
        /// </summary>
        private Solvevex_TestEntities entity = new Solvevex_TestEntities();

        /// <summary>
        /// 将数据表转换为Json格式的字符串
        /// </summary>
        /// <param name="dtTemp"></param>
        /// <returns></returns>
        public string DataTableToJson(DataTable dtTemp)
        {
            string strJsonObj = "";
            // Json.NET writes a DataTable as an array with one object per row, keyed by column
            // name.
            strJsonObj = Newtonsoft.Json.JsonConvert.SerializeObject(dtTemp);
            return strJsonObj;
        }
        /// <summary>
        /// 从Json格式的字符串中读取表数据到数据集
        /// </summary>
        /// <param name="strJson"></param>
        /// <returns></returns>
        public DataTable JsonToDataTable(string strJson)
        {
            DataTable jsonDataTable = new DataTable();
            // Replaces the table created above; Json.NET expects an array of row objects and
            // infers column types from the values it reads.
            jsonDataTable = JsonConvert.DeserializeObject<DataTable>(strJson);
            return jsonDataTable;
        }
        /// <summary>
        /// 获取组织结构为Json格式
        /// </summary>
        /// <returns></returns>
        public String GetDeptJson()
        {
            String json = "";
            // Same id/text shape as CustomerOrder.GetDeptJson, but serialized directly with
            // Json.NET.
            var ss = from s in entity.t_base_department
                     select new
                     {
                         s.id,
                         text = s.name
                     };
            json = Newtonsoft.Json.JsonConvert.SerializeObject(ss.ToList());
            return json;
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
            if (string.IsNullOrEmpty(where))
            {
                where = "";
            }
            else
            {
                where = " where " + where;
            }
            SqlParameter[] parameters = null;
            // A null or blank key skips the fuzzy search; a null searchField still throws on Trim.
            if (!string.IsNullOrEmpty(searchField.Trim()) && (!string.IsNullOrEmpty(key)) && (!string.IsNullOrEmpty(key.Trim())))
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
            // At most 50 rows; e.g. where "status=1", searchField "name", key "ab" gives "...
            // where status=1  and name like @key" with @key = "%ab%".
            string sqlselect = string.Format("select  top 50 {0} from {1}  {2}  ", fieldnames, tablename, where);
            DataTable dt = QueryToTable(entity, sqlselect, parameters);
            json = Globals.DataTableToJSON(dt);
            return json;
        }
        /// <summary>
        /// 内部sql语句执行方法返回datatable
        /// </summary>
        /// <param name="queryText"></param>
        /// <param name="parametes"></param>
        /// <returns></returns>
        public DataTable QueryToTable(Solvevex_TestEntities db, string queryText, SqlParameter[] parametes)
        {
            // Same as CustomerOrder.QueryToTable, except that the caller chooses the context whose
            // connection runs the SQL.
            using (System.Data.Common.DbDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter())
            using (adapter.SelectCommand = db.Database.Connection.CreateCommand())
            {
                adapter.SelectCommand.CommandText = queryText;
                if (parametes != null)
                    adapter.SelectCommand.Parameters.AddRange(parametes);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }
        /// <summary>
        /// 获取 定制和非定制报价模板
        /// </summary>
        /// <param name="strOrgID"></param>
        /// <param name="strTypeID"></param>
        /// <returns></returns>
        public DataTable GetQuoteTempleByOrg(string strOrgID,string strTypeID)
        {
            string strSql = @"select sort,item_name,item_criterion,port_type_no,declare_id from t_quote_templetes 
                            where 1=1 ";
            // Collects one parameter per condition, so an empty orgId and typeId list leaves the
            // template table unfiltered.
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(strOrgID))
            {
                strSql += " and org_id=@orgId";
                parameters.Add(new SqlParameter("@orgId", strOrgID));
            }
            if(!string.IsNullOrEmpty(strTypeID))
            {
                List<string> typeParamNames = new List<string>();
                // strTypeID is a comma-separated list in which each item may be a quoted SQL
                // literal: a leading N is dropped, the outer quotes are removed and doubled quotes
                // are unescaped. E.g. "N'12||3', '5||7'" gives @typeId0 = "12||3" and @typeId1 =
                // "5||7". An empty item such as in "a,,b" becomes an empty-string parameter.
                foreach (string item in strTypeID.Split(','))
                {
                    string value = item.Trim();
                    if (value.StartsWith("N'", StringComparison.OrdinalIgnoreCase))
                        value = value.Substring(1);
                    if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                        value = value.Substring(1, value.Length - 2).Replace("''", "'");
                    string paramName = "@typeId" + typeParamNames.Count;
                    typeParamNames.Add(paramName);
                    parameters.Add(new SqlParameter(paramName, value));
                }
                // Matches each template's key, built as port_type_no + "||" + declare_id, against
                // the given values; this is the same format as the dtlsum values from
                // GetCustomerQuoteDtlByID.
                strSql += " and convert(nvarchar,port_type_no)+'||'+ convert(nvarchar,declare_id) in(" + string.Join(",", typeParamNames) + ")";
            }
            DataTable dt = new DataTable();
            dt = this.QueryToTable(entity, strSql, parameters.ToArray());
            return dt;
        }
        /// <summary>
        /// 客户报价查看方法
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public Hashtable Edit(string ID)
        {
            Hashtable jo = new Hashtable();
            // An empty ID applies no filter in any of the helpers, so every quote and detail would
            // be returned.
            DataTable dtMain= GetCustomerQuoteByID(ID);
            jo["main"] = Globals.DataTableToJSON(dtMain);

            DataTable dt1= GetCustomerQuoteDtlByID(ID, false);
            jo["dtl"] = Globals.DataTableToJSON(dt1);

            DataTable dt = GetCustomerQuoteDtlByID(ID, true);
            //dtlsum
            string str = "[";
            foreach (DataRow dr in dt.Rows)
            {
                str += "\"" + dr["value"].ToString() + "\",";
            }
            if (str.EndsWith(","))
                str = str.Substring(0, str.Length-1);
                // Runs whether or not a trailing comma was removed, despite its indentation.
                str += "]";
            jo["dtlsum"] = str;

            // Template rows that belong to this quote's types but are not yet among its details.
            DataTable dt2 = GetQuoteTempDtlByID(ID);
            //dtltemp
            jo["dtltemp"] = Globals.DataTableToJSON(dt2);
                
            return jo;

        }
        /// <summary>
        /// 查询报价主表数据
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetCustomerQuoteByID(string ID)
        {
            // Adds the names of the quoting employee and the creator; either name is NULL when no
            // employee matches.
            string strSql = @" select a.*,b.name quote_by_name,c.name create_name  from t_quotes a 
                                left join t_base_employee b
                                on a.quote_by = b.id 
                                left join t_base_employee c on a.created_by = c.id 
                                where 1=1 ";
            DataTable dt = new DataTable();
            SqlParameter[] parameters = null;
            if(!string.IsNullOrEmpty(ID ))
            {
                strSql += " and a.id=@id";
                parameters = new SqlParameter[] { new SqlParameter("@id", ID) };
            }
            dt = this.QueryToTable(entity,strSql,parameters);
            return dt;
        }
        /// <summary>
        /// 查询报价明细内容
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="isSum"></param>
        /// <returns></returns>
        public DataTable GetCustomerQuoteDtlByID(string ID,bool isSum)
        {
            string strSql = "";
            SqlParameter[] parameters = null;
            // With isSum false, returns the full detail rows; with isSum true, returns one row per
            // distinct declare_id and port_type_no pair, formatted as port_type_no + "||" +
            // declare_id in column value.
            if (!isSum)
            {
                strSql = @" select * from t_quote_details where 1=1 ";
                if (!string.IsNullOrEmpty(ID))
                {
                    strSql += " and quote_id=@quoteId";
                    parameters = new SqlParameter[] { new SqlParameter("@quoteId", ID) };
                }
            }
            else
            {
                strSql = @" select port_type_no+'||'+convert(nvarchar,declare_id) value
                             from t_quote_details where 1=1 ";
                if (!string.IsNullOrEmpty(ID))
                {
                    strSql += " and quote_id=@quoteId";
                    parameters = new SqlParameter[] { new SqlParameter("@quoteId", ID) };
                }
                // Groups after the optional quote filter, so the distinct pairs come from this
                // quote's details only.
                strSql += " group by declare_id,port_type_no";
            }
            DataTable dt = new DataTable();
            dt = this.QueryToTable(entity,strSql,parameters);
            return dt;
        }
        /// <summary>
        /// 查询报价模板中的内容
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetQuoteTempDtlByID(string ID)
        {
            string strWhere = "";
            SqlParameter[] parameters = null;
            // strWhere is inserted into two subqueries below; both refer to the same @quoteId, so
            // one parameter serves both.
            if (!string.IsNullOrEmpty(ID))
            {
                strWhere += " and b.quote_id=@quoteId";
                parameters = new SqlParameter[] { new SqlParameter("@quoteId", ID) };
            }
            // Keeps template rows whose declare_id and port_type_no pair appears among the quote's
            // detail lines and whose sort is not already used by any of those details.
            string strSql = @" select * from t_quote_templetes cc
                                where 1=1
                                and exists
                                (
	                                select a.org_id,b.port_type_no,declare_id  from 
	                                t_quotes a 
	                                inner join 
	                                t_quote_details b
	                                on a.id = b.quote_id
	                                where 1=1 " + strWhere + @"
	                                and cc.declare_id = b.declare_id 
	                                and cc.port_type_no = b.port_type_no 
                                )
                                and sort not in 
                                (
	                                select sort from t_quote_details b
	                                where 1=1 " + strWhere + @"
                                )";

            DataTable dt = new DataTable();
            dt = this.QueryToTable(entity, strSql, parameters);
            return dt;
        }
    }
}
