namespace GastroSystem
{
    /// <summary>
    /// A quantity with its unit. Prepocet gives the unit "chyba" when the units do not convert.
    /// </summary>
    public class Vysledek
    {
        public double Mnozstvi { get; set; }
        public string Jednotka { get; set; }

        public Vysledek(double mnozstvi, string jednotka)
        {
            this.Mnozstvi = mnozstvi;
            this.Jednotka = jednotka;
        }
    }
}
