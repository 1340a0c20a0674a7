-- Stand-in for the Oracle register database: the tables the program reads, the Oracle built-ins
-- its SQL uses (dual, nvl, decode, to_number), the tag serial sequence and the two procedures.
-- Loaded into PostgreSQL by run.sh; it drops and creates everything anew.
SET client_min_messages = warning;
DROP TABLE IF EXISTS slfanrfidmaster, slfanrfiditem, slfanrfidspec, slfanrfiddept, slfanrfidcommon,
    slfanrfidauth, slfanrfidremove CASCADE;
DROP VIEW IF EXISTS dual;
DROP SEQUENCE IF EXISTS seq_slfrfid_serialno;

CREATE VIEW dual AS SELECT 'X'::varchar(1) AS dummy;

CREATE OR REPLACE FUNCTION nvl(v anycompatible, alt anycompatible) RETURNS anycompatible
    AS $$ SELECT coalesce(v, alt) $$ LANGUAGE sql IMMUTABLE;
-- Oracle's decode takes NULL as equal to NULL.
CREATE OR REPLACE FUNCTION decode(v anycompatible, search anycompatible, result anycompatible, otherwise anycompatible)
    RETURNS anycompatible AS $$ SELECT CASE WHEN v IS NOT DISTINCT FROM search THEN result ELSE otherwise END $$
    LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION to_number(v text) RETURNS numeric AS $$ SELECT v::numeric $$ LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION to_number(v numeric) RETURNS numeric AS $$ SELECT v $$ LANGUAGE sql IMMUTABLE;

CREATE SEQUENCE seq_slfrfid_serialno START 1;

CREATE TABLE slfanrfiddept (
    dept_code    varchar(10) PRIMARY KEY,
    dept_nm      varchar(100) NOT NULL,
    up_dept_code varchar(10),
    del_ymd      varchar(8)
);

CREATE TABLE slfanrfiditem (
    atcl_cat_no varchar(20) PRIMARY KEY,
    atcl_cat_nm varchar(200)
);

CREATE TABLE slfanrfidspec (
    atcl_cat_no varchar(20),
    atcl_siz_no varchar(20),
    atcl_siz_nm varchar(200),
    PRIMARY KEY (atcl_cat_no, atcl_siz_no)
);

-- SLF001: organisation (characters 4-6) and business (7-8) codes; SLF003: tag forms;
-- SLF005: organisation names by department-code prefix; SLF017: acquisition classes.
CREATE TABLE slfanrfidcommon (
    code_id  varchar(10),
    code     varchar(20),
    code_ctn varchar(100),
    PRIMARY KEY (code_id, code)
);

CREATE TABLE slfanrfidauth (
    usr_sid varchar(20) PRIMARY KEY,
    usr_nm  varchar(50)
);

CREATE TABLE slfanrfidmaster (
    purc_sno    varchar(30) PRIMARY KEY,
    tag_id      varchar(40),
    atcl_cat_no varchar(20) NOT NULL,
    atcl_siz_no varchar(20) NOT NULL,
    dept_code   varchar(10),
    tag_form    varchar(2),
    chg_ymd     varchar(8),
    chg_amt     numeric(15),
    purc_ymd    varchar(8),
    update_date varchar(19),
    depo_plc    varchar(100),
    chg_code    varchar(2)
);

CREATE TABLE slfanrfidremove (
    tag_id     varchar(40),
    remove_why varchar(400),
    pda_id     varchar(40),
    ip_addr    varchar(40),
    usr_sid    varchar(20),
    req_date   varchar(19)
);

-- Records a printed tag on its asset: the tag ID without its 6-character header, the form, the time.
CREATE OR REPLACE PROCEDURE sp_slarfidb_tag_print(pdaid varchar, tagid varchar, ipaddr varchar, psno varchar, tform varchar, tuser varchar)
LANGUAGE sql AS $$
    UPDATE slfanrfidmaster SET tag_id = substr(tagid, 7), tag_form = tform,
        update_date = to_char(now(), 'YYYY-MM-DD HH24:MI:SS')
    WHERE purc_sno = psno;
$$;

-- Clears a tag from its asset and records the removal request with its reason.
CREATE OR REPLACE PROCEDURE sp_slarfidb_tag_remove(pdaid varchar, tagid varchar, ipaddr varchar, twhy varchar, tuser varchar)
LANGUAGE sql AS $$
    INSERT INTO slfanrfidremove VALUES (substr(tagid, 7), twhy, pdaid, ipaddr, tuser, to_char(now(), 'YYYY-MM-DD HH24:MI:SS'));
    UPDATE slfanrfidmaster SET tag_id = NULL, update_date = to_char(now(), 'YYYY-MM-DD HH24:MI:SS')
    WHERE tag_id = substr(tagid, 7);
$$;
