-- The local database (Config.getDBPath(true)): LocalDataManage.OpenDataFile runs this once, in one
-- transaction, when the file does not exist yet. It holds the tables and columns that CRMManage
-- and LocalDataManage read and write. Times are DATETIME where the code binds a DateTime and
-- INTEGER where it binds DateTime ticks.

-- CRMManage: customers and their details, synced from the server (ticks is the sync mark).
CREATE TABLE t_basicinfo (
    id INTEGER PRIMARY KEY,
    uid TEXT,
    remarkname TEXT,
    nickname TEXT,
    wxnum TEXT,
    wxowner TEXT,
    owneruin TEXT,
    sex INTEGER,
    age TEXT,
    birthday DATETIME,
    married TEXT,
    address TEXT,
    job TEXT,
    education TEXT,
    income TEXT,
    mobile TEXT,
    qq TEXT,
    tags TEXT,
    category INTEGER,
    remark TEXT,
    createtime DATETIME,
    creator INTEGER,
    lasteditor INTEGER,
    lastedittime DATETIME,
    ticks INTEGER,
    delflag INTEGER,
    -- written by UpdateBasicInfoColumns
    FanContact TEXT,
    ClueSource TEXT,
    AdNo TEXT,
    FanSource TEXT,
    PseudonymRemark TEXT,
    RealName TEXT,
    NamePath TEXT,
    NameFormat INTEGER,
    PersonalProfile TEXT,
    Involvement INTEGER,
    ServiceStatus INTEGER,
    PhoneNumber TEXT,
    SharedReading TEXT,
    FromGroupChat TEXT,
    FromNativeGroupChat TEXT,
    Black INTEGER,
    IsE INTEGER,
    Height TEXT,
    Weight TEXT,
    Constellation TEXT,
    FirstChatTime DATETIME,
    Wechat TEXT,
    WechatAdded INTEGER,
    Latitude TEXT,
    Longitude TEXT,
    BlockUpdate INTEGER,
    OptLock INTEGER,
    FollowUpTime DATETIME,
    FollowUp TEXT
);

CREATE TABLE t_consume (
    id INTEGER PRIMARY KEY,
    pid INTEGER,
    uid TEXT,
    standard TEXT,
    habit TEXT,
    hzpppqx TEXT,
    zjgmhzp TEXT,
    hfpppqx TEXT,
    zjgmhfp TEXT,
    cyppqx TEXT,
    zjgmyf TEXT,
    spppqx TEXT,
    zjgmsp TEXT,
    zhfx TEXT,
    custom1 TEXT,
    custom2 TEXT,
    custom3 TEXT,
    createtime DATETIME,
    creator INTEGER,
    lasteditor INTEGER,
    lastedittime DATETIME,
    ticks INTEGER,
    delflag INTEGER
);

CREATE TABLE friend_circle (
    id INTEGER PRIMARY KEY,
    pid INTEGER,
    uid TEXT,
    pyqxh TEXT,
    pyqhysj TEXT,
    grhxfx TEXT,
    custom1 TEXT,
    custom2 TEXT,
    custom3 TEXT,
    createtime DATETIME,
    creator INTEGER,
    lasteditor INTEGER,
    lastedittime DATETIME,
    ticks INTEGER,
    delflag INTEGER
);

CREATE TABLE Demand (
    id INTEGER PRIMARY KEY,
    pid INTEGER,
    uid TEXT,
    xjdxq TEXT,
    qzxq TEXT,
    custom1 TEXT,
    custom2 TEXT,
    custom3 TEXT,
    createtime DATETIME,
    creator INTEGER,
    lasteditor INTEGER,
    lastedittime DATETIME,
    ticks INTEGER,
    delflag INTEGER
);

CREATE TABLE dictionary (
    id INTEGER PRIMARY KEY,
    kind INTEGER,
    title TEXT,
    remark TEXT,
    createtime DATETIME,
    creator INTEGER,
    lasteditor INTEGER,
    lastedittime DATETIME,
    ticks INTEGER,
    delflag INTEGER
);

CREATE TABLE dbTag (
    Id INTEGER PRIMARY KEY,
    Name TEXT,
    DelFlag INTEGER,
    GroupId INTEGER,
    Other INTEGER,
    Creator INTEGER,
    Ticks INTEGER
);

CREATE TABLE dbTagGroup (
    Id INTEGER PRIMARY KEY,
    Name TEXT,
    DelFlag INTEGER,
    Creator INTEGER,
    Ticks INTEGER
);

-- CRMManage: rows created from the customer panel (CreateFriendCircleItem, CreateDemandItem).
CREATE TABLE dbFriendCircle (
    Id INTEGER PRIMARY KEY,
    Pid INTEGER,
    Uid TEXT,
    Pyqxh TEXT,
    Pyqhysj TEXT,
    Grhxfx TEXT,
    Custom1 TEXT,
    Custom2 TEXT,
    Custom3 TEXT,
    CreateTime DATETIME,
    Creator INTEGER,
    LastEditor INTEGER,
    LastEditTime DATETIME,
    Ticks INTEGER,
    DelFlag INTEGER
);

CREATE TABLE dbDemand (
    Id INTEGER PRIMARY KEY,
    Pid INTEGER,
    Uid TEXT,
    Xjdxq TEXT,
    Qzxq TEXT,
    Custom1 TEXT,
    Custom2 TEXT,
    Custom3 TEXT,
    CreateTime DATETIME,
    Creator INTEGER,
    LastEditor INTEGER,
    LastEditTime DATETIME,
    Ticks INTEGER,
    DelFlag INTEGER
);

-- CRMManage: the column updates of the customer panel (UpdateConsumeItemColumns,
-- UpdateFriendCircleItemColumns, UpdateDemandItemColumns, UpdateTagItemColumns).
CREATE TABLE cr_consumeitem_tbl (
    id INTEGER PRIMARY KEY,
    customname TEXT,
    indexdate TEXT,
    specialactionno TEXT,
    speciallottmachno TEXT,
    speciallottmachcode TEXT,
    specialmachcode TEXT,
    machreplaceno TEXT,
    dropno TEXT,
    dropgameno TEXT,
    machineno TEXT,
    machinecode TEXT,
    employeemachcode TEXT,
    employeecode TEXT,
    memberlevel INTEGER,
    machine17 DATETIME,
    changemsesno INTEGER,
    employeeid INTEGER
);

CREATE TABLE customer (
    id INTEGER PRIMARY KEY,
    company_id INTEGER,
    sex TEXT,
    voice TEXT,
    datetime_0 TEXT,
    datetime_1 TEXT,
    datedb TEXT,
    timedb TEXT,
    age INTEGER,
    birthday DATETIME,
    integration INTEGER
);

CREATE TABLE demanditem (
    id INTEGER PRIMARY KEY,
    title TEXT,
    contents TEXT,
    depart TEXT,
    type TEXT,
    charger TEXT,
    dttype INTEGER,
    startime DATETIME,
    modifier INTEGER,
    modifiertime INTEGER
);

CREATE TABLE demandtag (
    id INTEGER PRIMARY KEY,
    tagname TEXT,
    sort INTEGER,
    modifier INTEGER,
    modifiertime INTEGER
);

-- LocalDataManage: chat history (SearchMsgData, SearchMsgDataByTime, GetChatData).
CREATE TABLE message (
    sender TEXT,
    type INTEGER,
    content TEXT,
    sendtime INTEGER,
    isread INTEGER,
    expend TEXT,
    thumb TEXT,
    extra TEXT
);

CREATE TABLE MsgData (
    id INTEGER PRIMARY KEY,
    MsgId TEXT,
    Type INTEGER,
    AppMsgType INTEGER,
    Content TEXT,
    FromUserID INTEGER,
    ToUserID INTEGER,
    Kind INTEGER,
    OperatorName TEXT,
    GroupUser TEXT,
    Owner TEXT,
    CreateTime INTEGER,
    UserName TEXT,
    AccountId INTEGER,
    FriendId INTEGER,
    OperatorId TEXT,
    DepartmentId TEXT
);

-- LocalDataManage: contacts and chat accounts (GetUserItemByNickName(Seq), GetUserItemByID/Uin,
-- GetOwnerListByOperatorID). The numbers are read with Convert, so they are never NULL.
CREATE TABLE X_COMMON (
    USER_ID INTEGER PRIMARY KEY,
    USER_UIN TEXT,
    USERNAME TEXT,
    NICKNAME TEXT,
    HEAD_IMG_URL TEXT,
    DISPLAY_NAME TEXT,
    ALIAS TEXT,
    REMARK_NAME TEXT,
    SEX TEXT,
    SIGNATURE TEXT,
    CITY TEXT,
    PROVINCE TEXT,
    PY_QUAN_PIN TEXT,
    REMARK_PY_QUAN_PIN TEXT,
    ICON TEXT,
    OWNER TEXT,
    CATEGORY TEXT,
    LAST_CHAT_TIME INTEGER NOT NULL DEFAULT 0,
    LAST_CHAT_USER TEXT,
    CNAME TEXT,
    LAST_EDIT_TICK INTEGER NOT NULL DEFAULT 0,
    REMARK TEXT,
    TAGS TEXT,
    USER_TAG INTEGER NOT NULL DEFAULT 0,
    JOIN_TIME INTEGER NOT NULL DEFAULT 0,
    PHONE_TAG INTEGER NOT NULL DEFAULT 0,
    LAST_OPERATOR_ID TEXT,
    LAST_DEPARTMENT_ID TEXT,
    SEQ_ID INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE user (
    id INTEGER PRIMARY KEY,
    uin TEXT,
    userName TEXT,
    nickName TEXT,
    headImageUrl TEXT,
    displayName TEXT,
    alias TEXT,
    remarkName TEXT,
    sex TEXT,
    signatStr TEXT,
    city TEXT,
    province TEXT,
    pyQuanPin TEXT,
    remarkPyQuanPin TEXT,
    icon TEXT,
    owner TEXT,
    category TEXT,
    lastChatTime INTEGER NOT NULL DEFAULT 0,
    lastChatUser TEXT,
    cName TEXT,
    lastEditTick INTEGER NOT NULL DEFAULT 0,
    remark TEXT,
    tags TEXT,
    userTag INTEGER NOT NULL DEFAULT 0,
    joinTime INTEGER NOT NULL DEFAULT 0,
    phoneTag INTEGER NOT NULL DEFAULT 0,
    lastOperatorId TEXT,
    lastDepartmentId TEXT,
    seq INTEGER NOT NULL DEFAULT 0
);

-- LocalDataManage: chat-log import (UpdateWeiXinLogLineMarks, SaveChatMsg).
CREATE TABLE Log (
    ctime DATETIME,
    type INTEGER PRIMARY KEY,
    lastline INTEGER
);

CREATE TABLE ChatText (
    talker TEXT,
    isSend INTEGER,
    createtime TEXT,
    type INTEGER,
    saveid INTEGER,
    msgId INTEGER,
    talkerId TEXT,
    status INTEGER,
    imgStatus INTEGER,
    bytesExtra TEXT,
    bytesXml TEXT,
    clientCheckFlag INTEGER,
    preMsgSvrID INTEGER,
    [autoIncrement] INTEGER,
    isHidden INTEGER
);

-- LocalDataManage: report figures (GetAllCount, GetDataCount, GetDataCountByOname,
-- GetDataCountByWAccountID, GetAreaCount, GetFriendCount, GetOperatorLog, GetWeiXinLog).
-- The per-account tables chatmsg_<operator>, messages_<account> and NickName_<account> are
-- named at run time and are not made here.
CREATE TABLE chatmsg (
    Id INTEGER PRIMARY KEY,
    Isconsult INTEGER,
    IsSend INTEGER,
    Status INTEGER,
    CustomerId TEXT,
    SendTime INTEGER,
    Chattype TEXT
);

CREATE TABLE chatsession (
    CustomerId TEXT,
    OperatorId TEXT
);

CREATE TABLE Users (
    UserName TEXT
);

CREATE TABLE ChatRoom (
    UserName TEXT
);

CREATE TABLE KeFu (
    UserName TEXT
);

CREATE TABLE Categories (
    UserName TEXT,
    OWNER TEXT,
    Category TEXT
);

CREATE TABLE Users_0 (
    LocationInfo TEXT,
    OWNER TEXT,
    DelFlag INTEGER
);

CREATE TABLE MSG (
    strTalker TEXT,
    IsSender INTEGER,
    CreateTime INTEGER
);

CREATE TABLE TalkerName (
    Talker TEXT,
    NickName TEXT,
    Remark TEXT
);

CREATE TABLE tblWXOperatorLog (
    operatoraccount TEXT,
    operatorips TEXT,
    operatorbegintime DATETIME,
    operatorendtime DATETIME,
    operatorip TEXT,
    operatorOsType TEXT,
    root INTEGER
);

CREATE TABLE tblWXLog (
    wxphoneimei TEXT,
    wxphonemodel TEXT,
    wxusername TEXT,
    wxlogintime DATETIME,
    wxlogouttime DATETIME,
    wxloginip TEXT,
    wxonline INTEGER,
    wxlogoff INTEGER
);

CREATE TABLE KnowledgeType (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    pid INTEGER DEFAULT 0,
    name TEXT,
    ticks INTEGER DEFAULT 0
);

CREATE TABLE Knowledge (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    typeid INTEGER DEFAULT 0,
    question TEXT,
    answer TEXT,
    keywords TEXT,
    span1 INTEGER DEFAULT 0,
    answer1 TEXT,
    span2 INTEGER DEFAULT 0,
    answer2 TEXT,
    span3 INTEGER DEFAULT 0,
    answer3 TEXT,
    ticks INTEGER DEFAULT 0
);
