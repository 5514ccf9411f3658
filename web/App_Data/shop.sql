-- 商城数据库：表和初始数据（SQLite），access 在 shop.db 不存在时执行本文件建库
CREATE TABLE DB_Class (
    classid integer PRIMARY KEY AUTOINCREMENT,
    parentid int NOT NULL DEFAULT 0,
    classname text,
    classorder int DEFAULT 0,
    visible bit DEFAULT 1,
    classlink text,
    system bit DEFAULT 0,
    classcontent text,
    classpcs text,
    ishead bit DEFAULT 0,
    languages int DEFAULT 1,
    amount int NOT NULL DEFAULT 0
);
INSERT INTO DB_Class (parentid,classname,classorder,visible,classlink,system,classcontent,classpcs,ishead,languages) VALUES (0,'首页',1,1,'/',1,'','顶部',1,1);
INSERT INTO DB_Class (parentid,classname,classorder,visible,classlink,system,classcontent,classpcs,ishead,languages) VALUES (0,'关于我们',2,1,'',0,'<p>关于我们</p>','底部',0,1);
INSERT INTO DB_Class (parentid,classname,classorder,visible,classlink,system,classcontent,classpcs,ishead,languages) VALUES (0,'帮助中心',3,1,'',0,'<p>帮助中心</p>','其它',0,1);

