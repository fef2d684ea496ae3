using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace JALDERO.Entity.DB
{
	/// <summary>
	/// Entity Framework maps this class to a table. Its key comes from the convention that takes a
	/// property named id, so renaming id means configuring the key some other way. Most columns are
	/// nullable, so a null value means "not recorded" and is not the same as zero or an empty
	/// string. The _yn flags are kept as nullable short or int, not bool, so readers must treat
	/// null separately from 0.
	/// </summary>
	public class t_base_customers
	{
		/// <summary>
		/// 主键
		/// </summary>
		public int id { get; set; }
		/// <summary>
		/// 协议编号
		/// </summary>
		public string protocol_no { get; set; }
		/// <summary>
		/// 合作日期
		/// </summary>
		public System.DateTime? cooperate_dt { get; set; }
		/// <summary>
		/// 协议有效期至
		/// </summary>
		public System.DateTime? protocol_exp_dt { get; set; }
		/// <summary>
		/// 客户性质
		/// </summary>
		public string obj_class_cd { get; set; }
		/// <summary>
		/// 海关十位码/HS编号
		/// </summary>
		public string hs_no { get; set; }
		/// <summary>
		/// 营业执照号
		/// </summary>
		public string license_no { get; set; }
		/// <summary>
		/// 法人
		/// </summary>
		public string legal_man { get; set; }
		/// <summary>
		/// 注册资金
		/// </summary>
		public string regcapital { get; set; }
		/// <summary>
		/// 地址
		/// </summary>
		public string address1 { get; set; }
		/// <summary>
		/// 公司网址
		/// </summary>
		public string website { get; set; }
		/// <summary>
		/// 经营不良记录
		/// </summary>
		public string badrecord { get; set; }
		/// <summary>
		/// 协议号数量
		/// </summary>
		public int? apply_num { get; set; }
		/// <summary>
		/// 信用额度
		/// </summary>
		public decimal? amount { get; set; }
		/// <summary>
		/// 交易编码
		/// </summary>
		public string trade_no { get; set; }
		/// <summary>
		/// 品牌/商标
		/// </summary>
		public string brand { get; set; }
		/// <summary>
		/// 口岸描述/退税口岸Port
		/// </summary>
		public string port_desc { get; set; }
		/// <summary>
		/// 品牌备案授权书
		/// </summary>
		public string brand_impower { get; set; }
		/// <summary>
		/// 产品备案编号
		/// </summary>
		public string product_no { get; set; }
		/// <summary>
		/// 支付编码
		/// </summary>
		public string credit_no { get; set; }
		/// <summary>
		/// 通关备案编码
		/// </summary>
		public string info_no { get; set; }
		/// <summary>
		/// 通关备案主管海关
		/// </summary>
		public string info_by_name { get; set; }
		/// <summary>
		/// 客服专员
		/// </summary>
		public string service_no { get; set; }
		/// <summary>
		/// 跟单专员ID
		/// </summary>
		public Nullable<Guid> trace_by { get; set; }
		/// <summary>
		/// 业务部门
		/// </summary>
		public string discuss_cd { get; set; }
		/// <summary>
		/// 协议签订日期
		/// </summary>
		public System.DateTime? discuss_dt { get; set; }
		/// <summary>
		/// These three names are stored as plain text, unlike trace_by and audit_by, which store
		/// Guids. Renaming a staff member does not update values already saved here.
		/// </summary>
		public string discuss_by_name { get; set; }
		public string protocol_audit_name { get; set; }
		public string sign_name { get; set; }
		/// <summary>
		/// Like trace_by, this stores only a Guid with no navigation property. Nothing in this
		/// class ties it to a user row, so a missing or stale Guid is not caught here.
		/// </summary>
		public Nullable<Guid> arp_by { get; set; }
		/// <summary>
		/// Nullable, so records saved without a known user keep null here, not Guid.Empty.
		/// </summary>
		public Nullable<Guid> saved_by { get; set; }
		/// <summary>
		/// 纳税人识别码
		/// </summary>
		public string tax_no { get; set; }
		/// <summary>
		/// 发票抬头格式
		/// </summary>
		public string invoice_format_no { get; set; }
		/// <summary>
		/// 客户备注
		/// </summary>
		public string note { get; set; }
		/// <summary>
		/// 审核人
		/// </summary>
		public Nullable<Guid> audit_by { get; set; }
		/// <summary>
		/// 审核日期
		/// </summary>
		public Nullable<DateTime> audit_dt { get; set; }
		/// <summary>
		/// 登录密码
		/// </summary>
		public string password { get; set; }
		/// <summary>
		/// 是否贴合通关
		/// </summary>
		public Nullable<int> net_yn { get; set; }
		/// <summary>
		/// 是否需要回执
		/// </summary>
		public Nullable<short> verify_yn { get; set; }
		/// <summary>
		/// 是否需要核销
		/// </summary>
		public Nullable<short> fuhui_yn { get; set; }
		/// <summary>
		/// 开发专员
		/// </summary>
		public Nullable<Guid> kfzy_by { get; set; }
		/// <summary>
		/// 客户邮箱
		/// </summary>
		public string email { get; set; }
		/// <summary>
		/// 客户备注
		/// </summary>
		public string kh_note { get; set; }
		/// <summary>
		/// 外汇是否可用
		/// </summary>
		public Nullable<short> wz_yn { get; set; }
		/// <summary>
		/// vip客户编号
		/// </summary>
		public string vip_no { get; set; }
		/// <summary>
		/// 直属收入成本
		/// </summary>
		public Nullable<decimal> zhsr_cost { get; set; }
		/// <summary>
		/// 已提交客户管理组数量
		/// </summary>
		public Nullable<int> m_count { get; set; }
		/// <summary>
		/// 已审核客户管理组数量
		/// </summary>
		public Nullable<int> c_count { get; set; }
		/// <summary>
		/// 商检是否使用系统汇率
		/// </summary>
		public Nullable<short> wharf_rate_yn { get; set; }
		/// <summary>
		/// 申请信用额度日期
		/// </summary>
		public Nullable<DateTime> f_apply_dt { get; set; }
		/// <summary>
		/// 是否商检保费
		/// </summary>
		public Nullable<short> apply_cost_yn { get; set; }
	}
}
