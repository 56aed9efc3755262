/*
 * Prepares Windows Forms and reads the connection string, currency and store id from the
 * application configuration. It opens the main window only if PripojeniDB.testPripojeni reports
 * success; otherwise Main returns and the program ends.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace GastroSystem
{
    static class Program
    {
        /// <summary>
        /// Reads the settings, checks the database and runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // These two calls must come before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            MrizkaMono.Pridat();

            string connStr = ConfigurationManager.ConnectionStrings["GastroSystem"].ConnectionString;
            string mena = ConfigurationManager.AppSettings["Mena"];
            int idSklad = int.Parse(ConfigurationManager.AppSettings["IdSklad"]);

            if (!PripojeniDB.testPripojeni(connStr, true))
                return;

            Application.Run(new HlavniOkno(connStr, mena, idSklad));
        }
    }
}
