/*
 * Translates WinForms texts from an XML file rooted at "translations". Its "controls" branch
 * mirrors the nesting of control Names, and "singleStrings" holds named texts. The Inst singleton
 * loads the default file on first use. If loading fails, a message box appears and the document
 * stays unset, so imports and exports do nothing and GetString returns a fallback. Importing walks
 * the control tree and descends only where an element matches. Exporting walks the same tree,
 * appends elements for controls that have none, and saves the file again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace ZalvoDex {
    public class Langs {
        static Langs inst;
        /// <summary>
        /// Null until XDocument.Load succeeds; import, export and GetString check it first.
        /// </summary>
        XDocument xml;
        /// <summary>
        /// Path from the latest LoadLanguage call; ExportControlsStrings saves back to it.
        /// </summary>
        string fileName;
        /// <summary>
        /// Value of the root's language attribute; it is not assigned when the file lacks that
        /// attribute.
        /// </summary>
        public string language;

        /// <summary>
        /// Creating the instance immediately loads data\languages\lang.xml under db.Inst.curDir, so
        /// a failed load shows its message box on first access.
        /// </summary>
        public static Langs Inst {
            get {
                if (inst == null) {
                    inst = new Langs();
                }
                return inst;
            }
        }

        public Langs() {
            this.LoadLanguage(db.Inst.curDir + "data\\languages\\lang.xml");
        }

        /// <summary>
        /// xml is stored before the language attribute is read, so a file without that attribute
        /// still translates after the error box. Any failure, such as a missing file or bad XML,
        /// ends in a message box rather than an exception.
        /// </summary>
        public void LoadLanguage(string fileName) {
            try {
                this.fileName = fileName;
                this.xml = XDocument.Load(fileName);
                this.language = xml.Element("translations").Attribute("language").Value;
            }
            catch (Exception exc) {
                MessageBox.Show("Cannot load language. Exception message:\n" + exc.Message, "Loading language exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Without a loaded file the form keeps its own texts, as GetString falls back.
        /// </summary>
        public void ImportControlsStrings(Form form, ToolTip toolTip) {
            if (this.xml == null) {
                return;
            }
            this.ImportStrings(form, xml.Element("translations").Element("controls"), toolTip);
        }

        /// <summary>
        /// Looks up the child of x named after control.Name. Without one, the control and its whole
        /// subtree keep their texts. For example, btnOk inside panel1 on MainForm is read from
        /// controls/MainForm/panel1/btnOk.
        /// </summary>
        void ImportStrings(Control control, XElement x, ToolTip toolTip) {
            if (x == null) {
                return;
            }
            XElement xcon = x.Element(control.Name);
            if (xcon != null) {
                // The listed types and the final else handle text and hint the same way; only
                // PictureBox, ComboBox and ListView are treated differently.
                if (control is Label || control is Button || control is Panel || control is TextBox || control is GroupBox || control is CheckBox || control is RadioButton || control is LinkLabel || control is Form) {
                    this.ImportTextAndHint(control, xcon, toolTip);
                }
                else if (control is PictureBox) {
                    this.ImportPictureBox(control, xcon, toolTip);
                }
                else if (control is ComboBox) {
                    this.ImportComboBox(control, xcon, toolTip);
                }
                else if (control is ListView) {
                    this.ImportListView(control, xcon, toolTip);
                }
                else {
                    this.ImportTextAndHint(control, xcon, toolTip);
                }

                // The menu is looked up by its own Name inside this control's element; without one
                // it keeps its texts.
                if (control.ContextMenuStrip != null) {
                    this.ImportContextMenuStrip(control.ContextMenuStrip, xcon);
                }

                foreach (Control con in control.Controls) {
                    this.ImportStrings(con, xcon, toolTip);
                }
            }
        }

        /// <summary>
        /// A missing attribute counts as empty. An element without text therefore blanks the
        /// control's Text, and one without hint clears its tooltip.
        /// </summary>
        void ImportTextAndHint(Control control, XElement x, ToolTip toolTip) {
            string hint, text;
            XAttribute attrHint = x.Attribute("hint");
            XAttribute attrText = x.Attribute("text");
            if (attrHint != null && attrHint.Value != null) {
                hint = attrHint.Value;
            }
            else {
                hint = "";
            }
            if (attrText != null && attrText.Value != null) {
                text = attrText.Value;
            }
            else {
                text = "";
            }
            control.Text = text;
            toolTip.SetToolTip(control, hint);

        }

        /// <summary>
        /// Only the tooltip is set; the control's text is left alone.
        /// </summary>
        void ImportPictureBox(Control control, XElement x, ToolTip toolTip) {
            string hint;
            XAttribute attrHint = x.Attribute("hint");
            if (attrHint != null && attrHint.Value != null) {
                hint = attrHint.Value;
            }
            else {
                hint = "";
            }
            toolTip.SetToolTip(control, hint);
        }

        /// <summary>
        /// The hint is applied first, so it takes effect even when the element has no items list.
        /// </summary>
        void ImportComboBox(Control control, XElement x, ToolTip toolTip) {
            string hint;
            XAttribute attrHint = x.Attribute("hint");
            if (attrHint != null && attrHint.Value != null) {
                hint = attrHint.Value;
            }
            else {
                hint = "";
            }
            toolTip.SetToolTip(control, hint);

            // Each translated item's text goes into the slot given by its "pos", and slots with no
            // text stay "". Existing items are replaced, unless the element has no items.
            if (!(control is ComboBox) || x.Element("items") == null) {
                return;
            }
            /* Children */
            List<XElement> children = x.Element("items").Elements("item").ToList();
            ComboBox cb = control as ComboBox;
            cb.Items.Clear();
            // One blank slot is made per item element, so pos indexes into that count: three item
            // elements give slots 0 to 2.
            for (int i = 0; i < children.Count; i++) {
                cb.Items.Add("");
            }
            foreach (var xchild in children) {
                XAttribute xpos = xchild.Attribute("pos");
                int pos = -1;
                if (xpos != null && xpos.Value != null) {
                    // pos must be an integer string for Convert.ToInt32. An item without pos
                    // leaves its slot blank.
                    pos = Convert.ToInt32(xpos.Value);
                }
                if (pos != -1) {
                    XAttribute xtext = xchild.Attribute("text");
                    if (xtext != null && xtext.Value != null) {
                        cb.Items[pos] = xtext.Value;
                    }
                }
            }
        }

        void ImportListView(Control control, XElement x, ToolTip toolTip) {
            string hint;
            XAttribute attrHint = x.Attribute("hint");
            if (attrHint != null && attrHint.Value != null) {
                hint = attrHint.Value;
            }
            else {
                hint = "";
            }
            toolTip.SetToolTip(control, hint);

            if (!(control is ListView)) {
                return;
            }
            /* Columns */
            List<XElement> columns = x.Elements("columns").Elements("column").ToList();
            ListView lv = control as ListView;
            foreach (var xcolumn in columns) {
                XAttribute xpos = xcolumn.Attribute("pos");
                int pos = -1;
                if (xpos != null && xpos.Value != null) {
                    pos = Convert.ToInt32(xpos.Value);
                }
                // Columns are relabelled only. A missing pos, or one not below Columns.Count, is
                // skipped, so the XML may list fewer or more columns than the view has.
                if (pos != -1 && pos < lv.Columns.Count) {
                    XAttribute xtext = xcolumn.Attribute("text");
                    if (xtext != null && xtext.Value != null) {
                        lv.Columns[pos].Text = xtext.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Reads x/&lt;menu Name&gt;/items/item and relabels top-level menu items by pos. Positions
        /// past Items.Count are ignored, and submenu items are not visited.
        /// </summary>
        void ImportContextMenuStrip(Control control, XElement x) {
            if (!(control is ContextMenuStrip)) {
                return;
            }

            List<XElement> children = x.Elements(control.Name).Elements("items").Elements("item").ToList();
            ContextMenuStrip strip = control as ContextMenuStrip;
            foreach (var xchild in children) {
                XAttribute xpos = xchild.Attribute("pos");
                int pos = -1;
                if (xpos != null && xpos.Value != null) {
                    pos = Convert.ToInt32(xpos.Value);
                }
                if (pos != -1 && pos < strip.Items.Count) {
                    XAttribute xtext = xchild.Attribute("text");
                    if (xtext != null && xtext.Value != null) {
                        strip.Items[pos].Text = xtext.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the form's missing controls to translations/controls and saves the file it was
        /// loaded from; without a loaded file there is nothing to add to.
        /// </summary>
        public void ExportControlsStrings(Form form, ToolTip toolTip) {
            if (this.xml == null) {
                return;
            }
            // Existing elements are kept as they are, so texts already in the file are not
            // overwritten by the form's current texts.
            this.ExportStrings(form, xml.Element("translations").Element("controls"), toolTip);
            // The whole document, including the newly added elements, is written over fileName.
            xml.Save(this.fileName);
        }

        /// <summary>
        /// A null toolTip gives an empty hint. The output looks like &lt;btnOk text="OK" hint=""
        /// /&gt;, the shape ImportTextAndHint reads.
        /// </summary>
        XElement ExportTextAndHint(Control control, ToolTip toolTip) {
            string hint;
            if (toolTip != null) {
                hint = toolTip.GetToolTip(control);
            }
            else {
                hint = "";
            }

            return new XElement(control.Name, new XAttribute("text", control.Text), new XAttribute("hint", hint));
        }

        XElement ExportPictureBox(PictureBox control, ToolTip toolTip) {
            string hint;
            if (toolTip != null) {
                hint = toolTip.GetToolTip(control);
            }
            else {
                hint = "";
            }
            return new XElement(control.Name, new XAttribute("hint", hint));
        }

        /// <summary>
        /// Each item's ToString is written with its index as pos, the layout ImportComboBox reads
        /// back.
        /// </summary>
        XElement ExportComboBox(ComboBox control, ToolTip toolTip) {
            string hint;
            if (toolTip != null) {
                hint = toolTip.GetToolTip(control);
            }
            else {
                hint = "";
            }
            XElement xitems = new XElement("items");
            for (int i = 0; i < control.Items.Count; i++) {
                xitems.Add(new XElement("item", new XAttribute("text", control.Items[i].ToString()), new XAttribute("pos", i)));
            }

            return new XElement(control.Name, xitems, new XAttribute("hint", hint));
        }

        XElement ExportListView(ListView control, ToolTip toolTip) {
            string hint;
            if (toolTip != null) {
                hint = toolTip.GetToolTip(control);
            }
            else {
                hint = "";
            }
            XElement xcolumns = new XElement("columns");
            for (int i = 0; i < control.Columns.Count; i++) {
                xcolumns.Add(new XElement("column", new XAttribute("text", control.Columns[i].Text), new XAttribute("pos", i)));
            }

            return new XElement(control.Name, xcolumns, new XAttribute("hint", hint));
        }

        /// <summary>
        /// The menu element is placed inside the owning control's element, where
        /// ImportContextMenuStrip looks it up by the menu's Name.
        /// </summary>
        XElement ExportContextMenuStrip(ContextMenuStrip control) {
            XElement xitems = new XElement("items");
            for (int i = 0; i < control.Items.Count; i++) {
                xitems.Add(new XElement("item", new XAttribute("text", control.Items[i].Text), new XAttribute("pos", i)));
            }

            return new XElement(control.Name, xitems);
        }

        /// <summary>
        /// Adds an element for control under x when none exists, then recurses with that element as
        /// the parent. New controls under already translated parents are therefore still added.
        /// </summary>
        void ExportStrings(Control control, XElement x, ToolTip toolTip) {
            XElement xcon = x.Element(control.Name);

            if (xcon == null) {
                if (control is Label) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is Button) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is Panel) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is TextBox) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is GroupBox) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is CheckBox) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is RadioButton) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is LinkLabel) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is Form) {
                    xcon = this.ExportTextAndHint(control, toolTip);
                }
                else if (control is PictureBox) {
                    xcon = this.ExportPictureBox(control as PictureBox, toolTip);
                }
                else if (control is ComboBox) {
                    xcon = this.ExportComboBox(control as ComboBox, toolTip);
                }
                else if (control is ListView) {
                    xcon = this.ExportListView(control as ListView, toolTip);
                }
                else {
                    // Other control types get an empty element so that their children have a
                    // parent to nest under.
                    xcon = new XElement(control.Name);
                }

                // A menu element is added only together with a new control element; a control
                // whose element already exists gets none.
                if (control.ContextMenuStrip != null && xcon != null) {
                    XElement xcms = this.ExportContextMenuStrip(control.ContextMenuStrip);
                    xcon.Add(xcms);
                }

                if (xcon != null) {
                    x.Add(xcon);
                }
            }

            foreach (Control con in control.Controls) {
                this.ExportStrings(con, xcon, toolTip);
            }
        }

        /// <summary>
        /// Returns the text of translations/singleStrings/&lt;stringName&gt;. With no file loaded
        /// it returns "Have no translation"; for a missing name it returns the same text with a
        /// full stop.
        /// </summary>
        public string GetString(string stringName) {
            if (this.xml == null) {
                return "Have no translation";
            }
            XElement x = xml.Element("translations").Element("singleStrings").Element(stringName);
            if (x != null) {
                return x.Value;
            }
            return "Have no translation.";
        }

        /// <summary>
        /// Also returns the element's c attribute as param; param is empty in both fallback cases.
        /// </summary>
        public string GetString(string stringName, out string param) {
            if (this.xml == null) {
                param = "";
                return "Have no translation";
            }
            XElement x = xml.Element("translations").Element("singleStrings").Element(stringName);
            if (x != null) {
                param = x.Attribute("c").Value;
                return x.Value;
            }
            param = "";
            return "Have no translation.";
        }

        /// <summary>
        /// param is the c attribute parsed as an integer, so c="3" gives 3. It is -1 when no file
        /// is loaded and 0 when the name is missing.
        /// </summary>
        public string GetString(string stringName, out int param) {
            if (this.xml == null) {
                param = -1;
                return "Have no translation";
            }
            XElement x = xml.Element("translations").Element("singleStrings").Element(stringName);
            if (x != null) {
                param = Convert.ToInt32(x.Attribute("c").Value);
                return x.Value;
            }
            param = 0;
            return "Have no translation.";
        }
    }
}
