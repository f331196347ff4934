-- The tables of a month's schema (the user's name followed by MMYY).
CREATE TABLE d_denghimuahangll (
    id             NUMERIC(10) PRIMARY KEY,
    sochungtu      VARCHAR(50),
    ngaychungtu    DATE,
    sohopdong      VARCHAR(50),
    ghichu1        VARCHAR(500),
    ghichu2        VARCHAR(500),
    trangthai      NUMERIC(10),
    trangthaiduyet NUMERIC(10)
);

CREATE TABLE d_denghimuahangct (
    id     NUMERIC(10) PRIMARY KEY,
    idll   NUMERIC(10)
);
