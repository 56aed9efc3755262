namespace GastroSystem
{
    /// <summary>
    /// One row of the Receptura_polozka table: a goods item of a recipe with its quantity for the
    /// first and the second variant, and the goods name for the grid.
    /// </summary>
    public class RecepturaPolozka
    {
        public int ID { get; set; }
        public double? Mnozstvi_a { get; set; }
        public double? Mnozstvi_b { get; set; }
        public string Jednotka { get; set; }
        public int? ID_sortiment { get; set; }
        public int? ID_receptura { get; set; }
        public string SortimNazev { get; set; }

        public RecepturaPolozka(int id, double? mnozstviA, double? mnozstviB, string jednotka, int? idSortiment, int? idReceptura, string sortimNazev)
        {
            this.ID = id;
            this.Mnozstvi_a = mnozstviA;
            this.Mnozstvi_b = mnozstviB;
            this.Jednotka = jednotka;
            this.ID_sortiment = idSortiment;
            this.ID_receptura = idReceptura;
            this.SortimNazev = sortimNazev;
        }
    }
}
