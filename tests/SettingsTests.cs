/*
 * Tests for the translation store, the settings store and remembered window bounds, run through
 * real forms. Closing a shown form writes its control texts into lang.xml, nested by form and then
 * by control. A test can edit that file and reload it with Langs.Inst.LoadLanguage, and the next
 * form built reads the edited texts. Steps within a test run in order, because every step reads
 * and writes the same lang.xml.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ZalvoDex.Tests {
    /// <summary>
    /// Translations (Langs), settings (PSettings) and window positions (Forms).
    /// </summary>
    public class SettingsTests : LoftTest {
        /// <summary>
        /// The path is built by plain string joining, so curDir has to end with a separator.
        /// </summary>
        static string LangFile {
            get { return db.Inst.curDir + @"data\languages\lang.xml"; }
        }

        /// <summary>
        /// WinForms' Close only disposes a form whose handle was never created, and no closing
        /// events fire. Show first so that the export on close happens.
        /// </summary>
        static void Close(Form frm) {
            frm.Show();
            frm.Close();
        }

        [Fact]
        public void ClosedFormIsExportedAndItsTranslationImported() {
            Close(new frmPigeons());
            XElement controls = XDocument.Load(LangFile).Root.Element("controls");
            // The chain of elements follows the nesting of the button: form, panel1, gbManaging,
            // btnAdd.
            XElement btnAdd = controls.Element("frmPigeons").Element("panel1").Element("gbManaging").Element("btnAdd");
            Assert.Equal("Dodaj gołębia", btnAdd.Attribute("text").Value);
            Assert.Equal("Dodaje nowego gołębia do spisu", btnAdd.Attribute("hint").Value);
            Assert.Equal(5, controls.Element("frmPigeons").Element("lvList").Element("columns").Elements().Count());

            // Exported once: closing again adds nothing, and an edited text is what the form shows.
            // A combo box with a hint and no items keeps its own items.
            btnAdd.Attribute("text").Value = "Nowy gołąb";
            btnAdd.Document.Descendants("cbFlight").Elements("items").Remove();
            btnAdd.Document.Save(LangFile);
            // Langs.Inst keeps the document it loaded earlier, so the edited file has to be
            // reloaded before the next form is built.
            Langs.Inst.LoadLanguage(LangFile);
            frmPigeons frm = new frmPigeons();
            Assert.Equal("Nowy gołąb", Get<Button>(frm, "btnAdd").Text);
            Assert.Equal("Spis hodowli", frm.Text);
            Close(frm);
            // Single throws if the second close had added another btnAdd entry, so this also
            // checks that the export happens only once.
            Assert.Equal("Nowy gołąb", XDocument.Load(LangFile).Descendants("btnAdd").Single().Attribute("text").Value);

            // frmPairs exports without a tool tip.
            Close(new frmPairs());
            // The hint attribute is written even when the form has no tool tip; it is then empty.
            Assert.Equal("", XDocument.Load(LangFile).Descendants("frmPairs").Single().Attribute("hint").Value);
        }

        [Fact]
        public void StringsFallBackWhenMissing() {
            Assert.Equal("TAK", dbHelper.GetYesNoString(true));
            // For a missing key the loaded instance's fallback ends with a period. The one without
            // a file, checked below, does not.
            Assert.Equal("Have no translation.", Langs.Inst.GetString("noSuchKey"));

            // Without a language file a form keeps its own texts.
            File.Delete(LangFile);
            Langs langs = null;
            AnswerDialogs(() => langs = new Langs());
            Assert.Equal("Have no translation", langs.GetString("male"));
            using (frmPairs frm = new frmPairs()) {
                langs.ImportControlsStrings(frm, new ToolTip());
                // A null tool tip is passed on purpose: export must still run for a form without
                // one.
                langs.ExportControlsStrings(frm, null);
                Assert.Equal("Rozpłód", frm.Text);
            }
        }

        [Fact]
        public void SettingsKeepTheLastValue() {
            Assert.Equal(7, PSettings.Inst.LoadInt("answer", 7));
            // A missing key gives the default passed in, or an empty string.
            Assert.Equal("", PSettings.Inst.LoadString("answer"));
            PSettings.Inst.SaveObject("answer", 41);
            // A second save replaces the first, so the later value 42 is what gets loaded.
            PSettings.Inst.SaveObject("answer", 42);
            Assert.Equal(42, PSettings.Inst.LoadInt("answer"));
            Assert.Equal(42, PSettings.Inst.LoadInt("answer", 7));
        }

        [Fact]
        public void MovedFormOpensWhereItWasClosed() {
            frmPairs frm = new frmPairs();
            frm.Show();
            // The bounds are changed after Show, so the values saved on close are the moved ones.
            frm.Location = new Point(40, 30);
            frm.Size = new Size(700, 300);
            frm.Close();

            frm = new frmPairs();
            // Manual start position lets the saved location apply instead of the default
            // placement.
            Assert.Equal(FormStartPosition.Manual, frm.StartPosition);
            frm.Show();
            Assert.Equal(new Rectangle(40, 30, 700, 300), frm.Bounds);
            frm.Close();
        }
    }
}
