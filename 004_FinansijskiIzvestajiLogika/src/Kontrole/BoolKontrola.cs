/*
 * Checks a financial report against rule rows loaded from a database control table, where each
 * rule compares expressions built from AOP codes. The constructor loads the rules, keeps only
 * those that touch the selected part of the report, and parses each rule's expressions into AOP
 * lists and token arrays. It then drops rules whose reports are absent from the loaded data.
 * IzvrsenjeKontrole puts report values into the tokens (ZameniVrednosti) and evaluates each rule
 * group (IzvrsiOperacije with Evaluate or Evaluate0), counting failures and collecting their RBr
 * numbers. Every step reports through the shared integer signal, which _StanjeOperacije reads and
 * logs to OperationErrorStack when a step fails.
 */
using System;
using System.Linq;
using System.Data;

using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Repozitorijum;
using GeneralErrorHandler;

namespace FinansijskiIzvestaji.Logika.Kontrole
{
	/// <summary>
	/// Derived controls pass their control table name to the constructor. The fields below are
	/// filled during construction and read later by IzvrsenjeKontrole, so an instance is tied to
	/// the report part it was built for.
	/// </summary>
	public abstract class BoolKontrola : OpstaKontrola
	{
        /// <summary>
        /// Condition text of the current RBr group. It is rebuilt for each group in IzvrsiOperacije
        /// and read by Evaluate.
        /// </summary>
        protected string uslov_operacije = "";
        /// <summary>
        /// Consequence text of the current RBr group. Evaluate counts a failure only when the
        /// condition holds and this evaluates to false.
        /// </summary>
        protected string postuslov_operacije = "";
        /// <summary>
        /// Holds the kolona1 value of the row being processed, which is the prefix of its
        /// "_vIz1Operacija" column.
        /// </summary>
        protected string kolonaProvereIzraz1 = "";
        /// <summary>
        /// Holds the kolona2 value, which is the prefix of the "_vIz2Operacija" column. It is used
        /// only when Vrednost is DBNull.
        /// </summary>
        protected string kolonaProvereIzraz2 = "";
        /// <summary>
        /// Column names of the control table. Rows that share RBr form one check, PodBr orders the
        /// rows inside it, and uslov_postuslov marks each row as "USLOV" or as part of the
        /// consequence.
        /// </summary>
        protected const string c_redniBroj = "RBr";
        protected const string c_podBroj = "PodBr";
        protected const string c_uslov_postuslov = "uslov_postuslov";
        protected const string c_izraz1 = "Izraz1";
        /// <summary>
        /// Report ids that Izraz1 and Izraz2 refer to. The Izraz2 id may be DBNull when a rule has
        /// no second expression.
        /// </summary>
        protected const string c_izraz1_idIzv = "id_izvestaja_iz1";
        /// <summary>
        /// When Vrednost is not DBNull, it is appended to the first expression with no separator,
        /// in place of the second expression.
        /// </summary>
        protected const string c_vrednost = "Vrednost";
        protected const string c_izraz2 = "Izraz2";
        protected const string c_izraz2_idIzv = "id_izvestaja_iz2";
        protected const string c_kolona1 = "kolona1";
        protected const string c_kolona2 = "kolona2";
        protected const string c_opis = "opis";
        /// <summary>
        /// Put in front of each failed RBr, so two failures 3 and 7 give ";3;7".
        /// </summary>
        public const string separatorZa_redniBrojeviProveraSaGreskom = ";";

        /// <summary>
        /// Rows of the RBr group now being evaluated, sorted by PodBr. Evaluate and Evaluate0 read
        /// row 0 to report the RBr.
        /// </summary>
        protected DataRow[] operacijeTrenutneProvere;
        /// <summary>
        /// Working copy of the rules for the selected part. The constructor fills it,
        /// IzbaciVisakOperacije deletes rows from it, and ZameniVrednosti adds value columns to it.
        /// </summary>
        protected DataTable izvrsniDeoDbParametri;
        /// <summary>
        /// Number of RBr groups that failed in the last IzvrsiOperacije run.
        /// </summary>
        protected int countNeispravnihProvera = 0;
        protected string redniBrojeviProveraSaGreskom;
        // Niz rednih brojeva provera koje su propale props. separatorZa_redniBrojeviKontrola razdvaja redne brojeve

        protected int[] odabraneOperacije = null;
        /// <summary>
        /// Ids of every report that takes part in those selected rules. These can include reports
        /// other than the selected part.
        /// </summary>
        protected int[] odabraniIdovi = null;
        /// <summary>
        /// DataTable filter such as "RBr=3 OR RBr=7". OdrediIdoveIzvKontrole appends to it without
        /// clearing it, and it stays empty for the whole report.
        /// </summary>
        protected string uslov_odabraneOperacije = "";

        /// <summary>
        /// Trims the leading separators and splits on the separator, so ";3;7" becomes ["3","7"].
        /// An empty string gives one empty element. The field is null until IzvrsiOperacije has
        /// run.
        /// </summary>
        public string[] arrayRedniBrojeviProveraSaGreskom { get { return redniBrojeviProveraSaGreskom.Trim(separatorZa_redniBrojeviProveraSaGreskom.ToCharArray()[0]).Split(separatorZa_redniBrojeviProveraSaGreskom.ToCharArray()[0]); } }

        /// <summary>
        /// Konstruktor logičke kontrole i kontrole popunjenosti (opis u poruci signala 409): čita
        /// parametre vrste posla, tabelu operacija kontrole iz baze, za deo izveštaja bira operacije
        /// i id-ove izveštaja koji u njima učestvuju, i pravi tabelu parsiranih operacija.
        /// Signal je 408 kad je kontrola spremna, 0 kad nema konekcije, inače kod koraka koji nije uspeo.
        /// </summary>
        protected BoolKontrola(FinIzvestaj fi, string c_imeTabeleKontrole)
        {
            // A result of 0 stops construction without logging. Any other failing code is logged
            // by _StanjeOperacije.
            signal = parametriVrstePosla.InicijalizujParametreKontrola(fi.obveznik.sifraVrstePosla, fi.obveznik.period, fi.obveznik.godina);
            if (signal == 0 || !_StanjeOperacije(signal)) return;
            // Sets bool_postojiKontrola. When no control table applies to this business type and
            // period, every later step is skipped.
            parametriVrstePosla.DefinisiTabeluKontrole(c_imeTabeleKontrole);
            if (parametriVrstePosla.bool_postojiKontrola)
            {
                // Fills dbParametriIzvrsavanjaKontrole, the source table for every selection
                // below.
                signal = InitDbParam();
                if (signal == 0 || !_StanjeOperacije(signal)) return;
                // Must run before SetTabelaOpsteZavisnostiParametara, because it builds
                // uslov_odabraneOperacije, the filter used there.
                OdrediIdoveIzvKontrole(fi.odabrani_deoFI);
                // The first call logs the 405 failure and the second call logs the
                // constructor-level 409 text. signal stays 405.
                if (!_StanjeOperacije(signal)) { _StanjeOperacije(409); return; }
                // A part is controllable when rules were found for it or when the whole report is
                // chosen, whose text is compared exactly.
                bool_postojiKontrolaDeoFi = odabraneOperacije != null || fi.odabrani_deoFI.CompareTo("Kompletan finansijski izveštaj") == 0;
                if (bool_postojiKontrolaDeoFi)
                {
                    // Passes the collected report ids to fi before the rules are parsed. For the
                    // whole report this array is null.
                    fi.Set_OdabrDeoIzvestaja_viseId(odabraniIdovi);
                    // Builds izvrsniDeoDbParametri. IzbaciVisakOperacije on the next line needs
                    // that table.
                    if (!SetTabelaOpsteZavisnostiParametara(fi.odabrani_deoFI)) { _StanjeOperacije(409); return; }
                    IzbaciVisakOperacije(fi);
                }
            }
            // Also reached when no control exists or the part has no rules. Callers tell these
            // cases apart with bool_postojiKontrola and bool_postojiKontrolaDeoFi, not with
            // signal.
            signal = 408;
        }

        /// <summary>
        /// Puni tabelu operacija kontrole preko kontrolera; 402 uspešno, 403 neuspešno, 0 bez konekcije.
        /// </summary>
        protected int InitDbParam(int signalKontrolera)
        {
            // Stays false unless the controller reports success.
            uspesnoPunjenjeParametara = false;
            // Maps the controller result: 0 stays 0, a failure by the controller's own check
            // becomes 403, and anything else becomes 402.
            if (signalKontrolera == 0) return 0;
            if (!Controllers.ObradaFiALControler._StanjeOperacije(signalKontrolera)) return 403;
            uspesnoPunjenjeParametara = true;
            return 402;
        }


        /// <summary>
        /// Narrows the rules to those that reference the selected part and collects the report ids
        /// they use. It sets signal to 404 on success and 405 on an exception.
        /// </summary>
        public void OdrediIdoveIzvKontrole(string deoFI)
        {
            // For the whole report, both arrays are null and every rule applies.
            if (deoFI.CompareTo("Kompletan finansijski izveštaj") != 0)
            {
                try
                {
                    int id_izv = VrsteIzvestaja.OdrediIdIzvestaja(deoFI);

                    // Rows where either expression refers to the part, ordered by RBr and then
                    // PodBr.
                    DataRow[] dr = dbParametriIzvrsavanjaKontrole.Select("id_izvestaja_iz1=" + id_izv + " OR id_izvestaja_iz2=" + id_izv, "RBr, PodBr ASC");

                    // No rules reference the part. The early return skips the final signal
                    // assignment, so signal keeps the value left by InitDbParam.
                    if (dr.AsEnumerable().Count() == 0)
                    {
                        odabraneOperacije = null;
                        odabraniIdovi = null;
                        return;
                    }

                    // Distinct RBr values. The unbox to int on the next loop throws if the column
                    // is not Int32, and the catch turns that into 405.
                    object[] arrRbrOp = dr.AsEnumerable().Select(r => r["RBr"]).Distinct().ToArray();

                    odabraneOperacije = new int[arrRbrOp.Length];
                    for (int i = 0; i < arrRbrOp.Length; i++)
                    {
                        odabraneOperacije[i] = (int)arrRbrOp[i];
                        System.Diagnostics.Debug.WriteLine("id " + odabraneOperacije[i]);
                    }

                    // Joins the RBr values with OR. For [3,7] this gives "RBr=3 OR RBr=7".
                    for (int i = 0; i < odabraneOperacije.Length; i++)
                    {
                        if (uslov_odabraneOperacije.CompareTo("") == 0)
                            uslov_odabraneOperacije += "RBr=" + odabraneOperacije[i];
                        else
                            uslov_odabraneOperacije += " OR RBr=" + odabraneOperacije[i];
                    }
                    System.Diagnostics.Debug.WriteLine(uslov_odabraneOperacije);

                    // Selects again by RBr so that every row of a matching group is kept,
                    // including rows that refer only to other reports.
                    dr = dbParametriIzvrsavanjaKontrole.Select(uslov_odabraneOperacije, "RBr, PodBr ASC");

                    System.Diagnostics.Debug.WriteLine("broj redova operacija " + dr.Length);

                    // Union of all Izraz1 ids and the non-null Izraz2 ids. A rule with iz1=2 and
                    // iz2=5 gives [2,5].
                    object[] arrId = (from r in dr.AsEnumerable() select r[c_izraz1_idIzv]).Distinct().ToArray().
                        Union((from r in dr.AsEnumerable() select r[c_izraz2_idIzv]).Where(c => c != DBNull.Value).Distinct().ToArray()).ToArray();

                    odabraniIdovi = new int[arrId.Length];
                    for (int i = 0; i < arrId.Length; i++)
                    {
                        odabraniIdovi[i] = (int)arrId[i];
                        System.Diagnostics.Debug.WriteLine("ID :D  " + odabraniIdovi[i]);
                    }
                    System.Diagnostics.Debug.WriteLine("Izabrani id_ovi  " + arrRbrOp.ToArray().Length);
                }
                catch (Exception ex)
                {
                    // Marks parsing as failed so later steps can see it, then logs the method
                    // description and the exception.
                    signal = 405;
                    parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- OdrediIdoveIzvKontrole()" +
                        "-Neuspešno izvršavanje!\n    Opis metode:    U slučaju da se kontroliše deo izveštaja " +
                        " zbog redukcije kontrole (da se ne prolazi kroz operacije kontrole u kojima taj deo izveštaja ne učestvuje) kreiraju se nizovi " +
                        "*odabraneOperacije(redni br celih operacija u kojima učestvuje taj deo izveštaja) i odabraniIdovi(niz id-ova svih izveštaja " +
                        "koji učestvuju u operacijama za taj deo izveštaja). " +
                        "    Na osnovu ovih nizova se prilikom izvšenja operacija kontrole pristupa potrebnim operacijama iz tabele parametara. " +
                        "     Nizovi imaju vrednost null, ako se kontroliše ceo izveštaj a ne deo, ili ako ne postoje operacije kontroel za taj deo izveštaja.\n" +
                        "  ");

                    GeneralErrorHandler.OperationErrorStack.AddException("BoolKontrola.OdrediIdoveIzvKontrole()", ex);
                    return;
                }
            }
            else
            {
                odabraneOperacije = null;
                odabraniIdovi = null;
            }
            // Reached for the whole report and after a successful selection.
            signal = 404; parametriVrstePosla.bool_uspesnoParsiranjeParametara = true;
        }

        /// <summary>
        /// Removes every RBr group whose rows refer to a report id absent from fi.dbIzvestaj. A
        /// check is not run when its data was not loaded.
        /// </summary>
        protected void IzbaciVisakOperacije(FinIzvestaj fi)
        {
            // Distinct report ids in the loaded report data. The casts below expect Int32 values.
            object[] arrIzvkrozMreze = fi.dbIzvestaj.AsEnumerable().Select(r => r["id_izvjestaja"]).Distinct().ToArray();
            int[] idizvkormre = new int[arrIzvkrozMreze.Length];

            for (int i = 0; i < arrIzvkrozMreze.Length; i++)
            {
                idizvkormre[i] = (int)arrIzvkrozMreze[i];
                System.Diagnostics.Debug.WriteLine("Postoji: " + idizvkormre[i]);
            }

            // idizv2 is reset for each row. A missing Izraz2 id counts as 0, and 0 is never looked
            // up.
            int idizv1, idizv2 = 0; string uslov_dropOperacija = "";

            for (int i = 0; i < izvrsniDeoDbParametri.Rows.Count; i++)
            {
                idizv1 = (int)izvrsniDeoDbParametri.Rows[i][c_izraz1_idIzv];
                if (izvrsniDeoDbParametri.Rows[i][c_izraz2_idIzv] != DBNull.Value)
                    idizv2 = (int)(izvrsniDeoDbParametri.Rows[i][c_izraz2_idIzv]);
                else
                    idizv2 = 0;

                System.Diagnostics.Debug.WriteLine(izvrsniDeoDbParametri.Rows[i][c_redniBroj] + "." + izvrsniDeoDbParametri.Rows[i][c_podBroj]);
                // A missing id adds the row's RBr to the drop filter. An RBr can be added more
                // than once, which an OR filter handles without issue.
                if (!idizvkormre.Contains(idizv1))
                {
                    System.Diagnostics.Debug.WriteLine(izvrsniDeoDbParametri.Rows[i][c_redniBroj] + "." + izvrsniDeoDbParametri.Rows[i][c_podBroj] + " Ne postoji: " + izvrsniDeoDbParametri.Rows[i][c_izraz1_idIzv].ToString());
                    if (uslov_dropOperacija.CompareTo("") == 0)
                        uslov_dropOperacija += "RBr=" + izvrsniDeoDbParametri.Rows[i][c_redniBroj].ToString();
                    else
                        uslov_dropOperacija += " OR RBr=" + izvrsniDeoDbParametri.Rows[i][c_redniBroj].ToString();
                } if (idizv2 != 0 && !idizvkormre.Contains(idizv2))
                {
                    System.Diagnostics.Debug.WriteLine(izvrsniDeoDbParametri.Rows[i][c_redniBroj] + "." + izvrsniDeoDbParametri.Rows[i][c_podBroj] + "  Ne postoji: " + izvrsniDeoDbParametri.Rows[i][c_izraz2_idIzv].ToString());
                    if (uslov_dropOperacija.CompareTo("") == 0)
                        uslov_dropOperacija += "RBr=" + izvrsniDeoDbParametri.Rows[i][c_redniBroj].ToString();
                    else
                        uslov_dropOperacija += " OR RBr=" + izvrsniDeoDbParametri.Rows[i][c_redniBroj].ToString();
                } }

            System.Diagnostics.Debug.WriteLine("Izbaci operacije gde je rbr " + uslov_dropOperacija);

            // The filter removes whole groups by RBr, so one bad row drops the entire check.
            if (uslov_dropOperacija.CompareTo("") != 0)
            {
                DataRow[] drDeleteOperacije = izvrsniDeoDbParametri.Select(uslov_dropOperacija);

                foreach (DataRow r in drDeleteOperacije)
                {
                    r.Delete();
                }
                System.Diagnostics.Debug.WriteLine("broj izbrisanih redova " + izvrsniDeoDbParametri.GetChanges(DataRowState.Deleted).Rows.Count);
                System.Diagnostics.Debug.WriteLine("broj preostalih redova " + izvrsniDeoDbParametri.Rows.Count);

                // Commits the deletions so that Rows.Count and later loops no longer see the
                // deleted rows.
                izvrsniDeoDbParametri.AcceptChanges();
            }
        }

        /// <summary>
        /// Builds izvrsniDeoDbParametri and stores the parsed form of each expression in the same
        /// row: the AOP list, the token array and the report-id list. It returns false with signal
        /// 407 when any part cannot be parsed.
        /// </summary>
        protected override bool SetTabelaOpsteZavisnostiParametara(string deoFI)
        {
            // The columns are added to the source table before the copy below, so the copy
            // inherits them. Adding them a second time to the same table would throw.
            dbParametriIzvrsavanjaKontrole.Columns.Add("Izraz1ZavisniAopi", typeof(string[]));
            dbParametriIzvrsavanjaKontrole.Columns.Add("Izraz1Operacija", typeof(string[]));
            dbParametriIzvrsavanjaKontrole.Columns.Add("Izraz1_idIzv", typeof(string[]));
            dbParametriIzvrsavanjaKontrole.Columns.Add("Izraz2ZavisniAopi", typeof(string[]));
            dbParametriIzvrsavanjaKontrole.Columns.Add("Izraz2Operacija", typeof(string[]));
            dbParametriIzvrsavanjaKontrole.Columns.Add("Izraz2_idIzv", typeof(string[]));

            // Stays false until every row has been parsed.
            parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;

            try
            {
                int id_izv;
                if (deoFI.CompareTo("Kompletan finansijski izveštaj") != 0)
                {
                    id_izv = VrsteIzvestaja.OdrediIdIzvestaja(deoFI);
                    // Copies only the rows selected in OdrediIdoveIzvKontrole. CopyToDataTable
                    // throws on an empty selection, and the catch turns that into 407.
                    izvrsniDeoDbParametri = dbParametriIzvrsavanjaKontrole.Select(uslov_odabraneOperacije, "RBr, PodBr ASC").CopyToDataTable();
                }
                else
                    izvrsniDeoDbParametri = dbParametriIzvrsavanjaKontrole.Copy();

                foreach(DataRow r in izvrsniDeoDbParametri.Rows)
                {
                    string izraz1 = r[c_izraz1].ToString();
                    // List of AOP codes found in the expression. A null result is treated as a
                    // parse failure.
                    string[] aopi = Funkcije.IzvlacenjeBrojevaIzStringaUNiz(izraz1);

                    if (aopi == null)
                    {
                        parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                        signal = 407;
                        GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                    "-Neuspešno izvršavanje!\n    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa" +
                    " i nizove operacija.\n         ");

                        return false;
                    }

                    r["Izraz1ZavisniAopi"] = aopi;

                    // Token array of the expression. ZameniVrednosti finds each AOP code in it
                    // with Array.IndexOf, so every code must appear as a whole element.
                    string[] modelIzraza = Funkcije.AritLogExpresionToArr(izraz1);
                    if (modelIzraza == null)
                    {
                        parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                        signal = 407;
                        GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                    "-Neuspešno izvršavanje!\n    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa" +
                    " i nizove operacija.\n         ");

                        return false;
                    }
                    r["Izraz1Operacija"] = modelIzraza;

                    // The report-id cell is parsed the same way. It may hold one id for all AOPs
                    // or one id per AOP, as ZameniVrednosti shows.
                    izraz1 = r[c_izraz1_idIzv].ToString();
                    string[] idizv1 = Funkcije.IzvlacenjeBrojevaIzStringaUNiz(izraz1);

                    if (idizv1 == null)
                    {
                        parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                        signal = 407;
                        GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                    "-Neuspešno izvršavanje!\n    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa" +
                    " i nizove operacija.\n         ");

                        return false;
                    }

                    r["Izraz1_idIzv"] = idizv1;

                    // Only a non-null Izraz2 is parsed. Otherwise all three Izraz2 columns get
                    // DBNull, which later steps test for.
                    if (r[c_izraz2] != DBNull.Value)
                    {
                        string izraz2 = r[c_izraz2].ToString();
                        string[] aopi2 = Funkcije.IzvlacenjeBrojevaIzStringaUNiz(izraz2);

                        if (aopi2 == null)
                        {
                            parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                            signal = 407;
                            GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                        "-Neuspešno izvršavanje!\n    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa" +
                        " i nizove operacija.\n         ");

                            return false;
                        }

                        r["Izraz2ZavisniAopi"] = aopi2;

                        string[] modelIzraza2 = Funkcije.AritLogExpresionToArr(izraz2);
                        if (modelIzraza2 == null)
                        {
                            parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                            signal = 407;
                            GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                        "-Neuspešno izvršavanje!\n    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa" +
                        " i nizove operacija.\n         ");

                            return false;
                        }
                        r["Izraz2Operacija"] = modelIzraza2;

                        izraz2 = r[c_izraz2_idIzv].ToString();
                        string[] idizv2 = Funkcije.IzvlacenjeBrojevaIzStringaUNiz(izraz2);

                        if (idizv2 == null)
                        {
                            parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                            signal = 407;
                            GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                        "-Neuspešno izvršavanje!\n    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa" +
                        " i nizove operacija.\n         ");

                            return false;
                        }

                        r["Izraz2_idIzv"] = idizv2;
                    }
                    else
                    {
                        r["Izraz2ZavisniAopi"] = DBNull.Value;
                        r["Izraz2Operacija"] = DBNull.Value;
                        r["Izraz2_idIzv"] = DBNull.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from CopyToDataTable or an unexpected cell type,
                // ends here as 407.
                parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                    "-Neuspešno izvršavanje!\n    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa" +
                    " i nizove operacija.\n         ");
                GeneralErrorHandler.OperationErrorStack.AddException("BoolKontrola.Set_tOpsteZavisnosti()", ex);

                signal = 407;
                return false;
            }

            // 406 means the parsed table is ready. Derived code can also check
            // bool_uspesnoParsiranjeParametara.
            signal = 406;
            parametriVrstePosla.bool_uspesnoParsiranjeParametara = true;
            return true;
        }

        /// <summary>
        /// Values must be put into the tokens before any rule is evaluated. A failure in
        /// ZameniVrednosti returns its code without evaluating anything.
        /// </summary>
        public override int IzvrsenjeKontrole(FinIzvestaj fi)
        {
            // ZameniVrednosti adds columns to izvrsniDeoDbParametri. Running this again on the
            // same instance would try to add them twice.
            signal = ZameniVrednosti(fi);
            if (!_StanjeOperacije(signal)) return signal;

            // On success, the result is kontrolaIspravna or kontrolaNeispravna.
            signal = IzvrsiOperacije(fi);

            System.Diagnostics.Debug.WriteLine("REDNI BROJEVI OPERACIJA SA GRESKOMN|:    "+redniBrojeviProveraSaGreskom);

            if (!_StanjeOperacije(signal)) return signal;

            return signal;
        }

        protected override int ZameniVrednosti(FinIzvestaj fi)
        {
            try
            {
                // Data of the selected part. Every value lookup below filters this table.
                DataTable dtIzvestaj = fi.dt_odabraniDeoFi;

                // Two arrays that run parallel to the report columns and are indexed like
                // dtIzvestaj.Columns. In db_colControls, code 1 marks the AOP column, code 4 marks
                // the report-id column, and code 2 marks the value columns.
                string[] imenaKolonaIzvestaja = fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames;
                int[] arrControlIzv =  fi.parametriPo_VrstiPosla_Godini_Periodu.db_colControls;

                // Array.IndexOf returns -1 when a code is missing, which makes this indexing
                // throw. The catch turns that into greskaUzimanjaVrednosti.
                string ka = imenaKolonaIzvestaja[Array.IndexOf(arrControlIzv, 1)];
                string aOpsezi = imenaKolonaIzvestaja[Array.IndexOf(arrControlIzv, 4)];
                
                // Kreiraju se nove kolone za svaku postojeću kolonu iz izveštaja gde ce biti sadržani izrazi operacija sa 
                // ugnježdenim vrednostima iz tekućeg izveštaja.

                for (int i = 0; i < dtIzvestaj.Columns.Count; i++)
                {
                    // Each value column X gets four columns, such as "X_vIz1Operacija", so every
                    // rule can be evaluated once per value column.
                    if (arrControlIzv[i] == 2)
                    {
                        izvrsniDeoDbParametri.Columns.Add(imenaKolonaIzvestaja[i] + "_vIz1ZavisniAopi", typeof(String));
                        izvrsniDeoDbParametri.Columns.Add(imenaKolonaIzvestaja[i] + "_vIz1Operacija", typeof(String));
                        izvrsniDeoDbParametri.Columns.Add(imenaKolonaIzvestaja[i] + "_vIz2ZavisniAopi", typeof(String[]));
                        izvrsniDeoDbParametri.Columns.Add(imenaKolonaIzvestaja[i] + "_vIz2Operacija", typeof(String));
                    }
                }

                string[] izraz1ZaviosniAopi, Izraz2ZavisniAopi, nizVrednostiIzraz1, nizOperacijaI1, nizVrednostiIzraz2, nizOperacijaI2;
                string[] idizv1, idizv2, zamenjenaOperacijaI1, zamenjenaOperacijaI2;
                string sviZavAopi1 = "", sviZavAopi2 = "";

                // For each rule row and each value column, puts that column's values in place of
                // the AOP codes of both expressions.
                for (int ofRow = 0; ofRow < izvrsniDeoDbParametri.Rows.Count; ofRow++)
                {
                    izraz1ZaviosniAopi = (string[])(izvrsniDeoDbParametri.Rows[ofRow]["Izraz1ZavisniAopi"]);
                    nizOperacijaI1 = (string[])(izvrsniDeoDbParametri.Rows[ofRow]["Izraz1Operacija"]);
                    nizVrednostiIzraz1 = new string[izraz1ZaviosniAopi.Length];
                    zamenjenaOperacijaI1 = new string[nizOperacijaI1.Length];
                    idizv1 = (string[])(izvrsniDeoDbParametri.Rows[ofRow]["Izraz1_idIzv"]);

                    if (izvrsniDeoDbParametri.Rows[ofRow]["Izraz2Operacija"] != DBNull.Value)
                    {
                        Izraz2ZavisniAopi = (string[])(izvrsniDeoDbParametri.Rows[ofRow]["Izraz2ZavisniAopi"]);
                        nizOperacijaI2 = (string[])(izvrsniDeoDbParametri.Rows[ofRow]["Izraz2Operacija"]);
                        nizVrednostiIzraz2 = new string[Izraz2ZavisniAopi.Length];
                        zamenjenaOperacijaI2 = new string[nizOperacijaI2.Length];
                        idizv2 = (string[])(izvrsniDeoDbParametri.Rows[ofRow]["Izraz2_idIzv"]);
                    }
                    else
                    {
                        Izraz2ZavisniAopi = null;
                        idizv2 = null;
                        nizOperacijaI2 = null;
                        nizVrednostiIzraz2 = null;
                        zamenjenaOperacijaI2 = null;
                    }

                    for (int i = 0; i < dtIzvestaj.Columns.Count; i++)
                    {
                        if (arrControlIzv[i] == 2)
                        {
                            string uslovSelektovanjaVrednostiIzIzvestaja;
                            DataRow[] redovi;

                            for (int ofZavAopi = 0; ofZavAopi < izraz1ZaviosniAopi.Length; ofZavAopi++)
                            {

                            	// Builds a filter of the form "<ka>=1001 AND <aOpsezi>=2" for AOP
                            	// 1001 in report 2.
                            	uslovSelektovanjaVrednostiIzIzvestaja = ka + "=" + izraz1ZaviosniAopi[ofZavAopi];

                            	// A single id applies to every AOP. Otherwise the ids are taken to
                            	// run parallel to the AOP list, index by index.
                            	if (idizv1.Length == 1)
                            		uslovSelektovanjaVrednostiIzIzvestaja += " AND " + aOpsezi + "=" + idizv1[0];
                            	else uslovSelektovanjaVrednostiIzIzvestaja += " AND " + aOpsezi + "=" + idizv1[ofZavAopi];		// versija toka za 2 izvestaja
                            	redovi = dtIzvestaj.Select(uslovSelektovanjaVrednostiIzIzvestaja);

                                // A missing row or a DBNull cell becomes "0". A value becomes the
                                // value plus "D", and
                                // formatEvaluatorOperationValueStringForShowing strips that suffix
                                // for display.
                                if (redovi.Length == 0)
                                    nizVrednostiIzraz1[ofZavAopi] = "0";
                                else if ((redovi.Length > 0) && (redovi[0][imenaKolonaIzvestaja[i]] == DBNull.Value))
                                    nizVrednostiIzraz1[ofZavAopi] = "0";
                                else
                                    nizVrednostiIzraz1[ofZavAopi] = redovi[0][imenaKolonaIzvestaja[i]] + "D";
                            }

                            // Works on a copy, so the parsed tokens stay unchanged for the next
                            // value column.
                            for (int s = 0; s < zamenjenaOperacijaI1.Length; s++)
                                zamenjenaOperacijaI1[s] = nizOperacijaI1[s];

                            for (int s = 0; s < nizVrednostiIzraz1.Length; s++)
                            {
                                // IndexOf returns the first matching token. Tokens
                                // ["1001","+","1002"] with values ["50D","0"] become
                                // ["50D","+","0"]. A code missing from the tokens gives -1 and
                                // throws.
                                int index_Aop = Array.IndexOf(nizOperacijaI1, izraz1ZaviosniAopi[s]);
                                zamenjenaOperacijaI1[index_Aop] = nizVrednostiIzraz1[s];
                            }

                            // Reset for each column, because the variable is declared outside both
                            // loops.
                            sviZavAopi1 = "";
                            foreach (string s in zamenjenaOperacijaI1)
                                sviZavAopi1 += s;

                            // Stores the values and the joined expression, such as "50D+0", under
                            // this column's names.
                            izvrsniDeoDbParametri.Rows[ofRow][imenaKolonaIzvestaja[i] + "_vIz1ZavisniAopi"] = nizVrednostiIzraz1;
                            izvrsniDeoDbParametri.Rows[ofRow][imenaKolonaIzvestaja[i] + "_vIz1Operacija"] = sviZavAopi1;

                            // The second expression is handled the same way with its own report
                            // ids, and only when it was parsed.
                            if (nizOperacijaI2 != null)
                            {
                                for (int ofZavAopi = 0; ofZavAopi < Izraz2ZavisniAopi.Length; ofZavAopi++)
                                {
                                    uslovSelektovanjaVrednostiIzIzvestaja = ka + "=" + Izraz2ZavisniAopi[ofZavAopi];

                                    if (idizv2.Length == 1)
                                        uslovSelektovanjaVrednostiIzIzvestaja += " AND " + aOpsezi + "=" + idizv2[0];
                                    else uslovSelektovanjaVrednostiIzIzvestaja += " AND " + aOpsezi + "=" + idizv2[ofZavAopi];
                                    redovi = dtIzvestaj.Select(uslovSelektovanjaVrednostiIzIzvestaja);

                                    if (redovi.Length == 0)
                                        nizVrednostiIzraz2[ofZavAopi] = "0";
                                    else if ((redovi.Length > 0) && (redovi[0][imenaKolonaIzvestaja[i]] == DBNull.Value))
                                        nizVrednostiIzraz2[ofZavAopi] = "0";
                                    else
                                        nizVrednostiIzraz2[ofZavAopi] = redovi[0][imenaKolonaIzvestaja[i]] + "D";
                                }

                                for (int s = 0; s < zamenjenaOperacijaI2.Length; s++) zamenjenaOperacijaI2[s] = nizOperacijaI2[s];

                                for (int s = 0; s < nizVrednostiIzraz2.Length; s++)
                                {
                                    int index_Aop = Array.IndexOf(nizOperacijaI2, Izraz2ZavisniAopi[s]);
                                    zamenjenaOperacijaI2[index_Aop] = nizVrednostiIzraz2[s];
                                }

                                sviZavAopi2 = "";
                                foreach (string s in zamenjenaOperacijaI2)
                                    sviZavAopi2 += s;
                                izvrsniDeoDbParametri.Rows[ofRow][imenaKolonaIzvestaja[i] + "_vIz2ZavisniAopi"] = nizVrednostiIzraz2;
                                izvrsniDeoDbParametri.Rows[ofRow][imenaKolonaIzvestaja[i] + "_vIz2Operacija"] = sviZavAopi2;


                            }
                            else
                            {
                                // DBNull marks a rule with no second expression for this column.
                                izvrsniDeoDbParametri.Rows[ofRow][imenaKolonaIzvestaja[i] + "_vIz2ZavisniAopi"] = DBNull.Value;
                                izvrsniDeoDbParametri.Rows[ofRow][imenaKolonaIzvestaja[i] + "_vIz2Operacija"] = DBNull.Value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any lookup or cast error stops the whole substitution and returns
                // greskaUzimanjaVrednosti.
                GeneralErrorHandler.OperationErrorStack.AddException("BoolKontrola.ZameniVrednosti(FinIzvestaj fi)", ex);
                signal = greskaUzimanjaVrednosti; return signal;
            }

            // 410 means every rule row now holds expressions with values in place.
            signal = 410;
            return signal;
        }

        /// <summary>
        /// Evaluates each RBr group. It returns kontrolaIspravna when none fail, kontrolaNeispravna
        /// when some fail, and greskaKontrolisanja when evaluation itself breaks.
        /// </summary>
        protected int IzvrsiOperacije(FinIzvestaj fi)
        {
            // Reset so that each run reports only its own failures.
            redniBrojeviProveraSaGreskom = "";
            countNeispravnihProvera = 0;

            string naslovPrethodneOp = "", naslovTrenutneOp = "", sviLogOperatori = "";

            object[] arrRbrOperacija;

            try
            {
                // Distinct RBr values, in the order the rows appear in the table.
                arrRbrOperacija = izvrsniDeoDbParametri.AsEnumerable().Select(r => r[c_redniBroj]).Distinct().ToArray();

                for (int i = 0; i < arrRbrOperacija.Length; i++)
                {
                    postuslov_operacije = "";
                    uslov_operacije = "";
                    sviLogOperatori = "";

                    // One check can span several rows. PodBr fixes the order in which they are
                    // joined.
                    operacijeTrenutneProvere = izvrsniDeoDbParametri.Select("RBr=" + arrRbrOperacija[i], "PodBr ASC"); ;

                    // Builds the names of the reports involved in this check, joined with " i ".
                    naslovTrenutneOp = OdrediNaslov(operacijeTrenutneProvere);
                    if (naslovPrethodneOp != naslovTrenutneOp)
                        naslovPrethodneOp = naslovTrenutneOp;

                    // A single-row check is one comparison: "(" + first expression + Vrednost or
                    // second expression + ")", for example "(50D+0>0)" when Vrednost is ">0".
                    if (operacijeTrenutneProvere.AsEnumerable().Count() == 1)
                    {
                        kolonaProvereIzraz1 = operacijeTrenutneProvere[0][c_kolona1].ToString();
                        sviLogOperatori = "(" + operacijeTrenutneProvere[0][kolonaProvereIzraz1 + "_vIz1Operacija"];
                        if (operacijeTrenutneProvere[0][c_vrednost] != DBNull.Value)
                            sviLogOperatori += operacijeTrenutneProvere[0][c_vrednost].ToString();
                        else
                        {
                            kolonaProvereIzraz2 = operacijeTrenutneProvere[0][c_kolona2].ToString();
                            sviLogOperatori += operacijeTrenutneProvere[0][kolonaProvereIzraz2 + "_vIz2Operacija"].ToString();
                        }
                        sviLogOperatori += ")";
                        // An evaluator exception aborts the whole run. A false result only counts
                        // as a failed check.
                        if (!Evaluate0(sviLogOperatori)) return signal = greskaKontrolisanja;
                    }
                    else
                    {
                        // Multi-row checks collect "USLOV" rows into the condition and all other
                        // rows into the consequence, each taken for its own kolona1 column.
                        int j;
                        for (j = 0; j < operacijeTrenutneProvere.AsEnumerable().Count(); j++)
                        {
                            kolonaProvereIzraz1 = operacijeTrenutneProvere[j][c_kolona1].ToString();
                            if (operacijeTrenutneProvere[j][c_uslov_postuslov].ToString().CompareTo("USLOV") == 0)
                            {
                                // Each row wraps what came before. Rows A and then B give "(A)"
                                // and then "((A)B)", so B's text follows the previous group
                                // directly.
                                uslov_operacije = "(" + uslov_operacije +
                                    operacijeTrenutneProvere[j][kolonaProvereIzraz1 + "_vIz1Operacija"].ToString();

                                if (operacijeTrenutneProvere[j][c_vrednost] != DBNull.Value)
                                {
                                    uslov_operacije += operacijeTrenutneProvere[j][c_vrednost].ToString();
                                }
                                else
                                {
                                    kolonaProvereIzraz2 = operacijeTrenutneProvere[j][c_kolona2].ToString();
                                    uslov_operacije += operacijeTrenutneProvere[j][kolonaProvereIzraz2 + "_vIz2Operacija"].ToString();
                                }
                                uslov_operacije += ")";
                            }
                            else
                            {
                                postuslov_operacije = "(" + postuslov_operacije + operacijeTrenutneProvere[j][kolonaProvereIzraz1 + "_vIz1Operacija"].ToString();
                                if (operacijeTrenutneProvere[j][c_vrednost] != DBNull.Value)
                                {
                                    postuslov_operacije += operacijeTrenutneProvere[j][c_vrednost].ToString();
                                }
                                else
                                {
                                    kolonaProvereIzraz2 = operacijeTrenutneProvere[j][c_kolona2].ToString();
                                    postuslov_operacije += operacijeTrenutneProvere[j][kolonaProvereIzraz2 + "_vIz2Operacija"].ToString();
                                }
                                postuslov_operacije += ")";
                            }

                        }

                        System.Diagnostics.Debug.WriteLine("uslov  " + uslov_operacije);
                        System.Diagnostics.Debug.WriteLine("postuslov  " + postuslov_operacije);

                        // Evaluate decides pass or fail from the two strings built above and from
                        // operacijeTrenutneProvere.
                        if (!Evaluate()) return signal = greskaKontrolisanja;
                    }

                }
            }
            catch (Exception ex)
            {
                signal = greskaKontrolisanja;
                GeneralErrorHandler.OperationErrorStack.AddException("BoolKontrola.IzvrsiOperacije(TextBox txtRezultatKontrole,DataGridView dgvIzvestaj,FinIzvestaj fi)", ex);
                return signal;
            }

            // Failures are counted by Evaluate and Evaluate0. Reaching this point means no
            // evaluator error occurred.
            if (countNeispravnihProvera == 0)
                return signal = kontrolaIspravna;
            return signal = kontrolaNeispravna;
        }

        /// <summary>
        /// A group fails when the condition evaluates to true and the consequence to false. A false
        /// condition means the check does not apply. It returns false only when evaluation throws.
        /// </summary>
        protected bool Evaluate()
        {
            string sviUspesniAopi = "";
            string sviOstaliAopi = "";

            string[] kolonaUsl = null;
            string[] kolonaPostUsl = null;
            string[] aopiUsl = null;
            string[] aopiPostUsl = null;

            bool boolDescriptionExpressionsKolonaAlreadyWriten = false;

            int schowRow = 0;
            try
            {
                // RedukujArithIzraz runs on the text before the evaluator, for both strings.
                if (ADOGuy.Evaluator.EvaluateToBool(Funkcije.RedukujArithIzraz(uslov_operacije)))
                {
                    if (!ADOGuy.Evaluator.EvaluateToBool(Funkcije.RedukujArithIzraz(postuslov_operacije)))
                    {
                        countNeispravnihProvera++;
                        // Records the RBr of the failed group for
                        // arrayRedniBrojeviProveraSaGreskom.
                        redniBrojeviProveraSaGreskom += separatorZa_redniBrojeviProveraSaGreskom + operacijeTrenutneProvere[0][c_redniBroj].ToString();

                        // Builds message text: the condition rows are listed under "Ako je" and
                        // the consequence rows under "onda je i".
                        sviUspesniAopi = "        Ako je  ";
                        sviOstaliAopi = "        onda je i ";

                        for (schowRow = 0; schowRow < operacijeTrenutneProvere.AsEnumerable().Count(); schowRow++)
                        {
                            System.Diagnostics.Debug.WriteLine("redni broj: " + operacijeTrenutneProvere[schowRow][c_redniBroj] +
                                "\npodbroj" + operacijeTrenutneProvere[schowRow][c_podBroj]);

                            aopiUsl = (string[])(operacijeTrenutneProvere[schowRow]["Izraz1_idIzv"]);
                            kolonaUsl = (string[])(operacijeTrenutneProvere[schowRow]["Izraz1ZavisniAopi"]);

                            // When a row has no second expression, these variables keep the arrays
                            // of an earlier row.
                            if (operacijeTrenutneProvere[schowRow]["Izraz2ZavisniAopi"] != DBNull.Value)
                            {
                                aopiPostUsl = (string[])(operacijeTrenutneProvere[schowRow]["Izraz2_idIzv"]);
                                kolonaPostUsl = (string[])(operacijeTrenutneProvere[schowRow]["Izraz2ZavisniAopi"]);
                            }

                            if (operacijeTrenutneProvere[schowRow][c_uslov_postuslov].ToString().CompareTo("USLOV") == 0)
                            {
                                sviUspesniAopi += System.Environment.NewLine + "- aop " + operacijeTrenutneProvere[schowRow][c_izraz1]
                                    + " u koloni (" + operacijeTrenutneProvere[schowRow][c_kolona1] + ")";

                                if (operacijeTrenutneProvere[schowRow][c_vrednost] != DBNull.Value)
                                    sviUspesniAopi += " " + operacijeTrenutneProvere[schowRow][c_vrednost];
                                else
                                    sviUspesniAopi += operacijeTrenutneProvere[schowRow][c_izraz2]
                                    + " u koloni (" + operacijeTrenutneProvere[schowRow][c_kolona2] + ")";
                            }
                            else
                            {
                                // The condition's values are written once, before the first
                                // consequence row.
                                if (!boolDescriptionExpressionsKolonaAlreadyWriten)
                                {
                                    sviUspesniAopi +=System.Environment.NewLine + "unesene vrednosti : " + uslov_operacije;
                                    boolDescriptionExpressionsKolonaAlreadyWriten = true;
                                }

                                sviOstaliAopi += System.Environment.NewLine + "- aop " + operacijeTrenutneProvere[schowRow][c_izraz1]
                                    + " u koloni (" + operacijeTrenutneProvere[schowRow][c_kolona1] + ")";

                                if (operacijeTrenutneProvere[schowRow][c_vrednost] != DBNull.Value)
                                    sviOstaliAopi += " " + operacijeTrenutneProvere[schowRow][c_vrednost];
                                else
                                    sviOstaliAopi += operacijeTrenutneProvere[schowRow][c_izraz2]
                                    + " u koloni (" + operacijeTrenutneProvere[schowRow][c_kolona2] + ")";
                            }
                        }

                        // Closes the message with the consequence expression after values were put
                        // in.
                        sviOstaliAopi += System.Environment.NewLine + "unesene vrednosti : " + postuslov_operacije;
                    }
                }
            }
            catch (Exception ex)
            {
                // schowRow in the message identifies the sub-row being processed when the
                // exception occurred.
                GeneralErrorHandler.OperationErrorStack.AddException("LogickaKontrola.Evaluate(TextBox txtRezultatKontrole, DataGridView dgvIzvestaj)", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal #: LogickaKontrola.Evaluate-Evaluate()" +
                    "-Neuspešno izvršavanje!\n" + "    Opis metode:    Poziva izvršavanje metoda ugrađenog evaluatora izraza, " +
                    "ispisuje pogrešne aope i operacije i boji pogrešne ćelije tabele izveštaja.\n\n" +
                    "   Uslov operacije provere:\n" + uslov_operacije + "\n   Postuslov operacije provere:\n" + postuslov_operacije +
                    "\n\n Proverite da li su parametri kontrole uneseni u ispravnom formatu.\n OZNAKA OPERACIJE U BAZI :" + operacijeTrenutneProvere[0][c_redniBroj] + "-" + schowRow);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Evaluates a single-row check. A false result records the RBr and counts a failure, and
        /// the method still returns true. It returns false only when the evaluator throws.
        /// </summary>
        protected bool Evaluate0(string operac)
        {
            try
            {
                if (!ADOGuy.Evaluator.EvaluateToBool(Funkcije.RedukujArithIzraz(operac)))
                {
                    // Uses the same bookkeeping as Evaluate, so the counters cover both kinds of
                    // check.
                    redniBrojeviProveraSaGreskom += separatorZa_redniBrojeviProveraSaGreskom + operacijeTrenutneProvere[0][c_redniBroj].ToString();
                    countNeispravnihProvera++;
                }
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("BoolKontrola.Evaluate0(ref String rezultatKontrole)", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal #: BoolKontrola-Evaluate0()" +
                    "-Neuspešno izvršavanje!\n" + "    Opis metode:    Poziva izvršavanje metoda ugradenog evaluatora izraza." +
                    "\n\n\n   Operacija:\n" + operac + "\n\n Proverite da li su parametri kontrole uneseni u ispravnom formatu.\n" +
                    "OZNAKA OPERACIJE U BAZI :" + operacijeTrenutneProvere[0][c_redniBroj]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the names of every report referenced by the group, such as "&lt;name of 2&gt; i
        /// &lt;name of 5&gt;".
        /// </summary>
        protected string OdrediNaslov(DataRow[] operacije)
        {
            string po_kom_izveštaju = "";
            try
            {
                // Union of the Izraz1 ids and the non-null Izraz2 ids, in the same form as in
                // OdrediIdoveIzvKontrole.
                object[] arrIzveštaji = (from r in operacije.AsEnumerable() select r[c_izraz1_idIzv]).Distinct().ToArray().Union((from r in operacije.AsEnumerable() select r[c_izraz2_idIzv]).Where(c => c != DBNull.Value).Distinct().ToArray()).ToArray();

                for (int i = 0; i < arrIzveštaji.Length; i++)
                {
                    if (po_kom_izveštaju.CompareTo("") == 0)
                        po_kom_izveštaju += FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja((int)arrIzveštaji[i]);
                    else
                        po_kom_izveštaju += " i " + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja((int)arrIzveštaji[i]);
                }
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("BoolKontrola.OdrediNaslov((DataRow[] operacije)", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal #: BoolKontrola- IOdrediNaslov-Neuspešno izvršavanje!\n    Opis metode: Poziva se iz metode IzvrsiOperacije. Potrebna je za izračunavanje i kreiranje naziva izveštaja koji ulaze u kontrolu (ako su dva izveštaja povezana u  kontroli), radi ispisa korisniku.\n");
                
                // A failure returns explanatory text instead of throwing, so the check itself goes
                // on.
                return po_kom_izveštaju = "  !NAZIV IZVEŠTAJA-  Došlo je do greške ispisa naziva kontrolisanog izveštaja (ova greška u izvršavanju ne utiče na  rezultat kontrole)";
            }
            return po_kom_izveštaju;
        }

        /// <summary>
        /// Turns evaluator text into display text. It removes every "D" and "L" and shows "==" as
        /// "=", so "(50D+0==100D)" becomes "(50+0=100)".
        /// </summary>
        public static string formatEvaluatorOperationValueStringForShowing(string evaluatorOperation)
        {
            return evaluatorOperation.Replace("D", "").Replace("L", "").Replace("==", "=");
        }
        /// <summary>
        /// Returns the array itself, which is null for the whole report or when no rules matched.
        /// </summary>
        public int[] Get_odabraneOperacije()
        { return odabraneOperacije; }
        public int[] Get_odabraniIdovi()
        { return odabraniIdovi; }

        /// <summary>
        /// Success codes 400, 402, 404, 406, 408, 410, 4000 and 4001 return true. Codes 401, 403,
        /// 405, 407, 409, 4002 and 4003 log a step description and return false. Any other value,
        /// including 0, returns false without logging.
        /// </summary>
        public static bool _StanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 400:
                    return true;
                case 401: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": " + "BoolKontrola- InicijalizujParametreKontrola" + "-Neuspešno izvršavanje!\n    Opis metode: vrši operacije potrebne za punjenje statičke promenljive tabele vrste_posla" +
                        " koja sadrži parametre prema kojima se odredjuju tabele kontrola, tabele izveštaja i definicije strukture izveštaja ako" +
                        " već nije napunjena jer se inicijalizuje samo jednom pošto sadrži konstantne vrednosti.\n        Nakon provere da li je napunjena " +
                        "statička tabela parametara i njenog eventualnog punjena, na osnovu prosleđenog perioda i vrste posla uzima parametre za konkretan " +
                        "izveštaj i kontrole. Takođe se ovde vrši provera da li su period i šifra vrste posla jednaki prethodnim, ako jesu koriste se stari " +
                        "parametri. "); return false;
                case 402:
                    return true;
                case 403: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- InitDbParam()-Neuspešno izvršavanje!\n    Opis metode:    Poziva izvršavanje aplikacione logike za punjenje parametara kontrole popunjenosti.\n         "); return false;
                case 404:
                    return true;
                case 405: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- OdrediIdoveIzvKontrole()" +
                        "-Neuspešno izvršavanje!\n    Opis metode:    U slučaju da se kontroliše deo izveštaja " +
                        " zbog redukcije kontrole (da se ne prolazi kroz operacije kontrole u kojima taj deo izveštaja ne učestvuje) kreiraju se nizovi " +
                        "*odabraneOperacije(redni br celih operacija u kojima učestvuje taj deo izveštaja) i odabraniIdovi(niz id-ova svih izveštaja " +
                        "koji učestvuju u operacijama za taj deo izveštaja). " +
                        "    Na osnovu ovih nizova se prilikom izvšenja operacija kontrole pristupa potrebnim operacijama iz tabele parametara. " +
                        "     Nizovi imaju vrednost null, ako se kontroliše ceo izveštaj a ne deo, ili ako ne postoje operacije kontroel za taj" +
                        " deo izveštaja.\n "); return false;
                case 406:
                    return true;
                case 407: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola- Set_tOpsteZavisnosti(String deoFI)" +
                    "-Neuspešno izvršavanje!\n    Opis metode:   Od tabele db_parametri koja je tabela parametara operacija iz baze inicijalizovana u metodi InitDbParam()" +
                    ", prvo kreira tabelu deo_db_param sa parametrima potrebnim za taj deo izveštaja (imaju istu strukturu), a zatim u deo_db_param" +
                    " kreira nove odgovarajuće kolone u kojima su izrazi operacija parsirani u nizove zavisnih aopa i nizove operacija, tako da se " +
                    "parsirani izrazi nalaze u istom redu sa odgovarajućim izrazom iz baze.\n"); return false;
                case 408:
                    return true;
                case 409: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": BoolKontrola()" +
                    "-Neuspešno izvršavanje!\n    Opis metode:    Konstruktor klase kontrole poziva metode za :\n" +
                    "      -određivanje naziva tabele operacija kontrole u bazi ( i da li postoji kontrola za taj izveštaj u odnosu na vrstu posla i period)\n" +
                    "      -inicajalizaciju tabele operacija iz baze\n      -ako se kontroliše deo izveštaja " +
                    "(1)utvrđuje da li postoje operacije kontrole za taj deo izveštaja, (2)iz svih operacija izdvaja operacije potrebne za taj deo izveštaja" +
                    " i (3)identifikuje druge delove izveštaja koji imaju zajedničke operacije kontrole" +
                    "\n      -poziva metodu za kreiranje tabele operacija sa parsiranim parametrima operacija iz baze u formu potrebnu za izvršenje operacija (t_opsteZavisnosti)\n"); return false;
                case 410:
                    return true;
                // The logged text prints greskaUzimanjaVrednosti or greskaKontrolisanja rather
                // than the case value itself.
                case 4003: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + greskaUzimanjaVrednosti + ": BoolKontrola- ZameniVrednosti()" +
                    "-Neuspešno izvršavanje!\n    Opis metode:    U tabeli deo_db_parametri koja je tabela parametara operacija iz baze inicijalizovana u metodi InitDbParam()" +
                    ", a proširena u metodi Set_tOpsteZavisnosti(String deoFI) kolonama sa parsiranim izrazima operacija u nizove aopa i nizove operacija" +
                    ", kreira nove kolone koje sadrže nizove operacija i aopa sa zamenjenim vrednostima iz finansijskog izveštaja koji se kontroliše .\n         "); return false;
                case 4002: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + greskaKontrolisanja + ": BoolKontrola- IzvrsiOperacije()-Neuspešno izvršavanje!\n    Opis metode:    Na osnovu operacija u tabeli deo_db_param kreira izraz logičke operacije koji se šalje u evaluator izraza.\n         "); return false;
                case 4000:
                    return true;
                case 4001:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Gives the same true/false mapping as _StanjeOperacije without logging, so a signal can
        /// be tested repeatedly without adding duplicate error entries.
        /// </summary>
        public static bool StanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 400:
                    return true;
                case 401:
                    return false;
                case 402:
                    return true;
                case 403:
                    return false;
                case 404:
                    return true;
                case 405:
                    return false;
                case 406:
                    return true;
                case 407:
                    return false;
                case 408:
                    return true;
                case 409:
                    return false;
                case 410:
                    return true;
                case 4003:
                    return false;
                case 4002:
                    return false;
                case 4000:
                    return true;
                case 4001:
                    return true;
                default:
                    return false;
            }
        }
	}
}
