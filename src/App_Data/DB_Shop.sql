-- 商城设置（一行）：货币符号、缩略图宽高、商品编号前缀、默认库存、评论是否需审核
CREATE TABLE DB_Shop (shopid INTEGER PRIMARY KEY, shophuobi TEXT NOT NULL DEFAULT '￥', shopwidth INTEGER NOT NULL DEFAULT 120, shopheight INTEGER NOT NULL DEFAULT 120, shophou TEXT NOT NULL DEFAULT 'SP', shopmoku INTEGER NOT NULL DEFAULT 100, shopproping TEXT NOT NULL DEFAULT '1');
INSERT INTO DB_Shop (shopid) VALUES (1);
