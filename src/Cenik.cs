namespace GastroSystem
{
    /// <summary>
    /// One row of the Cenik table: a price entry of one goods item for one kind of bill (Typ).
    /// </summary>
    public class Cenik
    {
        public int ID { get; set; }
        public decimal Cena { get; set; }
        public decimal CenaB { get; set; }
        public int? ID_Sortiment { get; set; }
        public double MnozstviA { get; set; }
        public double MnozstviB { get; set; }
        public string Jednotka { get; set; }
        public bool Bon { get; set; }
        public string Typ { get; set; }
        public int? Dph { get; set; }

        public Cenik(int id, decimal cena, decimal cenaB, int? idSortiment, double mnozstviA, double mnozstviB,
            string jednotka, bool bon, string typ, int? dph)
        {
            this.ID = id;
            this.Cena = cena;
            this.CenaB = cenaB;
            this.ID_Sortiment = idSortiment;
            this.MnozstviA = mnozstviA;
            this.MnozstviB = mnozstviB;
            this.Jednotka = jednotka;
            this.Bon = bon;
            this.Typ = typ;
            this.Dph = dph;
        }
    }
}
