-- 数据库结构与最小种子数据（每次启动重新载入）
DROP DATABASE IF EXISTS renroren;
CREATE DATABASE renroren CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'renroren'@'%' IDENTIFIED BY 'renroren';
GRANT ALL ON *.* TO 'renroren'@'%';
USE renroren;

CREATE TABLE tblAdminUser (
  ID int AUTO_INCREMENT PRIMARY KEY, Name varchar(50), groupid int, loginname varchar(50), password varchar(50),
  userid varchar(50), userxm varchar(50), username varchar(50), manager varchar(50), tianjiabianhao varchar(50),
  yuangonghao varchar(50), danwei_id varchar(50), shejiid varchar(50), cehuamc varchar(50), zizhumc varchar(50),
  shebeimc varchar(50), zhanzuomc varchar(50), zhiwumc varchar(50), qingshanmc varchar(50), shezhimc varchar(50),
  txb_chakandx varchar(50), txb_xiugaidx varchar(50), txb_shanchudx varchar(50), py varchar(50)
);
CREATE TABLE tblAdminUserGroup (ID int AUTO_INCREMENT PRIMARY KEY, loginname varchar(50), GroupID int, AdminGroupID varchar(20));
CREATE TABLE zichanfenlei (id int AUTO_INCREMENT PRIMARY KEY, Zichanfenleiid int, ZichanfenleiName varchar(50), bianhao varchar(50), zichanfenlei varchar(50));
CREATE TABLE zichanxinxi (id int AUTO_INCREMENT PRIMARY KEY, Zichanfenleiid int, weibaoxiuzhong int, pinpai varchar(50), xinghao varchar(50),
  baoxiuyuan varchar(50), qida varchar(50), biao varchar(50), baosun varchar(50), beizhu varchar(200), guige varchar(50), chang varchar(50),
  cai varchar(50), fen varchar(50), weixin varchar(50), count int);
CREATE TABLE caichanxinxi (id int AUTO_INCREMENT PRIMARY KEY, caichanshijian datetime, zhuangtai int, zichanfenleiid int, zichanmingcheng varchar(50),
  jingshouren int, addr int, zichanxinxiid int);
CREATE TABLE zhanghu (id int AUTO_INCREMENT PRIMARY KEY, caozuo varchar(50));
CREATE TABLE dwdzd (xm varchar(50), tel varchar(50), gwid int, ls varchar(50));
CREATE TABLE xmxl (id int AUTO_INCREMENT PRIMARY KEY, xmid int, xlmingcheng varchar(50), zd varchar(50));
CREATE TABLE rygw (gwid int, ls varchar(50));
CREATE TABLE [管理员] ([编号] int AUTO_INCREMENT PRIMARY KEY, [姓名] varchar(50), [密码] varchar(50), [电话] varchar(50), [性别] varchar(10),
  [职务] varchar(50), [邮箱] varchar(50), [简介] varchar(200));
CREATE TABLE juese (id int AUTO_INCREMENT PRIMARY KEY, bianhao varchar(50), juese varchar(50), shuoming varchar(200));
CREATE TABLE zhiwu (id int AUTO_INCREMENT PRIMARY KEY, bianhao varchar(50), zhiwu varchar(50));
CREATE TABLE tb_danwei (danweiid int AUTO_INCREMENT PRIMARY KEY, bianhao varchar(50), dwmc varchar(50));
CREATE TABLE tb_bumen (id int AUTO_INCREMENT PRIMARY KEY, bianhao varchar(50), bmmc varchar(50));
CREATE TABLE ydp_user (id varchar(50) PRIMARY KEY, qingshanid varchar(50), shezhiid varchar(50));
CREATE TABLE tb_weixiu (weixiuid int PRIMARY KEY, zichanfenleiid int, zichan varchar(50), jingshouren int, guzhangshijian datetime,
  baoxiuyuanyin varchar(200), chuliqingkuang varchar(200), jianyixiu varchar(50), gouruxinji varchar(50), weixiushijian datetime, tijiaoren varchar(50),
  shuliang int, danwei int, baoxiushang varchar(50), feiyong decimal(18,2), jingbanren varchar(50), fuzerenid int, fujian varchar(200), beizhu varchar(200));
CREATE TABLE tblXtSeting (para varchar(50) PRIMARY KEY, value varchar(200));

INSERT INTO tblAdminUser (Name, groupid, loginname, password, userid, userxm, username, manager, tianjiabianhao, yuangonghao,
  danwei_id, shejiid, cehuamc, zizhumc, shebeimc, zhanzuomc, zhiwumc, qingshanmc, shezhimc, txb_chakandx, txb_xiugaidx, txb_shanchudx, py)
VALUES ('张三', 1, 'zhangsan', '123456', '1', '张三', 'zhangsan', 'admin', '允许', '1001',
  '1', '1', '策划一', '自主一', '设备一', '站座一', '', '', '', '1', '1', '1', 'zs');
INSERT INTO tblAdminUserGroup (loginname, GroupID, AdminGroupID) VALUES ('zhangsan', 1, '1000000001');

-- 第二个库 world：职务视图 v_zhiwu 及其底表
DROP DATABASE IF EXISTS world;
CREATE DATABASE world CHARACTER SET utf8mb4;
CREATE TABLE world.zhiwu (编号 int AUTO_INCREMENT PRIMARY KEY, 员工工号 varchar(50), 班组职务 varchar(50), 班次 varchar(50), 生效日期 date, 修改时间 datetime,
  UID varchar(50), danwei varchar(50), cehua varchar(50), zizhu varchar(50), shebei varchar(50), zhanzuo varchar(50), qingshanid varchar(50), shezhiid varchar(50));
CREATE VIEW world.v_zhiwu AS SELECT * FROM world.zhiwu;
