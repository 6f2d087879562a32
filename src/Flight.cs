using System.Collections.Generic;

namespace ZalvoDex {
    /// <summary>
    /// One flight (race) and the results of the birds that flew it. type is stored as a number and
    /// read back through the ListType overload of db.SetIfNotNull.
    /// </summary>
    public class Flight {
        public string id;
        public bool archived;
        public bool catA;
        public bool catB;
        public bool catC;
        public bool catM;
        public int day;
        public int month;
        public int year;
        public int pigeonsCount;
        public double kmCount;
        public string location;
        public string note;
        public ListType type;
        public List<PigeonFlightInfo> pigeons;

        public Flight() {
            this.id = dbHelper.GetID();
            this.archived = false;
            this.pigeons = new List<PigeonFlightInfo>();
        }

        public bool ContainsPigeon(string id) {
            return this.GetPFIByPigeonID(id) != null;
        }

        public PigeonFlightInfo GetPFIByPigeonID(string id) {
            foreach (PigeonFlightInfo pfi in this.pigeons) {
                if (pfi.pigeonID == id) {
                    return pfi;
                }
            }
            return null;
        }

        /// <summary>
        /// The letters of the categories this flight counts in, e.g. "A, C".
        /// </summary>
        public string GetCatsString() {
            List<string> cats = new List<string>();
            if (this.catA) cats.Add("A");
            if (this.catB) cats.Add("B");
            if (this.catC) cats.Add("C");
            if (this.catM) cats.Add("M");
            return string.Join(", ", cats);
        }

        /// <summary>
        /// The flight combo shows the date and the place, e.g. "05-06-2014 Opole".
        /// </summary>
        public override string ToString() {
            return dbHelper.GetShortDate(this.day, this.month, this.year) + " " + this.location;
        }
    }
}
