/*
 * Plain entity of eleven string auto-properties for a customer's identifying, location and contact
 * values. None is validated, so each may be null or any text.
 */
using System.Data.OleDb;
using System.Windows.Forms;


namespace Velmevan
{
    public class Customer
    {

        // Proporties for Customer Entity 
        public string JIB { get; set; }
        public string MB { get; set; }
       
            
        public string NAZIV_PREDUZECA { get; set; }
        public string SJEDISTE { get; set; }
        public string VECINSKI_VLASNIK { get; set; }
        public string OPSTINA { get; set; }
        /// <summary>
        /// OPSTINA and SIFRA_OPSTINE are set separately, and nothing keeps them in step.
        /// </summary>
        public string SIFRA_OPSTINE { get; set; }
        public string SIFRA_DJELATNOSTI { get; set; }
        public string TELEFON { get; set; }
        public string EMAIL { get; set; }
        public string WEB_ADRESA { get; set; }

    }
}
