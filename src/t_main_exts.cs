using System;
namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 主表扩展
    /// </summary>
    public class t_main_exts
    {
        /// <summary>
        /// 主表ID
        /// </summary>
        public int t_main_id { get; set; }
        /// <summary>
        /// 检查整改单号
        /// </summary>
        public string inspect_no { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        public int? bgxg_by { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? bgxg_dt { get; set; }
        /// <summary>
        /// 接柜核对人代理
        /// </summary>
        public int? jkhd_gc_by { get; set; }
        /// <summary>
        /// 海关编码
        /// </summary>
        public string custom_no { get; set; }
        /// <summary>
        /// 起票时间
        /// </summary>
        public DateTime? qp_dt { get; set; }
        /// <summary>
        /// 无需调柜：
        /// 0:校内调柜
        /// 1：校外调柜
        /// </summary>
        public short? nofix_yn { get; set; }
        /// <summary>
        /// 差错数
        /// </summary>
        public int? error_count { get; set; }
        /// <summary>
        /// 系统校验是否通过:1 通过0 未通过
        /// </summary>
        public short? verify_yn { get; set; }
        /// <summary>
        /// 报关单ID
        /// </summary>
        public int? bgd_id { get; set; }
        /// <summary>
        /// 施封单号
        /// </summary>
        public string sfdj_no { get; set; }
        /// <summary>
        /// 接柜核对人
        /// </summary>
        public int? jkhd_by { get; set; }
        /// <summary>
        /// 父柜ID
        /// </summary>
        public int? parent_id { get; set; }
        /// <summary>
        /// 关联申请单号
        /// </summary>
        public string rel_apply_no { get; set; }
        /// <summary>
        /// 相关单证号
        /// </summary>
        public string rel_records_no { get; set; }
        /// <summary>
        /// This flag has no label of its own. Like the other *_yn fields here it is a nullable
        /// short, so null (never set) stays distinct from 0. The values are not uniform across this
        /// class: verify_yn documents 1 as passed and 0 as not passed, while nofix_yn gives 0 and 1
        /// two different meanings. The values for this field cannot be inferred from its
        /// neighbours, so check the code that writes it before treating it as a yes/no flag.
        /// Because t_main_id is a plain int rather than a nullable one, each extension row must
        /// carry its main record's id.
        /// </summary>
        public short? wz_yn { get; set; }
        /// <summary>
        /// 冷藏箱证书有无
        /// </summary>
        public short? zxc_yn { get; set; }
        /// <summary>
        /// 电源批文
        /// </summary>
        public short? lihuo_yn { get; set; }
        /// <summary>
        /// 电源批文检查结果
        /// </summary>
        public short? lihuo_check_yn { get; set; }
        /// <summary>
        /// 最大允许总重(KGS)
        /// </summary>
        public string kd_no { get; set; }
        /// <summary>
        /// 校对人
        /// </summary>
        public int? jsy_by { get; set; }
        /// <summary>
        /// 申请口岸
        /// </summary>
        public string apply_port_no { get; set; }
        /// <summary>
        /// 口岸吸位
        /// </summary>
        public string kou_status { get; set; }
        
        /// <summary>
        /// 熏蒸证明有无
        /// </summary>
        public short? sfxt_yn { get; set; }
        /// <summary>
        /// 消毒证明有无
        /// </summary>
        public short? did_yn{ get; set; }
        /// <summary>
        /// 查验记录有无
        /// </summary>
        public short? chay_yn { get; set; }
        /// <summary>
        /// 到达日期 到站卡车
        /// </summary>
        public DateTime? jieguan_dt { get; set; }
        /// <summary>
        /// 海关商品编码资料 有无
        /// </summary>
        public short? hzzs_yn { get; set; }
        /// <summary>
        /// 报关单有无 
        /// </summary>
        public short? bcd_yn { get; set; }
        /// <summary>
        /// 情报有无
        /// </summary>
        public short? qb_yn { get; set; }
        /// <summary>
        /// 出具通知单时间
        /// </summary>
        public DateTime? hgcyzl_dt { get; set; }
        /// <summary>
        /// 放行时间
        /// </summary>
        public DateTime? hgdc_dt { get; set; }
        /// <summary>
        /// 查验员
        /// </summary>
        public string hgcy_name { get; set; }
        /// <summary>
        /// 承运人
        /// </summary>
        public string hgcw_name { get; set; }
    }
}
