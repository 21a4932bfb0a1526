-- 会员（由前台注册）
CREATE TABLE DB_Member (memberid INTEGER PRIMARY KEY, memberlogin TEXT NOT NULL DEFAULT '');
