using System;

namespace GastroSystem
{
    /// <summary>
    /// One row of the Prijemka table: a goods receipt from ODKUD to KAM. ID_odkud 0 is a supplier,
    /// ID_kam 0 a supplier and -2 elsewhere; other ids are stores.
    /// </summary>
    public class Prijemka
    {
        public int ID { get; set; }
        public string Odkud { get; set; }
        public string Kam { get; set; }
        public DateTime? Datum { get; set; }
        public string Info { get; set; }
        public int? ID_odkud { get; set; }
        public int? ID_kam { get; set; }

        public Prijemka(int id, string odkud, string kam, DateTime? datum, string info)
            : this(id, odkud, kam, datum, info, null, null)
        {
        }

        public Prijemka(int id, string odkud, string kam, DateTime? datum, string info, int? idOdkud, int? idKam)
        {
            this.ID = id;
            this.Odkud = odkud;
            this.Kam = kam;
            this.Datum = datum;
            this.Info = info;
            this.ID_odkud = idOdkud;
            this.ID_kam = idKam;
        }
    }
}
