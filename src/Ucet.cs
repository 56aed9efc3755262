/*
 * Plain data holders for a bill (Ucet) and one bill line (Ucet_polozka), plus a static list of
 * bill-type labels. Neither class checks or computes anything: constructors copy their arguments
 * into properties, and the parameterless constructors set neutral defaults. Ucet_polozka keeps a
 * piece count and a unit price but no line total, and refers to a bill and an assortment entry
 * only by integer ids.
 */
namespace GastroSystem
{
    public static class TypUctu
    {
        /// <summary>
        /// Index 0 is the label UcetNewDialog writes into its read-only type box, so reordering
        /// this array changes the type every new bill gets from that dialog.
        /// </summary>
        public static string[] Polozky =
        {
            "Účet na stůl",
            "Rychlí účet",
            "Vnitřní účet",
            "Vnitřní účet ODPIS",
        };
    }

    public class Ucet
    {
        private int id;
        private string typ;
        private string stul;
        private string osoba;
        private string info;
        private System.DateTime datumVznik;
        /// <summary>
        /// Nullable, so a bill can exist without this date; the parameterless constructor and the
        /// constructor without datumPlatba both leave it null.
        /// </summary>
        private System.DateTime? datumPlatba;
        private int id_sklad;
        private string login;

        public int ID { get => id; set => id = value; }
        public string Typ { get => typ; set => typ = value; }
        public string Stul { get => stul; set => stul = value; }
        public string Osoba { get => osoba; set => osoba = value; }
        public string Info { get => info; set => info = value; }
        public System.DateTime DatumVznik { get => datumVznik; set => datumVznik = value; }
        public System.DateTime? DatumPlatba { get => datumPlatba; set => datumPlatba = value; }
        public int ID_Sklad { get => id_sklad; set => id_sklad = value; }
        public string Login { get => login; set => login = value; }

        public Ucet(
            int id,
            string typ,
            string stul,
            string osoba,
            string info,
            System.DateTime datumVznik,
            System.DateTime? datumPlatba,
            int idSklad,
            string login)
        {
            this.ID = id;
            this.Typ = typ;
            this.Stul = stul;
            this.Osoba = osoba;
            this.Info = info;
            this.DatumVznik = datumVznik;
            this.DatumPlatba = datumPlatba;
            this.ID_Sklad = idSklad;
            this.Login = login;
        }

        /// <summary>
        /// Same as the full constructor but without a datumPlatba argument, so DatumPlatba stays at
        /// its default of null.
        /// </summary>
        public Ucet(
            int id,
            string typ,
            string stul,
            string osoba,
            string info,
            System.DateTime datumVznik,
            int idSklad,
            string login)
        {
            this.ID = id;
            this.Typ = typ;
            this.Stul = stul;
            this.Osoba = osoba;
            this.Info = info;
            this.DatumVznik = datumVznik;
            this.ID_Sklad = idSklad;
            this.Login = login;
        }

        /// <summary>
        /// Defaults are ID 0, empty strings and DatumVznik set to the local time at construction,
        /// so two objects made a moment apart get different creation times.
        /// </summary>
        public Ucet()
        {
            this.ID = 0;
            this.Typ = "";
            this.Stul = "";
            this.Osoba = "";
            this.Info = "";
            this.DatumVznik = System.DateTime.Now;
            this.DatumPlatba = null;
            this.ID_Sklad = 0;
            this.Login = "";
        }
    }

    /// <summary>
    /// Holds a count and a unit price side by side; for example PocetKs 3 and CenaKs 25.50 are
    /// stored as given, and any total of 76.50 must be computed by the caller.
    /// </summary>
    public class Ucet_polozka
    {
        private int id;
        private bool zaplaceno;
        private bool varA;
        private int pocetKs;
        private decimal cenaKs;
        private int id_sortiment;
        private int id_ucet;

        public int ID { get => id; set => id = value; }
        public bool Zaplaceno { get => zaplaceno; set => zaplaceno = value; }
        public bool VarA { get => varA; set => varA = value; }
        public int PocetKs { get => pocetKs; set => pocetKs = value; }
        public decimal CenaKs { get => cenaKs; set => cenaKs = value; }
        public int ID_Sortiment { get => id_sortiment; set => id_sortiment = value; }
        public int ID_Ucet { get => id_ucet; set => id_ucet = value; }

        public Ucet_polozka(
            int id,
            bool zaplaceno,
            bool varA,
            int pocetKs,
            decimal cenaKs,
            int idSortim,
            int idUcet)
        {
            // The assignment order differs from the parameter order, which is harmless because
            // every setter only stores its value.
            this.ID = id;
            this.Zaplaceno = zaplaceno;
            this.VarA = varA;
            this.ID_Sortiment = idSortim;
            this.ID_Ucet = idUcet;
            this.PocetKs = pocetKs;
            this.CenaKs = cenaKs;
        }

        public Ucet_polozka()
        {
            this.ID = 0;
            this.Zaplaceno = false;
            // VarA starts as true while Zaplaceno starts as false; Ucet_detail uses the same
            // defaults.
            this.VarA = true;
            this.ID_Sortiment = 0;
            this.ID_Ucet = 0;
            this.PocetKs = 0;
            this.CenaKs = 0;
        }
    }
}
