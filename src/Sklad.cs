namespace GastroSystem
{
    /// <summary>
    /// One row of the Sklad table. nacistData fills ID, Nazev and Typ from columns 0, 1 and 2.
    /// </summary>
    public class Sklad//pomocná třída pro práci s tabulkou, identifikuje jednotlivé názvy, datové typy a uložené hodnoty
    {
        public int ID { get; set; }
        public string Nazev { get; set; }
        public string Typ { get; set; }

        public Sklad(int id, string nazev, string typ)//konstruktor
        {
            this.ID = id;
            this.Nazev = nazev;
            this.Typ = typ;
        }

        /// <summary>
        /// Empty store with ID 0 and empty strings.
        /// </summary>
        public Sklad()//implicitní konstruktor
        {
            this.ID = 0;
            this.Nazev = string.Empty;
            this.Typ = string.Empty;
        }
    }
}
