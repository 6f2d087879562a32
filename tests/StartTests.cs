using System.Windows.Forms;
using Xunit;

namespace ZalvoDex.Tests {
    public class StartTests : LoftTest {
        [Fact]
        public void FourthBirdShowsTrialDialogAndIsNotAdded() {
            AddBird("1", "10");
            AddBird("2", "01");
            AddBird("3", "00");
            var titles = AnswerDialogs(() => AddBird("4", "10"));
            Assert.Equal(new[] { "Wersja demonstracyjna" }, titles);
            Assert.Equal(3, db.Inst.pigeons.Count);
        }

        [Fact]
        public void MessageBoxIsAnswered() {
            var titles = AnswerDialogs(() => MessageBox.Show("x", "tytuł", MessageBoxButtons.YesNo), DialogResult.Yes);
            Assert.Equal(new[] { "tytuł" }, titles);
        }
    }
}
