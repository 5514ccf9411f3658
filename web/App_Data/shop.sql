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

-- 地区：省（parentid=0）、市、区
CREATE TABLE DB_Area (
    areaid integer PRIMARY KEY,
    parentid int NOT NULL DEFAULT 0,
    areaname text
);
INSERT INTO DB_Area VALUES (1,0,'广东省'),(2,0,'浙江省'),(3,0,'四川省'),
(11,1,'广州市'),(12,1,'深圳市'),(21,2,'杭州市'),(22,2,'宁波市'),(31,3,'成都市'),(32,3,'绵阳市'),
(111,11,'天河区'),(112,11,'越秀区'),(121,12,'福田区'),(122,12,'南山区'),(211,21,'西湖区'),(212,21,'滨江区'),
(221,22,'海曙区'),(222,22,'鄞州区'),(311,31,'锦江区'),(312,31,'武侯区'),(321,32,'涪城区'),(322,32,'游仙区');

-- 商城设置：只有 shopid=1 一行，各列的默认值就是它的初始值
CREATE TABLE DB_Shopconfig (
    shopid integer PRIMARY KEY,
    shopname text DEFAULT '网上商城', shopurl text DEFAULT 'http://127.0.0.1/', shoptitle text DEFAULT '网上商城',
    shopcontent text DEFAULT '网上购物商城', shopkey text DEFAULT '商城,购物',
    shopcountry text DEFAULT '广东省', shopprovince text DEFAULT '广州市', shopcity text DEFAULT '天河区',
    shopaddress text DEFAULT '天河路1号', shopqq text DEFAULT '10000', shopmsn text DEFAULT 'shop@msn.com',
    shopaliwan text DEFAULT 'shop', shopskype text DEFAULT 'shop', shopyahoo text DEFAULT 'shop',
    shopemail text DEFAULT 'shop@example.com', shoptel text DEFAULT '020-12345678',
    shopisweb int DEFAULT 1, shopwebmsg text DEFAULT '网站维护中', shoplogo text DEFAULT '',
    shopmembermsg text DEFAULT '您的订单已收到', shopmsg text DEFAULT '欢迎光临',
    shopicp1 text DEFAULT '', shopicp2 text DEFAULT '', shopwaterfile text DEFAULT '',
    shopwater1 int DEFAULT 0, shopwater2 int DEFAULT 80, shopku int DEFAULT 1, shopmoku int DEFAULT 100,
    cardhead text DEFAULT 'card', shoppricebi real DEFAULT 1,
    shopscore1 int DEFAULT 1, shopscore2 int DEFAULT 10, shopscore3 int DEFAULT 5, shophou text DEFAULT '10',
    shopisfig int DEFAULT 0, shopmopic text DEFAULT '', shophang text DEFAULT '5', shopmemberscore int DEFAULT 10,
    shoptntime int DEFAULT 0, shopmoarea text DEFAULT '', shopupfile text DEFAULT 'jpg|gif|png',
    shopiswu int DEFAULT 1, shopproping int DEFAULT 1, shopisorder int DEFAULT 0, shopprocolor text DEFAULT '#333333',
    shopisflower int DEFAULT 1, shopisflower1 int DEFAULT 1, shopmessage text DEFAULT '',
    istotal1 bit DEFAULT 0, istotal2 bit DEFAULT 0, total1 int DEFAULT 100, total2 int DEFAULT 200,
    istotalpic bit DEFAULT 0, flashfile text DEFAULT '',
    shopindexkey text DEFAULT '商城', shopdate text DEFAULT 'yyyy-MM-dd', shoptime text DEFAULT 'HH:mm:ss',
    shophuobi text DEFAULT '￥', shopwidth int DEFAULT 120, shopheight int DEFAULT 120,
    shopwidth1 int DEFAULT 300, shopheight1 int DEFAULT 300,
    shoppainum int DEFAULT 10, shopoldnum int DEFAULT 10, shoppingnum int DEFAULT 10, shopxiannum int DEFAULT 10,
    shopnewsnum int DEFAULT 10, shoppronum int DEFAULT 12, shoppriceze int DEFAULT 0, shoppage int DEFAULT 20,
    shopmoorder1 int DEFAULT 0, shopmoorder2 int DEFAULT 0, shoptypes text DEFAULT '', shoppicnum int DEFAULT 5,
    shoptitleleg int DEFAULT 20, shopcuntry1 text DEFAULT '', shopprovince1 text DEFAULT '', shopcity1 text DEFAULT '',
    shoparea1 text DEFAULT '', shopnum2 int DEFAULT 10, shopshowlink int DEFAULT 1, shopshowlang int DEFAULT 0,
    shopisopen bit DEFAULT 0, shopopeninfo text DEFAULT '',
    homeshowpnum1 int DEFAULT 8, homeshowpnum2 int DEFAULT 8, homeshowpnum3 int DEFAULT 8,
    homeshowpnum4 int DEFAULT 8, homeshowpnum5 int DEFAULT 8, homeshownnum int DEFAULT 6,
    shopcofig int DEFAULT 0, shopisfapai int DEFAULT 1, shopisscore int DEFAULT 1, shopishongbao int DEFAULT 0,
    shopisyuscore int DEFAULT 0, shopisque int DEFAULT 0,
    shopisemail1 int DEFAULT 1, shopisemail2 int DEFAULT 1, shopisemail3 int DEFAULT 0, shopisemail4 int DEFAULT 0,
    shopisorder1 int DEFAULT 1, shopisorder2 int DEFAULT 1, shopisorder3 int DEFAULT 0, shopisorder4 int DEFAULT 0,
    shopisorder5 int DEFAULT 0, shopispro1 int DEFAULT 1, shopispro2 int DEFAULT 1, shopispro3 int DEFAULT 0,
    shopcontent1 text DEFAULT '', shopislog int DEFAULT 0, shopsmallprice real DEFAULT 0, shopisorders int DEFAULT 0,
    shoppaiprice1 real DEFAULT 0, shoppaiprice2 real DEFAULT 0, shoppaiprice3 real DEFAULT 0,
    shoppaitype1 text DEFAULT '货到付款', shoppaitype2 text DEFAULT '银行汇款', shoppaitype3 text DEFAULT '邮局汇款',
    shopordertime1 int DEFAULT 1, shopordertime2 int DEFAULT 1,
    shopshowcode int DEFAULT 1, shopshowpai int DEFAULT 1, shopshoweight int DEFAULT 1, shopshowku int DEFAULT 1,
    shopshowvisible int DEFAULT 1, shopstyle int DEFAULT 0, shopshowstore int DEFAULT 1
);
INSERT INTO DB_Shopconfig (shopid) VALUES (1);

-- 验证码设置：只有 vodeid=1 一行
CREATE TABLE DB_Shopvode (
    vodeid integer PRIMARY KEY,
    vodewidth int, vodeheight int,
    vodename1 bit, vodename2 bit, vodename3 bit, vodename4 bit,
    isvode int
);
INSERT INTO DB_Shopvode VALUES (1,60,20,1,1,0,0,1);
