/*
 * Defines three plain data classes for fee items, business objects and inventory codes, each
 * storing every column in a private backing field behind a get/set property with no validation,
 * conversion or side effects. Unlike the Guid-keyed classes beside them, all three use an int id,
 * and org_id is a string. t_base_fees links to a type table through fee_type_id and t_base_objs
 * through zclass_id, and both keep stop_yn as a nullable short. t_base_stcodes keeps rates and
 * units as strings, so any arithmetic must parse them first.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace JALDERO.Entity.DB     
{
    /// <summary>
    /// 费用
    /// </summary>
    public class t_base_fees
    {
        /// <summary>
        /// Non-nullable int, so an unsaved instance reports 0 rather than null.
        /// </summary>
        private int _id;
        /// <summary>
        /// ID
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Organisation id is stored as a string here, not a Guid, so it is compared as text.
        /// </summary>
        private string _org_id;
        /// <summary>
        /// 组织ID
        /// </summary>
        public string org_id
        {
            get { return _org_id; }
            set { _org_id = value; }
        }
        /// <summary>
        /// Nullable int reference to a fee type row; null means no type is linked.
        /// </summary>
        private int? _fee_type_id;
        /// <summary>
        /// 费用类别 (类型表ID)
        /// </summary>
        public int? fee_type_id
        {
            get { return _fee_type_id; }
            set { _fee_type_id = value; }
        }
        /// <summary>
        /// category_cd and cd are free strings; no uniqueness or format rule is applied in this
        /// class.
        /// </summary>
        private string _category_cd;
        /// <summary>
        /// 费用分类
        /// </summary>
        public string category_cd
        {
            get { return _category_cd; }
            set { _category_cd = value; }
        }
        private string _cd;
        /// <summary>
        /// 费用编码
        /// </summary>
        public string cd
        {
            get { return _cd; }
            set { _cd = value; }
        }
        private string _name;
        /// <summary>
        /// 费用名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// The three fee_obj fields are independent strings; nothing here checks that fee_obj_field
        /// and fee_obj_name_field agree with fee_obj_class_cd.
        /// </summary>
        private string _fee_obj_class_cd;
        /// <summary>
        /// 适用组织类型
        /// </summary>
        public string fee_obj_class_cd
        {
            get { return _fee_obj_class_cd; }
            set { _fee_obj_class_cd = value; }
        }
        private string _fee_obj_field;
        /// <summary>
        /// 适用费用主体
        /// </summary>
        public string fee_obj_field
        {
            get { return _fee_obj_field; }
            set { _fee_obj_field = value; }
        }
        private string _fee_obj_name_field;
        /// <summary>
        /// 适用费用主体内容
        /// </summary>
        public string fee_obj_name_field
        {
            get { return _fee_obj_name_field; }
            set { _fee_obj_name_field = value; }
        }
        private string _fee_relate_cd;
        /// <summary>
        /// 关联费用
        /// </summary>
        public string fee_relate_cd
        {
            get { return _fee_relate_cd; }
            set { _fee_relate_cd = value; }
        }
        /// <summary>
        /// Nullable int with no range check; the setter accepts negative values and null alike.
        /// </summary>
        private int? _num_no;
        /// <summary>
        /// 必填项数
        /// </summary>
        public int? num_no
        {
            get { return _num_no; }
            set { _num_no = value; }
        }
        /// <summary>
        /// A nullable short rather than a bool, so it can hold null or any short value, not just
        /// two states; callers must agree on which values mean stopped.
        /// </summary>
        private short? _stop_yn;
        /// <summary>
        /// 记录状态
        /// </summary>
        public short? stop_yn
        {
            get { return _stop_yn; }
            set { _stop_yn = value; }
        }
        private string _ports_no;
        /// <summary>
        /// 平台
        /// </summary>
        public string ports_no
        {
            get { return _ports_no; }
            set { _ports_no = value; }
        }
        private string _fee_types;
        /// <summary>
        /// 费用属性
        /// </summary>
        public string fee_types
        {
            get { return _fee_types; }
            set { _fee_types = value; }
        }
        /// <summary>
        /// The z_ fields parallel the fee_obj_ trio for the object subject side, with the same
        /// string types and no cross-check between them.
        /// </summary>
        private string _z_fee_obj_class_cd;
        /// <summary>
        /// 对象科目组织分类
        /// </summary>
        public string z_fee_obj_class_cd
        {
            get { return _z_fee_obj_class_cd; }
            set { _z_fee_obj_class_cd = value; }
        }
        private string _z_fee_obj_field;
        /// <summary>
        /// 对象科目主体
        /// </summary>
        public string z_fee_obj_field
        {
            get { return _z_fee_obj_field; }
            set { _z_fee_obj_field = value; }
        }
        private string _z_fee_obj_name_field;
        /// <summary>
        /// 对象科目主体内容
        /// </summary>
        public string z_fee_obj_name_field
        {
            get { return _z_fee_obj_name_field; }
            set { _z_fee_obj_name_field = value; }
        }
        /// <summary>
        /// The conditional requirement in these comments is not enforced here: both setters accept
        /// null or empty whatever the other fields hold, so any such check lies outside this class.
        /// </summary>
        private string _cw_category_no;
        /// <summary>
        /// 财务类别编码  (第二截种没有科目编码的时候，该字段为必填项)
        /// </summary>
        public string cw_category_no
        {
            get { return _cw_category_no; }
            set { _cw_category_no = value; }
        }
        private string _rpt_category_no;
        /// <summary>
        /// 统计类别编码(第二截种没有科目编码的时候，该字段为必填项)
        /// </summary>
        public string rpt_category_no
        {
            get { return _rpt_category_no; }
            set { _rpt_category_no = value; }
        }
    }

    /// <summary>
    /// 对象
    /// </summary>
    public class t_base_objs
    {
        /// <summary>
        /// Integer key, as in t_base_fees, so objects and fees share one key type but not the Guid
        /// ids used by the employee and duty classes.
        /// </summary>
        private int _id;
        /// <summary>
        /// ID
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Nullable int pointing at a type table row, like fee_type_id in t_base_fees.
        /// </summary>
        private int? _zclass_id;
        /// <summary>
        /// 对象分类（关联类型表 对象）
        /// </summary>
        public int? zclass_id
        {
            get { return _zclass_id; }
            set { _zclass_id = value; }
        }
        private string _org_id;
        /// <summary>
        /// 组织ID
        /// </summary>
        public string org_id
        {
            get { return _org_id; }
            set { _org_id = value; }
        }
        private string _zusort;
        /// <summary>
        /// 所属系统
        /// </summary>
        public string zusort
        {
            get { return _zusort; }
            set { _zusort = value; }
        }
        private string _zucode;
        /// <summary>
        /// 对象编码
        /// </summary>
        public string zucode
        {
            get { return _zucode; }
            set { _zucode = value; }
        }
        private string _znamec;
        /// <summary>
        /// 对象名称
        /// </summary>
        public string znamec
        {
            get { return _znamec; }
            set { _znamec = value; }
        }
        private string _short;
        /// <summary>
        /// 简称
        /// </summary>
        public string @short
        {
            get { return _short; }
            set { _short = value; }
        }
        /// <summary>
        /// Contact numbers, fax fields included, are plain strings, so formatting characters and
        /// leading zeros are kept as entered.
        /// </summary>
        private string _tel;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string tel
        {
            get { return _tel; }
            set { _tel = value; }
        }
        private string _fax;
        /// <summary>
        /// 传真
        /// </summary>
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        private string _address;
        /// <summary>
        /// 地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _linkman;
        /// <summary>
        /// 联系人
        /// </summary>
        public string linkman
        {
            get { return _linkman; }
            set { _linkman = value; }
        }
        private string _linkman_tel;
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string linkman_tel
        {
            get { return _linkman_tel; }
            set { _linkman_tel = value; }
        }
        private string _linkman_fax;
        /// <summary>
        /// 联系人传真
        /// </summary>
        public string linkman_fax
        {
            get { return _linkman_fax; }
            set { _linkman_fax = value; }
        }
        /// <summary>
        /// Creator and creation time are named created_by and created_dt here, unlike add_user and
        /// add_time in the Guid-keyed classes; the creator is still a nullable Guid.
        /// </summary>
        private Guid? _created_by;
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid? created_by
        {
            get { return _created_by; }
            set { _created_by = value; }
        }
        private DateTime? _created_dt;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? created_dt
        {
            get { return _created_dt; }
            set { _created_dt = value; }
        }
        /// <summary>
        /// Same nullable short flag as stop_yn in t_base_fees.
        /// </summary>
        private short? _stop_yn;
        /// <summary>
        /// 停止标志
        /// </summary>
        public short? stop_yn
        {
            get { return _stop_yn; }
            set { _stop_yn = value; }
        }
        /// <summary>
        /// platform is a string here, while t_base_fees names its platform field ports_no; code
        /// reading both must use each class's own name.
        /// </summary>
        private string _platform;
        /// <summary>
        ///平台 
        /// </summary>
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        /// <summary>
        /// mai_name and mai_address are free-text strings with no length or content check.
        /// </summary>
        private string _mai_name;
        /// <summary>
        /// 经营范围
        /// </summary>
        public string mai_name
        {
            get { return _mai_name; }
            set { _mai_name = value; }
        }
        private string _mai_address;
        /// <summary>
        /// 其他维护
        /// </summary>
        public string mai_address
        {
            get { return _mai_address; }
            set { _mai_address = value; }
        }
    }

    /// <summary>
    /// 存货表
    /// </summary>
    public class t_base_stcodes
    {
        /// <summary>
        /// Integer key like the other two classes here; the row is identified by id while code_ts
        /// holds the business code, which nothing here keeps unique.
        /// </summary>
        private int _id;
        /// <summary>
        /// ID
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _code_ts;
        /// <summary>
        /// 存货编码
        /// </summary>
        public string code_ts
        {
            get { return _code_ts; }
            set { _code_ts = value; }
        }
        private string _g_name;
        /// <summary>
        /// 存货名称
        /// </summary>
        public string g_name
        {
            get { return _g_name; }
            set { _g_name = value; }
        }
        /// <summary>
        /// Control marker held as an uninterpreted string.
        /// </summary>
        private string _control;
        /// <summary>
        /// 控制标记
        /// </summary>
        public string control
        {
            get { return _control; }
            set { _control = value; }
        }
        /// <summary>
        /// unit_no and sunit_no are independent strings; this class stores no conversion factor
        /// between the main and sales units.
        /// </summary>
        private string _unit_no;
        /// <summary>
        /// 主计量单位
        /// </summary>
        public string unit_no
        {
            get { return _unit_no; }
            set { _unit_no = value; }
        }
        private string _sunit_no;
        /// <summary>
        /// 销售单位
        /// </summary>
        public string sunit_no
        {
            get { return _sunit_no; }
            set { _sunit_no = value; }
        }
        /// <summary>
        /// Discount rates are strings, so comparing them as text misorders values: "9" sorts after
        /// "10"; parse them to numbers before checking low_rate against high_rate.
        /// </summary>
        private string _low_rate;
        /// <summary>
        /// 最低折扣率
        /// </summary>
        public string low_rate
        {
            get { return _low_rate; }
            set { _low_rate = value; }
        }
        private string _high_rate;
        /// <summary>
        /// 最高折扣率
        /// </summary>
        public string high_rate
        {
            get { return _high_rate; }
            set { _high_rate = value; }
        }
        /// <summary>
        /// tax_type and tax_rate are strings as well; the rate is kept exactly as written and must
        /// be parsed before use in calculations.
        /// </summary>
        private string _tax_type;
        /// <summary>
        /// 增值税类型
        /// </summary>
        public string tax_type
        {
            get { return _tax_type; }
            set { _tax_type = value; }
        }
        private string _tax_rate;
        /// <summary>
        /// 增值税率
        /// </summary>
        public string tax_rate
        {
            get { return _tax_rate; }
            set { _tax_rate = value; }
        }
        /// <summary>
        /// Free text with no length limit in this class.
        /// </summary>
        private string _note_s;
        /// <summary>
        /// 备注
        /// </summary>
        public string note_s
        {
            get { return _note_s; }
            set { _note_s = value; }
        }
    }
}
