-- 旧产品表，删除类别时一并清理
CREATE TABLE DB_Product (productid INTEGER PRIMARY KEY, typeid INTEGER NOT NULL DEFAULT 0);
