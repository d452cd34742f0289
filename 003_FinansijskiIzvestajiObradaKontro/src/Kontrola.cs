/*
 * Runs the validation checks on a financial report held in a DataTable: first the dormancy flag
 * ("mirovanje") and row count, then completeness, logical and arithmetic checks. It has two entry
 * points. InicijalnaKontrola runs every stage with no UI and reports the dormancy outcome through
 * a ref string. KontrolisiKontroler is driven by the combo box filled by NapuniKombo, writes
 * messages to a TextBox and grid, and can stop after a failed stage if the user chooses. Both set
 * up business-type parameters through OpstaKontrola, wrap the table in a FinIzvestaj, and pass it
 * to each Win*Kontrola object in turn. The overall pass/fail result builds up in
 * zadovoljenaKontrola, while the returned int is the signal of the last stage that ran.
 */
using System;
using System.Linq;

using System.Data;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.Kontrole;
using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Controllers;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class Kontrola
    {
        /// <summary>
        /// This text must match the first item added by NapuniKombo, because KontrolisiKontroler
        /// compares the selected combo text against this constant to decide whether to run all
        /// checks.
        /// </summary>
        public const string
          cbxItemSveKontrole = "Sve";

        /// <summary>
        /// instance clasa za pojedinačne kontrole
        /// </summary>
        public WinKontrolaPopunjenosti kontrolaPopunjenosti;
        /// <summary>
        /// These check objects are replaced with new instances on each run. A stage that is skipped
        /// keeps the object from an earlier run. For example, when the chosen part has no rows,
        /// racunskaKontrola is not recreated.
        /// </summary>
        public WinRacunskaKontrola racunskaKontrola;
        public WinLogickaKontrola logickaKontrola;

        private bool zadovoljenaKontrola_;
        /// <summary>
        /// The constructor sets this to true. The control methods mostly only lower it; the
        /// dormant-with-empty-table branches are the only places that set it back to true. A
        /// Kontrola instance reused after a failed run therefore stays false unless that branch is
        /// hit.
        /// </summary>
        public bool zadovoljenaKontrola
        {
            get { return zadovoljenaKontrola_; }
            set { zadovoljenaKontrola_ = value; }
        }

        public Kontrola()
        {
            zadovoljenaKontrola = true;
        }


        /// <summary>
        /// Returns a SignaliGreske code. If a stage cannot run, it returns 0 or
        /// OperacijaUiTransakcija and sets zadovoljenaKontrola to false. Otherwise it runs all
        /// three stages without stopping after a failed one, so the result is the signal from the
        /// arithmetic stage. rezultatKontrole is only filled by the dormancy exits and is set to
        /// empty before the stages run.
        /// </summary>
        public int InicijalnaKontrola(string vrstaPosla, string period, string godina, System.Data.DataTable izvestaj, ref string rezultatKontrole, string mirovanje)
        {
            int signal = 0;
           
                // The mirovanje flag is compared case-sensitively here, so only "DA" and "NE"
                // exactly (or an unset flag, treated as "NE") take these early exits. Any other
                // value, including lowercase, falls through to the full checks even when the
                // table is empty.
                if (string.Equals(mirovanje, "DA") && izvestaj.Rows.Count == 0)
                {
                    signal = (int)SignaliGreske.IzvestajImaStanjeMirovanjaBezAop; //kontrola nema potrebe 
                    rezultatKontrole = "   Izveštaj je označen da je u stanju mirovanja i nema AOP-e. Ovaj izveštaj se ne kontroliše. Izveštaj zadovoljava kontrolu.";
                    zadovoljenaKontrola = true;
                    return signal;
                }
                else if (string.Equals(mirovanje, "DA") && izvestaj.Rows.Count > 0)
                {
                    signal = (int)SignaliGreske.IzvestajImaStanjeMirovanjaSaAop;
                    rezultatKontrole = "   Izveštaj je označen da je u stanju mirovanja i ne treba da ima unos vrednosti AOP-a. Izveštaj ne zadovoljava kontrolu.";
                    zadovoljenaKontrola = false;
                    return signal;
                }
                else if((mirovanje == null || mirovanje.CompareTo("NE") == 0) && izvestaj.Rows.Count == 0)
                {
                    // This case covers a null flag or exactly "NE" with no rows. The report is
                    // then treated as missing data, not as dormant, so it fails.
                    signal = (int)SignaliGreske.IzvestajNema_OznakuMirovanjaSaAop; 
                    rezultatKontrole = "   Tabela izveštaja je prazna. Ne postoji unos AOP-a za ovaj izveštaj. Izveštaj ne zadovoljava kontrolu.";
                    zadovoljenaKontrola = false;
                    return signal;
                }

                // This static-parameter initialisation happens only on this path;
                // KontrolisiKontroler does not call it. A zero signal means failure with no
                // further code, so the method returns 0 directly. Any other code is checked by
                // ObradaFiALControler._StanjeOperacije.
                signal = ObradaFiALControler.InitStaticParamIfNot();
                if (signal == 0)
                {
                    zadovoljenaKontrola = false;
                    return 0;
                }
                else if (!ObradaFiALControler._StanjeOperacije(signal))
                {
                    zadovoljenaKontrola = false;
                    return (int)SignaliGreske.OperacijaUiTransakcija;
                }
                
                rezultatKontrole = "";
                OpstaKontrola opstaKontrola = new OpstaKontrola();
                lock (opstaKontrola) 
                {
                    // Loads the control parameters for the business type, period and year. The
                    // check pattern repeats throughout: 0 returns 0, and a code the status
                    // function rejects becomes OperacijaUiTransakcija.
                    signal = opstaKontrola.parametriVrstePosla.InicijalizujParametreKontrola(vrstaPosla, period, godina);
                    if (signal == 0)
                    {
                        zadovoljenaKontrola = false;
                        return 0;
                    }
                    else if (!OpstaKontrola._StanjeOperacije(signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }

                    FinIzvestaj finIzvestaj = new FinIzvestaj(izvestaj, godina, period, vrstaPosla);
                    // If the parameters for this business type, year and period could not be
                    // parsed, none of the checks can run, so this is treated as an operation
                    // failure.
                    if (!finIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.bool_uspesnoParsiranjeParametara)
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }

                    // The whole report is always checked here. In KontrolisiKontroler the part of
                    // the report comes from the vrsta_izvestaja argument instead.
                    finIzvestaj.odabrani_deoFI = FinIzvestaj.cbxItem_KompletanFI;

                    finIzvestaj.dbIzvestaj = izvestaj;
                    // The check object's constructor sets its own signal field. That field is
                    // checked here before PozivanjeKontrole is called.
                    kontrolaPopunjenosti = new WinKontrolaPopunjenosti(finIzvestaj);

                    if (kontrolaPopunjenosti.signal == 0)
                    {
                        zadovoljenaKontrola = false;
                        return 0;
                    }
                    else if (!KontrolaPopunjenosti.StanjeOperacije(kontrolaPopunjenosti.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }

                    else if (!kontrolaPopunjenosti.parametriVrstePosla.bool_postojiKontrola)
                    {
                        // With no completeness operations defined for the business type, the stage
                        // is skipped. zadovoljenaKontrola stays as it is, and signal holds this
                        // code until the next stage overwrites it.
                        signal = (int)SignaliGreske.NemaLogickeKontrole;
                    }
                    else if (!kontrolaPopunjenosti.bool_postojiKontrolaDeoFi && finIzvestaj.odabrani_deoFI.CompareTo(FinIzvestaj.cbxItem_KompletanFI) != 0)
                    {
                        signal = (int)SignaliGreske.NemaKontoleBilansa;
                    }
                    else
                    {
                        // Two results come out of this call. Its return value says whether the
                        // check passed. The object's signal field says whether the operation
                        // itself ran, which is why the field, not the return value, goes to
                        // StanjeOperacije.
                        signal = kontrolaPopunjenosti.PozivanjeKontrole(kontrolaPopunjenosti, finIzvestaj);
                        if (!KontrolaPopunjenosti.StanjeOperacije(kontrolaPopunjenosti.signal))
                        {
                            zadovoljenaKontrola = false;
                            return (int)SignaliGreske.OperacijaUiTransakcija;
                        }
                        // Only this specific code lowers the flag. Any other return value from
                        // PozivanjeKontrole leaves zadovoljenaKontrola unchanged.
                        if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                        {
                            zadovoljenaKontrola = false;
                        }
                    }

                    #region logicka kontrola
                    // dbIzvestaj is set back to the input table before each stage, so every check
                    // object is built from the same table.
                    finIzvestaj.dbIzvestaj = izvestaj;
                    logickaKontrola = new WinLogickaKontrola(finIzvestaj);
                    if (logickaKontrola.signal == 0)
                    {
                        zadovoljenaKontrola = false;
                        return 0;
                    }
                    else if (!LogickaKontrola.StanjeOperacije(logickaKontrola.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }

                    // The logical check follows the same pattern as the completeness check. Its
                    // signal replaces the completeness signal, and a failed completeness check is
                    // remembered only through zadovoljenaKontrola.
                    if (!logickaKontrola.parametriVrstePosla.bool_postojiKontrola)
                    {
                        signal = (int)SignaliGreske.NemaLogickeKontrole;
                    }
                    else if (!logickaKontrola.bool_postojiKontrolaDeoFi && finIzvestaj.odabrani_deoFI.CompareTo(FinIzvestaj.cbxItem_KompletanFI) != 0)
                    {
                        signal = (int)SignaliGreske.NemaLogickeKontrole;
                    }
                    else
                    {
                        signal = logickaKontrola.PozivanjeKontrole(logickaKontrola, finIzvestaj);
                        if (!LogickaKontrola.StanjeOperacije(logickaKontrola.signal))
                        {
                            zadovoljenaKontrola = false;

                            return (int)SignaliGreske.OperacijaUiTransakcija;
                        }
                        if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                        {
                            zadovoljenaKontrola = false;
                        }
                    }

                    #endregion

                    #region racunska kontrola
                    finIzvestaj.dbIzvestaj = izvestaj;
                    // The return code of Set_odabrDeoIzvestaja_1id goes through
                    // FinIzvestaj._StanjeOperacije. After that call, dt_odabraniDeoFi is read to
                    // decide whether there are AOP rows to check arithmetically.
                    if (!FinIzvestaj._StanjeOperacije(finIzvestaj.Set_odabrDeoIzvestaja_1id()))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }
                    else if (finIzvestaj.dt_odabraniDeoFi.Rows.Count == 0)
                    {
                        // With no rows in the selected part, WinRacunskaKontrola is never created.
                        // This code becomes the method's return value, and zadovoljenaKontrola is
                        // not changed.
                        signal = (int)SignaliGreske.NemaAopZaKontoleDeoFi;
                    }
                    else
                    {
                        racunskaKontrola = new WinRacunskaKontrola(finIzvestaj);
                        if (racunskaKontrola.signal == 0)
                        {
                            zadovoljenaKontrola = false;
                            return 0;
                        }
                        else if (!RacunskaKontrola.StanjeOperacije(racunskaKontrola.signal))
                        {
                            zadovoljenaKontrola = false;
                            return (int)SignaliGreske.OperacijaUiTransakcija;
                        }
                        else if (!racunskaKontrola.bool_postojiKontrolaDeoFi)
                        {
                            signal = (int)SignaliGreske.NemaRacunskeKontroleZaDeoFi;
                        }
                        else
                        {
                            signal = racunskaKontrola.PozivanjeKontrole(racunskaKontrola, finIzvestaj);
                            if (!RacunskaKontrola.StanjeOperacije(racunskaKontrola.signal))
                            {
                                zadovoljenaKontrola = false;
                                return (int)SignaliGreske.OperacijaUiTransakcija;
                            }
                            // The arithmetic stage uses the same failure code as the other two
                            // stages to lower the flag.
                            if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                            {
                                zadovoljenaKontrola = false;
                            }
                        }
                    }
                    #endregion 
                }
            // This returns the last stage's signal. For example, if completeness fails and then
            // the selected part has no AOP rows, the result is NemaAopZaKontoleDeoFi while
            // zadovoljenaKontrola is false. Callers need to read both.
            return signal;

           
        }

        /// <summary>
        /// funkcija koja na osnovu izbora kontrole iz combo box pokreće izvršenje metode za tu kontrolu
        /// ili svih kontrola koje postoje za datu vrstu posla, période, godine
        /// </summary>
        public int KontrolisiKontroler(string vrstaPosla, string period, string godina, 
            System.Data.DataTable izvestaj, TextBox txtRezultatKontrole, string vrsta_kontrole, 
            string vrsta_izvestaja, DataGridView dgvIzvestaj, string mirovanje)
        {
            // Unlike InicijalnaKontrola, the flag here is upper-cased and an empty string counts
            // as unset. For example, "da" with three rows gives IzvestajImaStanjeMirovanjaSaAop
            // and fails. A non-empty flag other than DA/NE falls through to the checks even with
            // no rows. vrsta_kontrole must be non-null because CompareTo is called on it.
            int signal=0;
            // An unset flag with rows present skips these exits and goes on to the checks.
            if (string.IsNullOrEmpty(mirovanje))
            {
                if (izvestaj.Rows.Count == 0)
                {
                    signal = (int)SignaliGreske.IzvestajNema_OznakuMirovanjaSaAop;
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Tabela izveštaja je prazna. Ne postoji unos AOP-a za ovaj izveštaj. Izveštaj ne zadovoljava kontrolu." + Environment.NewLine);
                    zadovoljenaKontrola = false;
                    return signal;
                }
            }
            else
            {
                if (mirovanje.ToUpper().CompareTo("DA") == 0 && izvestaj.Rows.Count == 0)
                {
                    signal = (int)SignaliGreske.IzvestajImaStanjeMirovanjaBezAop; //kontrola nema potrebe 
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Izveštaj je označen da je u stanju mirovanja i nema AOP-e. Ovaj izveštaj se ne kontroliše. Izveštaj zadovoljava kontrolu." + Environment.NewLine);
                    zadovoljenaKontrola = true;
                    return signal;
                }
                else if (mirovanje.ToUpper().CompareTo("DA") == 0 && izvestaj.Rows.Count > 0)
                {
                    signal = (int)SignaliGreske.IzvestajImaStanjeMirovanjaSaAop;
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Izveštaj je označen da je u stanju mirovanja i ne treba da ima unos vrednosti AOP-a. Izveštaj ne zadovoljava kontrolu." + Environment.NewLine);
                    zadovoljenaKontrola = false;
                    return signal;
                }
                else if (mirovanje.ToUpper().CompareTo("NE") == 0 && izvestaj.Rows.Count == 0)
                {
                    signal = (int)SignaliGreske.IzvestajNema_OznakuMirovanjaSaAop;
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Tabela izveštaja je prazna. Ne postoji unos AOP-a za ovaj izveštaj. Izveštaj ne zadovoljava kontrolu." + Environment.NewLine);
                    zadovoljenaKontrola = false;
                    return signal;
                }
            }

            // No static-parameter initialisation runs before the parameters are loaded here,
            // unlike in InicijalnaKontrola.
            OpstaKontrola opstaKontrola = new OpstaKontrola();
            lock (opstaKontrola)
            { 
            #region parametriVrstePosla
            signal = opstaKontrola.parametriVrstePosla.InicijalizujParametreKontrola(vrstaPosla, period, godina);
            if (signal == 0)
            {
                zadovoljenaKontrola = false;
                return 0;
            }
            else if (!OpstaKontrola._StanjeOperacije(signal))
            {
                zadovoljenaKontrola = false;
                return (int)SignaliGreske.OperacijaUiTransakcija;
            }
            #endregion

            // The report is wrapped from Funkcije.TrenutnoPrikazanaTabela(izvestaj), not from
            // izvestaj directly. Each stage below assigns the same call's result to dbIzvestaj
            // again before it builds its check object.
            FinIzvestaj finIzvestaj = new FinIzvestaj(Funkcije.TrenutnoPrikazanaTabela(izvestaj), godina, period, vrstaPosla);
            // System.Diagnostics.Debug output is emitted only in builds where DEBUG is defined, so
            // it does not affect release behaviour.
            System.Diagnostics.Debug.WriteLine("######################  brred " + finIzvestaj.dbIzvestaj.Rows.Count);
            if (!finIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.bool_uspesnoParsiranjeParametara)
            {
                zadovoljenaKontrola = false;
                return (int)SignaliGreske.OperacijaUiTransakcija;
            }
            // The part chosen by the caller decides whether the "no operations for this part"
            // branches can apply. They are skipped only when the part differs from
            // cbxItem_KompletanFI.
            finIzvestaj.odabrani_deoFI = vrsta_izvestaja;

            // "Sve" runs the completeness, logical and arithmetic checks in that order. The first
            // two may ask the user whether to continue after a failure. Each check's message goes
            // to txtRezultatKontrole, and its result overwrites signal.
            if (vrsta_kontrole.CompareTo(cbxItemSveKontrole) == 0)
            {
                finIzvestaj.dbIzvestaj = Funkcije.TrenutnoPrikazanaTabela(izvestaj);
                kontrolaPopunjenosti = new WinKontrolaPopunjenosti(finIzvestaj);
                if (kontrolaPopunjenosti.signal == 0)
                {
                    zadovoljenaKontrola = false;
                    return 0;
                }
                else if (!KontrolaPopunjenosti.StanjeOperacije(kontrolaPopunjenosti.signal))
                {
                    zadovoljenaKontrola = false;
                    return (int)SignaliGreske.OperacijaUiTransakcija;
                }

                else if (!kontrolaPopunjenosti.parametriVrstePosla.bool_postojiKontrola)
                {
                    // When no operations exist, the message is written and the stage counts as
                    // skipped, not failed, so zadovoljenaKontrola is left unchanged.
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije kontrole popunjenosti za vrstu posla: " + vrstaPosla + " i period: " + period + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else if (!kontrolaPopunjenosti.bool_postojiKontrolaDeoFi && finIzvestaj.odabrani_deoFI.CompareTo(FinIzvestaj.cbxItem_KompletanFI) != 0)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije kontrole popunjenosti za " + finIzvestaj.odabrani_deoFI.ToUpper()
                                     + Environment.NewLine + finIzvestaj.odabrani_deoFI + " zadovoljava kontrolu popunjenosti" + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else
                {
                    signal = kontrolaPopunjenosti.PozivanjeKontrole(kontrolaPopunjenosti, finIzvestaj);
                    if (!KontrolaPopunjenosti.StanjeOperacije(kontrolaPopunjenosti.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }

                    // Errors are shown in the grid and the text box before the user is asked
                    // whether to continue, so the user can see the failures when deciding.
                    kontrolaPopunjenosti.prikazGresakaKontrole(dgvIzvestaj, txtRezultatKontrole, signal);

                    if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                    {
                        zadovoljenaKontrola = false;
                        // Button2 (No) is the default, so pressing Enter stops the run and returns
                        // the failing signal. The later stages are then not run.
                        if (MessageBox.Show("Kontrola popunjenosti je neispravna!\n" + " Da li želite da nastavite dalje izvršavanje kontrole",
                            "NASTAVAK NEISPRAVNE KONTROLE", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return signal;

                        // This is reached only when the user chose to continue. The redraw shows
                        // the fields marked by the completeness display before the logical check
                        // starts.
                        dgvIzvestaj.Refresh();//postavlja da iscrta nanovo oznacena polja
                    }
                }

                finIzvestaj.dbIzvestaj = Funkcije.TrenutnoPrikazanaTabela(izvestaj);
                logickaKontrola = new WinLogickaKontrola(finIzvestaj);
                if (logickaKontrola.signal == 0)
                {
                    zadovoljenaKontrola = false;
                    return 0;
                }
                else if (!LogickaKontrola.StanjeOperacije(logickaKontrola.signal))
                {
                    zadovoljenaKontrola = false;
                    return (int)SignaliGreske.OperacijaUiTransakcija;
                }

                #region nova logicka sa vr_pos

                // This block mirrors the completeness stage above, with the same message, skip and
                // prompt logic, applied to the logical-check object.
                if (!logickaKontrola.parametriVrstePosla.bool_postojiKontrola)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije logičke kontrole za vrstu posla: " + vrstaPosla + " i period: " + period + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else if (!logickaKontrola.bool_postojiKontrolaDeoFi && finIzvestaj.odabrani_deoFI.CompareTo(FinIzvestaj.cbxItem_KompletanFI) != 0)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije logičke kontrole za " + finIzvestaj.odabrani_deoFI.ToUpper()
                                     + Environment.NewLine + finIzvestaj.odabrani_deoFI + " zadovoljava logičku kontrolu" + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else
                {
                    signal = logickaKontrola.PozivanjeKontrole(logickaKontrola, finIzvestaj);
                    if (!LogickaKontrola.StanjeOperacije(logickaKontrola.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }

                    logickaKontrola.prikazGresakaKontrole(dgvIzvestaj, txtRezultatKontrole, signal);

                    if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                    {
                        zadovoljenaKontrola = false;
                        if (MessageBox.Show("Logička kontrola je neispravna!\n" + " Da li želite da nastavite dalje izvršavanje kontrole",
                            "NASTAVAK NEISPRAVNE KONTROLE", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return signal;

                        dgvIzvestaj.Refresh();//postavlja da iscrta nanovo oznacena polja
                    }
                }


                #endregion

                finIzvestaj.dbIzvestaj = Funkcije.TrenutnoPrikazanaTabela(izvestaj);

                // The arithmetic stage works on the selected part of the report. If the part has
                // no rows, a message is written and the stage is skipped without lowering the
                // flag.
                if (!FinIzvestaj._StanjeOperacije(finIzvestaj.Set_odabrDeoIzvestaja_1id()))
                {
                    zadovoljenaKontrola = false;
                    return (int)SignaliGreske.OperacijaUiTransakcija;
                }
                else if (finIzvestaj.dt_odabraniDeoFi.Rows.Count == 0)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "Ne postoje unosi AOP-a za " + finIzvestaj.odabrani_deoFI.ToUpper() + " za izvršenje računske kontrole.");
                    signal = (int)SignaliGreske.NemaAopZaKontoleDeoFi;
                }
                else
                {
                    racunskaKontrola = new WinRacunskaKontrola(finIzvestaj);
                    if (racunskaKontrola.signal == 0)
                    {
                        zadovoljenaKontrola = false;
                        return 0;
                    }
                    else if (!RacunskaKontrola.StanjeOperacije(racunskaKontrola.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }
                    else if (!racunskaKontrola.bool_postojiKontrolaDeoFi)
                    {
                        txtRezultatKontrole.AppendText(Environment.NewLine + "Ne postoje operacije računske kontrole za " + finIzvestaj.odabrani_deoFI.ToUpper()
                                         + Environment.NewLine + finIzvestaj.odabrani_deoFI + " zadovoljava računsku kontrolu" + Environment.NewLine);
                        signal = (int)SignaliGreske.NemaRacunskeKontroleZaDeoFi;
                    }
                    else
                    {
                        // No continue prompt is shown here because this is the last stage. A
                        // failure lowers the flag, and the grid is refreshed before the errors are
                        // displayed.
                        signal = racunskaKontrola.PozivanjeKontrole(racunskaKontrola, finIzvestaj);
                        if (!RacunskaKontrola.StanjeOperacije(racunskaKontrola.signal))
                        {
                            zadovoljenaKontrola = false;
                            return (int)SignaliGreske.OperacijaUiTransakcija;
                        }
                        if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                        {
                            zadovoljenaKontrola = false;
                            dgvIzvestaj.Refresh();
                        }
                        // Unlike the other two check objects, the arithmetic display takes the
                        // text box first and the grid last.
                        racunskaKontrola.prikazGresakaKontrole(txtRezultatKontrole, signal, dgvIzvestaj);
                    }
                }
                // Returns the arithmetic stage's signal. Whether any earlier stage failed can only
                // be seen from zadovoljenaKontrola.
                return signal;
            }

            else if (vrsta_kontrole.CompareTo("Kontrola popunjenosti") == 0)
            {
                // This runs only the completeness check, with no prompt. The flag is lowered
                // before the errors are displayed, which is the opposite order to the "Sve"
                // branch.
                finIzvestaj.dbIzvestaj = Funkcije.TrenutnoPrikazanaTabela(izvestaj);
                kontrolaPopunjenosti = new WinKontrolaPopunjenosti(finIzvestaj);
                if (kontrolaPopunjenosti.signal == 0)
                {
                    zadovoljenaKontrola = false;
                    return 0;
                }
                else if (!KontrolaPopunjenosti.StanjeOperacije(kontrolaPopunjenosti.signal))
                {
                    zadovoljenaKontrola = false;
                    return (int)SignaliGreske.OperacijaUiTransakcija;
                }

                else if (!kontrolaPopunjenosti.parametriVrstePosla.bool_postojiKontrola)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije kontrole popunjenosti za vrstu posla: " + vrstaPosla + " i period: " + period + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else if (!kontrolaPopunjenosti.bool_postojiKontrolaDeoFi && finIzvestaj.odabrani_deoFI.CompareTo(FinIzvestaj.cbxItem_KompletanFI) != 0)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije kontrole popunjenosti za " + finIzvestaj.odabrani_deoFI.ToUpper()
                                     + Environment.NewLine + finIzvestaj.odabrani_deoFI + " zadovoljava kontrolu popunjenosti" + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else
                {
                    signal = kontrolaPopunjenosti.PozivanjeKontrole(kontrolaPopunjenosti, finIzvestaj);
                    if (!KontrolaPopunjenosti.StanjeOperacije(kontrolaPopunjenosti.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }
                    if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                    {
                        zadovoljenaKontrola = false;
                    }
                    kontrolaPopunjenosti.prikazGresakaKontrole(dgvIzvestaj, txtRezultatKontrole, signal);
                }
                return signal;
            }
            else if (vrsta_kontrole.CompareTo(LogickaKontrola.nazivKontrole) == 0)
            {
                // This runs only the logical check, using the LogickaKontrola.nazivKontrole text
                // that NapuniKombo also puts into the combo box.
                finIzvestaj.dbIzvestaj = Funkcije.TrenutnoPrikazanaTabela(izvestaj);
                logickaKontrola = new WinLogickaKontrola(finIzvestaj);
                if (logickaKontrola.signal == 0)
                {
                    zadovoljenaKontrola = false;
                    return 0;
                }
                else if (!LogickaKontrola.StanjeOperacije(logickaKontrola.signal))
                {
                    zadovoljenaKontrola = false;
                    return (int)SignaliGreske.OperacijaUiTransakcija;
                }
                #region nova logicka sa vr_pos

                if (!logickaKontrola.parametriVrstePosla.bool_postojiKontrola)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije logičke kontrole za vrstu posla: " + vrstaPosla + " i period: " + period + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else if (!logickaKontrola.bool_postojiKontrolaDeoFi && finIzvestaj.odabrani_deoFI.CompareTo(FinIzvestaj.cbxItem_KompletanFI) != 0)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "   Ne postoje operacije logičke kontrole za " + finIzvestaj.odabrani_deoFI.ToUpper()
                                     + Environment.NewLine + finIzvestaj.odabrani_deoFI + " zadovoljava logičku kontrolu" + Environment.NewLine);
                    signal = (int)SignaliGreske.NemaLogickeKontrole;
                }
                else
                {
                    signal = logickaKontrola.PozivanjeKontrole(logickaKontrola, finIzvestaj);
                    if (!LogickaKontrola.StanjeOperacije(logickaKontrola.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }
                    logickaKontrola.prikazGresakaKontrole(dgvIzvestaj, txtRezultatKontrole, signal);

                    if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                    {
                        zadovoljenaKontrola = false;
                    }
                }
                #endregion

                return signal;
            }
            else if (vrsta_kontrole.CompareTo("Računska kontrola") == 0)
            {

                // This runs only the arithmetic check on the part chosen in vrsta_izvestaja.
                // Completeness and logical checks are not run first on this path.
                finIzvestaj.dbIzvestaj = Funkcije.TrenutnoPrikazanaTabela(izvestaj);

                if (!FinIzvestaj._StanjeOperacije(finIzvestaj.Set_odabrDeoIzvestaja_1id()))
                {
                    zadovoljenaKontrola = false;
                    return (int)SignaliGreske.OperacijaUiTransakcija;
                }
                else if (finIzvestaj.dt_odabraniDeoFi.Rows.Count == 0)
                {
                    txtRezultatKontrole.AppendText(Environment.NewLine + "Ne postoje unosi AOP-a za " + finIzvestaj.odabrani_deoFI.ToUpper() + " za izvršenje računske kontrole.");
                    signal = (int)SignaliGreske.NemaAopZaKontoleDeoFi;
                }
                else
                {
                    racunskaKontrola = new WinRacunskaKontrola(finIzvestaj);
                    if (racunskaKontrola.signal == 0)
                    {
                        zadovoljenaKontrola = false;
                        return 0;
                    }
                    else if (!RacunskaKontrola.StanjeOperacije(racunskaKontrola.signal))
                    {
                        zadovoljenaKontrola = false;
                        return (int)SignaliGreske.OperacijaUiTransakcija;
                    }
                    else if (!racunskaKontrola.bool_postojiKontrolaDeoFi)
                    {
                        txtRezultatKontrole.AppendText(Environment.NewLine + "Ne postoje operacije računske kontrole za " + finIzvestaj.odabrani_deoFI.ToUpper()
                                         + Environment.NewLine + finIzvestaj.odabrani_deoFI + " zadovoljava računsku kontrolu" + Environment.NewLine);
                        signal = (int)SignaliGreske.NemaRacunskeKontroleZaDeoFi;
                    }
                    else
                    {
                        signal = racunskaKontrola.PozivanjeKontrole(racunskaKontrola, finIzvestaj);
                        if (!RacunskaKontrola.StanjeOperacije(racunskaKontrola.signal))
                        {
                            zadovoljenaKontrola = false;
                            return (int)SignaliGreske.OperacijaUiTransakcija;
                        }
                        if (signal == (int)SignaliGreske.NijeZadovoljenaLogickaKontrola)
                        {
                            zadovoljenaKontrola = false;
                        }
                        racunskaKontrola.prikazGresakaKontrole(txtRezultatKontrole, signal, dgvIzvestaj);
                    }
                }
                return signal;
            }
            }
            // Reached only when vrsta_kontrole matches none of the four combo texts. It returns
            // the signal from the parameter load, and zadovoljenaKontrola is left unchanged.
            return signal;
        }

        /// <summary>
        /// Clears the box, then fills it with exactly the four texts that KontrolisiKontroler
        /// compares against, and preselects the run-all item. Changing any text here also requires
        /// changing the matching comparison in KontrolisiKontroler.
        /// </summary>
        static public void NapuniKombo(ComboBox cbxKontrole)
        {
            cbxKontrole.Items.Clear(); 
            cbxKontrole.Items.Add(cbxItemSveKontrole);
            cbxKontrole.Items.Add("Kontrola popunjenosti");
            cbxKontrole.Items.Add("Računska kontrola");
            cbxKontrole.Items.Add(LogickaKontrola.nazivKontrole);
            cbxKontrole.SelectedItem = cbxItemSveKontrole;
        }


        /// <summary>
        /// Maps a signal to success. Only 4000 and 4001 count as success. OperacijaUiTransakcija
        /// also records an error entry on GeneralErrorHandler.OperationErrorStack before returning
        /// false. Every other code returns false without logging anything.
        /// </summary>
        static public bool _StanjeOperacije(int signal)
        {
            switch (signal)
            {
                case (int)SignaliGreske.OperacijaUiTransakcija:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal +": Kontrola- KontrolisiKontrolor()-Neuspešno izvršavanje!"
                        + "\n" + "    Opis metode:    Poziva izvršavanje metoda klasa kontrola potrebnih za inicijalizaciju, parsiranje i izvršavanje operacija kontrole."+"\n "
                        );
                    return false;
                case 4000: return true;
                case 4001: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Uses the same mapping as _StanjeOperacije, where only 4000 and 4001 mean success, but
        /// never writes to the error stack, so callers can test a signal without logging anything.
        /// </summary>
        static public bool StanjeOperacije(int signal)
        {
            switch (signal)
            {
                case (int)SignaliGreske.OperacijaUiTransakcija:
                    return false;
                case 4000: return true;
                case 4001: return true;
                default: return false;
            }
        }

    }
}
