using System.Data;
using Newtonsoft.Json;

namespace JALDERO.Common
{
    /// <summary>
    /// 公共方法：数据转换为Json
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// 将数据表转换为Json格式的字符串
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DataTableToJSON(DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }

        /// <summary>
        /// 将对象转换为Json格式的字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjectToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
