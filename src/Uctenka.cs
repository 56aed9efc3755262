/*
 * Holds the header data of a receipt: a record ID, the document title, the business name, the
 * address, Ico and a phone number. It is a plain data class whose properties store and return
 * values without any checks.
 */
namespace GastroSystem
{
    public class Uctenka
    {
        private int id;
        private string nazevDoklad;
        private string nazevPodnik;
        private string adresa;
        private string ico;
        private string telefon;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string NazevDoklad
        {
            get { return nazevDoklad; }
            set { nazevDoklad = value; }
        }
        public string NazevPodnik
        {
            get { return nazevPodnik; }
            set { nazevPodnik = value; }
        }
        public string Adresa
        {
            get { return adresa; }
            set { adresa = value; }
        }
        public string Ico
        {
            get { return ico; }
            set { ico = value; }
        }
        public string Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }

        // konstruktor
        public Uctenka(int id, string nazevDoklad, string nazevPodnik, string adresa, string ico, string telefon)
        {
            // Each argument is stored unchanged through its property, so null or empty strings are
            // kept as given.
            this.ID = id;
            this.NazevDoklad = nazevDoklad;
            this.NazevPodnik = nazevPodnik;
            this.Adresa = adresa;
            this.Ico = ico;
            this.Telefon = telefon;
        }
    }
}
