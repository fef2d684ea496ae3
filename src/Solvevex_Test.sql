-- Solvevex_Test: the tables that JALDERO.Entity.DB reads or writes.

CREATE TABLE t_base_department (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    parent_id uniqueidentifier,
    name nvarchar(100),
    long_name nvarchar(100),
    help_code nvarchar(100),
    manager uniqueidentifier,
    organize int,
    status nvarchar(100),
    level_no int,
    path nvarchar(100),
    sort int,
    effect_date datetime,
    expire_date datetime,
    is_out_department int,
    is_virtual_department int,
    dept_type int,
    description nvarchar(100),
    email nvarchar(100),
    url nvarchar(100),
    office_address nvarchar(100),
    phone nvarchar(100),
    post_code nvarchar(100),
    fax nvarchar(100),
    add_user uniqueidentifier,
    add_time datetime
)

CREATE TABLE t_base_employee (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    name nvarchar(100),
    first_name nvarchar(100),
    pinyin nvarchar(100),
    code nvarchar(100),
    idcard_no nvarchar(100),
    passport_no nvarchar(100),
    gender nvarchar(100),
    brith_date datetime,
    nation nvarchar(100),
    mobile_no nvarchar(100),
    phone_no nvarchar(100),
    type nvarchar(100),
    doc_no nvarchar(100),
    dept_id uniqueidentifier,
    duty_id uniqueidentifier,
    frist_join_date datetime,
    status int,
    add_user uniqueidentifier,
    add_time datetime,
    join_job_date datetime,
    leave_time datetime,
    regularworker_time datetime,
    retire_time datetime,
    technology_id nvarchar(100),
    employee_photo nvarchar(100)
)

CREATE TABLE t_goods_elements (
    id int IDENTITY(1,1) NOT NULL,
    goods_no nvarchar(100),
    znamec nvarchar(100),
    sort int,
    need_yn smallint,
    ver_ts int
)

CREATE TABLE t_mains (
    id int IDENTITY(1,1) NOT NULL,
    port_no nvarchar(100),
    transmode_no nvarchar(100),
    trade_no nvarchar(100),
    entry_type nvarchar(100),
    shipper_no nvarchar(100),
    imposemode_no nvarchar(100),
    remitmode_no nvarchar(100),
    start_country_no nvarchar(100),
    loadport_no nvarchar(100),
    loadport_dt datetime,
    end_country_no nvarchar(100),
    bargainmode_no nvarchar(100),
    pack_no nvarchar(100),
    freightmode_no nvarchar(100),
    freight_currency_no nvarchar(100),
    subscribemode_no nvarchar(100),
    subscribe_currency_no nvarchar(100),
    incidentalmode_no nvarchar(100),
    incidental_currency_no nvarchar(100),
    trans nvarchar(100)
)

CREATE TABLE t_details (
    id int IDENTITY(1,1) NOT NULL,
    num_no int,
    container_type_no nvarchar(100),
    t_main_id int,
    container_no nvarchar(100),
    fee_type nvarchar(100),
    fee_yn smallint,
    seal_no nvarchar(100),
    apply_cost decimal(18,2),
    scan_cost decimal(18,2),
    check_yn smallint,
    check_cost decimal(18,2),
    check_id int,
    check_dt datetime,
    check01_yn smallint,
    check01_cost decimal(18,2),
    check01_id int,
    check01_dt datetime,
    wharf_cost decimal(18,2),
    wharf_id int,
    wharf_yn smallint,
    wharf_dt datetime,
    audit_yn int,
    audit_id int,
    audit_dt datetime,
    protect_cost decimal(18,2),
    protect_dt datetime,
    protect_id int,
    protect_yn smallint,
    audit2_yn int,
    audit2_id int,
    audit2_dt datetime,
    fc_yn smallint,
    fc_dt datetime,
    fc_cost decimal(18,2),
    pt_yn int,
    hgtz_dt datetime,
    sjtz_dt datetime,
    hgdc_dt datetime,
    gjdc_dt datetime,
    hgwz nvarchar(100),
    gjwz nvarchar(100),
    hgwc_dt datetime,
    sanitate_yn smallint,
    order_no nvarchar(100),
    hgcy_name nvarchar(100)
)

CREATE TABLE t_goods_details (
    id int IDENTITY(1,1) NOT NULL,
    t_main_id int,
    num_no int,
    item_no nvarchar(100),
    goods_no nvarchar(100),
    goods_name nvarchar(100),
    goods_brand nvarchar(100),
    goods_spec nvarchar(100),
    ver_no nvarchar(100),
    amount decimal(18,2),
    unit_no nvarchar(100),
    unit_name nvarchar(100),
    amount02 decimal(18,2),
    unit02_no nvarchar(100),
    unit02_name nvarchar(100),
    amount03 decimal(18,2),
    unit03_no nvarchar(100),
    unit03_name nvarchar(100),
    country_no nvarchar(100),
    country_name nvarchar(100),
    sum decimal(18,2),
    price decimal(18,2),
    currency_no nvarchar(100),
    currency_name nvarchar(100),
    impose_no nvarchar(100),
    impose_name nvarchar(100)
)

CREATE TABLE t_main_docs (
    uuid nvarchar(50) NOT NULL PRIMARY KEY,
    t_main_id int,
    note nvarchar(100),
    url nvarchar(100),
    doctype nvarchar(100),
    created_dt datetime,
    data varbinary(max)
)

CREATE TABLE t_main_errors (
    id int IDENTITY(1,1) NOT NULL,
    t_main_id int,
    error_type_no nvarchar(100),
    message nvarchar(100),
    result nvarchar(100),
    created_by int,
    created_dt datetime
)

CREATE TABLE t_check_statuses (
    id int IDENTITY(1,1) NOT NULL,
    t_main_id int,
    check_yn smallint,
    customs_package int,
    customs_goods int,
    customs_result int,
    customs_note nvarchar(100),
    customs_t_dt datetime,
    customs_b_dt datetime,
    customs_e_dt datetime,
    check01_yn smallint,
    check_id int,
    commodity_mark int,
    commodity_dt int,
    commodity_goods int,
    ippc int,
    commodity_bat int,
    commodity_regist int,
    registation_woodiness int,
    pest int,
    commodity_result int,
    commodity_note nvarchar(100),
    commodity_elapsed decimal(18,2),
    commodity_b_dt datetime,
    commodity_e_dt datetime,
    check01_id int,
    customs_type int
)

CREATE TABLE t_new_costs (
    id int IDENTITY(1,1) NOT NULL,
    t_main_id int,
    category_cd nvarchar(100),
    container_type_no nvarchar(100),
    fee_item nvarchar(100),
    fee_cd nvarchar(100),
    fee_name nvarchar(100),
    t_arp_id int,
    t_receipt_id int,
    sort int,
    num_no int,
    target_id int,
    target_name nvarchar(100),
    cost decimal(18,2),
    actual_cost decimal(18,2),
    fee_yn smallint,
    z_t_arp_id int,
    z_t_receipt_id int,
    z_target_id int,
    z_target_name nvarchar(100),
    z_cost decimal(18,2),
    z_actual_cost decimal(18,2),
    z_fee_yn smallint,
    bus_id int
)

CREATE TABLE t_accompany_details (
    id int IDENTITY(1,1) NOT NULL,
    t_main_id int,
    control_no nvarchar(100),
    accompany_no nvarchar(100),
    eport_yn smallint
)

CREATE TABLE logics (
    id int NOT NULL PRIMARY KEY
)

CREATE TABLE t_base_codes (
    zid int IDENTITY(1,1) NOT NULL,
    zclass_id int,
    zucode nvarchar(100),
    znamec nvarchar(100),
    zsequence int,
    ztype nvarchar(100),
    znamee nvarchar(100),
    zucode_p nvarchar(100)
)

CREATE TABLE t_mins_id (
    id int IDENTITY(1,1) NOT NULL
)

CREATE TABLE t_base_objs (
    id int NOT NULL PRIMARY KEY,
    zclass_id int,
    org_id nvarchar(100),
    zusort nvarchar(100),
    zucode nvarchar(100),
    znamec nvarchar(100),
    [short] nvarchar(100),
    tel nvarchar(100),
    fax nvarchar(100),
    address nvarchar(100),
    linkman nvarchar(100),
    linkman_tel nvarchar(100),
    linkman_fax nvarchar(100),
    created_by uniqueidentifier,
    created_dt datetime,
    stop_yn smallint,
    platform nvarchar(100),
    mai_name nvarchar(100),
    mai_address nvarchar(100)
)

CREATE TABLE t_base_customers (
    id int NOT NULL PRIMARY KEY,
    protocol_no nvarchar(100),
    cooperate_dt datetime,
    protocol_exp_dt datetime,
    obj_class_cd nvarchar(100),
    hs_no nvarchar(100),
    license_no nvarchar(100),
    legal_man nvarchar(100),
    regcapital nvarchar(100),
    address1 nvarchar(100),
    website nvarchar(100),
    badrecord nvarchar(100),
    apply_num int,
    amount decimal(18,2),
    trade_no nvarchar(100),
    brand nvarchar(100),
    port_desc nvarchar(100),
    brand_impower nvarchar(100),
    product_no nvarchar(100),
    credit_no nvarchar(100),
    info_no nvarchar(100),
    info_by_name nvarchar(100),
    service_no nvarchar(100),
    trace_by uniqueidentifier,
    discuss_cd nvarchar(100),
    discuss_dt datetime,
    discuss_by_name nvarchar(100),
    protocol_audit_name nvarchar(100),
    sign_name nvarchar(100),
    arp_by uniqueidentifier,
    saved_by uniqueidentifier,
    tax_no nvarchar(100),
    invoice_format_no nvarchar(100),
    note nvarchar(100),
    audit_by uniqueidentifier,
    audit_dt datetime,
    password nvarchar(100),
    net_yn int,
    verify_yn smallint,
    fuhui_yn smallint,
    kfzy_by uniqueidentifier,
    email nvarchar(100),
    kh_note nvarchar(100),
    wz_yn smallint,
    vip_no nvarchar(100),
    zhsr_cost decimal(18,2),
    m_count int,
    c_count int,
    wharf_rate_yn smallint,
    f_apply_dt datetime,
    apply_cost_yn smallint
)

CREATE TABLE t_main_exts (
    t_main_id int NOT NULL PRIMARY KEY,
    inspect_no nvarchar(100),
    bgxg_by int,
    bgxg_dt datetime,
    jkhd_gc_by int,
    custom_no nvarchar(100),
    qp_dt datetime,
    nofix_yn smallint,
    error_count int,
    verify_yn smallint,
    bgd_id int,
    sfdj_no nvarchar(100),
    jkhd_by int,
    parent_id int,
    rel_apply_no nvarchar(100),
    rel_records_no nvarchar(100),
    wz_yn smallint,
    zxc_yn smallint,
    lihuo_yn smallint,
    lihuo_check_yn smallint,
    kd_no nvarchar(100),
    jsy_by int,
    apply_port_no nvarchar(100),
    kou_status nvarchar(100),
    sfxt_yn smallint,
    did_yn smallint,
    chay_yn smallint,
    jieguan_dt datetime,
    hzzs_yn smallint,
    bcd_yn smallint,
    qb_yn smallint,
    hgcyzl_dt datetime,
    hgdc_dt datetime,
    hgcy_name nvarchar(100),
    hgcw_name nvarchar(100)
)

CREATE TABLE t_base_companies (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    org_id nvarchar(100),
    zucode nvarchar(100),
    ste_no nvarchar(100),
    znamec nvarchar(100),
    num_no int,
    [short] nvarchar(100),
    customer_cate nvarchar(100),
    com_iden nvarchar(100),
    exp_dt datetime,
    tgexp_dt datetime,
    ientry_type nvarchar(100),
    oentry_type nvarchar(100),
    zx_yn int,
    stop_yn int,
    last_apply_dt datetime,
    last_customer_name nvarchar(100),
    pin_main_yn int,
    address nvarchar(100)
)

CREATE TABLE t_base_custom_codes (
    zid int NOT NULL PRIMARY KEY,
    zclass_id int,
    zucode nvarchar(100),
    znamec nvarchar(100),
    zsequence int,
    ztype nvarchar(100),
    accom_no nvarchar(100),
    transmode_no nvarchar(100)
)

CREATE TABLE t_base_dictionary_detail (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    dictionary_id uniqueidentifier,
    name nvarchar(100),
    value nvarchar(100),
    description nvarchar(100),
    sort smallint,
    add_user uniqueidentifier,
    add_time datetime
)

CREATE TABLE t_base_fees (
    id int NOT NULL PRIMARY KEY,
    org_id nvarchar(100),
    fee_type_id int,
    category_cd nvarchar(100),
    cd nvarchar(100),
    name nvarchar(100),
    fee_obj_class_cd nvarchar(100),
    fee_obj_field nvarchar(100),
    fee_obj_name_field nvarchar(100),
    fee_relate_cd nvarchar(100),
    num_no int,
    stop_yn smallint,
    ports_no nvarchar(100),
    fee_types nvarchar(100),
    z_fee_obj_class_cd nvarchar(100),
    z_fee_obj_field nvarchar(100),
    z_fee_obj_name_field nvarchar(100),
    cw_category_no nvarchar(100),
    rpt_category_no nvarchar(100)
)

CREATE TABLE t_base_declare_groups (
    id int NOT NULL PRIMARY KEY,
    org_id nvarchar(100),
    name nvarchar(100),
    vch_describe nvarchar(100),
    ch_store int,
    customer_id int,
    shipper_no nvarchar(100),
    zx_yn int,
    entry_type nvarchar(100),
    jk_zx_yn int,
    jk_entry_type nvarchar(100),
    stop_yn smallint,
    zucode nvarchar(100),
    qpserver nvarchar(100)
)

CREATE TABLE t_quotes (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    org_id nvarchar(100),
    customer_id int,
    customer_name nvarchar(100),
    customer_short nvarchar(100),
    quote_no nvarchar(100),
    quote_nos nvarchar(100),
    quote_dt datetime,
    quote_by uniqueidentifier,
    quote_name nvarchar(100),
    created_dt datetime,
    created_by uniqueidentifier,
    sign_dt datetime,
    note nvarchar(100),
    f_apply_dt datetime
)

CREATE TABLE t_quote_details (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    quote_id uniqueidentifier,
    port_type_no nvarchar(100),
    declare_id int,
    fee_type_id int,
    item_name nvarchar(100),
    item_criterion nvarchar(100),
    sort int
)

CREATE TABLE t_quote_templetes (
    id int NOT NULL PRIMARY KEY,
    org_id nvarchar(100),
    port_type_no nvarchar(100),
    declare_id int,
    item_name nvarchar(100),
    item_criterion nvarchar(100),
    sort int
)

CREATE TABLE t_base_positions (
    id uniqueidentifier NOT NULL PRIMARY KEY,
    org_id nvarchar(100),
    zucode nvarchar(100)
)

CREATE TABLE t_base_customer_fees (
    id int IDENTITY(1,1) NOT NULL,
    t_base_customer_id int,
    org_id nvarchar(100),
    fee_type_id int,
    apply_port_no nvarchar(100),
    declare_id uniqueidentifier,
    drawback_no int,
    trade_no nvarchar(100),
    container_type_no nvarchar(100),
    fee_cd nvarchar(100),
    sanitate_yn smallint,
    stop_yn smallint
)

CREATE TABLE t_base_linkmen (
    id int IDENTITY(1,1) NOT NULL,
    customer_id int,
    apply_port_no nvarchar(100)
)

CREATE TABLE t_base_customer_declares (
    id int IDENTITY(1,1) NOT NULL,
    customer_id int,
    apply_port_no nvarchar(100),
    declare_group_id int,
    balance_by uniqueidentifier,
    charge_by uniqueidentifier,
    trace_man_id uniqueidentifier
)

CREATE TABLE t_customer_desires (
    id int IDENTITY(1,1) NOT NULL,
    customer_id int,
    apply_port_no nvarchar(100)
)
