namespace GastroSystem
{
    /// <summary>
    /// One row of the Prijemka_polozka table, with the goods name and type for the grid and print.
    /// </summary>
    public class PrijemkaPolozka
    {
        public int ID { get; set; }
        public double Mnozstvi { get; set; }
        public string Jednotka { get; set; }
        public int ID_Prijemka { get; set; }
        public int? ID_Sortiment { get; set; }
        public string NazevSortim { get; set; }
        public string TypSortim { get; set; }

        public PrijemkaPolozka(int id, double mnozstvi, string jednotka, int idPrijemka, int? idSortiment)
        {
            this.ID = id;
            this.Mnozstvi = mnozstvi;
            this.Jednotka = jednotka;
            this.ID_Prijemka = idPrijemka;
            this.ID_Sortiment = idSortiment;
            this.NazevSortim = string.Empty;
            this.TypSortim = string.Empty;
        }
    }
}
