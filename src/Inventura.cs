/*
 * Holds one inventory record: its ID, its date and the ID of the warehouse it belongs to, each
 * readable and writable through a matching property.
 */
using System;

namespace GastroSystem
{
    public class Inventura
    {
        private int id;
        private DateTime datum;
        private int idSklad;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public DateTime Datum
        {
            get { return datum; }
            set { datum = value; }
        }
        public int IDsklad
        {
            get { return idSklad; }
            set { idSklad = value; }
        }

        public Inventura(int id, DateTime datum, int idSklad)
        {
            this.ID = id;
            this.Datum = datum;
            this.IDsklad = idSklad;
        }

        /// <summary>
        /// The default constructor sets both IDs to 0 and the date to the current local time.
        /// </summary>
        public Inventura()
        {
            this.ID = 0;
            this.Datum = DateTime.Now;
            this.IDsklad = 0;
        }
    }
}
