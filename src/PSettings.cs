/*
 * Keeps named settings in data\settings\psettings.xml under db.Inst.curDir, one element per name
 * with a value attribute. Each method first calls db.CheckPath on the settings folder and reads
 * the file anew, so nothing is cached between calls. Values are stored through ToString, so loads
 * return strings or integers parsed from them.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace ZalvoDex {
    public class PSettings {
        static readonly PSettings psettings;

        static PSettings() {
            psettings = new PSettings();
        }

        public static PSettings Inst {
            get {
                return psettings;
            }
        }

        /// <summary>
        /// Adds the element or replaces its value, then rewrites the whole file;
        /// SaveObject("width", 800) stores &lt;width value="800" /&gt;. name must be a valid XML
        /// name, and value must not be null because ToString is called on it.
        /// </summary>
        public void SaveObject(string name, object value) {
            db.CheckPath(db.Inst.curDir + "data\\settings\\");
            XElement xml;

            if (!File.Exists(db.Inst.curDir + "data\\settings\\psettings.xml")) {
                xml = new XElement("psettings");
            }
            else {
                xml = XElement.Load(db.Inst.curDir + "data\\settings\\psettings.xml");
            }

            XElement selected = xml.Element(name);
            if (selected == null) { /* Jak element nie istnieje, to go dodajemy */
                selected = new XElement(name, new XAttribute("value", value.ToString()));
                xml.Add(selected);
            }
            else {    /* zeby nie stworzyl sie komplet nowy, tylko stary zostal zapelniony */
                selected.Attribute("value").Value = value.ToString();
            }
            xml.Save(db.Inst.curDir + "data\\settings\\" + "psettings.xml");
        }

        /// <summary>
        /// Returns "" when the file or element is missing, the same as for a stored empty string.
        /// </summary>
        public string LoadString(string name) {
            db.CheckPath(db.Inst.curDir + "data\\settings\\");
            XElement xml;

            if (File.Exists(db.Inst.curDir + "data\\settings\\" + "psettings.xml")) {
                xml = XElement.Load(db.Inst.curDir + "data\\settings\\" + "psettings.xml");
            }
            else {
                return "";
            }

            XElement el = xml.Element(name);
            if (el != null) {
                return el.Attribute("value").Value;
            } else {
                return "";
            }
        }

        /// <summary>
        /// Returns the stored text, not the original type, or null when the file or element is
        /// missing.
        /// </summary>
        public object LoadObject(string name) {
            db.CheckPath(db.Inst.curDir + "data\\settings\\");
            XElement xml;

            if (File.Exists(db.Inst.curDir + "data\\settings\\" + "psettings.xml")) {
                xml = XElement.Load(db.Inst.curDir + "data\\settings\\" + "psettings.xml");
            }
            else {
                return null;
            }

            XElement el = xml.Element(name);
            if (el != null) {
                return el.Attribute("value").Value;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Returns -1 when the file or element is missing, the same as a stored -1. A non-integer
        /// value makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public int LoadInt(string name) {
            db.CheckPath(db.Inst.curDir + "data\\settings\\");
            XElement xml;

            if (File.Exists(db.Inst.curDir + "data\\settings\\" + "psettings.xml")) {
                xml = XElement.Load(db.Inst.curDir + "data\\settings\\" + "psettings.xml");
            }
            else {
                return -1;
            }

            XElement el = xml.Element(name);
            if (el != null) {
                return Convert.ToInt32(el.Attribute("value").Value);
            }
            else {
                return -1;
            }
        }

        /// <summary>
        /// Same as LoadInt(name) but with the caller's fallback, so LoadInt("width", 640) gives 640
        /// before anything is saved.
        /// </summary>
        public int LoadInt(string name, int defaultValue) {
            db.CheckPath(db.Inst.curDir + "data\\settings\\");
            XElement xml;

            if (File.Exists(db.Inst.curDir + "data\\settings\\" + "psettings.xml")) {
                xml = XElement.Load(db.Inst.curDir + "data\\settings\\" + "psettings.xml");
            }
            else {
                return defaultValue;
            }

            XElement el = xml.Element(name);
            if (el != null) {
                return Convert.ToInt32(el.Attribute("value").Value);
            }
            else {
                return defaultValue;
            }
        }
    }
}
