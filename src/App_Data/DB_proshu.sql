-- 商品的其它关联行，删除商品时一并清理
CREATE TABLE DB_proshu (proshuid INTEGER PRIMARY KEY, proid INTEGER NOT NULL DEFAULT 0);
