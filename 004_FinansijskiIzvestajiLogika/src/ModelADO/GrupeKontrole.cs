/*
 * Holds control groups, each with an id and a comma-separated list of business-type codes, in one
 * static DataTable shared by every instance. SetDbgrupeKontrole must run before either static
 * lookup, because it copies dbResultTable into that table.
 */
using System;
using System.Linq;
using System.Data;
using DataAccess.ADO;


namespace FinansijskiIzvestaji.Logika.ModelADO
{
    public class GrupeKontrole : GeneralDomainObject
    {
        public const string dataBaseTableName = "grupeKontrole";
        public const string dbColumnlID = "id";
        public const string dbColumnOpis = "opis";
        public const string dbColumnvrstePosla = "vrstePosla";
        public const char vrstePoslaSeparator = ',';
      
        private int id;
        private string opis;
        private string[] pripadajuceVrstePosla;

        private static DataTable bd;
        public static DataTable dtGrupeKontrole
        {
            get { return bd; }
            protected set { bd = value; }
        }

        public GrupeKontrole()
        {
        }

         public void SetDbgrupeKontrole()
         {
             dtGrupeKontrole = dbResultTable;
         }


       public static string[] vratiVrstePoslaPoIdGrupe(int id1){
       // Returns null unless exactly one row has this id. The parts are not trimmed, so "a, b"
       // yields "a" and " b".
       DataRow[] vrste=dtGrupeKontrole.Select("id="+id1);

       if (vrste.Length != 1) return null;
            return  vrste[0][dbColumnvrstePosla].ToString().Split(vrstePoslaSeparator);
        }


       public static int  vratiIdGrupePoVrstiPosla(string sifraVrstePosla)
       {
             // LIKE '%x%' matches substrings, so the rows are then narrowed to lists holding the
             // code itself. Any result other than exactly one group gives -1. Quotes are doubled so the
             // code cannot break the filter.
             DataRow[] grupa = dtGrupeKontrole.Select("vrstePosla LIKE '%" + (sifraVrstePosla ?? "").Replace("'", "''") + "%'")
                 .Where(r => r[dbColumnvrstePosla].ToString().Split(vrstePoslaSeparator).Any(p => p.Trim() == sifraVrstePosla))
                 .ToArray();

             if (grupa.Length != 1) return -1;
             // The cast unboxes the value, so the id column must hold Int32 values.
             return (Int32)(grupa[0][dbColumnlID]);
        }

    }
}
