/*
 * Holds the AOP data of a report: column-name constants for its table, an optional VrstePosla set
 * up for a business type, year and period, and a dbAop table taken from the inherited
 * dbResultTable.
 */
using DataAccess.ADO;
using System.Data;
using Eval3;
using GeneralErrorHandler;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    public class Aop : GeneralDomainObject
    {
        public const string col_idIzv="id_izvestaja";
        public const string col_aop = "id_aop";
        public const string col_opis = "opis";
        public const string col_operacija = "operacija";
        public const string col_zamena = "zamena";
        public const string col_predznak = "predznak";
        public const string col_konta = "konta";
 

        int idIzvestaja;

        string aop;
        string opis;
        string operacija;
        string zamena;
        string konta;

        public VrstePosla parametriPo_VrstiPosla_Godini_Periodu;



        /// <summary>
        /// Leaves parametriPo_VrstiPosla_Godini_Periodu null.
        /// </summary>
        public Aop() { }

        public Aop(string sifraVrstePosla,string izvestajnaGodina,string izvestajniPeriod)
        {
            parametriPo_VrstiPosla_Godini_Periodu = new VrstePosla();
            // Period is passed before year here, in the opposite order to this constructor's
            // parameters. The next line then selects the tabelaRacunskeKontr table.
            parametriPo_VrstiPosla_Godini_Periodu.InicijalizujParametreKontrola(sifraVrstePosla, izvestajniPeriod, izvestajnaGodina);
            parametriPo_VrstiPosla_Godini_Periodu.DefinisiTabeluKontrole("tabelaRacunskeKontr");

        }

        DataTable tabelaAop;

        public DataTable dbAop
        {
            get { return tabelaAop; }
            set { tabelaAop = value; }
        }

        /// <summary>
        /// Takes the dbResultTable reference at call time; reassigning dbResultTable later does not
        /// change dbAop.
        /// </summary>
        public void SetDbAop()
        {
            dbAop = dbResultTable;
        }

    }
}
