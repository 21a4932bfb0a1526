-- 商品属性类型
CREATE TABLE DB_Shuxintype (shuxinid INTEGER PRIMARY KEY, shuxiname TEXT NOT NULL DEFAULT '', languages INTEGER NOT NULL DEFAULT 1);
