/*
 * Holds one stock item row: amount, unit and optional links to a store and a sortiment, plus the
 * sortiment name and type taken from a join.
 */
using System.Data.SqlClient;

namespace GastroSystem
{
    public class SkladPolozky//třída pro pojmenování jednotlivých objektů
    {
        public int ID { get; set; }
        public double Mnozstvi { get; set; }
        public string Jednotka { get; set; }
        /// <summary>
        /// Nullable so a row can exist without a store or sortiment; the default constructor leaves
        /// both null.
        /// </summary>
        public int? ID_Sklad { get; set; }
        public int? ID_Sortiment { get; set; }
        //z JOIN
        public string NazevSortimentu { get; set; }
        public string TypSortimentu { get; set; }

        public SkladPolozky(int id, double mnozstvi, string jednotka, int? idSklad, int? idSortiment )//konstruktor
        {
            this.ID = id;
            this.Mnozstvi = mnozstvi;
            this.Jednotka = jednotka;
            this.ID_Sklad = idSklad;
            this.ID_Sortiment = idSortiment;
            // In both constructors the join fields start as empty strings, never null.
            this.NazevSortimentu = string.Empty;
            this.TypSortimentu = string.Empty;
        }

        public SkladPolozky()//implicitní konstruktor
        {
            this.ID = 0;
            this.Mnozstvi = 0;
            this.Jednotka = string.Empty;
            this.ID_Sklad = null;
            this.ID_Sortiment = null;
            this.NazevSortimentu = string.Empty;
            this.TypSortimentu = string.Empty;
        }
    }
}
