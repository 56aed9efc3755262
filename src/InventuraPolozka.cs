/*
 * Holds one line of an inventory: the counted quantity and its unit, the IDs of the inventory and
 * the assortment item it belongs to, and that item's name and type. The dialog binds a list of
 * these to its grid and formats the same properties when printing.
 */
using System;

namespace GastroSystem
{
    public class InventuraPolozka
    {
        private int id;
        /// <summary>
        /// The quantity is a double, so fractional amounts such as 2.5 are allowed.
        /// </summary>
        private double mnozstvi;
        private string jednotka;
        private int id_inventura;
        private int id_sortiment;
        private string nazevSortimentu;
        private string typSortimentu;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public double Mnozstvi
        {
            get { return mnozstvi; }
            set { mnozstvi = value; }
        }
        public string Jednotka
        {
            get { return jednotka; }
            set { jednotka = value; }
        }
        public int ID_Inventura
        {
            get { return id_inventura; }
            set { id_inventura = value; }
        }
        public int ID_Sortiment
        {
            get { return id_sortiment; }
            set { id_sortiment = value; }
        }
        public string NazevSortimentu
        {
            get { return nazevSortimentu; }
            set { nazevSortimentu = value; }
        }
        public string TypSortimentu
        {
            get { return typSortimentu; }
            set { typSortimentu = value; }
        }

        /// <summary>
        /// Arguments come in the order quantity, unit, inventory ID, assortment ID, name, type; the
        /// two int IDs and the two strings can be swapped without a compile error.
        /// </summary>
        public InventuraPolozka(int id, double mnozstvi, string jednotka, int idInventura, int idSortiment, string nazevSort, string typSort)
        {
            this.ID = id;
            this.Mnozstvi = mnozstvi;
            this.Jednotka = jednotka;
            this.ID_Inventura = idInventura;
            this.ID_Sortiment = idSortiment;
            this.NazevSortimentu = nazevSort;
            this.TypSortimentu = typSort;
        }

        /// <summary>
        /// Both IDs and the quantity start at 0, and the strings start as String.Empty rather than
        /// null, so the print formatting never receives a null name.
        /// </summary>
        public InventuraPolozka()
        {
            this.ID = 0;
            this.Mnozstvi = 0;
            this.Jednotka = String.Empty;
            this.ID_Inventura = 0;
            this.ID_Sortiment = 0;
            this.NazevSortimentu = String.Empty;
            this.TypSortimentu = String.Empty;
        }
    }
}
