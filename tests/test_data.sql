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
