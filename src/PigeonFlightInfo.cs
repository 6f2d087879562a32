using System.Collections.Generic;

namespace ZalvoDex {
    /// <summary>
    /// One bird's result in a flight; pigeonID is the bird's id.
    /// </summary>
    public class PigeonFlightInfo {
        public bool arrivedNextDay;
        public bool win;
        public string arrivedTime;
        public string branch;
        public string ceo;
        public string country;
        public string district;
        public string pigeonID;
        public string region;
        public string section;
        public string speed;
        public double pointsA;
        public double pointsB;
        public double pointsC;
        public double pointsM;

        /// <summary>
        /// The points of each category that has any, e.g. "A=12,5, M=3"; none gives "".
        /// </summary>
        public string GetPointsString() {
            List<string> points = new List<string>();
            if (this.pointsA != 0) points.Add("A=" + this.pointsA);
            if (this.pointsB != 0) points.Add("B=" + this.pointsB);
            if (this.pointsC != 0) points.Add("C=" + this.pointsC);
            if (this.pointsM != 0) points.Add("M=" + this.pointsM);
            return string.Join(", ", points);
        }
    }
}
