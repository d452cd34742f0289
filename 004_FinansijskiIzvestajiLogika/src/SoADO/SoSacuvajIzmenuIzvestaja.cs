/*
 * Saves edits in fi.dbIzvestaj through fi.dataAdapterDbIzvestaj and reports the outcome as a code
 * rather than an exception. Modified rows are stamped with the logged-in user's id and the current
 * time. Modified, added and deleted rows are then gathered into one table to count and check for
 * errors, and Update runs on the whole table. The method returns 302 when there is nothing to save
 * and after the save path, 303 when gathering throws, 305 when Update throws, and 307 when a
 * gathered row has an error. _stanjeOperacije maps 302 to true and logs the others.
 */
using System;
using System.Linq;
using FinansijskiIzvestaji.Logika.ModelADO;
using DataAccess.ADO;
using System.Diagnostics;
using System.Data;
using DataAccess.ADO.DBFactory;
using GeneralErrorHandler;


namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoSacuvajIzmenuIzvestaja 
    {
         
        /// <summary>
        /// Static, so it is shared by all callers and replaced on every call.
        /// </summary>
        public static FinIzvestaj fi;

        public SoSacuvajIzmenuIzvestaja() { }

         public static int SacuvajIzmenuIzvestaja(FinIzvestaj fi1) {

             fi = fi1;
            if(fi.dbFactory==null)
                System.Diagnostics.Debug.WriteLine("dbfact null njooooooooooo :(");
            else if(fi.dataAdapter==null)
                System.Diagnostics.Debug.WriteLine("dataadapter null hnjooooooooo:(");
            else
                System.Diagnostics.Debug.WriteLine("imanade" + fi.dataAdapterDbIzvestaj.SelectCommand.CommandText);

            DataRow[] greske;
            // GetChanges returns separate copies of the rows, or null when no row has that state.
            DataTable izmMod=fi.dbIzvestaj.GetChanges(DataRowState.Modified);
            DataTable izmAdd = fi.dbIzvestaj.GetChanges(DataRowState.Added);
            DataTable izmDel = fi.dbIzvestaj.GetChanges(DataRowState.Deleted);
            // Clone copies only the schema, so the merges below fill a table with matching
            // columns.
            DataTable sveIzmene = fi.dbIzvestaj.Clone();

            int i = 0;
            int j = 0;

            // i walks all rows and j walks the copied modified rows. This relies on izmMod listing
            // modified rows in table order; for example, if rows 0 and 2 are modified, i=0 writes
            // izmMod row 0 and i=2 writes izmMod row 1. The copies are stamped as well because
            // they were taken before the stamp.
            for (i = 0; i < fi1.dbIzvestaj.Rows.Count; i++)
            {
                if (fi1.dbIzvestaj.Rows[i].RowState == DataRowState.Modified)
                {
                    fi1.dbIzvestaj.Rows[i]["id_korisnika"] = fi1.ulogovaniKorisnik.id;
                    izmMod.Rows[j]["id_korisnika"] = fi1.dbIzvestaj.Rows[i]["id_korisnika"];
                    
                    fi1.dbIzvestaj.Rows[i]["datum"] = DateTime.Now;
                    izmMod.Rows[j]["datum"] = fi1.dbIzvestaj.Rows[i]["datum"];
                    j++;
                }
            
            }

            try
            {
                if (izmMod != null)
                    sveIzmene.Merge(izmMod);
                if(izmAdd!=null)
                    sveIzmene.Merge(izmAdd);
                if (izmDel != null)
                    sveIzmene.Merge(izmDel);
            
                // With no changes, 302 is returned without calling Update.
                if (sveIzmene.Rows.Count == 0)
                {
                    return 302;
                }
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("Metoda SoSacuvajIspravkuIzvestaja.SacuvajIspravkuIzvestaja()", e);
                return 303;
            }


            // Any row error among the gathered rows returns 307 before anything is written.
            if (!sveIzmene.HasErrors)
            {
                try
                {
                    // Update runs on the full dbIzvestaj rather than on the gathered copy, and
                    // returns the number of rows it affected.
                    Int32 numRows = fi1.dataAdapterDbIzvestaj.Update(fi1.dbIzvestaj);
                    // Rows are accepted only when that count equals the number of gathered
                    // changes; on a mismatch they keep their states and the method still returns
                    // 302.
                    if (numRows == sveIzmene.Rows.Count)
                    {
                        foreach (DataRow dr in fi1.dbIzvestaj.Rows)
                        {
                            if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Deleted)
                            {
                                dr.AcceptChanges();
                            }
                        }
                    }
                    
                }
                catch (Exception e)
                {
                    OperationErrorStack.AddException("Metoda SoSacuvajIspravkuIzvestaja.SacuvajIspravkuIzvestaja()", e);
                    return 305;
                }
            }
            else
            {
                greske = sveIzmene.GetErrors();
                return 307;
            }

            return 302;
        }





        /// <summary>
        /// Only 302 returns true. Codes 303, 305 and 307 push a message onto OperationErrorStack,
        /// and any other code returns false silently.
        /// </summary>
        public static bool _stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                //Upozorenja

                case 302:
                    {
                        Debug.WriteLine("   *signal 302: SoSacuvajIspravku- uspesno uradjen datatableadapter.update");
                        return true;
                    }


                // Greske

                case 303:
                    {                        
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal 303: SoSacuvajIspravku- Neuspešno identifikovanje unetih izmena za čuvanje! Čuvanje izmena nije pokrenuto!\n");
                        return false;
                    }


                case 305:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal 305: SoSacuvajIspravku- Neuspešno izvršavanje metode DataTableAdapter.Update(izmene.) Neuspešno čuvanje izmena u bazi! \n");
                        return false;
                    }


                case 307:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal 307: SoSacuvajIspravku- Načinjene izmene nisu u skladu sa pravilima validacije! Proverite format unosa za vrednosti koje ste manjali! Čuvanje izmena nije pokrenuto!\n");
                        return false;
                    }

            }

            return false;
        }



    }
}
