/*
 * Data holders for a closing: Uzaverka stores one revenue total with a from/to date range, an
 * account login and a store id. UzaverkaDetail groups totals for the same range by category, with
 * no constructor and no logic. Neither class checks that DatumOd precedes DatumDo or that the
 * amounts are non-negative.
 */
using System;

namespace GastroSystem
{
    public class Uzaverka
    {
        private int id;
        private decimal trzba;
        private DateTime datumOd;
        private DateTime datumDo;
        private string login;
        private int idSklad;

        public int ID { get => id; set => id = value; }
        public decimal Trzba { get => trzba; set => trzba = value; }
        public DateTime DatumOd { get => datumOd; set => datumOd = value; }
        public DateTime DatumDo { get => datumDo; set => datumDo = value; }
        public string Login { get => login; set => login = value; }
        public int IdSklad { get => idSklad; set => idSklad = value; }

        /// <summary>
        /// Values are copied unchecked, so a range with DatumDo before DatumOd is accepted as is.
        /// </summary>
        public Uzaverka(int id, decimal trzba, DateTime datumOd, DateTime datumDo, string login, int idSklad)
        {
            this.ID = id;
            this.Trzba = trzba;
            this.DatumOd = datumOd;
            this.DatumDo = datumDo;
            this.Login = login;
            this.IdSklad = idSklad;
        }

        /// <summary>
        /// DatumOd and DatumDo are not assigned here and keep default(DateTime), which is 1 January
        /// 0001 at midnight, so callers should set them before using the range.
        /// </summary>
        public Uzaverka()
        {
            this.ID = 0;
            this.Trzba = 0;
            this.IdSklad = 0;
            this.Login = string.Empty;
        }
    }

    /// <summary>
    /// With no constructor, every amount starts at 0 and both dates at default(DateTime) until the
    /// caller assigns them.
    /// </summary>
    public class UzaverkaDetail
    {
        private DateTime od;
        /// <summary>
        /// Backs the Do property; its getter and setter go straight to this field.
        /// </summary>
        private DateTime dO;
        private decimal celkovaTrzba;
        private decimal celkovaZapS;
        private decimal celkovaOtvS;
        private decimal bezneZapS;
        private decimal bezneOtvS;
        /// <summary>
        /// The ...Poc members are decimal like the amounts around them, so any count placed here is
        /// held as a decimal, for example 4 becomes 4m.
        /// </summary>
        private decimal bezneOtvPoc;
        private decimal vnitZapS;
        private decimal vnitOtvS;
        private decimal vnitOtvPoc;
        private decimal storZapS;
        private decimal storOtvS;
        private decimal storOtvPoc;

        public DateTime Od { get => od; set => od = value; }
        public DateTime Do { get => dO; set => dO = value; }
        public decimal CelkovaTrzba { get => celkovaTrzba; set => celkovaTrzba = value; }
        public decimal CelkovaZapS { get => celkovaZapS; set => celkovaZapS = value; }
        public decimal CelkovaOtvS { get => celkovaOtvS; set => celkovaOtvS = value; }
        public decimal BezneZapS { get => bezneZapS; set => bezneZapS = value; }
        public decimal BezneOtvS { get => bezneOtvS; set => bezneOtvS = value; }
        public decimal BezneOtvPoc { get => bezneOtvPoc; set => bezneOtvPoc = value; }
        public decimal VnitZapS { get => vnitZapS; set => vnitZapS = value; }
        public decimal VnitOtvS { get => vnitOtvS; set => vnitOtvS = value; }
        public decimal VnitOtvPoc { get => vnitOtvPoc; set => vnitOtvPoc = value; }
        public decimal StorZapS { get => storZapS; set => storZapS = value; }
        public decimal StorOtvS { get => storOtvS; set => storOtvS = value; }
        public decimal StorOtvPoc { get => storOtvPoc; set => storOtvPoc = value; }
    }
}
