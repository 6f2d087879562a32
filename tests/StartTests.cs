using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZalvoDex.Tests {
    public class StartTests : LoftTest {
        /// <summary>
        /// Needs the advert stand-in that tests/run.sh starts and http_proxy pointing at it.
        /// </summary>
        [Fact]
        public void MainWindowSelectsYearOpensWindowsAndShowsAdverts() {
            Props.selectedYear = 0;
            frmMain frm = new frmMain();
            frm.Show();
            ComboBox cbYear = Get<ComboBox>(frm, "cbYear");
            Assert.Equal(new object[] { 2014 }, cbYear.Items.Cast<object>());
            Assert.Equal(2014, Props.selectedYear);

            Assert.Equal(new[] { "Spis hodowli" }, AnswerDialogs(() => Get<Button>(frm, "btnPigeons").PerformClick()));
            Assert.Equal(new[] { "Rozpłód" }, AnswerDialogs(() => Get<Button>(frm, "btnPairs").PerformClick()));

            // The adverts of the stand-in's list.xml take turns every 5 s.
            PictureBox pb = Get<PictureBox>(frm, "pbAdvert");
            foreach (string link in new[] { "http://www.ads.example/first", "http://www.ads.example/second" }) {
                DateTime until = DateTime.Now.AddSeconds(15);
                while ((string)pb.Tag != link && DateTime.Now < until) {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal(link, pb.Tag);
                Assert.NotNull(pb.Image);
            }
            frm.Close();
        }

        [Fact]
        public void FourthBirdShowsTrialDialogAndIsNotAdded() {
            AddBird("1", "10");
            AddBird("2", "01");
            AddBird("3", "00");
            Assert.Equal(new[] { "Wersja demonstracyjna" }, AnswerDialogs(() => AddBird("4", "10")));
            Assert.Equal(3, db.Inst.pigeons.Count);
        }
    }
}
