/*
 * Runs a form for entering one financial report, identified by a protocol string. It loads the
 * taxpayer and report through the logic layer, decides whether entry is allowed, restores values
 * saved in a tab-delimited desktop file, recalculates dependent AOP cells after edits, checks
 * signs and controls, and builds a PDF. The constructor must succeed first, because every later
 * method works on the FinIzvestaj it creates. Methods return integer signals, and StanjeOperacije
 * turns each one into a success flag, an error stack entry and an optional dialog. Export and
 * import use the same column order, taken from fiColumnsForSchemaIni.
 */
namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win.Controllers
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// One instance serves one protocol. Callers should pass signalKI to StanjeOperacije and read
    /// dozvoljenUnos before they use the other methods, because those methods dereference
    /// finansijskiIzvestaj, its aopi and its dbIzvestaj without checking them.
    /// </summary>
    internal class frmKreiranjeIzvestajaKontrolerKI
    {
        /// <summary>
        /// Set to true only after the taxpayer lookup in InicijalizujIzvestajProtokolom returns
        /// exactly one row. The later rejection branches set it back to false. The mirovanje "DA"
        /// branch leaves it true, even though the AOP schema is not loaded on that branch.
        /// </summary>
        private bool _dozvoljenUnos;
        private FinIzvestaj _finansijskiIzvestaj;
        private Kontrola _kontrola;
        /// <summary>
        /// Holds -1 until the constructor assigns the last signal of its initialization chain.
        /// </summary>
        private int _signalKI;

        /// <summary>
        /// Builds a folder path under the user's desktop and creates the folder on first use. Each
        /// read recomputes the path and may touch the disk. If creating the folder throws, the
        /// getter returns an empty string, and localStorageFilePath treats that as "no local
        /// storage".
        /// </summary>
        public static string localStrageRootFolder
        {
            get
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\VELMEVAN_finansijskiIzvestaji";
                if (!System.IO.Directory.Exists(path))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    catch
                    {
                        return "";
                    }
                }
                return path;
            }
        }

        /// <summary>
        /// Builds the path of the saved report as root folder, backslash, protocol and ".txt", so
        /// each protocol has its own file. It returns an empty string when the root folder is
        /// unavailable or no protocol is set, and UcitavanjeIzvestajaIzFajla then returns without
        /// loading anything.
        /// </summary>
        private string localStorageFilePath
        {
            get
            {
                if(!String.IsNullOrEmpty(localStrageRootFolder) && finansijskiIzvestaj != null && finansijskiIzvestaj.obveznik != null && !String.IsNullOrEmpty(finansijskiIzvestaj.obveznik.protokol))
                    return localStrageRootFolder + @"\" + finansijskiIzvestaj.obveznik.protokol + ".txt";
                return "";
            }
        }
        /// <summary>
        /// Gives the column layout used by both ExportFiToCsv and writeSchemaIzvestaj: the report
        /// id key and the AOP key first, then every InputDecimal column in db_colNames order.
        /// Example: if db_colControls marks positions 3 and 5 as InputDecimal, the result has 4
        /// entries: the two key names, db_colNames[3] and db_colNames[5]. It returns null when the
        /// parameters are missing or an exception occurs.
        /// </summary>
        private string[] fiColumnsForSchemaIni
        {
            get
            {
                if (this.finansijskiIzvestaj != null && this.finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu != null && finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames != null && finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colControls != null)
                {
                    try
                    {
                        string[] db_colNames = finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames;
                        int[] db_colControls= finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colControls;

                        // The count sizes the array exactly, so the loop below fills every slot
                        // after the two keys.
                        int iznosCols = db_colControls.Count(kol => kol == (int)Obrada.Kontrola.ColControlType.InputDecimal);
                        string[] cols = new string[2 + iznosCols];
                        // The key columns come first because the import loop reads "id_izvjestaja"
                        // and "aop_id_aop" from each row by name to find the target row.
                        cols[0] = db_colNames[(int)FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj.indx_pk_col_idIzv];
                        cols[1] = db_colNames[(int)FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj.indx_pk_col_aop];
                        //ostale kolone sa iznosom

                        for (int j = 0, i = 2; j < db_colControls.Length; j ++)
                        {
                            // The counter i starts at 2, so amount columns are placed after the
                            // two key slots and keep their relative order from db_colNames.
                            if (db_colControls[j] == (int)Obrada.Kontrola.ColControlType.InputDecimal)
                            {
                                cols[i]= db_colNames[j];
                                i++;
                            }
                        }

                        return cols;
                    }
                    catch
                    {
                        return null;
                    }
                }
                return null;
            }
        }
        public bool dozvoljenUnos
        {
            get
            {
                return this._dozvoljenUnos;
            }
            private set
            {
                this._dozvoljenUnos = value;
            }
        }
        /// <summary>
        /// The setter is protected, so only this class and its subclasses can replace the report
        /// object.
        /// </summary>
        public FinIzvestaj finansijskiIzvestaj
        {
            get
            {
                return this._finansijskiIzvestaj;
            }
            protected set
            {
                this._finansijskiIzvestaj = value;
            }
        }
        public Kontrola kontrola
        {
            get
            {
                return this._kontrola;
            }
            private set
            {
                this._kontrola = value;
            }
        }
        public int signalKI
        {
            get
            {
                return this._signalKI;
            }
            protected set
            {
                this._signalKI = value;
            }
        }

        /// <summary>
        /// Resets the error stack, then runs two steps in order: loading the static parameters, and
        /// loading the report by protocol. The second step runs only if StanjeOperacije accepts the
        /// first step's signal. An empty protocol stops at once with 0x12b.
        /// </summary>
        public frmKreiranjeIzvestajaKontrolerKI(string protokol)
        {
            this.signalKI = -1;
            GeneralErrorHandler.OperationErrorStack.Reset();
            if (string.IsNullOrEmpty(protokol))
            {
                this.signalKI = 0x12b;
            }
            else
            {
                this.signalKI = this.InicijalizujStatickeParametre();
                // StanjeOperacije is called with false so no dialog appears here. The caller
                // decides how to show signalKI.
                if (StanjeOperacije(this.signalKI, false))
                    this.signalKI = this.InicijalizujIzvestajProtokolom(protokol);
            }
        }

        /// <summary>
        /// Maps the logic layer's signal to this controller's codes: 0 stays 0, which
        /// StanjeOperacije reports as a failed server connection. A signal that the logic layer
        /// marks as a failure becomes 0x12d (301). Anything else becomes 300, which counts as
        /// success.
        /// </summary>
        private int InicijalizujStatickeParametre()
        {
            GeneralErrorHandler.OperationErrorStack.Reset();
            int signal = FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler.InicijalizujStatickeParametreZaPopunjavanjeObrazaca();
            if (signal == 0)
            {
                return 0;
            }
            if (!FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler._StanjeOperacije(signal))
            {
                return 0x12d;
            }
            return 300;
        }

        /// <summary>
        /// Fills finansijskiIzvestaj for the protocol and checks that entry is allowed. It returns
        /// 0x12e both on success and after a rejection that has already shown a message box, so
        /// callers must read dozvoljenUnos to tell the two apart. The AOP schema is loaded, merged
        /// and overlaid with the local file only when all checks pass.
        /// </summary>
        private int InicijalizujIzvestajProtokolom(string protokol)
        {
            GeneralErrorHandler.OperationErrorStack.Reset();
            this.finansijskiIzvestaj = new FinIzvestaj();
            // The protocol travels to the logic layer on the report's obveznik object. That object
            // is the lookup key for InicijalizujIzvestajZaUnosPoProtokolu.
            this.finansijskiIzvestaj.obveznik.protokol = protokol;
            int signal = FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler.InicijalizujIzvestajZaUnosPoProtokolu(this.finansijskiIzvestaj);
            if (signal == 0)
            {
                return 0;
            }
            if (!FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler._StanjeOperacije(signal))
            {
                return 0x12f;
            }
            this.dozvoljenUnos = true;
            // No taxpayer row means nothing to attach the report to, so entry is refused.
            if (this.finansijskiIzvestaj.obveznik.db_obveznici.Rows.Count == 0)
            {
                this.dozvoljenUnos = false;
                MessageBox.Show("\n\nNe postoje podaci o obvezniku sa oznakom:   " + protokol + ". \nMoguće je da podaci o obvezniku nisu sačuvani ili su u međuvremenu obrisani. \n\nPopunite ponovo podatke o obvezniku da bi vam bio omogućen unos izveštaja.", "Obaveštenje", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return 0x12e;
            }
            // More than one row means the protocol is not unique. Entry is refused rather than
            // picking one of the rows.
            if (this.finansijskiIzvestaj.obveznik.db_obveznici.Rows.Count > 1)
            {
                this.dozvoljenUnos = false;
                MessageBox.Show("\n\nPronađeno je više izveštaja sa oznakom: " + protokol + ". \n\nPopunite ponovo podatke o obvezniku da biste dobili novu jedinstvenu oznaku, nakon čega će vam bit omogućen unos izveštaja.", "Obaveštenje", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return 0x12e;
            }
            // Entry is allowed only when statusUnosa and statusKontrole both equal 2 and no stored
            // report rows exist. Otherwise the report counts as already created.
            if (this.finansijskiIzvestaj.obveznik.statusUnosa != 2 || this.finansijskiIzvestaj.obveznik.statusKontrole != 2 || this.finansijskiIzvestaj.dbIzvestaj.Rows.Count > 0)
            {
                this.dozvoljenUnos = false;
                MessageBox.Show("\n\nIzveštaj sa oznakom: " + protokol + "     je već kreiran. \nVršenje izmena ovog izveštaja više nije dozvoljeno. \n\nPopunite ponovo podatke o obvezniku da biste dobili novu jedinstvenu oznaku, nakon čega će vam bit omogućen unos izveštaja.", "Obaveštenje", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return 0x12e;
            }
            // Returns the success code right away. The AOP schema, the merge and the local file
            // load below are all skipped on this branch.
            if (finansijskiIzvestaj.obveznik.mirovanje == "DA")
            {
                return 0x12e;
            }

            // The AOP set is keyed by the taxpayer's sifraVrstePosla, godina and period, so the
            // structure matches that business type, year and period.
            this.finansijskiIzvestaj.aopi = new FinansijskiIzvestaji.Logika.ModelADO.Aop(this.finansijskiIzvestaj.obveznik.sifraVrstePosla, this.finansijskiIzvestaj.obveznik.godina, this.finansijskiIzvestaj.obveznik.period);

            signal = FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler.VratiSemuAopa(this.finansijskiIzvestaj.aopi);
            if (signal == 0)
            {
                return 0;
            }

            if (!FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler._StanjeOperacije(signal))
            {
                return 0x12f;
            }

            try
            {
                // The merge must come before the local file load. UcitavanjeIzvestajaIzFajla looks
                // up dbIzvestaj rows by report id and AOP, and it reads the aopi.dbAop rows loaded
                // just above.
                this.finansijskiIzvestaj.UbaciIzvestajUPunuSemu(this.finansijskiIzvestaj.aopi.dbAop);
            }
            catch (Exception exception2)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("Metoda: FinIzvestaj.UbaciIzvestajUpunuSemu", exception2);
                return 0x12f;
            }

            //ako postoji local storage izvestaj: UCITAJ IZ LOKALNOG ZA OVAJ PROTOKOL
            try
            {
                // Any exception from reading the saved file is swallowed and the method still
                // returns 0x12e. A damaged file never blocks entry, though dbIzvestaj may already
                // have been partly changed by then.
                this.UcitavanjeIzvestajaIzFajla(localStorageFilePath);
            }
            catch
            {
                //greske zbog fajla se samo iggnorisu
                return 0x12e;
            }


            return 0x12e;
        }

        /// <summary>
        /// Restores saved entries from the tab-delimited file. It first empties every InputDecimal
        /// cell, then copies the imported values only into rows whose AOP has no operacija (rows
        /// entered by hand). After each copied cell it recalculates dependent AOPs, so computed
        /// cells come from the formulas and not from the file. A missing file or empty path returns
        /// before anything is cleared.
        /// </summary>
        public void UcitavanjeIzvestajaIzFajla(string filePath)
        {
            if (String.IsNullOrEmpty(filePath)) return;
            if (!System.IO.File.Exists(filePath)) return;

            DataTable dtImportovaniPodaci = new DataTable();
            // The schema.ini types every column as Text, so imported values arrive as strings.
            // They are converted when assigned into dbIzvestaj cells below.
            UcitavanjeFajlaUDataTable(dtImportovaniPodaci, filePath, this.fiColumnsForSchemaIni);
            //u dtIzvestaju setuj DbNull za sve kolone u kojima se unosi vrednost, da bi ugavlj od dtImp bile uspesno setovane
            for (int i=0; i<finansijskiIzvestaj.dbIzvestaj.Rows.Count; i++)
            {
                for (int j=0;  j < finansijskiIzvestaj.dbIzvestaj.Columns.Count; j++)
                {
                    // Uses the dbIzvestaj column position j to index db_colControls. This relies
                    // on dbIzvestaj having its columns in db_colNames order. The cells are cleared
                    // even when the file then proves to hold no rows.
                    if(finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colControls[j]==(int)Obrada.Kontrola.ColControlType.InputDecimal)
                        finansijskiIzvestaj.dbIzvestaj.Rows[i][j] = DBNull.Value;                    
                }                
            }

            //*Za svaki red u over_cancelez_local_storage fajlu, 
            //uzmi odgovarajuci izvestaj id, aop id i violate colIndx i 
            //updejtuj odgovarajuce celije u this.dbIzvestaj
            if (dtImportovaniPodaci.Rows.Count == 0) return;
            // Uses the first imported row to pick the starting report id and its column names. The
            // column names' count limits how many amount columns are taken from each row.
            int AktuelniIdIzvestaja = Int32.Parse(dtImportovaniPodaci.Rows[0]["id_izvjestaja"].ToString());
            string[] AktuelnariNazivKolonaIzvestaja = FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.VratiNaziveKolonaIzvestaja(AktuelniIdIzvestaja);


            for (int i = 0; i < dtImportovaniPodaci.Rows.Count; i++)
            {
                //1. nadji red u dt izvestaja sa (id_aopa i id_izvestaja) i (operacija is null)
                //id_izvestaja
                int idIzvestajaRedDtImportovani = Int32.Parse(dtImportovaniPodaci.Rows[i]["id_izvjestaja"].ToString());
                //id_aop
                string aopValueRedDtImportovani = dtImportovaniPodaci.Rows[i]["aop_id_aop"].ToString();
                
                // Only rows whose AOP appears exactly once in the schema and has no operacija are
                // applied. Imported values for formula AOPs are ignored, because the recalculation
                // below rebuilds those values.
                DataRow[] redDtImpNadjeniUAopPaketu = this.finansijskiIzvestaj.aopi.dbAop.Select("id_izvestaja=" + idIzvestajaRedDtImportovani + " AND id_aop='" + aopValueRedDtImportovani + "'");
                if (redDtImpNadjeniUAopPaketu.Length == 1)
                    if (redDtImpNadjeniUAopPaketu[0]["operacija"] == DBNull.Value)
                    {
                        // update toga reda u dtIzvestaj uz azuriranje svih 
                        DataRow[] redDtIzvNadjeniUIzvestajima=this.finansijskiIzvestaj.dbIzvestaj.Select("id_izvjestaja=" + idIzvestajaRedDtImportovani + " AND aop_id_aop='" + aopValueRedDtImportovani + "'");
                        // The matching report row must be unique. Otherwise the imported row is
                        // skipped without a message.
                        if (redDtIzvNadjeniUIzvestajima.Length == 1)
                        {
                            //pazi na mogucu promenu 'strane' izvestaja
                            if (idIzvestajaRedDtImportovani != AktuelniIdIzvestaja)
                            {
                                // Imported rows can switch between report parts, so the column
                                // name list is reloaded whenever the id differs from the previous
                                // row's.
                                AktuelniIdIzvestaja = idIzvestajaRedDtImportovani;
                                AktuelnariNazivKolonaIzvestaja = FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.VratiNaziveKolonaIzvestaja(AktuelniIdIzvestaja);
                            }                                

                            int ukupanBrojKolonaKojeSeUnosePoIzvestaju = 0;

                            for (int q=0; q<dtImportovaniPodaci.Columns.Count;q ++)
                            {
                                // Imported column names come from fiColumnsForSchemaIni, which
                                // takes them from db_colNames, so this lookup finds the column
                                // that db_colControls describes.
                                int nadjeniIndexKolUInitFileIzvImp= Array.IndexOf(this.finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, dtImportovaniPodaci.Columns[q].ColumnName);
                               //vodi racuna da id_izvestaja i aop_id_aop ne ukljucuje u broj kolona za koje se vrsi unos 
                                if (finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colControls[nadjeniIndexKolUInitFileIzvImp] == (int)Obrada.Kontrola.ColControlType.InputDecimal)
                                {
                                   ukupanBrojKolonaKojeSeUnosePoIzvestaju++;                                        
                                }

                                //PROBLEM SU ZBIRNE ARITMEITCKE AOPE U KOLONI ZA KOJU NISU DOZVOLJENI ARIT IZRAZI U PARMETRIMACNA FORMIRANJE IZVESTAJA
                                if (!((idIzvestajaRedDtImportovani == 1 || idIzvestajaRedDtImportovani == 25) && dtImportovaniPodaci.Columns[q].ColumnName == "kol_3"
                                   || idIzvestajaRedDtImportovani == 6 && (dtImportovaniPodaci.Columns[q].ColumnName == "kol_6" || dtImportovaniPodaci.Columns[q].ColumnName == "kol_8")
                                   || (idIzvestajaRedDtImportovani == 24 || idIzvestajaRedDtImportovani == 30) && (dtImportovaniPodaci.Columns[q].ColumnName =="kol_8" || dtImportovaniPodaci.Columns[q].ColumnName == "kol_10")
                                   ||dtImportovaniPodaci.Columns[q].ColumnName=="aop_id_aop" || dtImportovaniPodaci.Columns[q].ColumnName == "id_izvjestaja"))
                                {
                                    // Copies the value, then recalculates upward in that column so
                                    // every AOP whose operacija mentions this one is refreshed.
                                    redDtIzvNadjeniUIzvestajima[0][dtImportovaniPodaci.Columns[q].ColumnName] = dtImportovaniPodaci.Rows[i][q];
                                    this.RekalkulacijaAopaVertikalno(aopValueRedDtImportovani, idIzvestajaRedDtImportovani, Array.IndexOf(finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, dtImportovaniPodaci.Columns[q].ColumnName));
                                    // Only these report ids have cross-column totals.
                                    // RekalkulacijaAopaHorizontalno returns at once for any other
                                    // id.
                                    if (idIzvestajaRedDtImportovani == 1 || idIzvestajaRedDtImportovani == 6 || idIzvestajaRedDtImportovani == 24 || idIzvestajaRedDtImportovani == 25 || idIzvestajaRedDtImportovani == 30)
                                        this.RekalkulacijaAopaHorizontalno(aopValueRedDtImportovani, idIzvestajaRedDtImportovani, Array.IndexOf(finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, dtImportovaniPodaci.Columns[q].ColumnName));
                                }

                                // Stops once as many InputDecimal columns as this report part has
                                // names have been counted, and the check comes after the current
                                // column is handled. Example: a part with 3 column names stops
                                // right after its third amount column, so later columns in the row
                                // are not applied.
                                if (ukupanBrojKolonaKojeSeUnosePoIzvestaju== AktuelnariNazivKolonaIzvestaja.Length)
                                {
                                    break;
                                }
                                System.Diagnostics.Debug.WriteLine(dtImportovaniPodaci.Columns[q].ColumnName);
                            }
                        }
                    }
            }

        }

        /// <summary>
        /// Reads the tab-delimited file into the given DataTable through the ODBC text driver. It
        /// writes a schema.ini first so the driver takes column names and types from
        /// dtImportColumns instead of guessing them. If the schema cannot be written, the method
        /// returns and the table stays empty. Exceptions from opening the connection or filling the
        /// table reach the caller.
        /// </summary>
        private static void UcitavanjeFajlaUDataTable(System.Data.DataTable dtImportovaniPodaci, string filePath, string[] dtImportColumns)
        {
            //isto kao ina i filename i definisanje parametara, zato sto nemam ni putanju tacnu onu od fajla
            string filename = System.IO.Path.GetFileName(filePath);
            string folderName = System.IO.Path.GetDirectoryName(filePath);

            if (!writeSchemaIzvestaj(filePath, dtImportColumns)) return;//kreiraj shemu samo sa kolonama koje zelim; 
            // The text driver treats the folder as the database and each file in it as a table.
            // For that reason Dbq receives only the folder, and the query names the file.
            string connectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + folderName.Trim() + ";Extensions=asc,csv,tab,txt;HDR=NO;Persist Security Info=False;FMT=TabDelimited";

            System.Data.Odbc.OdbcConnection connection = new System.Data.Odbc.OdbcConnection(connectionString.Trim());
            connection.Open();
            // Square brackets let a file name that contains dots or spaces serve as a table name.
            string sqlQuery = @"select * from [" + filename.Trim() +"]";          
           
            System.Diagnostics.Debug.WriteLine("sql_select " + sqlQuery);                                   
            System.Data.Odbc.OdbcDataAdapter adapter = new System.Data.Odbc.OdbcDataAdapter(sqlQuery, connection);
            adapter.Fill(dtImportovaniPodaci);

            connection.Close();
            System.Diagnostics.Debug.WriteLine("*KontrolerKI.UcitajOL:  " + filePath + "Broj učitanih redova: " + dtImportovaniPodaci.Rows.Count + "; Broj učitanih kolona:" + dtImportovaniPodaci.Columns.Count);
        }
   
        /// <summary>
        /// Runs sign validation and then the selected control on a copy of the reduced report,
        /// writing progress into txtRezultatKontrole. 0x134 means the checks ran, even when they
        /// found errors. Callers must read kontrola.zadovoljenaKontrola for the outcome. An
        /// exception during sign validation returns 309, the same value as 0x135. A zero signal
        /// from the control returns 0, which StanjeOperacije reports as a connection failure.
        /// </summary>
        public int KontrolaIzvestaja(DataGridView dgvIzvestaj, TextBox txtRezultatKontrole, string vrstaKontrole, string vrstaIzvestaja)
        {
            GeneralErrorHandler.OperationErrorStack.Reset();
            this.finansijskiIzvestaj.DgvIzvestajResetBoje2(dgvIzvestaj);
            txtRezultatKontrole.Clear();
            txtRezultatKontrole.Refresh();
            txtRezultatKontrole.AppendText("POČETAK: " + DateTime.Now + Environment.NewLine);

            // Works on a copy, so the checks cannot change the table bound to the grid.
            System.Data.DataTable dtFiZaKontrolu = this.finansijskiIzvestaj.dtRedukovaniIzvestaj.Copy();

            // A new Kontrola object is made on each run, so zadovoljenaKontrola reflects only this
            // run.
            this.kontrola = new Kontrola();
            try
            {
                //Iteracija kroz datatable iz grida
                if (!this.ValidacijaPredznaka(dtFiZaKontrolu, txtRezultatKontrole, vrstaIzvestaja))
                {
                    // A sign error ends the run before the rule control, and the grid gets no
                    // error colours.
                    this.kontrola.zadovoljenaKontrola = false;
                    return 0x134;
                }
            }
            catch (Exception exception)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("Metoda ValidacijaPredznaka()", exception);
                return 309;
            }
            int signal = this.kontrola.KontrolisiKontroler(this.finansijskiIzvestaj.obveznik.sifraVrstePosla, this.finansijskiIzvestaj.obveznik.period, this.finansijskiIzvestaj.obveznik.godina, dtFiZaKontrolu, txtRezultatKontrole, vrstaKontrole, vrstaIzvestaja, dgvIzvestaj, finansijskiIzvestaj.obveznik.mirovanje);
            if (signal != 0)
            {
                if (!Kontrola._StanjeOperacije(signal))
                {
                    return 0x135;
                }
                // Error colours and the closing time stamp are written only on this path.
                this.finansijskiIzvestaj.DgvUzmiBojeGreske(dgvIzvestaj);
                txtRezultatKontrole.AppendText(Environment.NewLine + Environment.NewLine + "KRAJ: " + DateTime.Now + Environment.NewLine);                
                return 0x134;
            }
            return 0;
        }

        /// <summary>
        /// Checks each entered amount against the AOP's allowed sign. "+" rejects negative values
        /// and "-" rejects positive ones, while null and zero values are skipped. Every violation
        /// is listed before it returns, instead of stopping at the first. The full report is
        /// checked against every AOP that has a predznak. Any other part name is turned into a
        /// report id and filters both tables. The method returns true when there is nothing to
        /// check.
        /// </summary>
        private bool ValidacijaPredznaka(System.Data.DataTable dtFiZaKontrolu, TextBox txtRezultatKontrole, string nazivIzvestaja)
        {
            bool isValid = true;
            if (dtFiZaKontrolu.Rows.Count == 0)
            {
                System.Diagnostics.Debug.WriteLine("Nema redova u izvestaju za validaciju");
                return isValid;
            }

            System.Data.DataTable FiZaValidaciju;
            System.Data.DataTable AopiZaValidaciju;
            // This exact string selects the whole report. Every other value is treated as the name
            // of one part and passed to OdrediIdIzvestaja.
            if (nazivIzvestaja == "Kompletan finansijski izveštaj")
            {
                FiZaValidaciju = dtFiZaKontrolu.Copy();
                System.Data.DataRow[] dtRowsAop = finansijskiIzvestaj.aopi.dbAop.Select("predznak is not null ");
                if (dtRowsAop.Length == 0)
                {
                    System.Diagnostics.Debug.WriteLine("nema aopa koji zahtevaju validaciju u parametrima");
                    return isValid;

                }
                AopiZaValidaciju = dtRowsAop.CopyToDataTable();
            }
            else
            {
                System.Data.DataRow[] dt = dtFiZaKontrolu.Select("id_izvjestaja=" + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediIdIzvestaja(nazivIzvestaja));
                if (dt.Length == 0) return isValid;
                FiZaValidaciju = dt.CopyToDataTable();


                System.Data.DataRow[] dtRowsAop = finansijskiIzvestaj.aopi.dbAop.Select("predznak is not null and id_izvestaja=" + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediIdIzvestaja(nazivIzvestaja));
                if (dtRowsAop.Length == 0)
                {
                    System.Diagnostics.Debug.WriteLine("nema aopa koji zahtevaju validaciju u parametrima");
                    return isValid;

                }
                AopiZaValidaciju = dtRowsAop.CopyToDataTable();
            }


            System.Diagnostics.Debug.WriteLine("Aopi za kontrolu " + AopiZaValidaciju.Rows.Count + "-" + FiZaValidaciju.Rows.Count);

            txtRezultatKontrole.AppendText(Environment.NewLine + Environment.NewLine + "---*VALIDACIJA DOZVOLJENOG PREDZNAKA UNESENIH VREDNOSTI*---" + Environment.NewLine + Environment.NewLine);
            for (int i = 0; i < FiZaValidaciju.Rows.Count; i++)
            {
                // Finds the sign rule for this row's report id and AOP. A row with no rule is
                // skipped.
                System.Data.DataRow[] dtRowsAopsKojiNisuZaKontrolu = AopiZaValidaciju.Select("id_izvestaja=" + FiZaValidaciju.Rows[i]["id_izvjestaja"] + " AND id_aop ='" + FiZaValidaciju.Rows[i]["aop_id_aop"] + "'");
                if (dtRowsAopsKojiNisuZaKontrolu.Length == 0)
                {
                    System.Diagnostics.Debug.WriteLine("Za aop " + FiZaValidaciju.Rows[i]["aop_id_aop"].ToString() + " ne postoji validacija predznaka");
                    continue;
                }
                for (int j = 0; j < FiZaValidaciju.Columns.Count; j++)
                {                   
                        // Uses this table's column position to read db_colControls, so only entry
                        // columns are checked.
                        if(finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colControls[j]!=(int)Obrada.Kontrola.ColControlType.InputDecimal)
                            continue;
                        if (FiZaValidaciju.Rows[i][j] == DBNull.Value)
                            continue;
                        // The unboxing cast requires the cell to hold a double. Any other type
                        // throws, and KontrolaIzvestaja catches that and returns 309.
                        double val = (double)FiZaValidaciju.Rows[i][j];
                        if (val == 0)
                            continue;

                        System.Diagnostics.Debug.WriteLine("Ulazi u vaidaciju " + FiZaValidaciju.Rows[i]["aop_id_aop"].ToString());

                        string strPredznak= dtRowsAopsKojiNisuZaKontrolu[0]["predznak"].ToString();
                        // Example: predznak "+" with a value of -5 adds a line for that AOP and
                        // sets isValid to false. With a value of 5 the check passes.
                        if (strPredznak == "+" && val < 0)
                        {
                            txtRezultatKontrole.AppendText("Za AOP " + FiZaValidaciju.Rows[i]["aop_id_aop"].ToString() + " nije dozvoljen unos negativnih vrednosti" + Environment.NewLine);                           
                            isValid = false;
                        }

                        if (strPredznak == "-" && val > 0)
                        {
                            txtRezultatKontrole.AppendText("Za AOP " + FiZaValidaciju.Rows[i]["aop_id_aop"].ToString() + " nije dozvoljen unos pozitivnih vrednosti" + Environment.NewLine);
                            isValid = false;
                        }                    
                }
                
            }
            if(isValid)
                txtRezultatKontrole.AppendText("IZVEŠTAJ JE VALIDAN" + Environment.NewLine + Environment.NewLine);
            return isValid;
        }     

        /// <summary>
        /// Returns 0 without checking anything. Exceptions from the export reach the caller, and
        /// KreirajIzvestaj logs them.
        /// </summary>
        public int SacuvajIzvestajNaLocal()
        {
            this.ExportFiToCsv(localStorageFilePath);
            return 0;
        }

        /// <summary>
        /// Writes every row of the reduced report as one tab-separated line, with no header, using
        /// code page 1252 and overwriting the file. The line has the columns of
        /// fiColumnsForSchemaIni in order, which matches the Col1..ColN, ColNameHeader=False and
        /// CharacterSet=ANSI settings that the import writes to schema.ini. Example: columns id,
        /// aop, kol_1, kol_2 with values 2, "101", 150, null give the line
        /// "2&lt;tab&gt;101&lt;tab&gt;150&lt;tab&gt;", because a null cell becomes an empty field.
        /// </summary>
        public int ExportFiToCsv(string file)
        {
            string separator = "";

            System.Data.DataTable dtFi = this.finansijskiIzvestaj.dtRedukovaniIzvestaj;
            int nolr = this.finansijskiIzvestaj.dtRedukovaniIzvestaj.Rows.Count;
            System.Diagnostics.Debug.WriteLine(nolr);

            System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.Write);

            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding(1252));


            for (int i = 0; i < dtFi.Rows.Count; i++)
            {
                separator = "";
                // The last column gets no trailing tab, so the field count per line equals the
                // schema's column count.
                for(int k=0; k<this.fiColumnsForSchemaIni.Length;k++)
                {
                    if (k < this.fiColumnsForSchemaIni.Length-1) separator += dtFi.Rows[i][this.fiColumnsForSchemaIni[k]].ToString() +"\t" ; 
                        else separator += dtFi.Rows[i][this.fiColumnsForSchemaIni[k]].ToString();
                }               
                sw.WriteLine(separator);
            }
            // The writer is closed first so its buffer is flushed before the stream is closed.
            sw.Close();
            fs.Close();
            return 0;
        }


        /// <summary>
        /// Writes schema.ini in the file's folder. It describes one section named after the file:
        /// no header row, tab delimiters, MaxScanRows=0, one ColN entry per name and every column
        /// typed Text. Example: names a, b, c give Col1=a Text, Col2=b Text, Col3=c Text.
        /// FileMode.Create replaces any existing schema.ini in that folder. Any exception,
        /// including a null name array, is logged and returns false.
        /// </summary>
        private static bool writeSchemaIzvestaj(string filePath, string[] colNamesInSchema)
        {
            try
            {
                string folderName = System.IO.Path.GetDirectoryName(filePath);
                System.Diagnostics.Debug.WriteLine("writeSchemaOL-kreiranje schema.ini - folder fajla u kom ce se krirati i schema.ini: " + folderName);

                System.IO.FileStream fs = new
                    System.IO.FileStream(folderName + @"\schema.ini", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                string SchemaIni = "";
                SchemaIni = "[" + System.IO.Path.GetFileName(filePath) + "]";
                SchemaIni += "\r\nColNameHeader=False";
                SchemaIni += "\r\nFormat=TabDelimited";
                SchemaIni += "\r\nMaxScanRows=0";
                for (int i = 0; i < colNamesInSchema.Length; i++)
                {
                    SchemaIni += "\r\nCol" + (i + 1).ToString() +"=" + colNamesInSchema[i] + " Text";
                }
                SchemaIni += "\r\nCharacterSet=ANSI";

                sw.WriteLine(SchemaIni);
                sw.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("KontrolerKI.writeSchemaOL()", e);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Prepares the form for entry in a fixed order. It fills both combo boxes and the taxpayer
        /// label, binds the grid to bs_db_izvestaj, and only then formats it, adds AOP notes and
        /// locks cells. The formatting calls act on the grid rows that the binding creates. It
        /// returns 0x130 on success and 0x131 if any step throws.
        /// </summary>
        public int InicijalizujFormuVrednostimaIzvestaja(ComboBox cbxVrstaKontrole, ComboBox cbxVrsteIzvestaja, DataGridView dgvIzvestaj, Label lblObveznik, Label lblOdabraniDeoIzvestaja)
        {
            try
            {
                GeneralErrorHandler.OperationErrorStack.Reset();
                //puni combo box sa kontrolama
                Kontrola.NapuniKombo(cbxVrstaKontrole);
                //puni kombo box sa vrstama izveštaja
                WinVPIzvestaji.NapuniKomboVrsteIzvestaja(cbxVrsteIzvestaja, this.finansijskiIzvestaj.obveznik.godina, this.finansijskiIzvestaj.obveznik.period, this.finansijskiIzvestaj.obveznik.sifraVrstePosla);

                lblObveznik.Text = "oznaka: " + this.finansijskiIzvestaj.obveznik.protokol + "     -      obveznik: " + this.finansijskiIzvestaj.obveznik.naziv;

                //ovde se puni tabela za izvestaje - DataGridView dgvFinansijskiIzvestaji
                dgvIzvestaj.DataSource = this.finansijskiIzvestaj.bs_db_izvestaj;
                //podesava i zakljucava kolone i redove prikaza u datagridview komponenti
                this.finansijskiIzvestaj.SetDgvUnosIzvestaja(dgvIzvestaj);
                //Dodaje notu o nazivu svakog AOPA u odgovarajucem redu u dgvIzvestaj
                this.finansijskiIzvestaj.DodajOpiseAopa(dgvIzvestaj, this.finansijskiIzvestaj.aopi.dbAop);
                //za zbirne AOP-e onemogućuje unos vrednosti
                this.finansijskiIzvestaj.DgvZakljucajZbirneAope(dgvIzvestaj, this.finansijskiIzvestaj.aopi.dbAop);

                this.finansijskiIzvestaj.ZakljucajCelijeKojeNePripadajuIzvestaju(dgvIzvestaj);
            }
            catch (Exception exception)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("frmKreiranjeIzvestajaKontrolerKI.InicijalizujFormuVrednostimaIzvestaja()", exception);
                return 0x131;
            }
            return 0x130;
        }

        /// <summary>
        /// Switches the grid to the part chosen in the combo box. The error stack is reset first,
        /// so a non-empty exceptionDescription after PrikaziPodIzvestaj means that call failed, and
        /// the method returns 0x133. Locks, error colours and AOP notes are applied again because
        /// the view has changed. SelectedItem must not be null, since it is read before the try
        /// block.
        /// </summary>
        public int FiltrirajIzvestaj(ComboBox cbxVrsteIzvestaja, DataGridView dgvIzvestaj, Label lblFinansijskiIzvestaj)
        {
            GeneralErrorHandler.OperationErrorStack.Reset();
            this.finansijskiIzvestaj.odabrani_deoFI = cbxVrsteIzvestaja.SelectedItem.ToString();

            lblFinansijskiIzvestaj.Text = cbxVrsteIzvestaja.SelectedItem.ToString().ToUpper();
            this.finansijskiIzvestaj.PrikaziPodIzvestaj(cbxVrsteIzvestaja.SelectedItem.ToString(), dgvIzvestaj, false);
            if (!string.IsNullOrEmpty(GeneralErrorHandler.OperationErrorStack.exceptionDescription))
            {
                return 0x133;
            }
            try
            {
                this.finansijskiIzvestaj.DgvZakljucajZbirneAope(dgvIzvestaj, this.finansijskiIzvestaj.aopi.dbAop);
                // Cells that do not belong to a part are locked only in the full-report view.
                if (cbxVrsteIzvestaja.SelectedItem.ToString() == "Kompletan finansijski izveštaj") this.finansijskiIzvestaj.ZakljucajCelijeKojeNePripadajuIzvestaju(dgvIzvestaj);
                this.finansijskiIzvestaj.VratiBojeGreske(dgvIzvestaj);
                this.finansijskiIzvestaj.DodajOpiseAopa(dgvIzvestaj, this.finansijskiIzvestaj.aopi.dbAop);
            }
            catch (Exception exception)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("frmKreiranjeIzvestajaKontrolerKI.FiltrirajIzvestaj", exception);
                return 0x133;
            }
            return 0x132;
        }

        /// <summary>
        /// Recomputes a row's total columns after a cell in it changes, but only for report ids 1,
        /// 6, 24, 25 and 30. dgvColIndx is read as a dbIzvestaj column index. Callers compute it
        /// from db_colNames, so both lists must share one order. After writing each derived cell,
        /// the method calls RekalkulacijaAopaVertikalno on it so summary AOPs in that column update
        /// too.
        /// </summary>
        public int RekalkulacijaAopaHorizontalno(string aopValue, int idIzvestaja, int dgvColIndx)
        {           
            switch (idIzvestaja)
            {
                case 1:
                case 6:
                case 24:
                case 30:
                case 25:
                    break;

                default: return 0;
            }


          
            // Expects exactly one row for the report id and AOP, and uses the first element
            // without checking.
            System.Data.DataRow[] dtRows = this.finansijskiIzvestaj.dbIzvestaj.Select("id_izvjestaja=" + idIzvestaja + " AND aop_id_aop='" + aopValue + "'");

            // For ids 1 and 25, a change in kol_1 or kol_2 sets kol_3 to kol_1 minus kol_2, with
            // null counted as 0. Example: kol_1 = 500 and kol_2 = 200 give kol_3 = 300.
            if (idIzvestaja == 1 ||  idIzvestaja==25)
            {
                if (this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_1" && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_2") return 0;

                double prosl = 0;
                double tekuci = 0;

                if (dtRows[0]["kol_1"] != DBNull.Value) prosl = (double)dtRows[0]["kol_1"];
                if (dtRows[0]["kol_2"] != DBNull.Value) tekuci = (double)dtRows[0]["kol_2"];

                dtRows[0]["kol_3"] = prosl - tekuci;

                // The index is looked up again by name, because the vertical pass needs the
                // position of kol_3 and not of the edited column.
                int idx = Array.IndexOf(FinansijskiIzvestaji.Logika.Funkcije.Dt_colNamesToArray(this.finansijskiIzvestaj.dbIzvestaj), "kol_3");
                this.RekalkulacijaAopaVertikalno(dtRows[0]["aop_id_aop"].ToString(), idIzvestaja, idx);
            }
            // For id 6, a change in kol_1 to kol_5 sets kol_6 to their sum and kol_8 to kol_6 plus
            // kol_7. A change in kol_7 only updates kol_8, using the stored kol_6. Example: values
            // 1, 2, 3, 4, 5 give kol_6 = 15, and with kol_7 = 10, kol_8 = 25.
            if (idIzvestaja == 6)
            {
                if (this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_1"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_2"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_3"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_4"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_5"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_7")
                    return 0;

                if (this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_7")
                {
                    double kol_1 = 0;
                    double kol_2 = 0;
                    double kol_3 = 0;
                    double kol_4 = 0;
                    double kol_5 = 0;
                    double kol_6 = 0;
                    double kol_7 = 0;

                    if (dtRows[0]["kol_1"] != DBNull.Value) kol_1 = (double)dtRows[0]["kol_1"];
                    if (dtRows[0]["kol_2"] != DBNull.Value) kol_2 = (double)dtRows[0]["kol_2"];
                    if (dtRows[0]["kol_3"] != DBNull.Value) kol_3 = (double)dtRows[0]["kol_3"];
                    if (dtRows[0]["kol_4"] != DBNull.Value) kol_4 = (double)dtRows[0]["kol_4"];
                    if (dtRows[0]["kol_5"] != DBNull.Value) kol_5 = (double)dtRows[0]["kol_5"];

                    kol_6 = kol_1 + kol_2 + kol_3 + kol_4 + kol_5;
                    dtRows[0]["kol_6"] = kol_6;
                    int idx = Array.IndexOf(FinansijskiIzvestaji.Logika.Funkcije.Dt_colNamesToArray(this.finansijskiIzvestaj.dbIzvestaj), "kol_6");
                    this.RekalkulacijaAopaVertikalno(dtRows[0]["aop_id_aop"].ToString(), idIzvestaja, idx);

                    // kol_8 is computed from the kol_6 just calculated, so both totals agree in
                    // one pass.
                    if (dtRows[0]["kol_7"] != DBNull.Value) kol_7 = (double)dtRows[0]["kol_7"];
                    dtRows[0]["kol_8"] = kol_6 + kol_7;
                    idx = Array.IndexOf(FinansijskiIzvestaji.Logika.Funkcije.Dt_colNamesToArray(this.finansijskiIzvestaj.dbIzvestaj), "kol_8");
                    this.RekalkulacijaAopaVertikalno(dtRows[0]["aop_id_aop"].ToString(), idIzvestaja, idx);
                }
                else
                {
                    double kol_6 = 0;
                    double kol_7 = 0;
                    if (dtRows[0]["kol_6"] != DBNull.Value) kol_6 = (double)dtRows[0]["kol_6"];
                    if (dtRows[0]["kol_7"] != DBNull.Value) kol_7 = (double)dtRows[0]["kol_7"];

                    dtRows[0]["kol_8"] = kol_6 + kol_7;
                    int idx = Array.IndexOf(FinansijskiIzvestaji.Logika.Funkcije.Dt_colNamesToArray(this.finansijskiIzvestaj.dbIzvestaj), "kol_8");
                    this.RekalkulacijaAopaVertikalno(dtRows[0]["aop_id_aop"].ToString(), idIzvestaja, idx);
                }

            }
            //kapital 24 i 30
            if (idIzvestaja == 24 || idIzvestaja == 30)
            {
                if (this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_1"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_2"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_3"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_4"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_5"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_6"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_7"
                && this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_9")
                    return 0;

                if (this.finansijskiIzvestaj.dbIzvestaj.Columns[dgvColIndx].ColumnName != "kol_9")
                {
                    double kol_1 = 0;
                    double kol_2 = 0;
                    double kol_3 = 0;
                    double kol_4 = 0;
                    double kol_5 = 0;
                    double kol_6 = 0; double kol_7 = 0; double kol_8 = 0; double kol_9 = 0;

                    if (dtRows[0]["kol_1"] != DBNull.Value) kol_1 = (double)dtRows[0]["kol_1"];
                    if (dtRows[0]["kol_2"] != DBNull.Value) kol_2 = (double)dtRows[0]["kol_2"];
                    if (dtRows[0]["kol_3"] != DBNull.Value) kol_3 = (double)dtRows[0]["kol_3"];
                    if (dtRows[0]["kol_4"] != DBNull.Value) kol_4 = (double)dtRows[0]["kol_4"];
                    if (dtRows[0]["kol_5"] != DBNull.Value) kol_5 = (double)dtRows[0]["kol_5"];
                    if (dtRows[0]["kol_6"] != DBNull.Value) kol_6 = (double)dtRows[0]["kol_6"];
                    if (dtRows[0]["kol_7"] != DBNull.Value) kol_7 = (double)dtRows[0]["kol_7"];

                    kol_8 = kol_1 + kol_2 + kol_3 + kol_4 + kol_5 + kol_6 + kol_7;
                    dtRows[0]["kol_8"] = kol_8;
                    int idx = Array.IndexOf(FinansijskiIzvestaji.Logika.Funkcije.Dt_colNamesToArray(this.finansijskiIzvestaj.dbIzvestaj), "kol_8");
                    this.RekalkulacijaAopaVertikalno(dtRows[0]["aop_id_aop"].ToString(), idIzvestaja, idx);

                    if (dtRows[0]["kol_9"] != DBNull.Value) kol_9 = (double)dtRows[0]["kol_9"];
                    dtRows[0]["kol_10"] = kol_8 + kol_9;
                    idx = Array.IndexOf(FinansijskiIzvestaji.Logika.Funkcije.Dt_colNamesToArray(this.finansijskiIzvestaj.dbIzvestaj), "kol_10");
                    this.RekalkulacijaAopaVertikalno(dtRows[0]["aop_id_aop"].ToString(), idIzvestaja, idx);
                }
                else
                {
                    double kol_8 = 0;
                    double kol_9 = 0;
                    if (dtRows[0]["kol_8"] != DBNull.Value) kol_8 = (double)dtRows[0]["kol_8"];
                    if (dtRows[0]["kol_9"] != DBNull.Value) kol_9 = (double)dtRows[0]["kol_9"];

                    dtRows[0]["kol_10"] = kol_8 + kol_9;
                    int idx = Array.IndexOf(FinansijskiIzvestaji.Logika.Funkcije.Dt_colNamesToArray(this.finansijskiIzvestaj.dbIzvestaj), "kol_10");
                    this.RekalkulacijaAopaVertikalno(dtRows[0]["aop_id_aop"].ToString(), idIzvestaja, idx);
                }             
            }
            return 0;
        }

        /// <summary>
        /// Pushes a changed cell up through the formulas. It finds every AOP of the same report
        /// whose operacija contains aopValue, recomputes that AOP in the same column, writes the
        /// result and calls itself for that AOP, so chains of subtotals update in turn. The
        /// operacija references must not form a cycle, or the recursion never ends. The "napomena"
        /// column is never recalculated.
        /// </summary>
        public int RekalkulacijaAopaVertikalno(string aopValue, int idIzvestaja, int colIndx)
        {
            if (this.finansijskiIzvestaj.dbIzvestaj.Columns[colIndx].ColumnName != "napomena")
            {
                //PRAVI OPERACIJU TABELA AOP STA NA TO UTICE -sve AOP u kojima se pojavljuje u operaciji TABELA AOP
                DataRow[] dtRowsAop = this.finansijskiIzvestaj.aopi.dbAop.Select("id_izvestaja=" + idIzvestaja + " AND operacija LIKE '%" + aopValue + "%'");
                for (int i = 0; i < dtRowsAop.Length; i++)
                {
                    //PRAVI OPRACIJU I MENJA VREDNOST U TABELI IZVESTAJA ZA SVAKI NADJENI AOP POZIVOM FJE EVALUATE
                    System.Diagnostics.Debug.WriteLine("AOP " + dtRowsAop[i]["id_aop"].ToString() + " oper: " + dtRowsAop[i]["operacija"].ToString());
                    // Expects exactly one report row for the formula AOP, because the result is
                    // written into element 0 below.
                    System.Data.DataRow[] dtRowIzvestaja = this.finansijskiIzvestaj.dbIzvestaj.Select("id_izvjestaja=" + idIzvestaja + " AND aop_id_aop LIKE'" + dtRowsAop[i]["id_aop"] + "'");
                    double val = evaluateCell(idIzvestaja, colIndx, dtRowsAop[i]["operacija"].ToString());

                    //nadje operaciju u koju ide izracunata vrednost i POZIVA REKALK ZA TU OPERACIJU VERTIKALNO

                    //Ovde Brise u datarowu umesto u datable
                    if (dtRowsAop[i]["zamena"] == DBNull.Value || val == 0)
                    {
                        dtRowIzvestaja[0][colIndx] = val;
                        this.RekalkulacijaAopaVertikalno(dtRowsAop[i]["id_aop"].ToString(), (int)dtRowsAop[i]["id_izvestaja"], colIndx);
                    }
                    else
                    {
                        if (val > 0)
                        {
                            //postavljanje na default ako se pojavljuje negativna vrnednost i pozitivna je dozvoljena
                            DataRow[] dtRowZemlje = this.finansijskiIzvestaj.dbIzvestaj.Select("id_izvjestaja=" + idIzvestaja + " AND aop_id_aop LIKE'" + dtRowsAop[i]["zamena"] + "'");
                            if (dtRowZemlje[0][colIndx] != DBNull.Value)
                            {
                                dtRowZemlje[0][colIndx] = DBNull.Value;
                                RekalkulacijaAopaVertikalno(dtRowsAop[i]["zamena"].ToString(), idIzvestaja, colIndx);
                            }
                            dtRowIzvestaja[0][colIndx] = val;
                            this.RekalkulacijaAopaVertikalno(dtRowsAop[i]["id_aop"].ToString(), (int)dtRowsAop[i]["id_izvestaja"], colIndx);
                        }
                    }
                }
            }
            return 0;
        }

        //Parsira na osnovu zareza operaciju u parametrima i na osnovu nazivAopa i nadjenih vrendosti u dtIzvestaj prosleduje izraz za evaluaciju
        private double evaluateCell(int idIzvestaja, int colIndx, string operacija)
        {
            //kreira niz sa operativnim elementima
            string[] parsedOperations = FinansijskiIzvestaji.Logika.Funkcije.AritLogExpresionToArr(operacija);

            string[] operacijeUBrojkama = new string[parsedOperations.Length];
            //u niz sa operativnim elementima ubacuje odredjene vrendosti izvestaja za kljuc
            for (int i = 0; i < parsedOperations.Length; i++)
            {
                if (parsedOperations[i].Length == 3)
                {
                    DataRow[] dt = this.finansijskiIzvestaj.dbIzvestaj.Select("id_izvjestaja=" + idIzvestaja + " AND aop_id_aop LIKE '" + parsedOperations[i] + "'");
                    if (dt.Length == 1)
                    {
                        if (dt[0][colIndx] == DBNull.Value) operacijeUBrojkama[i] = "0";
                        else operacijeUBrojkama[i] = Convert.ToString(dt[0][colIndx], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else operacijeUBrojkama[i] = "0";
                }
                else operacijeUBrojkama[i] = parsedOperations[i];
            }

            string separator = "";
            for (int i = 0; i < operacijeUBrojkama.Length; i++) separator += operacijeUBrojkama[i];
            System.Diagnostics.Debug.WriteLine(operacija + ":" + separator);

            // The evaluator uses C# syntax. Both this controller and EvalFunctions are registered
            // so that functions named in an operacija can be called.
            Eval3.Evaluator eval = new Eval3.Evaluator(Eval3.eParserSyntax.cSharp, false);
            eval.AddEnvironmentFunctions(this);
            eval.AddEnvironmentFunctions(new FinansijskiIzvestaji.Logika.EvalFunctions());

            Eval3.opCode op = eval.Parse(FinansijskiIzvestaji.Logika.Funkcije.RedukujArithIzraz(separator));
            return (double)op.value;
        }


        /// <summary>
        /// On Leave of dgvIzvestaji validacija da za svaki unos u finansijski izveštaj vrednost mora da bude broj i da je != null
        /// </summary>
        public bool validacijaUneseneVrednostIzvestaja(string strUnesenaVrednost, string currentAop, int currentidIzvestaja, int indexColone)
        {
            //ako polje nije popunjeno, dozvoli prelazak na sledece
            if (String.IsNullOrEmpty(strUnesenaVrednost)) return true;
            //k.1: ako je uneta nula dozvoli 
            if (strUnesenaVrednost == "0") return true;

            double dblUnesenaVrednost = 0;
            if (!Double.TryParse(strUnesenaVrednost, out dblUnesenaVrednost))
            {
                System.Windows.Forms.MessageBox.Show("UNESITE BROJ!\n\n" + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja(currentidIzvestaja) + " - AOP: " + currentAop + " - Neispravan unos: " + strUnesenaVrednost, "Greška korisnika - Unos nedozvoljene vrednosti", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }

            //3. validacija da je uneseno kao ceo broj za napomene
            if (finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames.Contains("napomena"))
            {
                // The integer rule uses the fixed column index 4. It does not look up where
                // "napomena" actually sits.
                if (indexColone == 4)
                {
                    int celiBroj = 0;
                    if (!Int32.TryParse(strUnesenaVrednost, out celiBroj))
                    {
                        System.Windows.Forms.MessageBox.Show("UNESITE NAPOMENU KAO CIJELI BROJ (BEZ DECIMALA)!\n\n" + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja(currentidIzvestaja) + " - AOP: " + currentAop + " - Neispravan unos: " + strUnesenaVrednost, "Greška korisnika - Unos nedozvoljene vrednosti", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
            }

            // 4: validacija da je ako se unosi na AOP dozvoljen samo pozitivan predznak unesen pozitivan broj i obrnuto 
            string strPredznak = finansijskiIzvestaj.aopi.dbAop.Select("id_izvestaja=" + currentidIzvestaja + " AND id_aop='" + currentAop + "'")[0]["predznak"].ToString();
            // An AOP without a predznak accepts any sign.
            if (String.IsNullOrEmpty(strPredznak)) return true;
            if (strPredznak == "+" && dblUnesenaVrednost < 0)
            {
                System.Windows.Forms.MessageBox.Show("Dozvoljen je samo unos pozitivnih vrednosti za ovaj AOP!\n\n" + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja(currentidIzvestaja) + " - AOP: " + currentAop + " - Neispravan unos: " + strUnesenaVrednost, "Greška korisnika - Unos nedozvoljene vrednosti", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }
            if (strPredznak == "-" && dblUnesenaVrednost > 0)
            {
                System.Windows.Forms.MessageBox.Show("Dozvoljen je samo unos negativnih vrednosti za ovaj AOP!\n\n" + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja(currentidIzvestaja) + " - AOP: " + currentAop + " - Neispravan unos: " + strUnesenaVrednost, "Greška korisnika - Unos nedozvoljene vrednosti", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Creates the final report only when the full control ("Sve" over the complete report)
        /// passes. It then makes dbIzvestaj a copy of the reduced report and cuts AOP descriptions
        /// to their first line. Next it sends the report to the logic layer, saves the local file
        /// and writes and opens the PDF. A failed control shows a message and returns 0x136, the
        /// same code as success, so the caller cannot tell the two apart by the signal.
        /// </summary>
        public int KreirajIzvestaj(string pdfFilePath, DataGridView dgvIzvestaj, TextBox txtRezultatKontrole)
        {
            int signal = this.KontrolaIzvestaja(dgvIzvestaj, txtRezultatKontrole, "Sve", "Kompletan finansijski izveštaj");
            if (!StanjeOperacije(signal, false))
            {
                return signal;
            }
            if (!this.kontrola.zadovoljenaKontrola)
            {
                MessageBox.Show("\n\nIzveštaj ne zadovoljava propisana pravila kontrole! \n\nKreiranje izveštaja iz aplikacije nije dozvoljeno za neispravan izveštaj.", "Neisparvan izveštaj", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return 0x136;
            }
            // From here on, the report sent to the logic layer, the local file and the PDF all
            // come from the reduced table shown in the grid.
            this.finansijskiIzvestaj.dbIzvestaj = this.finansijskiIzvestaj.dtRedukovaniIzvestaj.Copy();

            //Za finansijski izveštaj za izvršenu kontrolu pošto su izostavljene opisne kolone za Red kolona mi se kreira na osnovu opis, kolona opis se podeli na delove treba se ukloni sve iza nove linije za kolonu Red
            if (this.finansijskiIzvestaj.aopi != null && this.finansijskiIzvestaj.aopi.dbAop != null)
            {
                for (int i = 0; i < this.finansijskiIzvestaj.aopi.dbAop.Rows.Count; i++)
                {
                    // Only AOP rows with a konta value are trimmed. The text before the first line
                    // break is kept, so "A\r\nB" becomes "A".
                    if (!(this.finansijskiIzvestaj.aopi.dbAop.Rows[i]["konta"] == DBNull.Value))
                    {
                        this.finansijskiIzvestaj.aopi.dbAop.Rows[i]["opis"] = this.finansijskiIzvestaj.aopi.dbAop.Rows[i]["opis"].ToString().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None)[0];
                    }
                }
            }
            signal = FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler.KreirajIzvestajZaRacunovodju(finansijskiIzvestaj);
            if (signal == 0) return 0;
            // 0x137 is not among the cases in StanjeOperacije, so that method reports it as a
            // failure with an empty description.
            if (!FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler._StanjeOperacije(signal)) return 0x137;


            try
            {
                // A failed local save is only logged. The report has already been created by the
                // logic layer, so the PDF step still runs.
                this.SacuvajIzvestajNaLocal();
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("KreirajIzvestaj.SacuvajIzvestajNaLocal", ex);
            }


            // The static parameters are loaded again before the PDF is built. The returned signal
            // is overwritten on the next line without being checked.
            signal = FinansijskiIzvestaji.Logika.Controllers.UnosIzvestajaAplicationLogicControler.InicijalizujStatickeParametreZaPopunjavanjeObrazaca();
            FinansijskiIzvestaji.Logika.pdf.FinansijskiIzvestajPdf fpdf = new FinansijskiIzvestaji.Logika.pdf.FinansijskiIzvestajPdf(finansijskiIzvestaj, pdfFilePath);
            signal = fpdf.FinansijskiIzvestajObveznikCreatePdf();
            if (!FinansijskiIzvestaji.Logika.pdf.FinansijskiIzvestajPdf.PrikazGreske(signal)) return 0x137;
            try { System.Diagnostics.Process.Start(pdfFilePath); } catch (System.ComponentModel.Win32Exception) { } // no PDF viewer here: the written file is the result
            return 0x136;
        }

        /// <summary>
        /// Turns a signal into a success flag. 0 shows the connection message when asked and
        /// returns false. Codes 300, 0x12e, 0x130, 0x132, 0x134 and 0x136 return true. Codes 0x12b,
        /// 301, 0x12f, 0x131, 0x133 and 0x135 add a description to the error stack, show
        /// frmException when prikaziPoruku is true, and return false. Any other value, such as -1,
        /// also returns false, with an empty message text.
        /// </summary>
        public static bool StanjeOperacije(int signal, bool prikaziPoruku)
        {
            string opis_greske = "";
            switch (signal)
            {
                case 0:
                    if (prikaziPoruku) MessageBox.Show("\n\nNEUSPEŠNA KONEKCIJA NA SERVER! ", "GREŠKA KONEKCIJE", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                case 0x12b:
                    opis_greske = " \n    Neuspešna inicijalizacija forme za unos izveštaja!\nGreška: Nije prosleđen protokol(kontrolni broj) izveštaja obveznika.\n\n    UNOS IZVEŠTAJA NIJE OMOGUĆEN.\n\n";
                    GeneralErrorHandler.OperationErrorStack.AddError(String.Concat("   *signal ", signal.ToString(), ": frmKreiranjeIzvestajaKontrolerKI- Konstruktor()\n Opis metode: Poziva izvršavanje operacija za inicijalizovanje izveštaja.\n Greška: Prosledjen je prazan PROTOKOL, konstruktor nije ispravno pozvan i izvršavanje je prekinuto."));
                    break;
                case 300:
                    return true;
                case 301:
                    opis_greske = " \n    Neuspešna inicijalizacija forme za unos izveštaja!\n\n    UNOS IZVEŠTAJA VAM NIJE OMOGUĆEN.\n\n";
                    GeneralErrorHandler.OperationErrorStack.AddError(String.Concat("   *signal ", signal.ToString(), ": frmKreiranjeIzvestajaKontrolerKI- Metoda InicijalizujStatickeParametre()\n Opis metode: Poziva izvršavanje operacija logike za inicijalizovanje statičkih parametara izveštaja, na osnovu kojih se definiše struktura i unos izveštaja i potrebni šifrarnici.\n" ));
                    break;
                case 0x12e:
                    return true;
                case 0x12f:
                    opis_greske = " \n    Neuspešna inicijalizacija forme za unos izveštaja!\n\n    UNOS IZVEŠTAJA VAM NIJE OMOGUĆEN.\n\n";
                    GeneralErrorHandler.OperationErrorStack.AddError(String.Concat("   *signal ", signal.ToString(), ": frmKreiranjeIzvestajaKontrolerKI- Metoda  InicijalizujIzvestajProtokolom()- Opis metode: Inicijalizuje  obveznika, izvestaj i aope izvestaja, kreira semu aopa i puni je sacuvanim vrednostima ako postoje \n"));
                    break;
                case 0x130:
                    return true;
                case 0x131:
                    opis_greske = " \n    Neuspešna inicijalizacija forme za unos izveštaja!\n\n    UNOS IZVEŠTAJA VAM NIJE OMOGUĆEN.\n\n";
                    GeneralErrorHandler.OperationErrorStack.AddError(String.Concat("   *signal ", signal.ToString(), ": frmKreiranjeIzvestajaKontrolerKI- Metoda  InicijalizujFormuVrednostimaIzvestaja()- Opis metode: Puni elemente forme vrednostima vezanim za izvestaj (lista kontrola, lista vrsta izvestaja, tabela aopa (prikaz i zakljucavanje zbrinih aopa)) \n"));
                    break;
                case 0x132:
                    return true;
                case 0x133:
                    opis_greske = " \n    Neuspešno filtriranje izvestaja!\n\n ";
                    GeneralErrorHandler.OperationErrorStack.AddError(String.Concat("   *signal ", signal.ToString(), ": frmKreiranjeIzvestajaKontrolerKI- Metoda  FiltriranjeIzvestaja()- Opis metode: Postavlja filter na tabelu izvestaja na osnovu odabrane vrste izvestaja i odredjuje prikaz. \n"));
                    break;
                case 0x134:
                    return true;
                case 0x135:
                    opis_greske = " \n    Neuspešno vršenje kontrole izveštaja!\n\n ";
                    GeneralErrorHandler.OperationErrorStack.AddError(String.Concat("   *signal ", signal.ToString(), ": frmKreiranjeIzvestajaKontrolerKI- Metoda  KontrolaIzveštaja()- Opis metode: Poziva izvršavanje odabrane kontrole nad odabranim delom izveštaja. \n"));
                    break;
                case 0x136:
                    return true;
            }
            // The dialog shows the user-facing text, while the detailed method description stays
            // on OperationErrorStack.
            if (prikaziPoruku)
            {
                frmException rezultatKonekcije = new frmException(opis_greske);
                rezultatKonekcije.ShowDialog();
            }
            return false;
        }
    }
}
