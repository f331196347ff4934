-- The tables of the user's schema that the attachment module reads and writes, in SQL
-- that Oracle and PostgreSQL both take.
CREATE TABLE c_dinhkem (
    id          NUMERIC(10) PRIMARY KEY,
    mabn        VARCHAR(10),
    tenbn       VARCHAR(100),
    tenkp       VARCHAR(100),
    ngayvaovien DATE,
    tenfile     VARCHAR(500),
    namsinh     VARCHAR(4),
    phai        VARCHAR(10),
    diachi      VARCHAR(500)
);

CREATE TABLE tbl_option (
    id          NUMERIC(10) PRIMARY KEY,
    sysparaid   VARCHAR(500),
    sysparaname VARCHAR(500),
    groupid     VARCHAR(100),
    value       VARCHAR(500),
    notes       VARCHAR(500),
    active      NUMERIC(1),
    moduleid    VARCHAR(50),
    functionid  VARCHAR(50)
);

CREATE TABLE btdbn (
    mabn    VARCHAR(10) PRIMARY KEY,
    hoten   VARCHAR(100),
    namsinh VARCHAR(4),
    phai    NUMERIC(1),
    thon    VARCHAR(500)
);

CREATE TABLE btdkp_bv (
    makp  VARCHAR(10) PRIMARY KEY,
    tenkp VARCHAR(100)
);

CREATE TABLE benhandt (mabn VARCHAR(10), makp VARCHAR(10), ngay DATE);
CREATE TABLE benhanngtr (mabn VARCHAR(10), makp VARCHAR(10), ngay DATE);
CREATE TABLE benhancc (mabn VARCHAR(10), makp VARCHAR(10), ngay DATE);
CREATE TABLE benhanpk (mabn VARCHAR(10), makp VARCHAR(10), ngay DATE);
