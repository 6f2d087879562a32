/*
 * Tests for the statistics, note and photo windows, most of them opened from the register through
 * OpenFromRegister. That helper shows the register, selects the bird's row by the id stored in its
 * Tag, and runs a click or handler. It then returns the single open window of the wanted type and
 * closes the register. Birds and flights go into db.Inst through AddBird and AddFlight. Each test
 * closes its windows in finally blocks, so later lookups in Application.OpenForms find only their
 * own window.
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
    public class StatsNotePhotoTests : LoftTest {
        /// <summary>
        /// The IsDisposed check lets this run on a form the test already closed, for example with
        /// its own Close button; Close on a disposed form throws. Dispose can safely be called more
        /// than once.
        /// </summary>
        static void Close(Form f) {
            if (!f.IsDisposed)
                f.Close();
            f.Dispose();
        }

        /// <summary>
        /// Opens the register, selects the bird's row, runs the action on the register and returns
        /// the window of type T that it opened. The register is closed.
        /// </summary>
        static T OpenFromRegister<T>(Pigeon p, Action<frmPigeons> action) where T : Form {
            frmPigeons reg = new frmPigeons();
            try {
                reg.Show();
                // Single throws unless exactly one row's Tag equals the bird's id.
                Get<ListView>(reg, "lvList").Items.Cast<ListViewItem>().Single(i => (string)i.Tag == p.id).Selected = true;
                action(reg);
                // A window of the same type left open by another test would make Single throw.
                return Application.OpenForms.OfType<T>().Single();
            }
            finally {
                // The register is closed even if the action or the lookup throws. The opened
                // window is left for the caller to close.
                Close(reg);
            }
        }

        static PigeonFlightInfo Result(Pigeon p, bool win, double pointsA, string speed) {
            return new PigeonFlightInfo { pigeonID = p.id, win = win, pointsA = pointsA, speed = speed };
        }

        static Flight AddFlight(params PigeonFlightInfo[] results) {
            // With these fixed values the expected row reads "05-06-2014", "Opole", "123,5" and
            // "A, M": day 5, month 6, year 2014, and both catA and catM set.
            Flight f = new Flight { day = 5, month = 6, year = 2014, location = "Opole", kmCount = 123.5, catA = true, catM = true };
            f.pigeons.AddRange(results);
            db.Inst.AddFlight(f);
            return f;
        }

        /// <summary>
        /// The first element is the item's own text, the first column, followed by the other
        /// columns.
        /// </summary>
        static string[] Row(ListViewItem i) {
            return i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void StatsButtonShowsTheBirdAndItsWonFlight() {
            Pigeon p = AddBird("7", "10");
            AddFlight(Result(p, true, 12.5, "1100,5"));
            frmStats st = OpenFromRegister<frmStats>(p, r => Get<Button>(r, "btnStats").PerformClick());
            try {
                Assert.Equal(new[] { p.ringNumber, "samiec", "niebieska" },
                    new[] { "lblRing", "lblSex", "lblColor" }.Select(n => Get<Label>(st, n).Text));
                ListView lv = Get<ListView>(st, "lvFlights");
                // Traced values: pointsA 12.5 gives "A=12,5", speed is shown as stored, and
                // win=true gives "TAK", the same text GetYesNoString(true) returns.
                Assert.Equal(new[] { "05-06-2014", "Opole", "123,5", "A, M", "A=12,5", "1100,5", "TAK" }, Row(lv.Items.Cast<ListViewItem>().Single()));
                Assert.Equal("1", Get<Label>(st, "lblFlights").Text);
                Assert.Equal("1", Get<Label>(st, "lblWins").Text);
            }
            finally {
                Close(st);
            }
        }

        /// <summary>
        /// The second bird of a flight gets its own result, not the first bird's, and a flight it
        /// lost counts as flown but not won.
        /// </summary>
        [Fact]
        public void StatsUseTheBirdsOwnResultAndCountALostFlightAsNotWon() {
            Pigeon winner = AddBird("1", "10");
            Pigeon loser = AddBird("2", "01");
            AddFlight(Result(winner, true, 20, "1200"), Result(loser, false, 3, "900"));
            // The window is built straight from the bird rather than through the register, so the
            // second bird in the flight's list is the one looked up.
            frmStats st = new frmStats(loser);
            try {
                st.Show();
                string[] row = Row(Get<ListView>(st, "lvFlights").Items.Cast<ListViewItem>().Single());
                // Skip(4) drops date, place, distance and categories. What remains must be the
                // loser's 3 and 900, not the winner's 20 and 1200.
                Assert.Equal(new[] { "A=3", "900", "NIE" }, row.Skip(4));
                Assert.Equal("1", Get<Label>(st, "lblFlights").Text);
                Assert.Equal("0", Get<Label>(st, "lblWins").Text);
            }
            finally {
                Close(st);
            }
        }

        [Fact]
        public void NoteMenuShowsBothLinesReadOnlyAndCloseButtonClosesIt() {
            Pigeon p = AddBird("3", "01");
            // Environment.NewLine splits the note into two entries of tb.Lines.
            p.note = "pierwsza linia" + Environment.NewLine + "druga linia";
            // The menu handler is called by name, since the test does not click the menu item.
            frmNote n = OpenFromRegister<frmNote>(p, r => Call(r, "notatkaToolStripMenuItem_Click"));
            try {
                TextBox tb = Get<TextBox>(n, "tbNote");
                Assert.Equal(new[] { "pierwsza linia", "druga linia" }, tb.Lines);
                Assert.True(tb.ReadOnly);
                Get<Button>(n, "btnClose").PerformClick();
                // After the button closes the note, the Close helper in finally only disposes it.
                Assert.DoesNotContain(n, Application.OpenForms.Cast<Form>());
            }
            finally {
                Close(n);
            }
        }

        /// <summary>
        /// Closing a window stores its controls' texts in lang.xml and the next one reads them back
        /// in its constructor, so the data must be filled in after that.
        /// </summary>
        [Fact]
        public void NoteShowsItsOwnTextAfterAnotherNoteWasClosed() {
            frmNote first = new frmNote("stara notatka");
            first.Show();
            Close(first);
            // The first note's closing stored "stara notatka" for tbNote. If the second note
            // filled its box before its constructor imported texts, the import would overwrite
            // "nowa notatka".
            frmNote second = new frmNote("nowa notatka");
            try {
                second.Show();
                Assert.Equal("nowa notatka", Get<TextBox>(second, "tbNote").Text);
            }
            finally {
                Close(second);
            }
        }

        static string SavePng(string name, int width, int height) {
            // The bird keeps the relative path, and the file is written under curDir.
            string rel = @"data\db\photos\" + name + ".png";
            Directory.CreateDirectory(db.Inst.curDir + @"data\db\photos");
            // Disposing the bitmap and the stream releases the file before the photo window opens
            // it.
            using (Bitmap b = new Bitmap(width, height))
            using (FileStream fs = new FileStream(db.Inst.curDir + rel, FileMode.Create)) {
                b.Save(fs, ImageFormat.Png);
            }
            return rel;
        }

        [Fact]
        public void PhotoMenuListsShortNamesAndShowsTheSelectedPhoto() {
            Pigeon p = AddBird("4", "10");
            // The two images get different sizes, 4×3 and 6×2, so Image.Size shows which file is
            // on screen.
            p.photos.Add(SavePng("PL-14-4-0", 4, 3));
            p.photos.Add(SavePng("PL-14-4-1", 6, 2));
            frmPhoto ph = OpenFromRegister<frmPhoto>(p, r => Call(r, "pgPhoto_Click"));
            try {
                CheckedListBox clb = Get<CheckedListBox>(ph, "clbPhotos");
                PictureBox pb = Get<PictureBox>(ph, "pbPhoto");
                // The list shows only the file names, without folder or extension.
                Assert.Equal(new[] { "PL-14-4-0", "PL-14-4-1" }, clb.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(new Size(4, 3), pb.Image.Size);
                // Selecting the second entry loads its image, so the size becomes 6×2.
                clb.SelectedIndex = 1;
                Assert.Equal(new Size(6, 2), pb.Image.Size);
            }
            finally {
                Close(ph);
            }
        }

        [Fact]
        public void MissingPhotoFileLeavesTheBoxEmpty() {
            // No file exists at this path; showing the window must leave the box empty rather than
            // fail.
            frmPhoto ph = new frmPhoto(new List<string> { @"data\db\photos\brak.png" });
            try {
                ph.Show();
                Assert.Null(Get<PictureBox>(ph, "pbPhoto").Image);
            }
            finally {
                Close(ph);
            }
        }

        /// <summary>
        /// The edit dialog enlarges its preview: the image is shown alone.
        /// </summary>
        [Fact]
        public void EditDialogEnlargesItsPreviewAloneAndKeepsItsImage() {
            Pigeon p = AddBird("5", "00");
            frmEditPigeon ed = new frmEditPigeon(p);
            frmPhoto ph = null;
            try {
                ed.Show();
                // The preview is set directly, with no file behind it, so the photo window can
                // only show it by taking this instance.
                Bitmap preview = new Bitmap(5, 4);
                Get<PictureBox>(ed, "pbPhoto").Image = preview;
                Call(ed, "button2_Click");
                ph = Application.OpenForms.OfType<frmPhoto>().Single();
                Assert.False(Get<CheckedListBox>(ph, "clbPhotos").Visible);
                // Assert.Same requires the very same Bitmap object, not an equal image loaded
                // again.
                Assert.Same(preview, Get<PictureBox>(ph, "pbPhoto").Image);
            }
            finally {
                // ph stays null if opening or finding the photo window failed; it is closed before
                // the edit dialog.
                if (ph != null)
                    Close(ph);
                Close(ed);
            }
        }
    }
}
