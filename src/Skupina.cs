namespace GastroSystem
{
    /// <summary>
    /// One row of the Skupina table: a group (Typ "Skupina") or a subgroup ("Podskupina") whose
    /// parent group is ID_predek.
    /// </summary>
    public class Skupina
    {
        public int ID { get; set; }
        public string Nazev { get; set; }
        public string Typ { get; set; }
        public int? ID_predek { get; set; }

        public Skupina(int id, string nazev, string typ)
            : this(id, nazev, typ, null)
        {
        }

        public Skupina(int id, string nazev, string typ, int? idPredek)
        {
            this.ID = id;
            this.Nazev = nazev;
            this.Typ = typ;
            this.ID_predek = idPredek;
        }
    }
}
