/*
 * Exercises the register frmPigeons in several areas. Deleting asks a yes/no question, then
 * archives the bird and saves pigeons.xml. Other tests cover sorting by the ring-number button and
 * by column headers, the HTML list and calendar pages, and a bird's flight results read from a
 * hand-written flights.xml. Forms are opened with Show and read through Get, and a header click is
 * made by invoking lvList_ColumnClick with Call.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalvoDex.Tests {
    /// <summary>
    /// The register (frmPigeons): archiving, sorting, the printed list and a bird's flight results.
    /// </summary>
    public class RegisterTests : LoftTest {
        frmPigeons OpenRegister() {
            frmPigeons frm = new frmPigeons();
            frm.Show();
            return frm;
        }

        static string[] Column(ListView lv, int column) {
            // Returns the texts of one column across all rows: column 0 holds the ordinal and
            // column 1 the ring.
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void DeleteAsksThenArchivesTheBirdAndRenumbers() {
            AddBird("1", "10");
            AddBird("2", "01");
            AddBird("3", "00");
            frmPigeons frm = OpenRegister();
            ListView lv = Get<ListView>(frm, "lvList");
            lv.Items[0].Selected = true;
            // The row's Tag is the bird's id, which is the key into db.Inst.pigeons.
            string id = (string)lv.Items[0].Tag;

            // Answering No leaves the bird active and all three rows listed.
            AnswerDialogs(() => Get<Button>(frm, "btnDelete").PerformClick(), DialogResult.No);
            Assert.False(db.Inst.pigeons[id].archived);
            Assert.Equal(3, lv.Items.Count);

            AnswerDialogs(() => Get<Button>(frm, "btnDelete").PerformClick(), DialogResult.Yes);
            Assert.True(db.Inst.pigeons[id].archived);
            Assert.Equal(new[] { "1", "2" }, Column(lv, 0));
            // With autoSaveAndSort on, as LoftTest sets it, the archiving is already written to
            // pigeons.xml without a separate save call.
            Assert.Contains("<archived>true</archived>", File.ReadAllText(db.Inst.curDir + @"data\db\pigeons.xml"));
            frm.Close();
        }

        [Fact]
        public void SortsByRingNumberAndByColumnBothWays() {
            // The numbers 2, 10 and 1 make numeric order and text order differ: by number the
            // order is 1, 2, 10, and by text it is "PL-14-1" < "PL-14-10" < "PL-14-2".
            AddBird("2", "10");
            AddBird("10", "01");
            AddBird("1", "00");
            frmPigeons frm = OpenRegister();
            ListView lv = Get<ListView>(frm, "lvList");
            Button sort = Get<Button>(frm, "btnSortByRingNumber");

            // Descending first, then ascending.
            sort.PerformClick();
            Assert.Equal(new[] { "PL-14-10", "PL-14-2", "PL-14-1" }, Column(lv, 1));
            sort.PerformClick();
            Assert.Equal(new[] { "PL-14-1", "PL-14-2", "PL-14-10" }, Column(lv, 1));

            // By text, column by column, with the ordinals counted again from 1.
            Call(frm, "lvList_ColumnClick", new ColumnClickEventArgs(1));
            // The first header click sorts descending by text, with "PL-14-2" first because '2' >
            // '1'; the second click sorts ascending.
            Assert.Equal(new[] { "PL-14-2", "PL-14-10", "PL-14-1" }, Column(lv, 1));
            Assert.Equal(new[] { "1", "2", "3" }, Column(lv, 0));
            Call(frm, "lvList_ColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "PL-14-1", "PL-14-10", "PL-14-2" }, Column(lv, 1));
            frm.Close();
        }

        [Fact]
        public void PrintedListHasTitleRowsAndNoLicenceLine() {
            AddBird("7", "10").color = "";
            frmPigeons frm = OpenRegister();
            string file = db.Inst.curDir + @"data\temp\list.html";
            // The file is deleted first, so reading it below proves that this click wrote it.
            File.Delete(file);
            try {
                Get<Button>(frm, "btnGenerateList").PerformClick();
            }
            catch (Win32Exception) {
                // Mono here has no desktop handler to open the written file with.
            }
            string html = File.ReadAllText(file);
            Assert.Contains("<meta charset=\"utf-8\">", html);
            // The heading carries the selected year 2014, which LoftTest sets.
            Assert.Contains("<h2>SPIS HODOWLI 2014 r.</h2>", html);
            Assert.DoesNotContain("<h4>", html);
            Assert.Contains("<td id='qtd'>PL-14-7</td>", html);
            // The bird has no colour: its blank cell prints as "-".
            Assert.Contains("<td id='qtd'>-</td>", html);
            Assert.Contains("Wydrukowano programem ZalvoDex", html);
            frm.Close();
        }

        [Fact]
        public void PrintedCalendarListsOnlyDatesWithNotes() {
            // Notes are keyed day-month-year, so "05-06-2014" is 5 June, the second of the bolded
            // dates.
            db.Inst.EditNote("05-06-2014", "Szczepienie");
            MonthCalendar calendar = new MonthCalendar();
            calendar.BoldedDates = new[] { new System.DateTime(2014, 6, 4), new System.DateTime(2014, 6, 5) };
            string html = File.ReadAllText(HtmlGenerator.GenerateHtmlByCalendar(calendar, "Kalendarz", ""));
            // The expected row holds the ordinal, the date and the note; \r is stripped so the
            // check holds with either line ending.
            Assert.Contains("<td id='qtd'>1</td>\n<td id='qtd'>05-06-2014</td>\n<td id='qtd'>Szczepienie</td>", html.Replace("\r", ""));
            Assert.DoesNotContain("04-06-2014", html);
        }

        [Fact]
        public void FlightResultsOfTheSelectedBirdShowInThePanel() {
            Pigeon bird = AddBird("5", "10");
            Pigeon other = AddBird("6", "01");
            File.WriteAllText(db.Inst.curDir + @"data\db\flights.xml",
                "<flights><flight><id>f1</id><archived>false</archived><catA>true</catA><catB>false</catB>" +
                "<catC>true</catC><catM>false</catM><day>5</day><month>6</month><year>2014</year>" +
                "<kmCount>245.5</kmCount><location>Opole</location><pigeonsCount>120</pigeonsCount><type>0</type><pigeons>" +
                Result(bird.id, "12.5", "true") + Result(other.id, "0", "false") + "</pigeons><note /></flight></flights>");
            db.Inst.LoadFlights();
            // kmCount is parsed from "245.5", which is written with a dot.
            Assert.Equal(245.5, db.Inst.flights["f1"].kmCount);

            frmPigeons frm = OpenRegister();
            ListView lv = Get<ListView>(frm, "lvList");
            // Both birds show the same category text in column 4, including the bird with zero
            // points.
            Assert.Equal(new[] { "A=1, C=1", "A=1, C=1" }, Column(lv, 4));
            lv.Items.Cast<ListViewItem>().First(i => (string)i.Tag == bird.id).Selected = true;

            ComboBox cbFlight = Get<ComboBox>(frm, "cbFlight");
            Assert.Equal("05-06-2014 Opole", cbFlight.Text);
            Assert.Equal("A, C", Get<Label>(frm, "lblCats").Text);
            // pointsA 12.5 and pointsC 3 are shown with a comma separator, while the speed is
            // shown as stored, "1234,5".
            Assert.Equal("A=12,5, C=3", Get<Label>(frm, "lblPoints").Text);
            Assert.Equal("1234,5", Get<Label>(frm, "lblSpeed").Text);
            Assert.Equal("TAK", Get<Label>(frm, "lblWin").Text);
            Assert.Equal("NIE", Get<Label>(frm, "lblArrivedNextDay").Text);
            frm.Close();

            // Saved and read back with the same values.
            db.Inst.SaveFlights();
            // The flights are cleared and reloaded so that the checks read what SaveFlights wrote.
            db.Inst.flights.Clear();
            db.Inst.LoadFlights();
            PigeonFlightInfo pfi = db.Inst.flights["f1"].GetPFIByPigeonID(bird.id);
            Assert.Equal(12.5, pfi.pointsA);
            Assert.True(pfi.win);
            // An id with no result gives null.
            Assert.Null(db.Inst.flights["f1"].GetPFIByPigeonID("none"));
        }

        static string Result(string id, string pointsA, string win) {
            // Only the id, pointsA and win vary between results; the other fields are fixed, such
            // as pointsC 3, and speed and ceo are written with a comma.
            return "<pigeon><arrivedNextDay>false</arrivedNextDay><arrivedTime>12:30:15</arrivedTime><branch>0211</branch>" +
                "<ceo>1,5</ceo><country>PL</country><district>Opole</district><pigeonID>" + id + "</pigeonID>" +
                "<pointsA>" + pointsA + "</pointsA><pointsB>0</pointsB><pointsC>3</pointsC><pointsM>0</pointsM>" +
                "<region>Brzeg</region><section>1</section><speed>1234,5</speed><win>" + win + "</win></pigeon>";
        }
    }
}
