/*
 * Covers breeding pairs through the year's list in frmPairs and the frmEditPair dialog: adding,
 * editing, refusals, cancelling, archiving, and the message box shown for a second pair. The
 * constructor stores a male, a female and a young that every test reuses. WithEditDialog lets a
 * click in the list open the edit dialog, then fills and confirms it from inside the timer of
 * AnswerDialogs. Other modal windows are closed with Cancel, and every message box title seen is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalvoDex.Tests {
    /// <summary>
    /// Breeding pairs: frmPairs' list of the year and frmEditPair, which adds and edits a pair.
    /// </summary>
    public class PairTests : LoftTest {
        readonly Pigeon male, female, young;

        /// <summary>
        /// Runs before each test, after LoftTest has emptied the loft; the sexes "10", "01" and
        /// "00" are given to the male, the female and the young.
        /// </summary>
        public PairTests() {
            male = AddBird("1", "10");
            female = AddBird("2", "01");
            young = AddBird("3", "00");
        }

        static void Choose(frmEditPair f, Pigeon m, Pigeon fe) {
            Get<ComboBox>(f, "cbMale").SelectedItem = m;
            Get<ComboBox>(f, "cbFemale").SelectedItem = fe;
        }

        static List<string> Confirm(frmEditPair f) {
            return AnswerDialogs(() => Get<Button>(f, "btnConfirm").PerformClick());
        }

        /// <summary>
        /// Runs the action (a click in frmPairs); the edit dialog it opens is filled and confirmed,
        /// any other modal window is closed. Returns the titles of the others and of refusals.
        /// </summary>
        static List<string> WithEditDialog(Action action, Action<frmEditPair> fill) {
            var titles = new List<string>();
            // The handle callback runs on a timer tick inside the modal loop of whichever window
            // is open; returning true keeps the outer AnswerDialogs from closing the edit dialog.
            titles.AddRange(AnswerDialogs(action, DialogResult.Cancel, f => {
                var edit = f as frmEditPair;
                if (edit == null || fill == null)
                    return false;
                // fill is cleared before it runs, so a later tick never fills and confirms the
                // dialog a second time. If the dialog is still open by then, the callback returns
                // false, and the outer call cancels the dialog and lists its title.
                var once = fill;
                fill = null;
                once(edit);
                // This nested call closes a refusal's message box with Cancel, and that box's
                // title joins the list.
                titles.AddRange(AnswerDialogs(() => Get<Button>(edit, "btnConfirm").PerformClick(), DialogResult.Cancel));
                return true;
            }));
            return titles;
        }

        static string[] Row(frmPairs f, int i) {
            return Get<ListView>(f, "lvPairs").Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void AddedPairIsListedWithRingsYoungAndDaysToHatching() {
            var list = new frmPairs();
            list.Show();
            var titles = WithEditDialog(() => Get<Button>(list, "button2").PerformClick(), f => {
                Get<TextBox>(f, "tbNumber").Text = "7";
                Choose(f, male, female);
                Get<ComboBox>(f, "cbYoung").SelectedItem = young;
                Get<Button>(f, "btnAddYoung").PerformClick();
                Get<CheckBox>(f, "cbMonitorEggs").Checked = true;
                Get<DateTimePicker>(f, "dtpHatching").Value = DateTime.Today.AddDays(3);
            });
            Assert.Empty(titles);
            // The row cells are: the ordinal, pair number 7, the male and female rings, one young,
            // and 3 days to hatching from a date set to today plus 3.
            Assert.Equal(new[] { "1", "7", "PL-14-1", "PL-14-2", "1", "3" }, Row(list, 0));
            Pair p = db.Inst.pairs.Values.Single();
            Assert.Equal(2014, p.year);
            // The young can now be found through its pair.
            Assert.Same(p, dbHelper.GetPairWithChild(db.Inst, young));
            list.Close();
        }

        [Fact]
        public void EditShowsThePairAndKeepsItsOwnBirds() {
            Pair p = AddPair(male.id, female.id, young);
            var list = new frmPairs();
            list.Show();
            // btnEdit works on the selected row, so the row is selected first.
            Get<ListView>(list, "lvPairs").Items[0].Selected = true;
            string shown = null;
            var titles = WithEditDialog(() => Get<Button>(list, "btnEdit").PerformClick(), f => {
                shown = Get<TextBox>(f, "tbNumber").Text;
                Get<TextBox>(f, "tbNumber").Text = "9";
                Get<ListBox>(f, "lbYoung").SelectedItem = young;
                Get<Button>(f, "btnRemoveYoung").PerformClick();
            });
            Assert.Empty(titles);
            Assert.Equal("1", shown);
            // With the young removed and no hatching date monitored, the young count reads 0 and
            // the days column reads "-".
            Assert.Equal(new[] { "1", "9", "PL-14-1", "PL-14-2", "0", "-" }, Row(list, 0));
            Assert.Null(dbHelper.GetPairWithChild(db.Inst, young));
            list.Close();
        }

        [Fact]
        public void PairWithoutFemaleIsRefused() {
            Pair p = new Pair();
            var f = new frmEditPair(p, false);
            f.Show();
            Get<ComboBox>(f, "cbMale").SelectedItem = male;
            Assert.Equal(new[] { "Brak danych" }, Confirm(f));
            // A new Pair's male is "", and it stays "" after the refusal.
            Assert.Equal("", p.male);
            f.Close();
        }

        [Fact]
        public void SameBirdsAreRefusedOnlyInTheSameYear() {
            Pair old = AddPair(male.id, female.id, young, 2013);
            var f = new frmEditPair(new Pair(), false);
            f.Show();
            Choose(f, male, female);
            Assert.Empty(Confirm(f));
            Assert.Equal(DialogResult.OK, f.DialogResult);

            // Moving the earlier pair into 2014 makes the same two birds a duplicate pair for this
            // year.
            old.year = 2014;
            Pair p = new Pair();
            f = new frmEditPair(p, false);
            f.Show();
            Choose(f, male, female);
            Assert.Equal(new[] { "Para już istnieje" }, Confirm(f));
            Assert.Equal("", p.male);
            f.Close();
        }

        [Fact]
        public void CancelLeavesThePairUnchanged() {
            Pair p = AddPair(male.id, female.id, young);
            var f = new frmEditPair(p, false);
            f.Show();
            // The changes made in the dialog to the number, the young and the female do not reach
            // the pair after Cancel.
            Get<TextBox>(f, "tbNumber").Text = "9";
            Get<ListBox>(f, "lbYoung").SelectedItem = young;
            Get<Button>(f, "btnRemoveYoung").PerformClick();
            Get<ComboBox>(f, "cbFemale").SelectedIndex = -1;
            Get<Button>(f, "btnCancel").PerformClick();
            f.Close();
            Assert.Equal(1, p.pairNumber);
            Assert.Equal(female.id, p.female);
            Assert.Equal(new[] { young.id }, p.pigeons);
        }

        [Fact]
        public void EditKeepsAParentThatWasArchived() {
            Pair p = AddPair(male.id, female.id, young);
            // The male is archived before the dialog opens, yet confirming must still keep his id
            // as the pair's male.
            db.Inst.ArchivePigeon(male, true);
            var f = new frmEditPair(p, false);
            f.Show();
            Assert.Empty(Confirm(f));
            Assert.Equal(male.id, p.male);
        }

        [Fact]
        public void SecondPairShowsTheTrialDialog() {
            // With a 2013 pair already stored, adding a second pair shows that message box.
            // Nothing is added, and this year's list stays empty.
            AddPair(male.id, female.id, young, 2013);
            var list = new frmPairs();
            list.Show();
            var titles = WithEditDialog(() => Get<Button>(list, "button2").PerformClick(), f => Choose(f, male, female));
            Assert.Equal(new[] { "Wersja demonstracyjna" }, titles);
            Assert.Single(db.Inst.pairs);
            Assert.Empty(Get<ListView>(list, "lvPairs").Items);
            list.Close();
        }

        [Fact]
        public void ArchivedPairLeavesTheList() {
            Pair p = AddPair(male.id, female.id, young);
            var list = new frmPairs();
            list.Show();
            Get<ListView>(list, "lvPairs").Items[0].Selected = true;
            // Yes answers the question box that has this title; the pair is then archived rather
            // than removed.
            Assert.Equal(new[] { "Usuwanie" }, AnswerDialogs(() => Get<Button>(list, "btnDelete").PerformClick(), DialogResult.Yes));
            Assert.Empty(Get<ListView>(list, "lvPairs").Items);
            Assert.True(p.archived);
            list.Close();
        }
    }
}
