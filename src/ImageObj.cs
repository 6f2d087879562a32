/*
 * Couples an image path with its display name, which ToString returns for list boxes.
 */
namespace ZalvoDex {
    public class ImageObj {
        public string fileName;
        public string name;

        public ImageObj(string fn, string n) {
            this.fileName = fn;
            this.name = n;
        }

        public override string ToString() {
            return name;
        }
    }
}
