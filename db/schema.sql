-- fi_knjigovodje: every table and column the SQL of the four parts reads or writes.
-- Rerunnable: mysql -uroot < db/schema.sql
SET NAMES utf8mb4;
CREATE DATABASE IF NOT EXISTS fi_knjigovodje CHARACTER SET utf8mb4;
USE fi_knjigovodje;

-- Filers / report headers. red_br_izvj must be the first column (GetInt32(0) on SELECT *).
-- Columns 001 leaves out of its inserts are nullable; vrsta_ispravke is cast (int) unguarded.
CREATE TABLE IF NOT EXISTS preduzece (
  red_br_izvj INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  JIB VARCHAR(20) NULL,
  MB VARCHAR(20) NULL,
  naziv VARCHAR(255) NULL,
  ulica VARCHAR(255) NULL,
  opstina_sif_opstine VARCHAR(10) NULL,
  djelatnost_sif_djelat VARCHAR(10) NULL,
  velicina INT NULL,
  vlasnistvo VARCHAR(100) NULL,
  vecinski_vlasnik VARCHAR(255) NULL,
  tel VARCHAR(50) NULL,
  email VARCHAR(100) NULL,
  web_portal VARCHAR(100) NULL,
  ovlas_lice VARCHAR(255) NULL,
  vrsta_angaz_ovlas_lica VARCHAR(100) NULL,
  status VARCHAR(255) NULL,
  vrste_posla_sifra VARCHAR(10) NULL,
  vrste_posla_godina VARCHAR(10) NULL,
  vrste_posla_period VARCHAR(20) NULL,
  korisnici_sifra INT NULL,
  datum DATETIME NULL,
  status_unosa INT NULL,
  status_kontrole INT NULL,
  komentar TEXT NULL,
  vrsta_ispravke INT NULL DEFAULT 0,
  protokol VARCHAR(50) NULL,
  primjenjeni_standardi VARCHAR(255) NULL,
  licenca_ol VARCHAR(50) NULL,
  email_ol VARCHAR(100) NULL,
  telefon_ol VARCHAR(50) NULL,
  fax_ol VARCHAR(50) NULL,
  stanje_na_dan DATE NULL,
  konsolidovani VARCHAR(10) NULL,
  datum_zaprimanja DATE NULL,
  novoosnovano VARCHAR(10) NULL,
  sedisteInostranstvo VARCHAR(10) NULL,
  mirovanje VARCHAR(10) NULL,
  datum_pocetka_izv_perioda DATE NULL,
  statusna_promena INT NULL,
  KEY (protokol),
  KEY (JIB)
);

-- Users. Row 999 holds the shared program version and the report-entry flag (NovaVerzija.cs).
CREATE TABLE IF NOT EXISTS korisnici (
  ID INT NOT NULL PRIMARY KEY,
  ime_prezime VARCHAR(255) NULL,
  opstina VARCHAR(255) NULL,
  ovlastenje INT NULL,
  prijavljen VARCHAR(2) NULL,
  vrijeme DATETIME NULL,
  Napomena VARCHAR(255) NULL,
  lozinka VARCHAR(255) NULL,
  opstina_operatera VARCHAR(10) NULL,
  verzija_programa VARCHAR(20) NULL,
  moguc_unos_izvjestaja VARCHAR(2) NULL,
  ima_novu_verziju VARCHAR(2) NULL
);

CREATE TABLE IF NOT EXISTS zakljucani_izvestaji (
  protokol VARCHAR(50) NOT NULL PRIMARY KEY,
  id_korisnika INT NOT NULL
);

CREATE TABLE IF NOT EXISTS greske (
  opis TEXT NULL,
  idKorisnika INT NULL,
  vrijeme DATETIME NULL
);

CREATE TABLE IF NOT EXISTS naziv_tabela (
  ID INT NOT NULL PRIMARY KEY,
  tabela_preduzeca VARCHAR(64) NULL,
  tabela_godisnji VARCHAR(64) NULL,
  tabela_polugodisnji VARCHAR(64) NULL,
  tabela_stecaj VARCHAR(64) NULL
);

-- Access connection data (001 SpajanjeAccess; its connection string names database test).
CREATE TABLE IF NOT EXISTS pristup (
  ID INT NOT NULL PRIMARY KEY,
  conn_string VARCHAR(500) NULL,
  naziv_tabele_u_access VARCHAR(100) NULL
);

CREATE TABLE IF NOT EXISTS periodi (
  id_period INT NOT NULL PRIMARY KEY,
  naziv_perioda VARCHAR(50) NOT NULL
);

CREATE TABLE IF NOT EXISTS stanja_izvestaja (
  id_stanja INT NOT NULL PRIMARY KEY,
  naziv_stanja VARCHAR(100) NOT NULL,
  ispravnost INT NOT NULL,
  status_unosa INT NOT NULL
);

-- Report parts; kolone etc. are comma lists.
CREATE TABLE IF NOT EXISTS vrste_izvestaja (
  id_izvestaja INT NOT NULL PRIMARY KEY,
  naziv_izvestaja VARCHAR(255) NOT NULL,
  kolone VARCHAR(500) NULL,
  fixTextKolone VARCHAR(500) NULL,
  colWidth VARCHAR(255) NULL,
  colStyles VARCHAR(255) NULL,
  HeaderTextOrientation VARCHAR(255) NULL,
  pageOrientation VARCHAR(5) NULL
);

CREATE TABLE IF NOT EXISTS VrsteIzvestajaPrevodi (
  id_izvestaja INT NOT NULL,
  naziv_izvestaja VARCHAR(255) NOT NULL,
  kolone VARCHAR(500) NULL,
  fixTextKolone VARCHAR(500) NULL,
  colWidth VARCHAR(255) NULL,
  colStyles VARCHAR(255) NULL,
  HeaderTextOrientation VARCHAR(255) NULL,
  pageOrientation VARCHAR(5) NULL,
  jezik VARCHAR(10) NOT NULL,
  PRIMARY KEY (id_izvestaja, jezik)
);

-- pocetni_aop / zavrsni_aop are ';' lists.
CREATE TABLE IF NOT EXISTS param_vpizvestaji (
  vrsta_posla VARCHAR(10) NOT NULL,
  godina VARCHAR(10) NOT NULL,
  period VARCHAR(20) NOT NULL,
  id_izvestaja INT NOT NULL,
  pocetni_aop VARCHAR(255) NULL,
  zavrsni_aop VARCHAR(255) NULL
);

-- Business types. The tabela* columns hold table names; tabelaIzvestaja must be column
-- index 5 (SoZavrsiIspravku row[5]). defKolonaIzvestaja: one code per report-table column.
CREATE TABLE IF NOT EXISTS vrste_posla (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  sifra VARCHAR(10) NOT NULL,
  naziv VARCHAR(255) NULL,
  period VARCHAR(20) NOT NULL,
  godina VARCHAR(10) NOT NULL,
  tabelaIzvestaja VARCHAR(64) NULL,
  defKolonaIzvestaja VARCHAR(255) NULL,
  tabelaRacunskeKontr VARCHAR(64) NULL,
  tabelaKonPop VARCHAR(64) NULL,
  tabelaLogKontr VARCHAR(64) NULL
);

CREATE TABLE IF NOT EXISTS grupeKontrole (
  id INT NOT NULL PRIMARY KEY,
  opis VARCHAR(255) NULL,
  vrstePosla VARCHAR(255) NULL
);

-- Code lists.
CREATE TABLE IF NOT EXISTS velicina_pravnog_lica (idVelicina INT NOT NULL PRIMARY KEY, velicina VARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS vlasnistvo (idVlasnistva INT NOT NULL PRIMARY KEY, vlasnistvo VARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS nacin_angazovanja (idNacinAng INT NOT NULL PRIMARY KEY, angazovanje VARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS primjenjeni_standrardi_izvjestavanja (idStandarda INT NOT NULL PRIMARY KEY, primjenjeni_standard VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS status_pravnog_lica (statusID INT NOT NULL PRIMARY KEY, status VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS sifr_statusna_promena (id INT NOT NULL PRIMARY KEY, naziv VARCHAR(255) NOT NULL);
-- naziv starts with the code (001 keeps its first character).
CREATE TABLE IF NOT EXISTS sifr_statusna_promena2 (id INT NOT NULL PRIMARY KEY, naziv VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS ispravka (idispravka INT NOT NULL PRIMARY KEY, naziv VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS sifr_delatnosti_10 (sifra VARCHAR(10) NOT NULL PRIMARY KEY, naziv VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS sifr_delatnosti_11 (sifra VARCHAR(10) NOT NULL PRIMARY KEY, naziv VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS opstina (sif_opstine VARCHAR(10) NOT NULL PRIMARY KEY, naziv VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS vrsta_posla_opis (sifra_posla VARCHAR(10) NOT NULL, sifra VARCHAR(50) NOT NULL, PRIMARY KEY (sifra_posla, sifra));

-- Company register; 001 casts every column to string.
CREATE TABLE IF NOT EXISTS imenik_preduzeca (
  jib VARCHAR(20) NOT NULL PRIMARY KEY,
  NAZIV VARCHAR(255) NOT NULL DEFAULT '',
  maticni_broj VARCHAR(20) NOT NULL DEFAULT '',
  Sjediste VARCHAR(255) NOT NULL DEFAULT '',
  SIFRA_DJELATNOSTI VARCHAR(10) NOT NULL DEFAULT '',
  sifra_opstine VARCHAR(10) NOT NULL DEFAULT ''
);

-- AOP codes of the three size figures per business type, year and period.
CREATE TABLE IF NOT EXISTS param_velicina (
  sifra VARCHAR(10) NOT NULL,
  godina VARCHAR(10) NOT NULL,
  period VARCHAR(20) NOT NULL,
  aop_prosjek_radnici VARCHAR(10) NULL,
  aop_prosjek_imovina VARCHAR(10) NULL,
  aop_ukupan_prihod VARCHAR(10) NULL,
  PRIMARY KEY (sifra, godina, period)
);

CREATE TABLE IF NOT EXISTS param_korigovanaPrethodnaGodina (
  godina VARCHAR(10) NOT NULL,
  period VARCHAR(20) NOT NULL,
  vrsta_posla VARCHAR(10) NOT NULL,
  PRIMARY KEY (godina, period, vrsta_posla)
);

CREATE TABLE IF NOT EXISTS korigovana_prethodna (
  protokol VARCHAR(50) NOT NULL PRIMARY KEY,
  korigovana_prethodna VARCHAR(10) NULL
);

CREATE TABLE IF NOT EXISTS knjigovodja (
  protokol VARCHAR(50) NOT NULL PRIMARY KEY,
  sertifikat VARCHAR(50) NULL,
  ime_prezime VARCHAR(255) NULL,
  jib VARCHAR(20) NULL,
  preduzece VARCHAR(255) NULL
);

CREATE TABLE IF NOT EXISTS ziro_racuni (
  protokol VARCHAR(50) NOT NULL,
  racun VARCHAR(50) NOT NULL,
  oznaka VARCHAR(50) NULL,
  KEY (protokol)
);

-- Tables named by data in vrste_posla: one of each kind under a plain name.
-- Report table (tabelaIzvestaja): aop_id_aop at index 0 and kol_1 at index 4 (003 reads the grid
-- by position); saved through a DataAdapter, so keyed. pg_izvjestaj: 001 deletes from it by name.
CREATE TABLE IF NOT EXISTS gd_izvjestaj (
  aop_id_aop VARCHAR(10) NOT NULL,
  id_izvjestaja INT NOT NULL,
  protokol VARCHAR(50) NOT NULL,
  preduzece_JIB VARCHAR(20) NULL,
  kol_1 DOUBLE NULL, kol_2 DOUBLE NULL, kol_3 DOUBLE NULL, kol_4 DOUBLE NULL, kol_5 DOUBLE NULL,
  kol_6 DOUBLE NULL, kol_7 DOUBLE NULL, kol_8 DOUBLE NULL, kol_9 DOUBLE NULL, kol_10 DOUBLE NULL,
  id_korisnika INT NULL,
  -- microseconds, so a row saved twice still matches the adapter's WHERE on its stored datum
  datum DATETIME(6) NULL,
  PRIMARY KEY (protokol, id_izvjestaja, aop_id_aop)
);
CREATE TABLE IF NOT EXISTS pg_izvjestaj LIKE gd_izvjestaj;

-- AOP schema, also the arithmetic-control table (tabelaRacunskeKontr).
CREATE TABLE IF NOT EXISTS gd_sema_aop (
  id_izvestaja INT NOT NULL,
  id_aop VARCHAR(10) NOT NULL,
  opis TEXT NULL,
  operacija VARCHAR(1000) NULL,
  zamena VARCHAR(10) NULL,
  predznak VARCHAR(1) NULL,
  konta VARCHAR(255) NULL,
  PRIMARY KEY (id_izvestaja, id_aop)
);

-- Logical control (tabelaLogKontr) and completeness control (tabelaKonPop).
CREATE TABLE IF NOT EXISTS gd_logicka_kontrola (
  RBr INT NOT NULL,
  PodBr INT NOT NULL,
  uslov_postuslov VARCHAR(20) NULL,
  Izraz1 VARCHAR(1000) NULL,
  id_izvestaja_iz1 INT NOT NULL,
  Vrednost VARCHAR(50) NULL,
  Izraz2 VARCHAR(1000) NULL,
  id_izvestaja_iz2 INT NULL,
  kolona1 VARCHAR(20) NULL,
  kolona2 VARCHAR(20) NULL,
  opis TEXT NULL,
  PRIMARY KEY (RBr, PodBr)
);
CREATE TABLE IF NOT EXISTS gd_kontrola_popunjenosti LIKE gd_logicka_kontrola;

-- Rows the code names.
INSERT IGNORE INTO periodi (id_period, naziv_perioda) VALUES
  (1, 'Godisnji'), (2, 'Polugodisnji'), (3, 'Van perioda');
-- status_unosa 0 done, 1 controller, 2 operator; ispravnost 0 correct, 3 incorrect/unchecked,
-- 4 incorrect/checked, 5 undetermined; 1 and 2 are written with entry 1 (SoZapocniIspravku) and 2 (001).
INSERT IGNORE INTO stanja_izvestaja (id_stanja, naziv_stanja, ispravnost, status_unosa) VALUES
  (1, 'Unos u toku- KONTROLOR', 1, 1),
  (2, 'Unos u toku- OPERATER', 2, 2),
  (3, 'Unos zavrsen- ispravan', 0, 0),
  (4, 'Unos zavrsen- neispravan nekontrolisan', 3, 0),
  (5, 'Unos zavrsen- neispravan kontrolisan', 4, 0),
  (6, 'Unos zavrsen- neodredjen', 5, 0);
INSERT IGNORE INTO velicina_pravnog_lica (idVelicina, velicina) VALUES
  (0, '0 - MALO'), (1, '1 - SREDNJE'), (2, '2 - VELIKO'), (3, '3 - MIKRO');
INSERT IGNORE INTO ispravka (idispravka, naziv) VALUES (0, 'Redovna predaja');
INSERT IGNORE INTO sifr_statusna_promena (id, naziv) VALUES (0, 'Bez statusne promjene');
INSERT IGNORE INTO korisnici (ID, verzija_programa, moguc_unos_izvjestaja) VALUES (999, '0', 'DA');
