create table u_bl (bh varchar(10) primary key, jcys varchar(20), jkqk varchar(10), xm varchar(20), xb varchar(2), csrq integer, lxdh varchar(30), lxdz varchar(100), txlj varchar(200), jxbx text, tspg text, ylbj text, jlrq datetime);
create table u_bl_xxbx (id integer primary key autoincrement, bh varchar(10), bz_hxgx integer, xm varchar(20), xxbx varchar(100), bz_1 integer, bz_2 integer, bz_3 integer);
create table u_xxbx (id integer primary key autoincrement, bz_hxgx integer, xm varchar(20), xxbx varchar(100));
create table u_blmb (id integer primary key autoincrement, type integer, name varchar(50));
create table u_blmb_xx (id integer primary key autoincrement, mbid integer, xx varchar(200));

insert into u_xxbx (bz_hxgx, xm, xxbx) values (0, '红细胞', '红细胞聚集，提示血液黏稠');
insert into u_xxbx (bz_hxgx, xm, xxbx) values (0, '红细胞', '红细胞形态异常，提示营养不良');
insert into u_xxbx (bz_hxgx, xm, xxbx) values (0, '白细胞', '白细胞活性降低，提示免疫力下降');
insert into u_xxbx (bz_hxgx, xm, xxbx) values (0, '血小板', '血小板聚集，提示血栓风险');
insert into u_xxbx (bz_hxgx, xm, xxbx) values (1, '血片', '干血片白色斑块，提示自由基损伤');
insert into u_xxbx (bz_hxgx, xm, xxbx) values (1, '纤维蛋白', '纤维蛋白网状结构松散，提示肝功能负担');

insert into u_blmb (type, name) values (0, '红细胞');
insert into u_blmb (type, name) values (0, '白细胞');
insert into u_blmb (type, name) values (1, '一般评估');
insert into u_blmb (type, name) values (1, '风险提示');
insert into u_blmb (type, name) values (2, '饮食');
insert into u_blmb (type, name) values (2, '运动');

insert into u_blmb_xx (mbid, xx) values (1, '红细胞呈缗钱状排列');
insert into u_blmb_xx (mbid, xx) values (1, '红细胞大小不均');
insert into u_blmb_xx (mbid, xx) values (2, '白细胞活动缓慢');
insert into u_blmb_xx (mbid, xx) values (2, '白细胞数量偏少');
insert into u_blmb_xx (mbid, xx) values (3, '血液状态基本正常');
insert into u_blmb_xx (mbid, xx) values (3, '血液黏稠度偏高');
insert into u_blmb_xx (mbid, xx) values (4, '注意心脑血管风险');
insert into u_blmb_xx (mbid, xx) values (5, '少食油腻，多吃蔬菜水果');
insert into u_blmb_xx (mbid, xx) values (5, '每日饮水不少于1500毫升');
insert into u_blmb_xx (mbid, xx) values (6, '每天步行30分钟');
