create database tellera;
create user 'tellera'@'localhost' identified by 'tellera';
grant all on tellera.* to 'tellera'@'localhost';
use tellera;
create table supplier_token(token varchar(64) primary key, supplier_gid varchar(32));
create table supplier(supplier_gid varchar(32) primary key, supplier_name varchar(128), profile_status varchar(32));
create table institution(institution_gid varchar(32) primary key, institution_name varchar(128));
create table anchorbuyer(anchorbuyer_gid varchar(32) primary key, anchorbuyer_name varchar(128));
create table supplier_anchorbuyer(supplier_gid varchar(32), institution_gid varchar(32), anchorbuyer_gid varchar(32),
  primary key(supplier_gid, institution_gid, anchorbuyer_gid));
create table institution_query(query_gid varchar(32) primary key, supplier_gid varchar(32), institution_gid varchar(32),
  anchorbuyer_gid varchar(32), query_description varchar(255), query_status varchar(16));
