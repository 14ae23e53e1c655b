-- 票据管理数据库：表结构和初始数据（SQLite，程序第一次启动时整个文件作为一个脚本执行）
-- 原为 Access 数据库：是/否字段用 INTEGER，-1 为真，0 为假；日期用 TEXT（程序按当前区域格式写入）；金额用 NUMERIC

-- 部门
CREATE TABLE NoteDepartment (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    department TEXT NOT NULL                    -- 部门名称
);

-- 用户
CREATE TABLE NoteUser (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    userName TEXT NOT NULL,                     -- 用户名（登录名）
    password TEXT NOT NULL,                     -- 登录密码
    departmentId INTEGER NOT NULL,              -- 所属部门 NoteDepartment.Id
    userRight INTEGER NOT NULL DEFAULT 0,       -- 权限：ERights 各标志之和
    PageSettings BLOB,                          -- 序列化的页面设置
    PrintSettings BLOB                          -- 序列化的打印机设置
);

-- 票据类型（类别）
CREATE TABLE NoteType (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    noteTypeName TEXT NOT NULL,                 -- 类别名称
    isExpenditureType INTEGER NOT NULL DEFAULT 0, -- 是否支出类
    isIncomeType INTEGER NOT NULL DEFAULT 0,    -- 是否收入类
    noteImg BLOB                                -- 票夹列表中票据的图标
);

-- 票夹
CREATE TABLE NotePurse (
    purseId INTEGER PRIMARY KEY AUTOINCREMENT,
    purseName TEXT NOT NULL,                    -- 票夹名称
    parentId INTEGER NOT NULL DEFAULT 0,        -- 父票夹，0 为顶层
    createDate TEXT,                            -- 创建日期
    isSystemPurse INTEGER NOT NULL DEFAULT 0,   -- 是否是系统票夹
    purseDesc TEXT,                             -- 票夹说明
    noteTypeId INTEGER NOT NULL                 -- 票据类型 NoteType.ID
);

-- 票据状态
CREATE TABLE NoteManageState (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    NoteState TEXT NOT NULL                     -- 状态名称
);

-- 票据登记
CREATE TABLE NoteManageList (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    purseID INTEGER,                            -- 所在票夹 NotePurse.purseId
    NoteNumber TEXT,                            -- 票据号码（预开票为 YKP+时间）
    NoteModel TEXT,                             -- 打印模板
    StateID INTEGER NOT NULL DEFAULT 0,         -- 状态 NoteManageState.ID
    IsPrint INTEGER NOT NULL DEFAULT 0,         -- 是否打印
    IsCancel INTEGER NOT NULL DEFAULT 0,        -- 是否作废
    RemarkDelete INTEGER NOT NULL DEFAULT 0,    -- 所在票夹已删除
    Currency TEXT,                              -- 币别名称
    PeriodDate INTEGER,                         -- 有效期（天）
    CreateDate TEXT,                            -- 购买日期
    RegistrantUser TEXT,                        -- 登记人
    PayPw TEXT,                                 -- 支付密码
    HangHao TEXT,                               -- 行号
    Money NUMERIC,                              -- 金额
    Limitation TEXT,                            -- 限额
    RemitDate TEXT,                             -- 出票日期
    Payee TEXT,                                 -- 收款人
    PayeeID INTEGER,                            -- 收款人ID
    PayeeAcct TEXT,                             -- 收款人账号
    PayeeBank TEXT,                             -- 收款人开户行
    Payer TEXT,                                 -- 付款人
    PayerID INTEGER,                            -- 付款人ID
    PayerAcct TEXT,                             -- 付款人账号
    PayerBank TEXT,                             -- 付款人开户行
    Purpose TEXT,                               -- 用途
    Remark TEXT,                                -- 备注
    ExportSheng TEXT,                           -- 汇出省
    ExportShi TEXT,                             -- 汇出市
    ImportSheng TEXT,                           -- 汇入省
    ImportShi TEXT,                             -- 汇入市
    Ordinary INTEGER NOT NULL DEFAULT 0,        -- 普通（电汇）
    Urgent INTEGER NOT NULL DEFAULT 0,          -- 加急（电汇）
    isImportOrExport INTEGER NOT NULL DEFAULT 0, -- 进账单：-1 收入，0 支出
    NCategory TEXT,                             -- 票据种类（进账单）
    NCount TEXT,                                -- 票据张数（进账单）
    NNumber TEXT,                               -- 票据号码（进账单）
    RemindDate INTEGER,                         -- 报销提醒（天后）
    UseDate TEXT,                               -- 领用日期
    UseUser TEXT,                               -- 领用人
    UseDepartment TEXT,                         -- 领用部门
    WriteOffMoney NUMERIC,                      -- 报销金额
    WriteOffDate TEXT,                          -- 报销日期
    WriteOffUser TEXT,                          -- 报销人
    WriteOffRemark TEXT,                        -- 报销人意见
    VerifyDate TEXT,                            -- 核销日期
    VerifyUser TEXT,                            -- 核销人
    VerifyRemark TEXT                           -- 核销人意见
);

-- 票据模板
CREATE TABLE ModelIndex (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ModelCategory TEXT,                         -- 模板所属类别
    ModelName TEXT NOT NULL,                    -- 模板名称（也是窗体标题、自定义类别的表名）
    ModelImage BLOB,                            -- 序列化的缩略图
    Model BLOB                                  -- 序列化的模板
);

-- 币别
CREATE TABLE Currency (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MoneyName TEXT NOT NULL,                    -- 币别名称
    MoneySymbol TEXT NOT NULL                   -- 币别符号
);

-- 自定义票据中控件名与显示名的对应关系
CREATE TABLE CNameRelationDName (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    NoteName TEXT,                              -- 票据名
    ControlName TEXT,                           -- 控件名
    DisplayName TEXT                            -- 显示名
);

-- 单位信息维护表：列名为“序号|标题”，序号定显示和Tab顺序，末尾带*的为必填且不可重复的列
-- 支票用途
CREATE TABLE [brivavio_支票用途] (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    [1|用途*] TEXT,
    [2|备注] TEXT
);

-- 出票单位信息（付款人）
CREATE TABLE [brivavio_出票单位信息] (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    [1|单位名称*] TEXT,
    [2|账号] TEXT,
    [3|开户银行] TEXT,
    [4|行号] TEXT,
    [5|备注] TEXT
);

-- 往来单位列表（收款人）
CREATE TABLE [brivavio_往来单位列表] (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    [1|单位名称*] TEXT,
    [2|账号] TEXT,
    [3|开户银行] TEXT,
    [4|联系人] TEXT,
    [5|联系电话] TEXT,
    [6|备注] TEXT
);

-- 初始数据
-- 部门和管理员（admin/admin，拥有全部权限：ERights 全部26个标志之和 2^26-1）
INSERT INTO NoteDepartment(Id,department) VALUES(1,'财务部');
INSERT INTO NoteUser(Id,userName,password,departmentId,userRight) VALUES(1,'admin','admin',1,67108863);

-- 四种内置票据类型（程序按名称识别，不按ID）
INSERT INTO NoteType(ID,noteTypeName,isExpenditureType,isIncomeType,noteImg) VALUES(1,'支票',-1,0,X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000284944415478DA63F84F2260A08B06B9A81344227A6A20C6F5D4D0B00507181A369016AC832CF10100025378DB7F9806E80000000049454E44AE426082');
INSERT INTO NoteType(ID,noteTypeName,isExpenditureType,isIncomeType,noteImg) VALUES(2,'电汇凭证',-1,0,X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000284944415478DA63F84F2260A08B06B9693644227A6A20C6F5D4D0B00507181A369016AC832CF101004CD8639BFFD067190000000049454E44AE426082');
INSERT INTO NoteType(ID,noteTypeName,isExpenditureType,isIncomeType,noteImg) VALUES(3,'进账单',-1,-1,X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000284944415478DA63F84F2260A08B8667152244227A6A20C6F5D4D0B00507181A369016AC832CF101006FEC8623BC8F38B00000000049454E44AE426082');
INSERT INTO NoteType(ID,noteTypeName,isExpenditureType,isIncomeType,noteImg) VALUES(4,'贷记凭证',-1,0,X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000284944415478DA63F84F2260A08B8626A35544227A6A20C6F5D4D0B00507181A369016AC832CF10100F6CE80D3E0F5BED10000000049454E44AE426082');

-- 内置类别的预开票票夹（同 AddCategory.AddCategoryTempPurse 为新类别建的票夹）
INSERT INTO NotePurse(purseId,purseName,parentId,createDate,isSystemPurse,purseDesc,noteTypeId) VALUES(1,'YKP-支票',0,'2024-01-01 00:00:00',-1,'此票夹为【支票】预开票票夹！',1);
INSERT INTO NotePurse(purseId,purseName,parentId,createDate,isSystemPurse,purseDesc,noteTypeId) VALUES(2,'YKP-电汇凭证',0,'2024-01-01 00:00:00',-1,'此票夹为【电汇凭证】预开票票夹！',2);
INSERT INTO NotePurse(purseId,purseName,parentId,createDate,isSystemPurse,purseDesc,noteTypeId) VALUES(3,'YKP-进账单',0,'2024-01-01 00:00:00',-1,'此票夹为【进账单】预开票票夹！',3);
INSERT INTO NotePurse(purseId,purseName,parentId,createDate,isSystemPurse,purseDesc,noteTypeId) VALUES(4,'YKP-贷记凭证',0,'2024-01-01 00:00:00',-1,'此票夹为【贷记凭证】预开票票夹！',4);

-- 票据状态：0 登记的空白票据；1 打印或预开票记录的票据；2 领用；3 报销；4 核销
INSERT INTO NoteManageState(ID,NoteState) VALUES(0,'未使用');
INSERT INTO NoteManageState(ID,NoteState) VALUES(1,'已开票');
INSERT INTO NoteManageState(ID,NoteState) VALUES(2,'已领用');
INSERT INTO NoteManageState(ID,NoteState) VALUES(3,'已报销');
INSERT INTO NoteManageState(ID,NoteState) VALUES(4,'已核销');

-- 币别
INSERT INTO Currency(ID,MoneyName,MoneySymbol) VALUES(1,'人民币','¥');
INSERT INTO Currency(ID,MoneyName,MoneySymbol) VALUES(2,'美元','$');
