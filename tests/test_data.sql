-- Parameters shared by the tests, loaded once before any test (TestData.Ucitaj): the programs
-- keep vrste_posla and the report types in static tables read once per process.
DELETE FROM vrste_posla WHERE sifra='901';
INSERT INTO vrste_posla (sifra, naziv, period, godina, tabelaIzvestaja, defKolonaIzvestaja, tabelaRacunskeKontr, tabelaKonPop, tabelaLogKontr)
VALUES ('901', 'Test preduzeca', 'Godisnji', '202312', 'gd_izvjestaj', '1,4,5,0,2,2,2,2,2,2,2,2,2,2,0,0', 'gd_sema_aop', 'gd_kontrola_popunjenosti', 'gd_logicka_kontrola');
-- the PDF tables (pdf/Tables.cs) take the fixed columns, widths (cm), styles and header orientation
REPLACE INTO vrste_izvestaja (id_izvestaja, naziv_izvestaja, kolone, fixTextKolone, colWidth, colStyles, HeaderTextOrientation, pageOrientation) VALUES (1, 'Bilans stanja', 'Tekuca godina,Prethodna godina', 'Konta,Pozicija,AOP', '2.5,9.3,1.5,2.5,2.5', 'parLeft,parLeft,parCenterB,parRight,parRight', '0', 'p');
REPLACE INTO VrsteIzvestajaPrevodi (id_izvestaja, naziv_izvestaja, kolone, fixTextKolone, colWidth, colStyles, HeaderTextOrientation, pageOrientation, jezik) VALUES (1, 'Bilans stanja', 'Tekuca godina,Prethodna godina', 'Konta,Pozicija,AOP', '2.5,9.3,1.5,2.5,2.5', 'parLeft,parLeft,parCenterB,parRight,parRight', '0', 'p', 'sr_lat');
DELETE FROM param_vpizvestaji WHERE vrsta_posla='901';
INSERT INTO param_vpizvestaji (vrsta_posla, godina, period, id_izvestaja, pocetni_aop, zavrsni_aop) VALUES ('901', '202312', 'Godisnji', 1, '001', '003');
-- AOP 003 = 001 + 002; the AOPs that are entered have no operacija (NULL: 003 tests IS NULL)
DELETE FROM gd_sema_aop WHERE id_izvestaja=1;
INSERT INTO gd_sema_aop (id_izvestaja, id_aop, opis, operacija, zamena, predznak) VALUES
 (1, '001', 'Stalna imovina', NULL, NULL, '+'), (1, '002', 'Obrtna imovina', NULL, NULL, '+'), (1, '003', 'Ukupna aktiva', '001+002', NULL, '+');
DELETE FROM gd_logicka_kontrola;
INSERT INTO gd_logicka_kontrola (RBr, PodBr, uslov_postuslov, Izraz1, id_izvestaja_iz1, Vrednost, kolona1, opis) VALUES
 (1, 1, '', '003', 1, '>=0', 'kol_1', 'Ukupna aktiva ne moze biti negativna');
DELETE FROM gd_kontrola_popunjenosti;
INSERT INTO gd_kontrola_popunjenosti (RBr, PodBr, uslov_postuslov, Izraz1, id_izvestaja_iz1, Vrednost, kolona1, opis) VALUES
 (1, 1, '', '001', 1, '!=0', 'kol_1', 'Stalna imovina mora biti popunjena');

-- 003 control client (KontrolaClientTests), business type 941
CREATE TABLE IF NOT EXISTS kontrola_sema_aop LIKE gd_sema_aop;
CREATE TABLE IF NOT EXISTS kontrola_logicka_kontrola LIKE gd_logicka_kontrola;
CREATE TABLE IF NOT EXISTS kontrola_kontrola_popunjenosti LIKE gd_logicka_kontrola;
DELETE FROM vrste_posla WHERE sifra='941';
INSERT INTO vrste_posla (sifra, naziv, period, godina, tabelaIzvestaja, defKolonaIzvestaja, tabelaRacunskeKontr, tabelaKonPop, tabelaLogKontr)
VALUES ('941', 'Test kontrole', 'Godisnji', '202312', 'gd_izvjestaj', '1,4,5,0,2,2,2,2,2,2,2,2,2,2,0,0', 'kontrola_sema_aop', 'kontrola_kontrola_popunjenosti', 'kontrola_logicka_kontrola');
REPLACE INTO vrste_izvestaja (id_izvestaja, naziv_izvestaja, kolone, pageOrientation) VALUES
 (941, 'Bilans stanja K', 'Tekuca godina,Prethodna godina', 'p'), (942, 'Bilans uspjeha K', 'Tekuca godina,Prethodna godina', 'p');
DELETE FROM param_vpizvestaji WHERE vrsta_posla='941';
INSERT INTO param_vpizvestaji (vrsta_posla, godina, period, id_izvestaja, pocetni_aop, zavrsni_aop) VALUES
 ('941', '202312', 'Godisnji', 941, '001', '003'), ('941', '202312', 'Godisnji', 942, '201', '203');
DELETE FROM kontrola_sema_aop;
INSERT INTO kontrola_sema_aop (id_izvestaja, id_aop, opis, operacija, zamena, predznak) VALUES
 (941, '001', 'Stalna imovina', '', NULL, '+'), (941, '002', 'Obrtna imovina', '', NULL, '+'), (941, '003', 'Ukupna aktiva', '001+002', NULL, '+'),
 (942, '201', 'Poslovni prihodi', '', NULL, '+'), (942, '202', 'Ostali prihodi', '', NULL, '+'), (942, '203', 'Ukupni prihodi', '201+202', NULL, '+');
DELETE FROM kontrola_kontrola_popunjenosti;
INSERT INTO kontrola_kontrola_popunjenosti (RBr, PodBr, uslov_postuslov, Izraz1, id_izvestaja_iz1, Vrednost, kolona1, opis) VALUES
 (1, 1, '', '001', 941, '!=0', 'kol_1', 'Stalna imovina mora biti popunjena');
DELETE FROM kontrola_logicka_kontrola;
INSERT INTO kontrola_logicka_kontrola (RBr, PodBr, uslov_postuslov, Izraz1, id_izvestaja_iz1, Vrednost, kolona1, opis) VALUES
 (1, 1, '', '003', 941, '>=0', 'kol_1', 'Ukupna aktiva ne moze biti negativna');
REPLACE INTO param_korigovanaPrethodnaGodina (godina, period, vrsta_posla) VALUES ('202312', 'Godisnji', '941');
REPLACE INTO korisnici (ID, ime_prezime, opstina, ovlastenje) VALUES
 (9411, 'Kontrolor Prvi', '000', 3), (9412, 'Kontrolor Drugi', '000', 3), (9413, 'Kontrolor Opstinski', '011,023', 2);
REPLACE INTO opstina (sif_opstine, naziv) VALUES ('011', 'Banja Luka'), ('023', 'Prijedor');
REPLACE INTO sifr_delatnosti_11 (sifra, naziv) VALUES ('62010', 'Racunarsko programiranje');

-- 003 report entry (KreiranjeIzvestajaTests), business type 905
CREATE TABLE IF NOT EXISTS kreiranje_sema_aop LIKE gd_sema_aop;
CREATE TABLE IF NOT EXISTS kreiranje_logicka_kontrola LIKE gd_logicka_kontrola;
CREATE TABLE IF NOT EXISTS kreiranje_kontrola_popunjenosti LIKE gd_logicka_kontrola;
DELETE FROM vrste_posla WHERE sifra='905';
INSERT INTO vrste_posla (sifra, naziv, period, godina, tabelaIzvestaja, defKolonaIzvestaja, tabelaRacunskeKontr, tabelaKonPop, tabelaLogKontr)
VALUES ('905', 'Privredna drustva (test unosa)', 'Godisnji', '202312', 'gd_izvjestaj', '1,4,5,0,2,2,2,2,2,2,2,2,2,2,0,0', 'kreiranje_sema_aop', 'kreiranje_kontrola_popunjenosti', 'kreiranje_logicka_kontrola');
REPLACE INTO vrste_izvestaja (id_izvestaja, naziv_izvestaja, kolone, fixTextKolone, colWidth, colStyles, HeaderTextOrientation, pageOrientation) VALUES
 (25, 'Bilans stanja - aktiva', 'Bruto,Ispravka vrijednosti,Neto tekuca godina,Neto prethodna godina', 'Konto,Pozicija,AOP', '2,6,1.2,2,2,2,2', 'parLeft,parLeft,parCenterB,parRight,parRight,parRight,parRight', '0', 'p'),
 (9502, 'Bilans uspjeha', 'Tekuca godina,Prethodna godina', 'Konto,Pozicija,AOP', '2,8,1.2,3,3', 'parLeft,parLeft,parCenterB,parRight,parRight', '0', 'p');
REPLACE INTO VrsteIzvestajaPrevodi (id_izvestaja, naziv_izvestaja, kolone, fixTextKolone, colWidth, colStyles, HeaderTextOrientation, pageOrientation, jezik) VALUES
 (25, 'Bilans stanja - aktiva', 'Bruto,Ispravka vrijednosti,Neto tekuca godina,Neto prethodna godina', 'Konto,Pozicija,AOP', '2,6,1.2,2,2,2,2', 'parLeft,parLeft,parCenterB,parRight,parRight,parRight,parRight', '0', 'p', 'sr_lat'),
 (9502, 'Bilans uspjeha', 'Tekuca godina,Prethodna godina', 'Konto,Pozicija,AOP', '2,8,1.2,3,3', 'parLeft,parLeft,parCenterB,parRight,parRight', '0', 'p', 'sr_lat');
DELETE FROM param_vpizvestaji WHERE vrsta_posla='905';
INSERT INTO param_vpizvestaji (vrsta_posla, godina, period, id_izvestaja, pocetni_aop, zavrsni_aop) VALUES
 ('905', '202312', 'Godisnji', 25, '001', '003'), ('905', '202312', 'Godisnji', 9502, '201', '204');
DELETE FROM kreiranje_sema_aop;
INSERT INTO kreiranje_sema_aop (id_izvestaja, id_aop, opis, operacija, zamena, predznak, konta) VALUES
 (25, '001', 'Stalna imovina', NULL, NULL, '+', '01 do 03'), (25, '002', 'Obrtna imovina', NULL, NULL, '+', '10 do 15'),
 (25, '003', 'Ukupna aktiva', '001+002', NULL, '+', NULL),
 (9502, '201', 'Poslovni prihodi', NULL, NULL, '+', '60 do 65'), (9502, '202', 'Ostali prihodi', NULL, NULL, '+', '66 do 69'),
 (9502, '203', 'Ukupni prihodi', '201+202', NULL, '+', NULL), (9502, '204', 'Prosjecan broj zaposlenih', NULL, NULL, '+', NULL);
DELETE FROM kreiranje_kontrola_popunjenosti;
INSERT INTO kreiranje_kontrola_popunjenosti (RBr, PodBr, uslov_postuslov, Izraz1, id_izvestaja_iz1, Vrednost, kolona1, opis) VALUES
 (1, 1, '', '204', 9502, '>0', 'kol_1', 'Prosjecan broj zaposlenih mora biti popunjen');
DELETE FROM kreiranje_logicka_kontrola;
INSERT INTO kreiranje_logicka_kontrola (RBr, PodBr, uslov_postuslov, Izraz1, id_izvestaja_iz1, Vrednost, kolona1, opis) VALUES
 (1, 1, '', '003', 25, '>0', 'kol_3', 'Ukupna aktiva (neto) mora biti veca od nule');
REPLACE INTO param_velicina (sifra, godina, period, aop_prosjek_radnici, aop_prosjek_imovina, aop_ukupan_prihod) VALUES ('905', '202312', 'Godisnji', '204', '003', '203');
REPLACE INTO param_korigovanaPrethodnaGodina (godina, period, vrsta_posla) VALUES ('202312', 'Godisnji', '905');
