create database if not exists tellera;
create user if not exists 'tellera'@'localhost' identified by 'tellera';
grant all on tellera.* to 'tellera'@'localhost';
use tellera;
create table if not exists supplier_token(token varchar(64) primary key, supplier_gid varchar(32));
create table if not exists supplier(supplier_gid varchar(32) primary key, supplier_name varchar(128), profile_status varchar(32));
create table if not exists institution(institution_gid varchar(32) primary key, institution_name varchar(128));
create table if not exists anchorbuyer(anchorbuyer_gid varchar(32) primary key, anchorbuyer_name varchar(128));
create table if not exists supplier_anchorbuyer(supplier_gid varchar(32), institution_gid varchar(32), anchorbuyer_gid varchar(32),
  primary key(supplier_gid, institution_gid, anchorbuyer_gid));
create table if not exists institution_query(query_gid varchar(32) primary key, supplier_gid varchar(32), institution_gid varchar(32),
  anchorbuyer_gid varchar(32), query_description varchar(255), query_status varchar(16));
