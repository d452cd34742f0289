using System;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Prosirenje opsteg rukovaoca greskama za Windows Forms klijenta
    /// </summary>
    public class OperationErrorStack : GeneralErrorHandler.OperationErrorStack
    {
        public static void ResetGresku()
        {
            GeneralErrorHandler.OperationErrorStack.errorDescription = "";
        }

        /// <summary>
        /// Clears both the error text and the exception text of the base handler. ResetGresku and
        /// ResetExc each clear only one of them.
        /// </summary>
        public static void Reset()
        {
            GeneralErrorHandler.OperationErrorStack.errorDescription = "";
            GeneralErrorHandler.OperationErrorStack.exceptionDescription = "";
        }

        public static void ResetExc()
        {
            GeneralErrorHandler.OperationErrorStack.exceptionDescription = "";
        }

        /// <summary>
        /// Prikazuje poruku sa detaljima izuzetka i okruzenja u kome se desio
        /// </summary>
        /// <param name="mojaPoruka"></param>
        /// <param name="ex"></param>
        public static void ObradiGresku(string mojaPoruka, Exception ex)
        {
            // ex.Source or ex.StackTrace can be null for an exception that was never thrown, and
            // they are then shown as empty text.
            string poruka = ex.Message.ToString();
            string izvor = ex.Source ?? "";
            string stackTrace = ex.StackTrace ?? "";
            string osnovna = ex.GetBaseException().ToString();
            string vreme = string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);
            string korisnik = Environment.UserName.ToString();
            string racunar = Environment.MachineName.ToString();
            string os = Environment.OSVersion.ToString();

            string opis = "\r\n\r\n" + vreme + "\r\n" + korisnik + "\r\n" + racunar + "\r\n" + os + "\r\n";
            opis = opis + "\r\n *PORUKA:\r\n " + poruka
                + "\r\n\r\n *SOURCE:\r\n " + izvor
                + "\r\n\r\n *STACKTRACE:\r\n" + stackTrace
                + "\r\n\r\n   *BASE:\r\n" + osnovna;
            opis = "--------------------------------------------" + opis;

            MessageBox.Show(mojaPoruka + "\n" + opis,
                "GREŠKA U IZVRŠAVANJU za izbacivanje neka je jos dok sve ne pohvatam",
                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
    }
}
