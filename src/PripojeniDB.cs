/*
 * Checks whether a SQL Server connection can be opened with the given string, and optionally shows
 * the failure reason to the user.
 */
using System;
using System.Data.SqlClient;
using GastroSystem;


namespace GastroSystem
{
    public static class PripojeniDB
    {
        /// <summary>
        /// Metoda otestuje pripojeni k SQL Serveru
        /// </summary>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public static bool testPripojeni(string connStr, bool hlaseni)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    // Success means only that Open worked; the using block closes the connection
                    // again.
                    conn.Open();
                    return true;
                }
            }
            catch (SqlException e)
            {
                if (hlaseni) Hlaseni.Chyba("Nepodařilo se připojit k databázi: \n"+e.Message);
                return false;
            }
            catch (Exception e)
            {
                // Other exceptions, such as those from a malformed connection string, are reported
                // in the same way.
                if (hlaseni) Hlaseni.Chyba("Nepodařilo se připojit k databázi: \n" + e.Message);
                return false;
            }
        }
    }
}
