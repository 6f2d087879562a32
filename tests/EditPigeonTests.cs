/*
 * Drives the register form and the add/edit dialog through their private controls. The tests check
 * list filters, search, refused input, ring defaults carried into the next new bird, and how
 * picked photos are stored and renamed. Each test adds birds with the LoftTest helpers, opens a
 * form with Show, sets controls found by Get and clicks buttons, while AnswerDialogs closes any
 * message box and returns its title. A confirmed dialog fills the Pigeon it was given, and
 * AddThroughForm and several tests then call db.Inst.AddPigeon themselves. Photo writes small PNGs
 * to the temp folder and records them so Dispose can delete them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalvoDex.Tests {
    /// <summary>
    /// The register and the add/edit dialog. The photos it picks are temp files, deleted after
    /// each test.
    /// </summary>
    public class EditPigeonTests : LoftTest, IDisposable {
        /// <summary>
        /// Holds the paths made by Photo; xUnit builds a new instance for each test, so this list
        /// holds one test's files.
        /// </summary>
        readonly List<string> temps = new List<string>();

        public void Dispose() {
            // Runs after each test, whether it passed or failed; File.Delete does not throw when a
            // path is already gone.
            temps.ForEach(File.Delete);
        }

        static string[] Rings(frmPigeons f) {
            // Sub-item 1 of each row, in display order, is the ring text, such as "PL-14-1".
            return Get<ListView>(f, "lvList").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        /// <summary>A PNG in the temp folder, filled with one colour.</summary>
        string Photo(Color c) {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Bitmap b = new Bitmap(8, 8)) {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
                b.Save(path, ImageFormat.Png);
            }
            temps.Add(path);
            return path;
        }

        /// <summary>Fills the ring in an open dialog, picks the photo as btnSelect_Click does and
        /// confirms; returns the titles of the message boxes shown.</summary>
        static List<string> Confirm(frmEditPigeon f, string nat, string branch, string year, string number, string photo = null) {
            // The ring is built from these parts: branch "", year "2014" and number "1" give
            // "PL-14-1", while branch "0123" and number "555" give "PL-0123-14-555".
            Get<TextBox>(f, "tbNationality").Text = nat;
            Get<TextBox>(f, "tbBranch").Text = branch;
            Get<TextBox>(f, "tbYear").Text = year;
            Get<TextBox>(f, "tbNumber").Text = number;
            if (photo != null) {
                // The path is added as the last entry of cbPhoto and selected, so no file picker
                // opens during the test.
                ComboBox cb = Get<ComboBox>(f, "cbPhoto");
                cb.Items.Add(photo);
                cb.SelectedIndex = cb.Items.Count - 1;
            }
            return AnswerDialogs(() => Get<Button>(f, "btnConfirm").PerformClick());
        }

        static frmEditPigeon Open(Pigeon p) {
            frmEditPigeon f = new frmEditPigeon(p);
            f.Show();
            return f;
        }

        /// <summary>Adds a new bird as frmPigeons.btnAdd_Click does after its dialog.</summary>
        static Pigeon AddThroughForm(string number, string photo = null) {
            Pigeon p = new Pigeon();
            using (frmEditPigeon f = Open(p)) {
                // Empty titles together with DialogResult OK show the input was accepted; only
                // then is the bird added.
                Assert.Empty(Confirm(f, "PL", "", "2014", number, photo));
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            db.Inst.AddPigeon(p);
            return p;
        }

        [Fact]
        public void EachFilterBoxHidesItsBirdsUntilTickedAgain() {
            AddBird("1", "10", ListType.Adult);
            AddBird("2", "01", ListType.Child);
            AddBird("3", "00", ListType.None);
            using (frmPigeons f = new frmPigeons()) {
                f.Show();
                string[] all = { "PL-14-1", "PL-14-2", "PL-14-3" };
                Assert.Equal(all, Rings(f));
                var boxes = new[] { "cbShowMales", "cbShowAdult", "cbShowFemales", "cbShowChild", "cbShowUnknown", "cbShowNone" };
                // The boxes come in pairs, one pair for each bird, and i / 2 picks the ring that
                // disappears. For example, i = 3 (cbShowChild) gives 1, so "PL-14-2" is dropped;
                // ticking the box again brings all three rings back.
                for (int i = 0; i < boxes.Length; i++) {
                    CheckBox cb = Get<CheckBox>(f, boxes[i]);
                    cb.Checked = false;
                    Assert.Equal(all.Where(r => r != all[i / 2]), Rings(f));
                    cb.Checked = true;
                    Assert.Equal(all, Rings(f));
                }
            }
        }

        [Fact]
        public void SearchKeepsOnlyRingsContainingTheText() {
            AddBird("123", "10");
            AddBird("456", "01");
            using (frmPigeons f = new frmPigeons()) {
                f.Show();
                // Setting the text filters the list at once, without a button click; "23" occurs
                // in "PL-14-123" but not in "PL-14-456".
                Get<TextBox>(f, "tbTextToSearch").Text = "23";
                Assert.Equal(new[] { "PL-14-123" }, Rings(f));
            }
        }

        [Fact]
        public void ConfirmedBirdIsStoredWithTheFormsValues() {
            Pigeon p = new Pigeon();
            using (frmEditPigeon f = Open(p)) {
                Get<ComboBox>(f, "cbSex").SelectedIndex = 1;
                Get<CheckBox>(f, "cbChildList").Checked = true;
                Assert.Empty(Confirm(f, "PL", "0123", "2014", "555"));
            }
            db.Inst.AddPigeon(p);
            // The year is kept as its last two digits, placed between the branch and the number.
            Assert.Equal("PL-0123-14-555", p.ringNumber);
            Assert.Equal(Sex.Female, p.GetSex());
            Assert.Equal(ListType.Child, p.listType);
        }

        /// <summary>
        /// One row leaves the number empty and the other gives a three-digit year; each expects
        /// exactly one message box with the given title.
        /// </summary>
        [Theory]
        [InlineData("", "2014", "Brak danych")]
        [InlineData("7", "214", "Błędny rok")]
        public void MissingFieldOrShortYearIsRefused(string number, string year, string title) {
            Pigeon p = new Pigeon();
            using (frmEditPigeon f = Open(p)) {
                Assert.Equal(new[] { title }, Confirm(f, "PL", "", year, number));
                // DialogResult None keeps the dialog open, and the Pigeon's number stays null, so
                // a refusal writes nothing into the bird.
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.Null(p.number);
            }
        }

        [Fact]
        public void RingAlreadyInRegisterIsRefused() {
            // AddBird uses PL, an empty branch and 2014, so this bird already holds the ring
            // PL-14-7 that the dialog then tries to use.
            AddBird("7", "10");
            Pigeon p = new Pigeon();
            using (frmEditPigeon f = Open(p)) {
                Assert.Equal(new[] { "Gołąb już istnieje" }, Confirm(f, "PL", "", "2014", "7"));
                Assert.Equal(DialogResult.None, f.DialogResult);
            }
        }

        [Fact]
        public void NextNewBirdStartsWithTheLastRingDefaults() {
            using (frmEditPigeon f = Open(new Pigeon())) {
                Assert.Empty(Confirm(f, "DE", "0456", "2013", "1"));
            }
            // The dialog for a fresh Pigeon opens with the nationality, branch and year confirmed
            // in the previous dialog.
            using (frmEditPigeon f = Open(new Pigeon())) {
                Assert.Equal("DE", Get<TextBox>(f, "tbNationality").Text);
                Assert.Equal("0456", Get<TextBox>(f, "tbBranch").Text);
                Assert.Equal("2013", Get<TextBox>(f, "tbYear").Text);
            }
        }

        [Fact]
        public void NewBirdsKeepTheirOwnPhotoFiles() {
            string red = Photo(Color.Red), blue = Photo(Color.Blue);
            Pigeon a = AddThroughForm("1", red);
            Pigeon b = AddThroughForm("2", blue);
            // Each copy is named from its ring plus index 0 and stored under data\db\photos,
            // relative to curDir. Byte-equal contents show that the second bird's photo did not
            // overwrite the first.
            Assert.Equal(new[] { @"data\db\photos\PL-14-1-0.png" }, a.photos);
            Assert.Equal(new[] { @"data\db\photos\PL-14-2-0.png" }, b.photos);
            Assert.Equal(File.ReadAllBytes(red), File.ReadAllBytes(db.Inst.curDir + a.photos[0]));
            Assert.Equal(File.ReadAllBytes(blue), File.ReadAllBytes(db.Inst.curDir + b.photos[0]));
        }

        [Fact]
        public void ReopenedBirdPreviewsItsPhotoAndANewRingRenamesIt() {
            Pigeon p = AddThroughForm("1", Photo(Color.Red));
            using (frmEditPigeon f = Open(p)) {
                // Reopening a stored bird loads its photo into pbPhoto, and the red corner pixel
                // shows it is that bird's file.
                Bitmap shown = (Bitmap)Get<PictureBox>(f, "pbPhoto").Image;
                Assert.NotNull(shown);
                Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(0, 0).ToArgb());
                Assert.Empty(Confirm(f, "PL", "", "2014", "9"));
            }
            // After SavePigeons, the photo path follows the new number 9, and the file exists at
            // that path.
            db.Inst.SavePigeons();
            Assert.Equal(new[] { @"data\db\photos\PL-14-9-0.png" }, p.photos);
            Assert.True(File.Exists(db.Inst.curDir + p.photos[0]));
        }
    }
}
