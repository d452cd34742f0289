/*
 * Runs an arithmetic control over one part of a financial report: each control AOP's entered value
 * must equal its stored expression evaluated over the entered values of other AOPs. The
 * constructor loads the control parameters and parses each expression into two arrays: its operand
 * AOPs, with the control AOP appended last, and its tokens. IzvrsenjeKontrole then calls
 * ZameniVrednosti, which writes the expression text with entered values substituted, per
 * expression and per controlled column. It then calls IzvrsiOperacije, which evaluates those texts
 * and records mismatches in dtGreskeKontrole. Each step reports through the shared signal field,
 * read by _StanjeOperacije, which also logs failures, or by StanjeOperacije, which does not.
 */
using System;
using System.Linq;
using System.Data;
using GeneralErrorHandler;
using Eval3;
using System.Diagnostics;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.Controllers;


namespace FinansijskiIzvestaji.Logika.Kontrole
{
    /// <summary>
    /// If the constructor stopped before SetTabelaOpsteZavisnostiParametara ran,
    /// dtOpsteZavisnostiParametara is still null, and a later IzvrsenjeKontrole ends in
    /// ZameniVrednosti's catch with greskaUzimanjaVrednosti.
    /// </summary>
    public class RacunskaKontrola : OpstaKontrola
    {
        public const string nazivKontrole = "Računska kontrola"; 

        /// <summary>
        /// Column names of the table built by CreateDtGreskeKontrole; IzvrsiOperacije writes every
        /// error row through these constants, so renaming one changes the column that readers of
        /// dtGreskeKontrole must use.
        /// </summary>
        public const string dtGreske_colIdIzvestaja = "IdIzvestaja";
        public const string dtGreske_colAop = "aop";
        public const string dtGreske_colIndxKolone = "indeksKolone";
        public const string dtGreske_colNazivKolone = "nazivKolone";
        public const string dtGreske_colUnetaVrednost = "unetaVrednost";
        public const string dtGreske_colIzracunataVrednost = "izracunataVrednost";
        public const string dtGreske_colRazlika = "razlikaOdUneteVrednosti";
        public const string dtGreske_colOperacija = "operacijaZavisnihAopa";
        public const string dtGreske_colVrednostAopaOperacija = "vrednostAopaUOperaciji";
        public const string dtGreske_colOpisGreske = "opis";


        /// <summary>
        /// tabela koja se formira na osnovu parametara kontrola iz baze i nazivaju tabele FI, na osnovu koje se parsiraju operacije, i formira tabela parsiranih operacija
        /// </summary>
        protected DataTable dtOpsteZavisnostiParametara;
        /// <summary>
        /// bez deo_db_param
        /// </summary>
        protected DataTable dt_kontrFIVrednosti;

        /// <summary>
        /// tabela za čuvanje grešaka posle realizacije kontrole, greške kontrole su realno u vertikalnoj kontroli, a u horizontalnoj vrednosti za aop-ove koji nisu unešeni
        /// </summary>
        public DataTable dtGreskeKontrole { get; protected set; }

        /// <summary>
        /// Parses the substituted expression strings in IzvrsiOperacije; it is created once per
        /// instance in the constructor, with Excel-style syntax.
        /// </summary>
        private Evaluator ev;
        /// <summary>
        /// Report stored by the constructor for parameter setup; IzvrsenjeKontrole and the methods
        /// it calls use their own FinIzvestaj argument, which hides this field inside them.
        /// </summary>
        private FinIzvestaj fi;


        /// <summary>
        /// konstruktor klase sinhrone račinske kontrole
        /// </summary>
        /// <param name="fi1"></param>
        public RacunskaKontrola(FinIzvestaj fi1)
        {

            fi=fi1;
            this.ev = new Evaluator(eParserSyntax.msExcel,false);
            // Both function sources are registered before any Parse call, so expressions evaluated
            // later can use functions from this instance and from EvalFunctions.
            ev.AddEnvironmentFunctions(this);
            ev.AddEnvironmentFunctions(new EvalFunctions());


            // 412 is the starting success code; if no control exists for this kind of business and
            // period and the parse succeeded, nothing below changes it and the final check passes
            // without logging.
            signal = 412;

            ////odrediti/////uspostaviti/////inicijalizovati parametre kontrole, superparametre za izvršavanje kontrole
            parametriVrstePosla.InicijalizujParametreKontrola(fi.obveznik.sifraVrstePosla, fi.obveznik.period, fi.obveznik.godina);
            parametriVrstePosla.DefinisiTabeluKontrole("tabelaRacunskeKontr");


            // A parse failure is recorded here and the remaining steps are skipped. The final check
            // at the end turns it into 413.
            if (parametriVrstePosla.bool_uspesnoParsiranjeParametara == false) signal = 413;


            // Loading proceeds only when a control exists and the parameter parse above did not
            // fail.
            if (parametriVrstePosla.bool_postojiKontrola == true && signal != 413)
            {
                // InitDbParam returns 0, 414 or 415. A 0 skips the block below and leaves signal
                // at 0, which StanjeOperacije maps to false, so the final check logs the 413
                // message.
                signal = InitDbParam();
                if (signal != 0)//ako parsiranje, deklarisanje itd nije bilo uspešno-prekid konstrukcije
                {
                    // _StanjeOperacije logs the 415 message when loading failed, so a failed load
                    // produces both that entry and the 413 entry from the final check.
                    if (_StanjeOperacije(signal))//ako je inicijalizacija uspešna
                    {
                        // The bool result is not used; the outcome is read from signal, which the
                        // method always sets to 416 or 417.
                        SetTabelaOpsteZavisnostiParametara(fi.odabrani_deoFI);
                        // Only on 416 is the part flag set; an empty parameter set for the
                        // selected part gives zero rows and marks the part as having no control.
                        if (_StanjeOperacije(signal))
                        {
                            //provera da li postoji kontrola za taj deo FI
                            if(dtOpsteZavisnostiParametara.Rows.Count>0)
                                bool_postojiKontrolaDeoFi = true;
                            else
                                bool_postojiKontrolaDeoFi = false;
                        }
                    }
                }
            }

            // Only the logging side of _StanjeOperacije(413) is used here: its result is discarded
            // and signal keeps whatever code it already holds, such as 0, 415 or 417.
            if (StanjeOperacije(signal) == false)
                _StanjeOperacije(413);
            
            

        }


        /// <summary>
        /// inicijalizacija parametara kontrola
        /// </summary>
        /// <returns></returns>
        protected override int InitDbParam()
        {
            // Cleared first so the flag stays false until the controller's result has been
            // checked.
            uspesnoPunjenjeParametara = false;

            // The controller receives this instance and reports through its own codes, which are
            // judged below by the controller's _StanjeOperacije rather than this class's.
            signal = ObradaFiALControler.InicijalizujParametreRacunskeKontrole(this);
            


            // A controller result of 0 is passed through unchanged and leaves
            // uspesnoPunjenjeParametara false; the constructor then skips building the dependency
            // table.
            if (signal == 0) return 0;

            // Any other controller code is translated: codes the controller accepts become 414,
            // rejected ones 415.
            if (!ObradaFiALControler._StanjeOperacije(signal))
            {
                uspesnoPunjenjeParametara = false;
                signal = 415;
                
            }
            else
            {
                uspesnoPunjenjeParametara = true;
                signal = 414;
            }

            return signal;


        }



        /// <summary>
        /// izvršenje kontrole
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public override int IzvrsenjeKontrole(FinIzvestaj fi)
        {

            // A fresh table per run is needed because ZameniVrednosti adds its columns with
            // Columns.Add, which throws on a name that already exists, so a second run on the old
            // table would fail.
            dt_kontrFIVrednosti = new DataTable();
            // Errors from a previous run are dropped, so dtGreskeKontrole holds only the
            // mismatches of this run.
            dtGreskeKontrole = CreateDtGreskeKontrole();

            //preuzimanje vrednosti aopa iz deo_db_param, zamenu aopa u tim operacijama za da se izvrše
            signal = ZameniVrednosti(fi);
            // On failure the code from ZameniVrednosti is returned and no expression is evaluated;
            // success here means 418.
            if (!_StanjeOperacije(signal)) return signal;//4003
            else
            {
                // The caller gets IzvrsiOperacije's code in both branches: kontrolaIspravna,
                // kontrolaNeispravna or greskaKontrolisanja.
                signal = IzvrsiOperacije(fi);
                if (!_StanjeOperacije(signal)) return signal;
                else return signal;
            }


            
        }

        /// <summary>
        /// preuzimanje vrednosti aopa, zamena vrednosti aopa u operacijama
        /// </summary>
        /// <returns></returns>
        protected override int ZameniVrednosti(FinIzvestaj fi)
        {
            // Any exception below, including a missing column code or an operand AOP absent from
            // the token array, ends in the catch with greskaUzimanjaVrednosti.
            try
            {
                //Tabela deo_db_param-već inicijalizovana parametrima
                DataTable dtDbParam = fi.dt_odabraniDeoFi;
                //nazivi kolona db parametara
                string[] kolNames = fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames;
                // kolNames and kolCtrl are parallel arrays indexed by the column position of
                // dtDbParam: code 1 marks the AOP column, 4 the report id column, and 2 a value
                // column to control.
                int[] kolCtrl = fi.parametriPo_VrstiPosla_Godini_Periodu.db_colControls;
                // If no column carries code 1 or 4, IndexOf returns -1, the array index throws,
                // and the method returns greskaUzimanjaVrednosti.
                string colNameAop =  kolNames[Array.IndexOf(kolCtrl, 1)];
                string colNameIdIzv = kolNames[Array.IndexOf(kolCtrl, 4)];
               

                // Operand AOPs from the dependency table, with the row's control AOP as the last
                // element.
                string[] zavAopi_bezKAop;//zavisni aopi
                // Token array of the expression; operand tokens are replaced by entered values in
                // a fresh copy for each column.
                string[] vrednZavAopa;

                // Rows of the entered data holding the control AOP for the current report id; only
                // the first match is ever read.
                DataRow[] dr;//red u kojem se nalazi aop u deo_db_param
                

                //kreiranje kolona za unete vrednosti aopa, izračunatih vrednosti, i prave operacije u izrazu koji se izvršava u evaluateru
                dt_kontrFIVrednosti.Columns.Add("KAop", typeof(string));
                // Besides the per-row KAop, Id_izv and Operacija, each controlled column gets
                // three columns: _vKAop for the entered control value, _vOperacija for the
                // substituted expression text, and _vZavAopi, which this method only sets to
                // DBNull.
                dt_kontrFIVrednosti.Columns.Add("Id_izv", typeof(int));
                dt_kontrFIVrednosti.Columns.Add("Operacija", typeof(string));
                // za svaku kolonu
                for (int i = 0; i < dtDbParam.Columns.Count; i++)
                {
                    // The same filter, code 2 and not the napomena column, is used again in the
                    // row loop and in IzvrsiOperacije; they must stay in step or the per-column
                    // cells will not be found.
                    if (kolCtrl[i] == 2 && kolNames[i] != "napomena")
                    {
                        dt_kontrFIVrednosti.Columns.Add(kolNames[i] + "_vKAop", typeof(string));
                        dt_kontrFIVrednosti.Columns.Add(kolNames[i] + "_vOperacija", typeof(string));
                        dt_kontrFIVrednosti.Columns.Add(kolNames[i] + "_vZavAopi", typeof(string[]));
                    }
                }


                //za svaki red tabele dt_OpsteZavisnosti //kolone tabele j.red sa operacijama 
                for (int i = 0; i < dtOpsteZavisnostiParametara.Rows.Count; i++)
                {
                    //tabela dtOpsteZavisnosti
                    zavAopi_bezKAop = (string[])dtOpsteZavisnostiParametara.Rows[i]["ZavisniAopi"];
                    vrednZavAopa = (string[])dtOpsteZavisnostiParametara.Rows[i]["OperacijaZavisnosti"];
                    
                    string kontrolniAop = dtOpsteZavisnostiParametara.Rows[i]["KontrolniAop"].ToString();
                    int idIzv = (int)dtOpsteZavisnostiParametara.Rows[i]["Id_izvestaja"];
                    // ZamenskiAop is read as text; only a value of exactly three characters is
                    // treated as a replacement AOP below.
                    string zamenskiAop = dtOpsteZavisnostiParametara.Rows[i]["ZamenskiAop"].ToString();

                    //pripremanje nizova za vrednost zavisnih aopa
                    string[] ZNAVnizVrednosti = new string[zavAopi_bezKAop.Length];
                    // One value slot per operand AOP, with the last slot reserved for the control
                    // AOP.
                    string[] virednostOZNAVnaOperacija = new string[vrednZavAopa.Length];

                    //vrednost aopa
                    string q_1 = colNameAop + "='" + kontrolniAop + "' AND " + colNameIdIzv + "=" + idIzv;
                    // Single quotes make the AOP compare as text in DataTable.Select filter
                    // syntax, while the report id is compared unquoted.
                    dr = dtDbParam.Select(q_1);

                    //row tabele dt_kontrFIVrednosti koji se dodaje u tu tabelu a sadrži uneti aop, kalkulisanu i unesenu vrednost, i izraz operacije
                    DataRow drow = dt_kontrFIVrednosti.NewRow();

                    drow["KAop"] = kontrolniAop;
                    drow["Id_izv"] = dtOpsteZavisnostiParametara.Rows[i]["Id_izvestaja"];
                    drow["Operacija"] = dtOpsteZavisnostiParametara.Rows[i]["Operacija"];


                    //j-za svaku kolonu u dokumentu
                    for (int j = 0; j < dtDbParam.Columns.Count; j++)
                    {
                        if (kolCtrl[j] == 2 && kolNames[j]!="napomena")
                        {
                            // Per column, bool_postojiZavisniAopUnutuDocCol becomes true if any
                            // operand has a value here; unesenoBarJedanZavisniAopUDocCol starts
                            // true and is cleared when no expression should be built for this
                            // column.
                            bool bool_postojiZavisniAopUnutuDocCol = false;
                            bool unesenoBarJedanZavisniAopUDocCol = true;
                            // Length-1 skips the last element, the control AOP, so only operands
                            // are looked up.
                            for (int k = 0; k < zavAopi_bezKAop.Length-1; k++)
                            {
                                //kontrolni aop je uvek poslednji

                                //uslov za izvlačenje zavisnih aopa, uzimanje vrednosti zavisnih aopa 
                                string q_2 = colNameAop + "='" + zavAopi_bezKAop[k] + "' AND " + colNameIdIzv + "=" + idIzv;
                                DataRow[] drZavisniAopi = dtDbParam.Select(q_2);

                                // A missing operand row or an empty cell counts as 0, so the
                                // expression can still be evaluated; for example, operands with 10
                                // and with nothing give the values "10" and "0".
                                if (drZavisniAopi.Length == 0) ZNAVnizVrednosti[k] = "0";
                                else if (drZavisniAopi.Length > 0 && drZavisniAopi[0][kolNames[j]] == DBNull.Value) ZNAVnizVrednosti[k] = "0";
                                else
                                {
                                    ZNAVnizVrednosti[k] = drZavisniAopi[0][kolNames[j]].ToString();
                                    bool_postojiZavisniAopUnutuDocCol = true;
                                }

                            }


                            //PROVERA DA LI POSTOJI AOP Ili njegova zamena koji u toj koloni u deo_db_paramu
                            if (dr.Length == 0)
                            {
                                // The control AOP has no row here, so its entered value is left
                                // empty; if the expression is still built, IzvrsiOperacije
                                // compares it with 0 and describes a mismatch as a missing control
                                // value.
                                drow[kolNames[j] + "_vKAop"] = DBNull.Value;
                                // With no operand value either, the column has no data for this
                                // expression and is skipped.
                                if (!bool_postojiZavisniAopUnutuDocCol)
                                {
                                    unesenoBarJedanZavisniAopUDocCol = false;
                                    drow[kolNames[j] + "_vOperacija"] = DBNull.Value;
                                    drow[kolNames[j] + "_vZavAopi"] = DBNull.Value;
                                    Debug.WriteLine("ne postoje operacije " + kontrolniAop + "   kol" + kolNames[j]);
                                }
                                // When operands have values but the control AOP is absent, a
                                // three-character replacement AOP is looked up. If it exists
                                // exactly once and has a value in this column, the expression is
                                // skipped for this column.
                                if (bool_postojiZavisniAopUnutuDocCol && zamenskiAop.Length==3)
                                {
                                    DataRow[] zamena = dtDbParam.Select(colNameAop + "=" + zamenskiAop + " AND " + colNameIdIzv + "=" + idIzv);
                                    if (zamena.Length == 1)//tekuća kolona
                                    {
                                        // This cell is read by position j while the other reads
                                        // use kolNames[j]; both name the same column only while
                                        // dtDbParam's column order matches kolNames.
                                        if (zamena[0][j] != DBNull.Value)
                                        {
                                            unesenoBarJedanZavisniAopUDocCol = false;
                                            drow[kolNames[j] + "_vOperacija"] = DBNull.Value;
                                            drow[kolNames[j] + "_vZavAopi"] = DBNull.Value;
                                            Debug.WriteLine(kontrolniAop + " ima zamenu " + zamenskiAop);
                                        }
                                    }
                                    Debug.WriteLine("zamenski aop " + kontrolniAop + ": " + zamenskiAop);
                                }
                            }
                            else if (dr.Length > 0 && dr[0][kolNames[j]] == DBNull.Value)// ELSE za kolone u kojima se nalazi aop
                            {
                                // Same handling as when the control AOP row is missing, applied
                                // when the row exists but this column's cell is DBNull.
                                drow[kolNames[j] + "_vKAop"] = DBNull.Value;
                                if (!bool_postojiZavisniAopUnutuDocCol)
                                {
                                    unesenoBarJedanZavisniAopUDocCol = false;
                                    drow[kolNames[j] + "_vOperacija"] = DBNull.Value;
                                    drow[kolNames[j] + "_vZavAopi"] = DBNull.Value;
                                    Debug.WriteLine("ne postoje operacije " + kontrolniAop + "   kol" + kolNames[j]);
                                }
                                if (bool_postojiZavisniAopUnutuDocCol && zamenskiAop.Length == 3)
                                {
                                    DataRow[] zamena = dtDbParam.Select(colNameAop + "=" + zamenskiAop + " AND " + colNameIdIzv + "=" + idIzv);
                                    if (zamena.Length == 1)//tekuća kolona
                                    {
                                        if (zamena[0][j] != DBNull.Value)
                                        {
                                            unesenoBarJedanZavisniAopUDocCol = false;
                                            drow[kolNames[j] + "_vOperacija"] = DBNull.Value;
                                            drow[kolNames[j] + "_vZavAopi"] = DBNull.Value;
                                            Debug.WriteLine(kontrolniAop + " ima zamenu " + zamenskiAop);
                                        }
                                    }
                                    Debug.WriteLine(idIzv + " zamenski aop " + kontrolniAop + ": " + zamenskiAop);
                                }
                            }
                            else
                            {
                                // The entered control value is stored both in the _vKAop cell and
                                // in the last value slot.
                                drow[kolNames[j] + "_vKAop"] = dr[0][kolNames[j]];
                                ZNAVnizVrednosti[ZNAVnizVrednosti.Length - 1] = dr[0][kolNames[j]].ToString();
                            }

                            //Provera da li postoje tekuća operacija i bar jedan od zavsinih aopa ima unetu vrednost 
                            if (unesenoBarJedanZavisniAopUDocCol)
                            {
                                //OZNAV
                                for (int e = 0; e < vrednZavAopa.Length; e++)
                                    virednostOZNAVnaOperacija[e] = vrednZavAopa[e];

                                // Each operand value is placed where its AOP text first appears
                                // among the tokens; an AOP missing from the token array makes
                                // IndexOf return -1 and throws.
                                for (int g = 0; g < ZNAVnizVrednosti.Length-1; g++)
                                {
                                    int indZNAV = Array.IndexOf(vrednZavAopa, zavAopi_bezKAop[g]);
                                    virednostOZNAVnaOperacija[indZNAV] = ZNAVnizVrednosti[g];
                                }

                                // Tokens are joined with no separator; for tokens "001", "+",
                                // "002" with operand values "10" and "20", the text becomes
                                // "10+20".
                                string operacijaSaVrednostima = "";
                                foreach(string s in virednostOZNAVnaOperacija)
                                    operacijaSaVrednostima += s;

                                // The text is stored even when the control value is empty, so
                                // IzvrsiOperacije still evaluates it and compares the result with
                                // 0.
                                drow[kolNames[j] + "_vOperacija"] = operacijaSaVrednostima;
                            }


                        }
                    }//za svaku kolonu

                    //red u kome su sve vrednosti prazne se ne dodaje u tabelu
                    bool vrstaIspravna = drow.ItemArray.All(o => o == DBNull.Value);
                    if (!vrstaIspravna) dt_kontrFIVrednosti.Rows.Add(drow);
                    else Debug.WriteLine("izbacen aop " + drow[0]);

                }//tabela dtOpsteZavisnosti

                // 418 marks success; IzvrsenjeKontrole checks it with _StanjeOperacije before
                // evaluating.
                signal = 418;
                return signal;

            }
            catch (Exception e)
            {
                signal = greskaUzimanjaVrednosti;
                // The exception is logged under this method's name before the error code is
                // returned.
                GeneralErrorHandler.OperationErrorStack.AddException("RacunskaKontrola.ZameniVrednosti(FinIzvestaj fi)", e);
                return greskaUzimanjaVrednosti;
            }
        }





        /// <summary>
        /// izvršavanje operacija
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        protected int IzvrsiOperacije(FinIzvestaj fi)
        {
            try
            {
                double izrOperacijaID;
                bool bool_ispravnostKontrole = true;
                DataTable fi_dt = fi.dt_odabraniDeoFi;
                // With no entered rows there is nothing to compare, and kontrolaIspravna is
                // returned without updating signal.
                if (fi_dt.Rows.Count == 0) return kontrolaIspravna;

                // Reading row 0 throws when dt_kontrFIVrednosti is empty while the report part has
                // rows; the catch then returns greskaKontrolisanja.
                int idIzv = (int)dt_kontrFIVrednosti.Rows[0]["Id_izv"];
                //niz koloni svakog izvestaja
                string[] nazivKolonaIzvestaja=VrsteIzvestaja.VratiNaziveKolonaIzvestaja(idIzv);
                
                string unetiAop;
                //red tabele
                for (int k = 0; k < dt_kontrFIVrednosti.Rows.Count; k++)
                {
                    //ako se promeni izvestaj( po id_izv) promeniti i nazive kolone izveštaja

                    if (idIzv != (int)dt_kontrFIVrednosti.Rows[k]["Id_izv"])
                    {
                        // Column display names are reloaded only when the report id differs from
                        // the previous row's, so rows grouped by id cause one lookup per group.
                        idIzv=(int)dt_kontrFIVrednosti.Rows[k]["Id_izv"];
                        nazivKolonaIzvestaja = VrsteIzvestaja.VratiNaziveKolonaIzvestaja(idIzv);
                    }



                    // indUticaj counts the controlled columns seen so far, 1 for the first, and
                    // indexes nazivKolonaIzvestaja; once it reaches that array's length, later
                    // controlled columns are skipped.
                    for (int i = 0,indUticaj=0; i < fi_dt.Columns.Count; i++)
                        if (fi.parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2 && fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] != "napomena" && indUticaj<nazivKolonaIzvestaja.Length)//da ne bi izašla iz opsega
                        {

                            indUticaj++;

                            Debug.WriteLine("AOP: " + dt_kontrFIVrednosti.Rows[k]["KAop"]  + "--Broj zavisnih kolona"+indUticaj);
                            // Columns left DBNull here were skipped when the expression was built,
                            // so they produce no comparison and no error.
                            if (dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vOperacija"] != DBNull.Value)
                            {
                                opCode code = null;
                                // RedukujArithIzraz rewrites the text before parsing, and the
                                // result is cast to double, so an expression whose value is not a
                                // double throws and ends in greskaKontrolisanja.
                                code = ev.Parse(Funkcije.RedukujArithIzraz(dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vOperacija"].ToString()));
                                izrOperacijaID = (double)code.value;//izračunata operacija

                                unetiAop = dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vKAop"].ToString();
                                // DBNull.Value.ToString() is the empty string, so this tests for
                                // an empty entered value and replaces it with "0".
                                if (unetiAop.CompareTo(DBNull.Value.ToString()) == 0)
                                {
                                    unetiAop = "0";
                                    Debug.WriteLine("Aop sa dbnull value postavljen  na vrednost 0");
                                }

                                // The comparison is numeric, in the current culture, with both
                                // values converted to decimal. Example: an entered "100" and
                                // "100.00" both equal a computed 100.0.
                                if ((decimal)double.Parse(unetiAop) != (decimal)izrOperacijaID)
                                {
                                    // A single mismatch marks the whole control as failed, but the
                                    // loop continues so that every mismatching cell is recorded.
                                    bool_ispravnostKontrole = false;

                                    DataRow neuspeo_ntvrt = dtGreskeKontrole.NewRow();

                                    neuspeo_ntvrt[dtGreske_colIdIzvestaja] = dt_kontrFIVrednosti.Rows[k]["Id_izv"];
                                    neuspeo_ntvrt[dtGreske_colAop] = dt_kontrFIVrednosti.Rows[k]["KAop"];
                                    // i is the column position in the report table, not the
                                    // position among the controlled columns.
                                    neuspeo_ntvrt[dtGreske_colIndxKolone] = i;
                                    // When the names include "Napomena", the name is read one
                                    // position further on. For the first controlled column,
                                    // indUticaj is 1, giving nazivKolonaIzvestaja[1] with
                                    // "Napomena" present and nazivKolonaIzvestaja[0] without it.
                                    if (nazivKolonaIzvestaja.Contains("Napomena"))
                                    {
                                        neuspeo_ntvrt[dtGreske_colNazivKolone] = nazivKolonaIzvestaja[indUticaj];
                                    }
                                    else
                                    {
                                        neuspeo_ntvrt[dtGreske_colNazivKolone] = nazivKolonaIzvestaja[indUticaj - 1];
                                    }

                                    

                                    // The entered-value column is filled only when a value was
                                    // entered; otherwise it stays DBNull.
                                    if (dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vKAop"].ToString() != DBNull.Value.ToString())//"" ili "0"
                                        neuspeo_ntvrt[dtGreske_colUnetaVrednost] = double.Parse(dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vKAop"].ToString());

                                    neuspeo_ntvrt[dtGreske_colIzracunataVrednost] = izrOperacijaID;

                                    // Exactly one of the two is set: a description when the
                                    // control value is missing, or the difference computed minus
                                    // entered, so an entered 90 against a computed 100 gives 10.
                                    if (dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vKAop"] == DBNull.Value)
                                        neuspeo_ntvrt[dtGreske_colOpisGreske] = "XXXXX - Nije unesena vrednost zbirnog aopa";
                                    else
                                        neuspeo_ntvrt[dtGreske_colRazlika] = izrOperacijaID - double.Parse(dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vKAop"].ToString());

                                    // The stored expression and the substituted text are both
                                    // kept, so the error shows which values produced the computed
                                    // result.
                                    neuspeo_ntvrt[dtGreske_colOperacija] = dt_kontrFIVrednosti.Rows[k]["Operacija"];
                                    neuspeo_ntvrt[dtGreske_colVrednostAopaOperacija] = dt_kontrFIVrednosti.Rows[k][fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames[i] + "_vOperacija"];

                                    dtGreskeKontrole.Rows.Add(neuspeo_ntvrt);
                                }

                            }//if imaOperacija
                        }//If kontrolisana kolona
                }//(RED)   dt_izrVrbeOPERACIJA
                Debug.WriteLine("DTKONTR FI " + dtGreskeKontrole.Rows.Count);


                // The signal field is set to the same code that is returned.
                if (!bool_ispravnostKontrole)
                {
                    signal = kontrolaNeispravna;
                    return kontrolaNeispravna;
                }
                else
                {
                    signal = kontrolaIspravna;
                    return kontrolaIspravna;
                }


            }
            catch (Exception e)
            {
                // Any exception, including parse or cast failures from the evaluator, is logged
                // and returns greskaKontrolisanja; rows already added to dtGreskeKontrole remain.
                signal = greskaKontrolisanja;
                GeneralErrorHandler.OperationErrorStack.AddException("RacunskaKontrola.IzvrsiOperacije(FinIzvestaj f,TextBox txtRezultatKontrole,DataGridView dgvIzvestaj)", e);
                return greskaKontrolisanja;
            }
        }



        /// <summary>
        /// tabela u kojoj će se čuvati greške kontrole pošto se ona izvrši
        /// </summary>
        /// <returns></returns>
        protected DataTable CreateDtGreskeKontrole()
        {

            // Cells not assigned in IzvrsiOperacije stay DBNull, for instance
            // razlikaOdUneteVrednosti when no value was entered and opis when one was.
            DataTable dt = new DataTable("greskeKontrole")
            {
                Columns = {
                    { dtGreske_colIdIzvestaja, typeof(int) },
                    { dtGreske_colAop, typeof(string) },
                    { dtGreske_colIndxKolone, typeof(int) },
                    { dtGreske_colNazivKolone, typeof(string) },
                    { dtGreske_colUnetaVrednost, typeof(double) },
                    { dtGreske_colIzracunataVrednost, typeof(double) },
                    { dtGreske_colRazlika, typeof(double) },
                    { dtGreske_colOperacija, typeof(string) },
                    { dtGreske_colVrednostAopaOperacija, typeof(string) },
                    { dtGreske_colOpisGreske, typeof(string) }

                }
            };
            return dt;
        }




        /// <summary>
        /// Od tabele db_parametri koja je tabela parametara operacija iz baze inicijalizovana u <c>InitDbParam()</c>, prvo kreira tabelu deo_db_param sa parametrima potrebnim za taj deo izveštaja (imaju istu strukturu), a zatim od nje kreira tabelu dt_oz koja sadrzi kolonu kontrolnih aopa, kolonu operacije parsiranu u  niz i kolonu sa nizovima zavisnih aopa za tu operaciju.
        /// </summary>
        /// <param name="deoFI"></param>
        /// <returns></returns>
        protected override bool SetTabelaOpsteZavisnostiParametara(string deoFI)
        {
            // Set false first, so every early return below leaves the flag false; only the end of
            // the method sets it true.
            parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;

            // Built anew on each call, so rows from an earlier part do not remain.
            dtOpsteZavisnostiParametara = new DataTable("t_opste_zavisnosti");//svaki deo

            dtOpsteZavisnostiParametara.Columns.Add("Id_izvestaja", typeof(int));
            // ZavisniAopi and OperacijaZavisnosti each hold a string array in one cell;
            // ZameniVrednosti casts them back to string[].
            dtOpsteZavisnostiParametara.Columns.Add("ZavisniAopi", typeof(string[]));
            dtOpsteZavisnostiParametara.Columns.Add("KontrolniAop", typeof(string));
            dtOpsteZavisnostiParametara.Columns.Add("ZamenskiAop", typeof(string));
            dtOpsteZavisnostiParametara.Columns.Add("OperacijaZavisnosti", typeof(string[]));
            dtOpsteZavisnostiParametara.Columns["OperacijaZavisnosti"].ReadOnly = true;
            dtOpsteZavisnostiParametara.Columns.Add("Operacija", typeof(string));

            int n;
            DataTable dtDeoDbParam;//parametri operacija


            //posmatrani deo finansijskog izveštaja
            if (deoFI.CompareTo("Kompletan finansijski izveštaj") != 0)
            {
                // For a single part, the report id comes from its name and only that report's
                // parameter rows are copied, ordered by id_aop. With no matching rows, Clone gives
                // an empty table of the same schema, so the part ends up with no control; the
                // whole report takes every row in its existing order.
                n = VrsteIzvestaja.OdrediIdIzvestaja(deoFI);
                if (dbParametriIzvrsavanjaKontrole.Select("id_izvestaja=" + n, "id_aop ASC").Count() > 0)
                    dtDeoDbParam = dbParametriIzvrsavanjaKontrole.Select("id_izvestaja=" + n, "id_aop ASC").CopyToDataTable();// tabela deo_db_param sa parametrima potrebnim za taj deo izveštaja (imaju istu strukturu) 
                else
                    dtDeoDbParam = dbParametriIzvrsavanjaKontrole.Clone();
            }
            else dtDeoDbParam = dbParametriIzvrsavanjaKontrole.Copy();//table sa parametrima operacija FI

            try
            {
                // Each parameter row yields one dependency row; the first row that fails to parse
                // stops the method with 417, leaving the earlier rows in the table.
                foreach (DataRow dr in dtDeoDbParam.Rows)//za svaki red
                {
                    DataRow drIns = dtOpsteZavisnostiParametara.NewRow();
                    //id_izvestaja-id
                    drIns["Id_izvestaja"] = dr["id_izvestaja"].ToString();
                    Debug.WriteLine("id " + drIns["Id_izvestaja"]);
                    //operacija-izraza
                    string strOperacija = dr["operacija"].ToString();
                    //ekstrakcja operanada

                    string[] nizOZNAV = Funkcije.IzvlacenjeBrojevaIzStringaUNiz(strOperacija);

                    // A null from the operand extraction means the expression could not be read,
                    // and the whole method fails with 417.
                    if (nizOZNAV == null) 
                    {
                        parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                        signal = 417;
                        GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal +
                                ": RacunskaKontrola- Set_tOpsteZavisnosti(String deoFI)-Neuspešno izvršavanje!\n" +
                                "    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa i nizove operacija.\n         ");

                        return false;//prekidanje metode ukoliko se izraz ne parsira
                    }

                    // The array grows by one so that the control AOP sits last, which
                    // ZameniVrednosti relies on when it loops over Length-1 operands; operands 001
                    // and 002 for control 003 give [001, 002, 003].
                    int brojEleOperacija = nizOZNAV.Length + 1;
                    Array.Resize(ref nizOZNAV, brojEleOperacija);
                    //dodavanje kontrolnog Aopa
                    nizOZNAV[brojEleOperacija - 1] = dr["id_aop"].ToString();

                    //dodavanje elementa u tabelu dtOpsteZavisnost
                    drIns["ZavisniAopi"] = nizOZNAV;


                    drIns["KontrolniAop"] = dr["id_aop"];
                    // The replacement AOP is copied as it is; ZameniVrednosti uses it only when
                    // its text has three characters.
                    drIns["ZamenskiAop"] = dr["zamena"];
                    drIns["Operacija"] = dr["operacija"];

                    // The same expression is also split into tokens, and ZameniVrednosti replaces
                    // operand tokens in a copy of this array.
                    string[] nizOper = Funkcije.AritLogExpresionToArr(dr["operacija"].ToString());
                  
                    if (nizOper == null)
                    {
                        parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                        signal = 417;
                        
                        GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal +
                                            ": RacunskaKontrola- Set_tOpsteZavisnosti(String deoFI)-Neuspešno izvršavanje!\n" +
                                            "    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa i nizove operacija.\n         ");

                        return false;//prekidanje metode ukoliko se izraz ne parsira
                    }

                    drIns["OperacijaZavisnosti"] = nizOper;
                    dtOpsteZavisnostiParametara.Rows.Add(drIns);

                }//red deo_db_param
            }
            catch (Exception e)
            {
                // Exceptions get the same 417 handling as a failed parse, with the exception
                // itself also added to the error stack.
                parametriVrstePosla.bool_uspesnoParsiranjeParametara = false;
                signal = 417;
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal +
                                    ": RacunskaKontrola- Set_tOpsteZavisnosti(String deoFI)-Neuspešno izvršavanje!\n" +
                                    "    Opis metode:   Kreira tabelu u kojoj su izrazi operacija parsirani u nizove zavisnih aopa i nizove operacija.\n         ");
                GeneralErrorHandler.OperationErrorStack.AddException("RacunskaKontrola.Set_tOpsteZavisnosti()", e);

                return false;
            }

            parametriVrstePosla.bool_uspesnoParsiranjeParametara = true;
            // 416 is the success code checked by the constructor.
            signal = 416;

            return true;
        }


        #region staticFje
        /// <summary>
        /// uopšeno stanje signala
        /// </summary>
        /// <param name="signal"></param>
        /// <returns></returns>
        public static bool _StanjeOperacije(int signal)
        {
            // Success codes are 412, 414, 416, 418, 4000 and 4001. The codes 413, 415, 417, 4002
            // and 4003 add an error entry to OperationErrorStack, so each call with a failing code
            // logs again. Any other code, 0 included, returns false without logging.
            switch (signal)
            {
                case 4002:
                    // The message uses greskaKontrolisanja as its code, not the switch value.
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + greskaKontrolisanja +
                            ": RacunskaKontrola()- IzvrsiOperacije()-Neuspešno izvršavanje!\n" +
                            "    Opis metode:    Na osnovu operacija u tabeli deo_db_param kreira izraz logičke operacije koji se šalje u evaluator izraza.\n         ");
                    return false;
                case 4000:
                    return true;
                case 4001:
                    return true;
                case 412:
                    return true;
                case 413:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal +
                            ": RacunskaKontrola()-Neuspešno izvršavanje!\n" +
                            "    Opis metode:    Konstruktor klase kontrole poziva metode za :\n" +
                            "      -određivanje naziva tabele operacija kontrole u bazi ( i da li postoji kontrola za taj izveštaj u odnosu na vrstu posla i period)\n"+
                            "      -inicajalizaciju tabele operacija iz baze\n"+
                            "      - (1)proverava da li postoji kontrola za taj izveštaj po vrsti posla i periodu, (2)inicijalizuje parametre kontrole, (3)poziva metodu za kreiranje tabele operacija sa parsiranim parametrima operacija iz baze u formu potrebnu za izvršenje operacija (t_opsteZavisnosti), (4)provera da li postoji kontrola za uneti deo izveštaja.\n");
                    return false;
                case 414:
                    return true;
                case 415:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal +
                            ": RacunskaKontrola()- InitDbParam()-Neuspešno izvršavanje!\n" +
                            "    Opis metode:    Poziva izvršavanje aplikacione logike za punjenje parametara računske kontrole .\n         ");
                    return false;
                case 416:
                    return true;
                case 417:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal +
                            ": RacunskaKontrola()- Set_tOpsteZavisnosti(String deoFI)-Neuspešno izvršavanje!\n" +
                            "    Opis metode:   Od tabele db_parametri koja je tabela parametara operacija iz baze inicijalizovana u metodi InitDbParam(), prvo kreira tabelu deo_db_param sa parametrima potrebnim za taj deo izveštaja (imaju istu strukturu), a zatim od nje kreira tabelu dt_oz koja sadrzi kolonu kontrolnih aopa, kolonu operacije parsiranu u  niz i kolonu sa nizovima zavisnih aopa za tu operaciju.\n");
                    return false;
                case 418:
                    return true;
                case 4003:
                    // The message uses greskaUzimanjaVrednosti as its code, not the switch value.
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + greskaUzimanjaVrednosti +
                            ": RacunskaKontrola- ZameniVrednosti()-Neuspešno izvršavanje!\n" +
                            "    Opis metode:   Od tabele dt_oz kreira dt_kontrFiVrednosti koja sadrži kolone kontrolniAop, niz zavisnih aopa i niz operacije, i za svaku kolonu koja se kontrolise u izveštaju sadrži trojac kolona -vrednost kontrolnog aopa, vrednost operacije i vrednost zavisnih aopa. \n         ");
                    return false;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// stanje signala vezanih za računsku kontrolu
        /// </summary>
        /// <param name="signal"></param>
        /// <returns></returns>
        public static bool StanjeOperacije(int signal)
        {
            // Counterpart of _StanjeOperacije without logging and with a wider table: among
            // 400–410, even codes are true and odd ones false, and 412–418 and 4000–4003 give the
            // same results as _StanjeOperacije. Unlisted codes, such as 0, return false.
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
                case 412:
                    return true;
                case 413:
                    return false;
                case 414:
                    return true;
                case 415:
                    return false;
                case 416:
                    return true;
                case 417:
                    return false;
                case 418:
                    return true;
                default:
                    break;
            }
            return false;
        }
        #endregion

    }//RacunskaKontrola
}
