-- 商品类别；267 商品、268 配件是两个顶级类别
CREATE TABLE DB_Productclass (classid INTEGER PRIMARY KEY, parentid INTEGER NOT NULL DEFAULT 0, classname TEXT NOT NULL DEFAULT '', classorder INTEGER NOT NULL DEFAULT 0, visible BOOLEAN NOT NULL DEFAULT 1, ishead BOOLEAN NOT NULL DEFAULT 0, classcontent TEXT NOT NULL DEFAULT '', classpcs TEXT NOT NULL DEFAULT '', classkey TEXT NOT NULL DEFAULT '', classpic TEXT NOT NULL DEFAULT '', amount INTEGER NOT NULL DEFAULT 0, languages INTEGER NOT NULL DEFAULT 1);
INSERT INTO DB_Productclass (classid, classname, classorder) VALUES (267, '商品', 1);
INSERT INTO DB_Productclass (classid, classname, classorder) VALUES (268, '配件', 2);
