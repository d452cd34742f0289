using System.Windows.Forms;
using System.Data;
using System.Linq;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinVPIzvestaji : VPIzvestaji
    {



        #region NapuniKomboVrsteIzvestaja()
        /// <summary>
        /// Metoda NapuniKomboVrsteIzvestaja puni combo prikazom objedinjenog upita, zasnovanog na join-u tabela WinVPIzvestaji.db_VP_vrsteIzvestaja i VrsteIzvestaja.dbVrsteIzvestaja
        /// </summary>
        /// <param name="godina">da = godina na koju se odnosi izveštaj</param>
        /// <param name="period">type 'string' - redni broj  perioda u godini - u zavisnosti od ucestalosti izvestavanja</param>
        /// <param name="sifraVrstePosla">da = šifra vrste posla iz tabele tipovi pravnih lica</param>
        /// <param name="cbxVrsteIzvestaja">type 'ComboBox' napunjen vrednostima iz tabele obrasci_vps</param>
        public static void NapuniKomboVrsteIzvestaja(
            ComboBox cbxVrsteIzvestaja,
            string godina,
            string period,
            string sifraVrstePosla)
        {

            var result = from table1 in WinVPIzvestaji.db_VP_vrsteIzvestaja.AsEnumerable()
                         join table2 in VrsteIzvestaja.dbVrsteIzvestaja.AsEnumerable()
                            on (int)table1["id_izvestaja"] equals (int)table2[VrsteIzvestaja.col_VI_idIzv]
                         where table1.Field<string>("vrsta_posla") == sifraVrstePosla
                            && table1.Field<string>("godina") == godina
                            && table1.Field<string>("period") == period
                         select new
                         {
                             nazivIzvestaja = table2[VrsteIzvestaja.col_VI_nazivIzv],
                             idIzvestaja = table2[VrsteIzvestaja.col_VI_idIzv]
                         };

            cbxVrsteIzvestaja.Items.Clear();
            // The first item stands for the complete statement and is always present and selected,
            // even when the query finds no report kinds.
            cbxVrsteIzvestaja.Items.Add("Kompletan finansijski izveštaj");
            foreach (var result1 in result)
            {
                cbxVrsteIzvestaja.Items.Add(result1.nazivIzvestaja);
            }
            cbxVrsteIzvestaja.SelectedItem = "Kompletan finansijski izveštaj";

        }
        #endregion

    }
}
