/*
 * Turns a user's permission level and list of municipalities into display text, label contents and
 * filter condition fragments for the Windows client. UvediRestrikcije must run before NapuniFormu,
 * because it sets ispis_ovlastenja and ispis_vrsteKorisnika, which NapuniFormu prints. Both
 * methods rely on the inherited fields ovlastenje, user_id, usr_ime and usr_opstine being filled
 * already.
 */
using System;
using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Modeli;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;
namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinKorisnik : UserObrada
    {
        /// <summary>
        /// This constructor only stores the id.
        /// </summary>
        public WinKorisnik(int id1)
        {
            this.id = id1;
        }
        public void NapuniFormu(Label lblUserName, Label lblHeaderVrstaKorisnika, Label lblOpstine, Label lblOvlastenja)
        {
            lblHeaderVrstaKorisnika.Text = this.ispis_vrsteKorisnika + ": ";
            lblUserName.Text = this.user_id + " - " + this.usr_ime.ToUpper();


            lblOpstine.Text = "";
            // A first code of "000" shows "Sve" and ignores any further codes; otherwise the codes
            // are joined with ", ", so {"011","012"} gives "011, 012". The first element is read
            // unconditionally, so at least one code is expected.
            if (this.usr_opstine[0].CompareTo("000") == 0)
            { lblOpstine.Text = "Sve"; }
            else
            {
                for (int i = 0; i < this.usr_opstine.Length; i++)
                {
                    if (i == 0) lblOpstine.Text = lblOpstine.Text + this.usr_opstine[i];
                    else lblOpstine.Text = lblOpstine.Text + ", " + this.usr_opstine[i];
                }
            }
            lblOvlastenja.Text = this.ispis_ovlastenja;

        }
        public void UvediRestrikcije(TextBox txtOpstina, Button btnSifrarnikOpstina)
        {
            // Values 0 to 3 are handled, and any other value leaves all four text fields as they
            // were; level 0 sets no restriction strings, so they keep their previous values.
            switch (this.ovlastenje)
            {
                case 0:
                    this.ispis_ovlastenja = "Pregled izveštaja bez prava unosa i izmena podataka";
                    this.ispis_vrsteKorisnika = "";

                    break;
                case 1:
                    this.ispis_ovlastenja = "Unos i kontrola izveštaja za dozvoljene opštine i ispravka samo onih izveštaja koje je sam operater uneo";
                    this.ispis_vrsteKorisnika = "Operater";


                    // Operators are additionally limited to their own records through
                    // korisnici_sifra.
                    this.uslov_restrikcije_id = " AND (korisnici_sifra=" + this.user_id + ")";
                    // With a single allowed municipality the municipality input and its lookup
                    // button are disabled, since there is nothing to choose.
                    if (this.usr_opstine.Length == 1)
                    {
                        txtOpstina.Enabled = false;
                        btnSifrarnikOpstina.Enabled = false;
                        this.uslov_restrikcije_opstine = " AND (opstina_sif_opstine=" + this.usr_opstine[0] + " OR korisnici_sifra=" + this.user_id + ")";


                    }
                    else
                    {

                        // Builds one parenthesized OR group. For example, codes {"011","012"} and
                        // user_id 5 give " AND (opstina_sif_opstine=011 OR opstina_sif_opstine=012
                        // OR korisnici_sifra=5)". The leading AND means the fragment is appended
                        // to an existing condition.
                        for (int i = 0; i < this.usr_opstine.Length; i++)
                        {
                            if (i == 0) this.uslov_restrikcije_opstine = " AND (opstina_sif_opstine=" + this.usr_opstine[0];
                            else this.uslov_restrikcije_opstine += " OR opstina_sif_opstine=" + this.usr_opstine[i];
                        }
                        this.uslov_restrikcije_opstine += " OR korisnici_sifra=" + this.user_id + ")";
                    }

                    break;
                case 2:
                    this.ispis_ovlastenja = "Unos, kontrola i ispravka izveštaja za dozvoljene opštine";
                    this.ispis_vrsteKorisnika = "Kontrolor";

                    // Controllers get the same municipality filter as operators but no restriction
                    // to their own records.
                    this.uslov_restrikcije_id = "";
                    if (this.usr_opstine.Length == 1)
                    {
                        txtOpstina.Enabled = false;

                        txtOpstina.Enabled = false;
                        btnSifrarnikOpstina.Enabled = false;
                        this.uslov_restrikcije_opstine = " AND (opstina_sif_opstine=" + this.usr_opstine[0] + " OR korisnici_sifra=" + this.user_id + ")";

                    }
                    else
                    {

                        for (int i = 0; i < this.usr_opstine.Length; i++)
                        {
                            if (i == 0) this.uslov_restrikcije_opstine = " AND (opstina_sif_opstine=" + this.usr_opstine[0];
                            else this.uslov_restrikcije_opstine += " OR opstina_sif_opstine=" + this.usr_opstine[i];
                        }
                        this.uslov_restrikcije_opstine += " OR korisnici_sifra=" + this.user_id + ")";
                    }
                    break;
                case 3:
                    this.ispis_ovlastenja = "Unos i kontrola i ispravka izveštaja za sve opštine";
                    this.ispis_vrsteKorisnika = "Superkontrolor";
                    // Superkontrolor gets empty fragments, so no filtering is added.
                    this.uslov_restrikcije_id = "";
                    this.uslov_restrikcije_opstine = "";




                    break;

            }
        }


    }
}
