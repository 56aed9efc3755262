namespace GastroSystem
{
    /// <summary>
    /// One row of the Sortiment table. Cenik1 to Cenik3 tell which price list types of TypCenik the
    /// item has; they are not columns of the table.
    /// </summary>
    public class Sortiment
    {
        public int? ID { get; set; }
        public string Typ { get; set; }
        public string Nazev { get; set; }
        public bool Varianta { get; set; }
        public int? ID_skupina { get; set; }
        public int? ID_receptura { get; set; }
        public bool Cenik1 { get; set; }
        public bool Cenik2 { get; set; }
        public bool Cenik3 { get; set; }

        public Sortiment(int? id, string typ, string nazev, bool varianta)
            : this(id, typ, nazev, varianta, null, null)
        {
        }

        public Sortiment(int? id, string typ, string nazev, bool varianta, int? idSkupina, int? idReceptura)
        {
            this.ID = id;
            this.Typ = typ;
            this.Nazev = nazev;
            this.Varianta = varianta;
            this.ID_skupina = idSkupina;
            this.ID_receptura = idReceptura;
        }

        /// <summary>
        /// A new grid row: no ID yet and empty texts.
        /// </summary>
        public Sortiment()
            : this(null, string.Empty, string.Empty, false)
        {
        }
    }
}
