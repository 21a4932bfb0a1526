-- 管理员
CREATE TABLE DB_Admin (adminid INTEGER PRIMARY KEY, adminname TEXT NOT NULL DEFAULT '', adminpass TEXT NOT NULL DEFAULT '');
INSERT INTO DB_Admin (adminname, adminpass) VALUES ('admin', 'admin888');
