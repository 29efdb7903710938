-- SQLite stands in for the SQL Server that the site's SQL is written for.
create table ZL_MuProduct (p_ID integer primary key, p_Name text, p_num integer, p_DoublePage integer, p_Type integer);
create table ZL_MuClass (cl_ID integer primary key, cl_Name text, cl_Num integer);
create table ZL_MuTemp (Mu_ID integer primary key, Mu_Title text, Mu_Num integer, Mu_PClass integer, Mu_Class integer, Mu_Guige text, Mu_BackImg text);
create table ZL_MuPage (U_PageID integer primary key, U_Class integer, U_Pagenum integer, U_PageUrl text, U_PClass integer, U_Tid integer, U_Xml text);
create table ZL_MuPic (p_ID integer primary key, p_pic1 text, p_pic2 text, p_picid text, p_tempid integer, p_addtime datetime);
