/*
 * Finishes the correction of a financial report by saving its new entry and control status and
 * then removing its lock. ZavrsiIspravku wraps the report in an instance and hands it to the
 * inherited opsteIzvrsenjeSO, which runs izvrsenjeSO. That method first updates the report's row
 * in preduzece and then deletes the lock row for the report's protocol and the logged-in user; the
 * first step that fails stops the chain. For annual reports from 2016 on, for entities that are
 * not newly founded and whose activity code is outside a fixed list, izracunajVelicinu first
 * classifies the entity's size from the report's own values; a mismatch with the entered size
 * shows a warning and aborts. Each step's outcome is stored as an int in the inherited signal
 * field and turned into true or false by stanjeOperacije.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FinansijskiIzvestaji.Logika.ModelADO;
using GeneralErrorHandler;
using MySql.Data.MySqlClient;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoZavrsiIspravku : DataAccess.ADO.OpstaSO
    {
        /// <summary>
        /// Text form of the entered size, filled by izracunajVelicinu and used only in the warning
        /// message; it keeps its previous value when obveznik.velicina is outside 0–3.
        /// </summary>
        private string _velicina;
        private string Velicina1
        {
            get { return _velicina; }
            set { _velicina = value; }
        }
        /// <summary>
        /// Text form of the computed size; it keeps its previous value, null at first, when the
        /// classification leaves the code at -1.
        /// </summary>
        private string _izracunataVelicina;
        private string IzracunataVel
        {
            get { return _izracunataVelicina; }
            set { _izracunataVelicina = value; }
        }

        /// <summary>
        /// Report being finished; otkljucajIzvestaj reads the logged-in user from this field rather
        /// than from its parameter, which is the same object when called from izvrsenjeSO.
        /// </summary>
        private ModelADO.FinIzvestaj fi;
        
        /// <summary>
        /// Private, so instances exist only inside ZavrsiIspravku.
        /// </summary>
        private SoZavrsiIspravku(ModelADO.FinIzvestaj fi1)
        {
            fi = fi1;
        }
    
        /// <summary>
        /// Završava ispravku finansijskog izveštaja - menja njegovo stanje i otključava ga.
        /// </summary>
        public static int ZavrsiIspravku(ModelADO.FinIzvestaj fi1, DataAccess.ADO.DBFactory.DataProviderType dataProvider, string connectionString)
        {
            SoZavrsiIspravku so = new SoZavrsiIspravku(fi1); 
            // Provider and connection string go to the inherited general run, which does the
            // actual work through izvrsenjeSO.
            return so.opsteIzvrsenjeSO(dataProvider, connectionString);
        }
        
        protected override int izvrsenjeSO()
        {
            // Order matters: the lock is removed only after the status update succeeds, so a
            // failed update or a failed size check leaves the report locked.
            if (!promeniStanjeIzvestaja(fi)) return (int)signaliOpstiNeuspesnoOkoncaniCiklus;
            else if(!otkljucajIzvestaj(fi)) return (int)signaliOpstiNeuspesnoOkoncaniCiklus;
            else
                return (int)signaliOpstiUspesnoOkoncaniCiklus;
        }

        /// <summary>
        /// Unosi novo stanje finansijskog izveštaja.
        /// </summary>
        private bool promeniStanjeIzvestaja(ModelADO.FinIzvestaj fIzvestaj)
        {
            // Every condition must hold for the size check to run; godina is parsed with
            // Convert.ToInt32, so a non-numeric year throws here instead of skipping the check.
            if (fIzvestaj.obveznik.novoosnovano == "NE" && 
                fIzvestaj.obveznik.sifraVrstePosla != "580" && 
                fIzvestaj.obveznik.sifraVrstePosla != "851" && 
                fIzvestaj.obveznik.sifraVrstePosla != "852" && 
                fIzvestaj.obveznik.sifraVrstePosla != "250" && 
                fIzvestaj.obveznik.sifraVrstePosla != "251" && 
                fIzvestaj.obveznik.sifraVrstePosla != "252" && 
                fIzvestaj.obveznik.sifraVrstePosla != "753" && 
                fIzvestaj.obveznik.sifraVrstePosla != "630" && 
                fIzvestaj.obveznik.period == "Godisnji" && 
                Convert.ToInt32(fIzvestaj.obveznik.godina) >= 2016)
            {
                if (!izracunajVelicinu(fIzvestaj))
                { 
                    // Both sizes are shown as text so the user can compare them; the status is
                    // then left unchanged.
                    DialogResult result2 = MessageBox.Show ("Izračunata veličina subjekta ne odgovara unesenoj veličini!\nUnesena veličina: " + Velicina1 + "\nIzračunata veličina: " + IzracunataVel + "\nIzvještaj ne zadovoljava kontrolu veličine subjekta!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            try
            {
                // The new statuses come from obveznik, so the caller must set statusUnosa and
                // statusKontrole before the call; the row is matched by protocol.
                fIzvestaj.commandText = "UPDATE preduzece SET status_unosa=@stanjeUnosa, status_kontrole=@stanjeIspravnosti WHERE protokol=@protokol";
                // Creates a fresh parameter table, which must exist before any row is added to it.
                fIzvestaj.createCommandParamNamesAndvaluesTable();
                fIzvestaj.addRowCommandParamNamesAndValuesTable("stanjeUnosa", fIzvestaj.obveznik.statusUnosa);
                fIzvestaj.addRowCommandParamNamesAndValuesTable("stanjeIspravnosti", fIzvestaj.obveznik.statusKontrole);
                fIzvestaj.addRowCommandParamNamesAndValuesTable("protokol", fIzvestaj.obveznik.protokol);
            }
            catch (Exception ex)
            {
                // An exception while filling the parameters is logged and turned into the signal
                // that _stanjeOperacije describes as a parameter-filling error for this step.
                GeneralErrorHandler.OperationErrorStack.AddException("SoZavrsiIspravku.promeniStanjeIzvestaja()", ex);
                signal = (int)soZavrsiIspravkuDBBRPunjenjeUpitaGreska;
                return false;

            }
            // The data layer returns an int signal, and stanjeOperacije maps only the success
            // signal to true.
            signal = DBBR.InsertUpdateDelete(fIzvestaj);
            if (!stanjeOperacije(signal))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns true when the computed size code equals obveznik.velicina, using the codes 0
        /// MALO, 1 SREDNJE, 2 VELIKO and 3 MIKRO. It reads three AOP identifiers from
        /// param_velicina, loads those positions from the report's data table, and classifies the
        /// entity by average workers, average assets and total revenue.
        /// </summary>
        public bool izracunajVelicinu(FinIzvestaj fIzvestaj)
        {
            // Filters the in-memory VrstePosla.db_paramVrstePosla by activity code, period and
            // year; column 5 of the first match names the table that holds the report's values.
            string whereConditionVP = "sifra='" + fIzvestaj.obveznik.sifraVrstePosla + "' AND period='" + fIzvestaj.obveznik.period + "' AND godina='" + fIzvestaj.obveznik.godina + "'";
            DataRow[] rowsVP = VrstePosla.db_paramVrstePosla.Select(whereConditionVP);
            DataRow row = VrstePosla.db_paramVrstePosla.NewRow();
            row[5] = rowsVP[0][5];
            string tabela = row[5].ToString();
            System.Diagnostics.Debug.WriteLine("Petar " + tabela);

            int velicinaSubjekta = fIzvestaj.obveznik.velicina;
            if (velicinaSubjekta == 0)
            {
                Velicina1 = "MALO";
            }
            else if (velicinaSubjekta == 1)
            {
                Velicina1 = "SREDNJE";
            }
            else if (velicinaSubjekta == 2)
            {
                Velicina1 = "VELIKO";
            }

            else if (velicinaSubjekta == 3)
            {
                Velicina1 = "MIKRO";
            }

            // Opens its own MySQL connection from Postavke.ConnectionString, not the one passed to
            // ZavrsiIspravku; both queries below use it before it is closed.
            string MyConString2 = Postavke.ConnectionString;
            MySqlConnection conn2 = new MySqlConnection();
            conn2.ConnectionString = MyConString2;
            conn2.Open();
            string query = "SELECT aop_prosjek_radnici, aop_prosjek_imovina, aop_ukupan_prihod from param_velicina where sifra = @sifra and godina = @godina and period = @period ";
            MySqlCommand command2 = new MySqlCommand(query, conn2);
            command2.Parameters.AddWithValue("@sifra", fIzvestaj.obveznik.sifraVrstePosla);
            command2.Parameters.AddWithValue("@godina", fIzvestaj.obveznik.godina);
            command2.Parameters.AddWithValue("@period", fIzvestaj.obveznik.period);
            MySqlDataAdapter msda2 = new MySqlDataAdapter(command2);
            DataTable Velicina0 = new DataTable();
            msda2.Fill(Velicina0);

            // Only the first param_velicina row is used; its three columns give the AOP
            // identifiers for workers, assets and revenue.
            string aopProsjekRadnici = Velicina0.Rows[0][0].ToString();
            string aopProsjekImovina = Velicina0.Rows[0][1].ToString();
            string aopUkupanPrihod = Velicina0.Rows[0][2].ToString();

            // The table name from column 5 is spliced into the text, while the protocol and the
            // three AOP identifiers are bound as parameters; rows come back sorted by AOP
            // identifier.
            string uppit = "SELECT aop_id_aop, kol_1, kol_2, kol_3, kol_4 from " + tabela + " where protokol = @protokol and aop_id_aop in (@prosjekRadnici, @prosjekImovina, @ukupanPrihod) order by aop_id_aop";

            MySqlCommand command3 = new MySqlCommand(uppit, conn2);
            command3.Parameters.AddWithValue("@protokol", fIzvestaj.obveznik.protokol);
            command3.Parameters.AddWithValue("@prosjekRadnici", aopProsjekRadnici);
            command3.Parameters.AddWithValue("@prosjekImovina", aopProsjekImovina);
            command3.Parameters.AddWithValue("@ukupanPrihod", aopUkupanPrihod);
            MySqlDataAdapter msda3 = new MySqlDataAdapter(command3);
            DataTable Velicina = new DataTable();
            msda3.Fill(Velicina);
            conn2.Close();

            List<param_velicina> velicinepr = new List<param_velicina>();
            int broj_redova_new = Velicina.Rows.Count;

            if(broj_redova_new != 0)
            { 
                // Each pass projects the current first row, adds it, then deletes that row and
                // accepts the change so that the next pass sees the following row; at the end
                // velicinepr holds one entry per fetched row, in order.
                for (int i = 0; i < broj_redova_new; i++)
                {
                    param_velicina velpr = Velicina.AsEnumerable()
                        .Select(x => new
                        param_velicina()
                            {
                                aop_id_aop = x.Field<string>("aop_id_aop"),
                                kol_1 = x.Field<double?>("kol_1").ToString(),
                                kol_2 = x.Field<double?>("kol_2").ToString(),
                                kol_3 = x.Field<double?>("kol_3").ToString(),
                                kol_4 = x.Field<double?>("kol_4").ToString()
                        }).First();

                    velicinepr.Add(velpr);

                    DataRow rowv = Velicina.Rows[0];
                    rowv.Delete();
                    Velicina.AcceptChanges();
                }
            }
            
            // A missing AOP row yields null here, and each value built from a null entry becomes
            // 0.
            param_velicina th = velicinepr.Where(fi => fi.aop_id_aop == aopProsjekRadnici).FirstOrDefault();
            param_velicina ti = velicinepr.Where(fi => fi.aop_id_aop == aopProsjekImovina).FirstOrDefault();
            param_velicina to = velicinepr.Where(fi => fi.aop_id_aop == aopUkupanPrihod).FirstOrDefault();
            
            double? kol3;
            double? kol4;

            // Assets are the mean of kol_3 and kol_4 of the assets row, e.g. 400000 and 200000
            // give (400000 + 200000) / 2 = 300000.
            if (ti == null)
            {
                kol3 = 0;
            }
            else
            {
                if (string.IsNullOrEmpty(ti.kol_3))
                {
                    kol3 = 0;
                }
                else
                {
                    kol3 = Convert.ToDouble(ti.kol_3);
                }
            }

            if (ti == null)
            {
                kol4 = 0;
            }
            else
            {
                if (string.IsNullOrEmpty(ti.kol_4))
                {
                    kol4 = 0;
                }
                else
                {
                    kol4 = Convert.ToDouble(ti.kol_4);
                }
            }


            double? ukupanProsjecnaImovina = (kol3 + kol4) / 2;

            double? ukupanProsjecanBrojRadnika;

            // The worker count and the revenue are both taken from kol_1 of their own rows.
            if (th == null)
            {
                ukupanProsjecanBrojRadnika = 0;
            }
            else
            {
                if (string.IsNullOrEmpty(th.kol_1))
                {
                    ukupanProsjecanBrojRadnika = 0;
                }
                else
                {
                    ukupanProsjecanBrojRadnika = Convert.ToDouble(th.kol_1);
                }
            }

            double? ukupanPrihod;

            if (to == null)
            {
                ukupanPrihod = 0;
            }
            else
            {
                if (string.IsNullOrEmpty(to.kol_1))
                {
                    ukupanPrihod = 0;
                }
                else
                {
                    ukupanPrihod = Convert.ToDouble(to.kol_1);
                }
            }

            // -1 stays only when none of the branches below matches, and it never equals a valid
            // entered size.
            int Velicina5 = -1;

            // Micro needs all three values within 5, 250000 and 500000. Each higher tier uses the
            // rule "at least two of the three within the limits", and its else-if is the exact
            // opposite, "at least two above". Example: 10 workers, assets 300000, revenue 600000
            // fail micro, while assets ≤ 1000000 and workers ≤ 50 give 0, MALO.
            if ((ukupanProsjecanBrojRadnika <= 5 && ukupanProsjecnaImovina <= 250000 && ukupanPrihod <= 500000))
            {
                Velicina5 = 3;
            }
            else if (ukupanProsjecanBrojRadnika > 5 || ukupanProsjecnaImovina > 250000 || ukupanPrihod > 500000)
            {
                if ((ukupanProsjecnaImovina <= 1000000 && ukupanProsjecanBrojRadnika <= 50)
                    || (ukupanProsjecnaImovina <= 1000000 && ukupanPrihod <= 2000000)
                    || (ukupanProsjecanBrojRadnika <= 50 && ukupanPrihod <= 2000000))
                {
                    Velicina5 = 0;
                }
                else if ((ukupanProsjecnaImovina > 1000000 && ukupanProsjecanBrojRadnika > 50)
                    || (ukupanProsjecnaImovina > 1000000 && ukupanPrihod > 2000000)
                    || (ukupanProsjecanBrojRadnika > 50 && ukupanPrihod > 2000000))
                {
                    // Example: 60 workers, assets 1500000, revenue 3000000 exceed the small
                    // limits, while assets ≤ 4000000 and workers ≤ 250 give 1, SREDNJE.
                    if ((ukupanProsjecnaImovina <= 4000000 && ukupanProsjecanBrojRadnika <= 250)
                        || (ukupanProsjecnaImovina <= 4000000 && ukupanPrihod <= 8000000)
                        || (ukupanProsjecanBrojRadnika <= 250 && ukupanPrihod <= 8000000))
                    {
                        Velicina5 = 1;
                    }
                    else if ((ukupanProsjecnaImovina > 4000000 && ukupanProsjecanBrojRadnika > 250)
                        || (ukupanProsjecnaImovina > 4000000 && ukupanPrihod > 8000000)
                        || (ukupanProsjecanBrojRadnika > 250 && ukupanPrihod > 8000000))
                    {
                        Velicina5 = 2;
                    }
                }
            }

            if (Velicina5 == 0)
            {
                IzracunataVel = "MALO";
            }
            else if (Velicina5 == 1)
            {
                IzracunataVel = "SREDNJE";
            }
            else if (Velicina5 == 2)
            {
                IzracunataVel = "VELIKO";
            }
            else if (Velicina5 == 3)
            {
                IzracunataVel = "MIKRO";
            }

            // Compares the numeric codes, so the texts set above play no part in the result.
            if (Velicina5 != velicinaSubjekta)
            {
                    return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Brise lokot sa izveštaja iz tabele u kojoj se nalaze podaci o trenutnim zaključavanjima.
        /// </summary>
        public bool otkljucajIzvestaj(FinIzvestaj fizvestaj)
        {
            try
            {
                // Deletes only the lock held by this user for this protocol; a lock held by
                // another user stays.
                fizvestaj.commandText = "DELETE FROM zakljucani_izvestaji WHERE protokol=@protokol AND id_korisnika=@idKorisnika";
                fizvestaj.createCommandParamNamesAndvaluesTable();
                fizvestaj.addRowCommandParamNamesAndValuesTable("protokol", fizvestaj.obveznik.protokol);
                // The user id comes from the field fi, so the parameter only supplies the protocol
                // and carries the command.
                fizvestaj.addRowCommandParamNamesAndValuesTable("@idKorisnika", fi.ulogovaniKorisnik.user_id);
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("SoZavrsiIspravku.otkljucajIzvestaj()", ex);
                // Turned into the parameter-filling signal for the unlock step, as with the status
                // update.
                signal = (int)soOtkljucajIzvestajDBBRPunjenjeUpitaGreska;
                return false;

            }
            signal = DBBR.InsertUpdateDelete(fizvestaj);
            if (!stanjeOperacije(signal))
                return false;
            else
                return true;
            
        }

        /// <summary>
        /// Only the success signal gives true; success and plain failure are also written to debug
        /// output, and every other signal silently gives false.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                case (int)signaliOpstiUspesnoIzvrsenUpit:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoZavrsiIspravku: Uspesno uradjen DBBR.Update");
                    return true;

                case (int)signaliOpstiNeuspesnoIzvrsenUpit:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoZavrsiIspravku: Neuspesno uradjen DBBR.Update");
                    return false;

                case (int)soZavrsiIspravkuDBBRPunjenjeUpitaGreska:
                    return false;

                case (int)soOtkljucajIzvestajDBBRPunjenjeUpitaGreska:
                    return false;

                case (int)signaliOpstiDBBRInsertUpdateDeleteGreska:
                    return false;

                default:
                    return false;
            }
        }
        /// <summary>
        /// One fetched AOP row, with each column kept as text so that missing values can be tested
        /// with IsNullOrEmpty.
        /// </summary>
        public class param_velicina
        {
            public string aop_id_aop { get; set; }
            public string kol_1 { get; set; }
            public string kol_2 { get; set; }
            public string kol_3 { get; set; }
            public string kol_4 { get; set; }
        }
        /// <summary>
        /// Uses the same true/false mapping as stanjeOperacije but adds a message to
        /// OperationErrorStack for the failure and parameter-filling signals instead of writing
        /// debug output.
        /// </summary>
        public static bool _stanjeOperacije(int signal)
        {
            switch (signal)
            {
                case (int)signaliOpstiUspesnoIzvrsenUpit:
                    return true;

                case (int)signaliOpstiNeuspesnoIzvrsenUpit:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZavrsiIspravku- Neuspešno urađena operacija DBBR.Update\n");
                    return false;

                case (int)soZavrsiIspravkuDBBRPunjenjeUpitaGreska:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZavrsiIspravku.promeniStanjeIzvestaja- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Update\n");
                    return false;
                case (int)soOtkljucajIzvestajDBBRPunjenjeUpitaGreska:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZavrsiIspravku.otkljucajIzvestaj- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Delete\n");
                    return false;
                case (int)signaliOpstiDBBRInsertUpdateDeleteGreska:
                    return false;

                default:
                    return false;
            }
        }
    }
}
