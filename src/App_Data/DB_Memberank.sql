-- 会员等级（由商城其它部分管理）；price -1 表示按 score3 折扣
CREATE TABLE DB_Memberank (rankid INTEGER PRIMARY KEY, rank TEXT NOT NULL DEFAULT '', price REAL NOT NULL DEFAULT -1, score3 REAL NOT NULL DEFAULT 100);
INSERT INTO DB_Memberank (rankid, rank, price, score3) VALUES (1, '普通会员', -1, 95);
INSERT INTO DB_Memberank (rankid, rank, price, score3) VALUES (2, 'VIP会员', -1, 90);
