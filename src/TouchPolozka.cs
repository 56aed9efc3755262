using System.Drawing;

namespace GastroSystem
{
    /// <summary>
    /// One button of a desk holding a goods item (ID_sortiment) or a group (ID_skupina); the other
    /// id is 0. Prirazeno tells the grids whether the item or group has a button.
    /// </summary>
    public class TouchPolozka
    {
        public int ID { get; set; }
        public Color Barva { get; set; }
        public int Cislo { get; set; }
        public int ID_touch { get; set; }
        public int ID_skupina { get; set; }
        public int ID_sortiment { get; set; }
        public string Nazev { get; set; }
        public bool Prirazeno { get; set; }

        public TouchPolozka(int id, Color barva, int cislo, int idTouch, int idSkupina, int idSortiment, string nazev, bool prirazeno)
        {
            this.ID = id;
            this.Barva = barva;
            this.Cislo = cislo;
            this.ID_touch = idTouch;
            this.ID_skupina = idSkupina;
            this.ID_sortiment = idSortiment;
            this.Nazev = nazev;
            this.Prirazeno = prirazeno;
        }

        public TouchPolozka()
            : this(0, Color.White, -1, 0, 0, 0, string.Empty, false)
        {
        }
    }
}
