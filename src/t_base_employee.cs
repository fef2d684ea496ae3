/*
 * Models one employee record as a plain data object: every column has a private backing field and
 * a get/set property that passes the value through untouched. Identity documents, contact numbers
 * and several dates are held separately. Other records are referenced in two ways: dept_id and
 * duty_id as nullable Guids, type and technology_id as strings. The dates are nullable and are
 * never compared with each other or tied to status here, so keeping them consistent is left to
 * callers.
 */
using System;

namespace JALDERO.Entity.DB {
    /// <summary>
    /// 员工能表
    /// </summary>
    public class t_base_employee {
        /// <summary>
        /// Non-nullable, so a freshly constructed employee holds the Guid type's default value
        /// until a caller assigns an id.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// ID
        /// </summary>
        public Guid id {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        /// <summary>
        /// 员工名称
        /// </summary>
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// first_name and pinyin are plain strings set independently of name; nothing in this class
        /// derives them, so changing name leaves both unchanged.
        /// </summary>
        private string _first_name;
        /// <summary>
        /// 首字名称
        /// </summary>
        public string first_name {
            get { return _first_name; }
            set { _first_name = value; }
        }
        private string _pinyin;
        /// <summary>
        /// 员工拼音
        /// </summary>
        public string pinyin {
            get { return _pinyin; }
            set { _pinyin = value; }
        }
       
        private string _code;
        /// <summary>
        /// 员工编码
        /// </summary>
        public string code {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Document numbers are kept as strings, which preserves leading zeros and letters; no
        /// format or length check is applied.
        /// </summary>
        private string _idcard_no;
        /// <summary>
        /// 身份ID
        /// </summary>
        public string idcard_no {
            get { return _idcard_no; }
            set { _idcard_no = value; }
        }
        private string _passport_no;
        /// <summary>
        /// 护照ID
        /// </summary>
        public string passport_no {
            get { return _passport_no; }
            set { _passport_no = value; }
        }
        /// <summary>
        /// Free text; nothing restricts gender to a fixed set of codes.
        /// </summary>
        private string _gender;
        /// <summary>
        /// 性别
        /// </summary>
        public string gender {
            get { return _gender; }
            set { _gender = value; }
        }
        private DateTime? _brith_date;
        /// <summary>
        /// 出生年月
        /// </summary>
        public DateTime? brith_date {
            get { return _brith_date; }
            set { _brith_date = value; }
        }
        private string _nation;
        /// <summary>
        /// 国籍
        /// </summary>
        public string nation {
            get { return _nation; }
            set { _nation = value; }
        }
        private string _mobile_no;
        /// <summary>
        /// 手机
        /// </summary>
        public string mobile_no {
            get { return _mobile_no; }
            set { _mobile_no = value; }
        }
        private string _phone_no;
        /// <summary>
        /// 电话
        /// </summary>
        public string phone_no {
            get { return _phone_no; }
            set { _phone_no = value; }
        }
        /// <summary>
        /// Held as a string, while a dictionary detail's id is a Guid, so comparing the two
        /// requires parsing this value or formatting the Guid.
        /// </summary>
        private string _type;
        /// <summary>
        /// 员工分类（职务等级字典细表ID）
        /// </summary>
        public string type {
            get { return _type; }
            set { _type = value; }
        }
        private string _doc_no;
        /// <summary>
        /// 员工档案号
        /// </summary>
        public string doc_no {
            get { return _doc_no; }
            set { _doc_no = value; }
        }
        /// <summary>
        /// dept_id and duty_id are nullable, so an employee may exist with no department or post;
        /// duty_id has the same Guid type as t_base_duty.id.
        /// </summary>
        private Guid? _dept_id;
        /// <summary>
        /// 部门
        /// </summary>
        public Guid? dept_id {
            get { return _dept_id; }
            set { _dept_id = value; }
        }
        private Guid? _duty_id;
        /// <summary>
        /// 职位
        /// </summary>
        public Guid? duty_id {
            get { return _duty_id; }
            set { _duty_id = value; }
        }
        private DateTime? _frist_join_date;
        /// <summary>
        /// 首次入职时间
        /// </summary>
        public DateTime? frist_join_date {
            get { return _frist_join_date; }
            set { _frist_join_date = value; }
        }
        /// <summary>
        /// Nullable int with no range check: the setter accepts null, the three listed codes or any
        /// other integer, so readers should handle unknown values.
        /// </summary>
        private int? _status;
        /// <summary>
        /// 状态(1-在职,2-离职,3-退休)
        /// </summary>
        public int? status {
            get { return _status; }
            set { _status = value; }
        }
        private Guid? _add_user;
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid? add_user {
            get { return _add_user; }
            set { _add_user = value; }
        }
        private DateTime? _add_time;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? add_time {
            get { return _add_time; }
            set { _add_time = value; }
        }
        /// <summary>
        /// Kept separately from frist_join_date; the two are never compared or synchronised here.
        /// </summary>
        private DateTime? _join_job_date;
        /// <summary>
        /// 入职时间
        /// </summary>
        public DateTime? join_job_date {
            get { return _join_job_date; }
            set { _join_job_date = value; }
        }
        private DateTime? _leave_time;
        /// <summary>
        /// 离职时间
        /// </summary>
        public DateTime? leave_time {
            get { return _leave_time; }
            set { _leave_time = value; }
        }
        private DateTime? _regularworker_time;
        /// <summary>
        /// 转正时间
        /// </summary>
        public DateTime? regularworker_time {
            get { return _regularworker_time; }
            set { _regularworker_time = value; }
        }
        private DateTime? _retire_time;
        /// <summary>
        /// 退休时间
        /// </summary>
        public DateTime? retire_time {
            get { return _retire_time; }
            set { _retire_time = value; }
        }
        /// <summary>
        /// Same string-versus-Guid situation as type: parse before matching it to a dictionary
        /// detail id.
        /// </summary>
        private string _technology_id;
        /// <summary>
        /// 职称(职务级别字典细表ID)
        /// </summary>
        public string technology_id {
            get { return _technology_id; }
            set { _technology_id = value; }
        }
        /// <summary>
        /// The class only stores this string and never reads or checks what it refers to.
        /// </summary>
        private string _employee_photo;
        /// <summary>
        /// 人员照片
        /// </summary>
        public string employee_photo {
            get { return _employee_photo; }
            set { _employee_photo = value; }
        }
    }
}
