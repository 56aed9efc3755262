/*
 * Flat row that puts a bill line's display data (item name, count, total price and two flags) next
 * to the ids of the line, its bill and its assortment entry. The class only stores values:
 * CenaCelkem is kept as passed in and never derived from Pocet. The parameterless constructor
 * gives zeros, empty strings and the flag defaults.
 */
namespace GastroSystem
{
    public class Ucet_detail
    {
        private int idRadek;
        private string nazevSort;
        /// <summary>
        /// Kept separate from Platit; the two flags are set independently and nothing here ties one
        /// to the other.
        /// </summary>
        private bool varA;
        private int pocet;
        private decimal cenaCelkem;
        private bool zaplaceno;
        private bool platit;
        private int id_ucet;
        private int id_ucetpol;
        private int id_sortiment;

        public int IdRadek { get => idRadek; set => idRadek = value; }
        public string NazevSort { get => nazevSort; set => nazevSort = value; }
        public bool VarA { get => varA; set => varA = value; }
        public int Pocet { get => pocet; set => pocet = value; }
        /// <summary>
        /// Stored exactly as given; for example Pocet 2 with CenaCelkem 100 keeps 100 rather than
        /// multiplying anything.
        /// </summary>
        public decimal CenaCelkem { get => cenaCelkem; set => cenaCelkem = value; }
        public bool Zaplaceno { get => zaplaceno; set => zaplaceno = value; }
        public bool Platit { get => platit; set => platit = value; }
        public int ID_Ucet { get => id_ucet; set => id_ucet = value; }
        public int ID_UcetPol { get => id_ucetpol; set => id_ucetpol = value; }
        public int ID_Sortiment { get => id_sortiment; set => id_sortiment = value; }

        public Ucet_detail(
            int idRadek,
            string nazevSort,
            bool varA,
            int pocet,
            decimal cenaCelkem,
            bool zaplaceno,
            bool platit,
            int idUcet,
            int idUcetPol,
            int idSortim)
        {
            this.IdRadek = idRadek;
            this.NazevSort = nazevSort;
            this.VarA = varA;
            this.Pocet = pocet;
            this.CenaCelkem = cenaCelkem;
            this.Zaplaceno = zaplaceno;
            this.Platit = platit;
            this.ID_Ucet = idUcet;
            this.ID_UcetPol = idUcetPol;
            this.ID_Sortiment = idSortim;
        }

        /// <summary>
        /// VarA defaults to true while Zaplaceno and Platit default to false, matching the
        /// Ucet_polozka defaults for VarA and Zaplaceno.
        /// </summary>
        public Ucet_detail()
        {
            this.IdRadek = 0;
            this.NazevSort = "";
            this.VarA = true;
            this.Pocet = 0;
            this.CenaCelkem = 0;
            this.Zaplaceno = false;
            this.Platit = false;
            this.ID_Ucet = 0;
            this.ID_UcetPol = 0;
            this.ID_Sortiment = 0;
        }
    }
}
