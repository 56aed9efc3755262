namespace GastroSystem
{
    /// <summary>
    /// One row of the Touchscreen table: the layout of a till's desk, its number of buttons and
    /// their width, height and font size.
    /// </summary>
    public class Touchscreen
    {
        public int ID { get; set; }
        public int PocetTlacitek { get; set; }
        public int Sirka { get; set; }
        public int Vyska { get; set; }
        public int Pismo { get; set; }

        public Touchscreen(int id, int pocetTlacitek, int sirka, int vyska, int pismo)
        {
            this.ID = id;
            this.PocetTlacitek = pocetTlacitek;
            this.Sirka = sirka;
            this.Vyska = vyska;
            this.Pismo = pismo;
        }
    }
}
