using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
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

            // The adverts of the stand-in's list.xml take turns every 5 s, set on the box's own thread.
            PictureBox pb = Get<PictureBox>(frm, "pbAdvert");
            List<int> threads = new List<int>();
            pb.Invalidated += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
            foreach (string link in new[] { "http://www.ads.example/first", "http://www.ads.example/second" }) {
                DateTime until = DateTime.Now.AddSeconds(15);
                while ((string)pb.Tag != link && DateTime.Now < until) {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal(link, pb.Tag);
                Assert.NotNull(pb.Image);
            }
            Assert.All(threads, t => Assert.Equal(Thread.CurrentThread.ManagedThreadId, t));
            frm.Close();
        }

        /// <summary>
        /// A list that is not XML, or an advert without its link, leaves the box empty; the
        /// rotator is made without its constructor's thread and reads a list in a temp folder.
        /// </summary>
        [Theory]
        [InlineData("reklama")]
        [InlineData("<adverts><advert><open>http://www.ads.example/first</open></advert></adverts>")]
        public void BrokenAdvertListShowsNoAdvert(string list) {
            string dir = Path.Combine(Path.GetTempPath(), "zalvodex-ads") + "/";
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "list.xml", list);
            AdRotator ads = (AdRotator)FormatterServices.GetUninitializedObject(typeof(AdRotator));
            ads.xmlURL = new Uri(dir + "list.xml").AbsoluteUri;
            ads.folderURL = new Uri(dir).AbsoluteUri;
            ads.pb = new PictureBox();
            ads.ShowImages();
            Assert.Null(ads.pb.Tag);
            Directory.Delete(dir, true);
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
