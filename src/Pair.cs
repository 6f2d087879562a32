/*
 * Pair record. The constructor takes an id from dbHelper.GetID, starts with an empty pigeons list
 * and empty male and female, sets visible true and other flags false, and leaves syear through
 * eday at 0 and note null.
 */
using System.Collections.Generic;

namespace ZalvoDex {
    public class Pair {
        public string id;
        public bool archived;
        public bool visible;
        public int pairNumber;
        public List<string> pigeons;
        public int year;
        public string male;
        public string female;
        public bool monitorEggs;
        public int syear;
        public int smonth;
        public int sday;
        public int eyear;
        public int emonth;
        public int eday;
        public string note;

        public Pair() {
            this.id = dbHelper.GetID();
            this.pigeons = new List<string>();
            this.year = 0;
            this.male = this.female = "";
            this.pairNumber = 0;
            this.archived = false;
            this.monitorEggs = false;
            this.visible = true;
        }
    }
}
