-- The site's database: every table and column that the SQL in src/ names.
-- start.sh makes dblf/dblfkmzf2007.asp from this file with sqlite3 when it is missing.
CREATE TABLE Config (
    ID INTEGER PRIMARY KEY,
    weburl TEXT, webname TEXT, webemail TEXT, weblinkman TEXT, webtel1 TEXT, webtel2 TEXT,
    webexpire INTEGER, webtype INTEGER
);
CREATE TABLE Area (
    Area_ID INTEGER PRIMARY KEY AUTOINCREMENT, Area_Name TEXT, Area_OrderID INTEGER
);
CREATE TABLE HouseType (
    Ht_ID INTEGER PRIMARY KEY AUTOINCREMENT, Ht_Name TEXT, Ht_OrderID INTEGER
);
CREATE TABLE RentSell (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Type INTEGER, User_ID INTEGER, Area_ID INTEGER, Ht_ID INTEGER, IsAgency INTEGER,
    Addr TEXT, Square INTEGER, Price INTEGER, Direction TEXT, floor1 INTEGER, floor2 INTEGER,
    FYHX TEXT, ZXQK TEXT, JCSS TEXT, PTSS TEXT, JTQK TEXT, Other TEXT,
    LinkMan TEXT, Tel1 TEXT, Tel2 TEXT, Email TEXT, Expire INTEGER, IpAddr TEXT,
    State INTEGER DEFAULT 1, Hits INTEGER DEFAULT 0, AddTime DATETIME DEFAULT (datetime('now','localtime'))
);
CREATE TABLE Need (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Type INTEGER, User_ID INTEGER, Area_ID INTEGER, Ht_ID INTEGER, IsAgency INTEGER,
    Addr TEXT, Square INTEGER, Price INTEGER, FYHX TEXT, ZXQK TEXT, Other TEXT,
    LinkMan TEXT, Tel1 TEXT, Tel2 TEXT, Email TEXT, Expire INTEGER, IpAddr TEXT,
    State INTEGER DEFAULT 1, Hits INTEGER DEFAULT 0, AddTime DATETIME DEFAULT (datetime('now','localtime'))
);
CREATE TABLE Hezu (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Type INTEGER, User_ID INTEGER, Area_ID INTEGER, Ht_ID INTEGER, IsAgency INTEGER,
    Addr TEXT, Square INTEGER, Price INTEGER, Direction TEXT, floor1 INTEGER, floor2 INTEGER,
    FYHX TEXT, ZXQK TEXT, JCSS TEXT, PTSS TEXT, JTQK TEXT, Other TEXT,
    LinkMan TEXT, Tel1 TEXT, Tel2 TEXT, Email TEXT, Expire INTEGER, IpAddr TEXT,
    State INTEGER DEFAULT 1, Hits INTEGER DEFAULT 0, AddTime DATETIME DEFAULT (datetime('now','localtime'))
);
CREATE TABLE Users (
    User_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName TEXT, UserPass TEXT, Question TEXT, Answer TEXT, Name TEXT, Sex INTEGER,
    Tel1 TEXT, Tel2 TEXT, Email TEXT,
    LoginNum INTEGER DEFAULT 0, State INTEGER DEFAULT 1, Updatetime DATETIME
);
CREATE TABLE News_Admin (
    Admin_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Admin_UserName TEXT, Admin_Password TEXT, Admin_Name TEXT, Admin_Level INTEGER, Admin_RightValue TEXT
);

INSERT INTO Config (ID, weburl, webname, webemail, weblinkman, webtel1, webtel2, webexpire, webtype)
    VALUES (0, 'http://127.0.0.1:8080/', '房屋信息网', 'admin@localhost', '管理员', '010-00000000', '', 30, 0);
INSERT INTO Area (Area_Name, Area_OrderID) VALUES ('东城区', 1), ('西城区', 2), ('朝阳区', 3), ('海淀区', 4);
INSERT INTO HouseType (Ht_Name, Ht_OrderID) VALUES ('一室一厅', 1), ('两室一厅', 2), ('三室一厅', 3), ('三室两厅', 4);
