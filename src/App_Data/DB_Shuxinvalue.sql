-- 属性类型的取值
CREATE TABLE DB_Shuxinvalue (shuxinvalueid INTEGER PRIMARY KEY, shuxinid INTEGER NOT NULL DEFAULT 0, shuxinname TEXT NOT NULL DEFAULT '');
