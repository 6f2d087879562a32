/*
 * Pigeon record whose ring number is rebuilt on every read by dbHelper.GetRingNumber from
 * nationality, branch, year and number. ToString returns it, so list controls show it and
 * Filling's ring filter searches it. sex holds a code: "10" is male, "01" female, anything else
 * unknown. The same code names the image data\<code>.png.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

namespace ZalvoDex {
    public class Pigeon {
        public bool archived;
        public bool visible;
        public string id;
        public string nationality;
        public string branch;
        public int year;
        public string number;
        public string sex;
        public string color;
        public List<string> photos;
        public string smallNote;
        public string bigNote;
        public string note;
        public ListType listType;

        public string ringNumber {
            get {
                return dbHelper.GetRingNumber(this.nationality, this.branch, this.year, this.number);
            }
        }

        public Pigeon() {
            this.id = dbHelper.GetID();
            this.archived = false;
            this.visible = true;
            this.photos = new List<string>();
        }

        public override string ToString() {
            return this.ringNumber;
        }

        public Sex GetSex() {
            if (this.sex == "10") {
                return Sex.Male;
            }
            else if (this.sex == "01") {
                return Sex.Female;
            }
            else {
                return Sex.Unknown;
            }
        }

        /// <summary>
        /// Returns null when that png is missing; otherwise each call returns a new Image from
        /// Image.FromFile, owned by the caller.
        /// </summary>
        public Image GetSexImage() {
            if (File.Exists(db.Inst.curDir + "data\\" + this.sex + ".png")) {
                return Image.FromFile(db.Inst.curDir + "data\\" + this.sex + ".png");
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// The texts come from the Langs singleStrings male, female and unknown.
        /// </summary>
        public string GetSexString() {
            if (this.sex == "10") {
                return Langs.Inst.GetString("male");
            }
            else if (this.sex == "01") {
                return Langs.Inst.GetString("female");
            }
            else {
                return Langs.Inst.GetString("unknown");
            }
        }
    }
}
