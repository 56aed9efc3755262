-- GastroSystem database (PostgreSQL). The dialogs read SELECT * by position, so the column
-- order and types are part of what they expect.
CREATE TABLE Kontakt (id serial PRIMARY KEY, typ varchar(50), nazev varchar(100), ico varchar(20),
    dic varchar(20), telefon varchar(30), email varchar(100), adresa varchar(200));
CREATE TABLE Sklad (id serial PRIMARY KEY, nazev varchar(20), typ varchar(50));
CREATE TABLE Sklad_polozka (id serial PRIMARY KEY, mnozstvi double precision, jednotka varchar(10),
    id_sklad integer, id_sortiment integer);
CREATE TABLE Sortiment (id serial PRIMARY KEY, typ varchar(50), nazev varchar(100), varianta boolean,
    id_skupina integer NULL, id_receptura integer NULL);
CREATE TABLE Cenik (id serial PRIMARY KEY, cena numeric(19,4), cena_b numeric(19,4), id_sortiment integer,
    mnozstvi_a double precision, mnozstvi_b double precision, jednotka varchar(10), bon boolean,
    typ varchar(50), dph integer);
CREATE TABLE Skupina (id serial PRIMARY KEY, nazev varchar(100), typ varchar(50), id_predek integer NULL);
CREATE TABLE Receptura (id serial PRIMARY KEY, nazev varchar(100));
CREATE TABLE Receptura_polozka (id serial PRIMARY KEY, mnozstvi_a double precision, mnozstvi_b double precision,
    jednotka varchar(10), id_sortiment integer, id_receptura integer);
CREATE TABLE Prijemka (id serial PRIMARY KEY, odkud varchar(100), kam varchar(100), datum timestamp,
    info varchar(200), id_odkud integer, id_kam integer);
CREATE TABLE Prijemka_polozka (id serial PRIMARY KEY, mnozstvi double precision, jednotka varchar(10),
    id_prijemka integer, id_sortiment integer);
CREATE TABLE Inventura (id serial PRIMARY KEY, datum timestamp, id_skladu integer);
CREATE TABLE Inventura_polozka (id serial PRIMARY KEY, mnozstvi double precision, jednotka varchar(10),
    id_inventura integer, id_sortiment integer);
CREATE TABLE Touchscreen (id serial PRIMARY KEY, pocet integer, sirka integer, vyska integer, pismo integer);
CREATE TABLE Touch_polozka (id serial PRIMARY KEY, barva integer, cislo integer, id_touch integer,
    id_skupina integer NULL, id_sortiment integer NULL);
CREATE TABLE Uzaverka (id serial PRIMARY KEY, trzba numeric(19,4), datum_od timestamp, datum_do timestamp,
    login varchar(50), id_sklad integer, celkova_zap_s numeric(19,4), celkova_otv_s numeric(19,4),
    bezne_zap_s numeric(19,4), bezne_otv_s numeric(19,4), bezne_otv_poc integer,
    vnit_zap_s numeric(19,4), vnit_otv_s numeric(19,4), vnit_otv_poc integer,
    stor_zap_s numeric(19,4), stor_otv_s numeric(19,4), stor_otv_poc integer);
CREATE TABLE Ucet (id serial PRIMARY KEY, typ varchar(50), stul varchar(20), osoba varchar(100), info varchar(200),
    datum_vznik timestamp, datum_platba timestamp NULL, id_sklad integer, login varchar(50));
CREATE TABLE Uzivatel (login varchar(50) PRIMARY KEY, heslo varchar(64), jmeno varchar(100), role varchar(50),
    prava integer);

-- The last id generated in this session, as SQL Server's SCOPE_IDENTITY gives it after an insert.
CREATE FUNCTION SCOPE_IDENTITY() RETURNS integer AS 'SELECT lastval()::integer' LANGUAGE sql;

INSERT INTO Uzivatel (login, heslo, jmeno, role, prava)
    VALUES ('admin', 'd033e22ae348aeb5660fc2140aec35850c4da997', 'Administrátor', 'Administrátor', 3);
INSERT INTO Touchscreen (pocet, sirka, vyska, pismo) VALUES (20, 60, 50, 8);
