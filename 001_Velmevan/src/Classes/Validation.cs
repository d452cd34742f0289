/*
 * Checks that identifier strings consist only of decimal digits, and tests whether a JIB prefix
 * fits an activity code. The two regex fields are built once per instance. Each method is
 * independent and keeps no state between calls.
 */
using System;
using System.Text.RegularExpressions;

namespace Velmevan.Classes
{
    class Validation
    {
        #region Regularni izrazi

        /// <summary>
        /// Both patterns are anchored at start and end and need at least one digit, so an empty
        /// string fails and "12a4" fails.
        /// </summary>
        Regex JIBregex = new Regex("^[0-9]+$");
        Regex MBRegex = new Regex("^[0-9]+$");
        #endregion
        #region provjera JIBa

        /// <summary>
        /// metoda za protvjeru JIBa
        /// </summary>
        /// <param name="jib">JIB</param>
        /// <returns></returns>
        public bool provjeriJib(string jib)
        {
            string _jib = jib.ToString();

                if (JIBregex.IsMatch(_jib))
                {
                    return true;
                }
                else
                {
                    return false;
                }
        }
        #endregion

        #region provjera maticnog broja

        /// <summary>
        /// metoda za provjeru maticnog broja
        /// </summary>
        /// <param name="mb">Maticni broj</param>
        /// <returns></returns>
        public bool provjeriMB(string mb)
        {
            // Trimming first lets surrounding spaces pass, so " 1234 " is accepted; provjeriJib
            // matches the string untrimmed.
            string _mb = mb.Trim().ToString();

            if (MBRegex.IsMatch(_mb))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region fja za provjeru da li je prve dvije cifre JIBa u skladu sa sifrom djelatnosti

        /// <summary>
        /// Returns true only when the JIB starts with "45" and the activity code does not start
        /// with "F". For example, ("4501", "G47") gives true, ("4501", "F41") gives false and
        /// ("4401", anything) gives false. The JIB needs at least two characters and the code at
        /// least one, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public Boolean PrveDvijeCifreJIB(string jib, string sifraDjelatnosti)
        {
            string staJeu;
            int rezPoreduJib, reAzPored ;

           
          string delatnost=sifraDjelatnosti.Substring(0,1);
            staJeu = jib.Substring(0, 2);

            rezPoreduJib = staJeu.CompareTo("45");
            reAzPored = delatnost.CompareTo("F");

           
            if (rezPoreduJib == 0)
            {
                // rezPoreduJib is already 0 on this branch, so only the activity letter decides
                // the result.
                if (rezPoreduJib == 0 && reAzPored == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            else {
                return false;
            }

           
          
        }

        #endregion
        
    }
}
