namespace ZalvoDex {
    /// <summary>
    /// A dated note of the loft's success. A new one gets a fresh id and starts not archived.
    /// </summary>
    public class Achievement {
        public string id;
        public bool archived;
        public int day;
        public int month;
        public int year;
        public string note;

        public Achievement() {
            this.id = dbHelper.GetID();
            this.archived = false;
        }
    }
}
