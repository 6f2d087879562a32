/*
 * Checks the pedigree window and its drawing helpers. The window's picture box is rendered into a
 * bitmap and probed for dark pixels at fixed places, and BuildTree's nodes are walked one
 * generation at a time. Drawer.DrawNote is shown to shrink a long note so it fits its box. Parents
 * are linked to a young through AddPair, on top of the empty loft set up by LoftTest.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalvoDex.Tests {
    public class LineageTests : LoftTest {
        /// <summary>Whether the rectangle holds any dark (text or line) pixel.</summary>
        static bool Inked(Bitmap b, int x, int y, int w, int h) {
            // A pixel counts as ink when R+G+B is under 384, that is, darker than mid-grey: black
            // (0) counts and white (765) does not. The rectangle must lie inside the bitmap, or
            // GetPixel throws.
            for (int i = x; i < x + w; i++)
                for (int j = y; j < y + h; j++) {
                    Color c = b.GetPixel(i, j);
                    if (c.R + c.G + c.B < 384) return true;
                }
            return false;
        }

        [Fact]
        public void WindowDrawsBirdAndParentsFromPairWithBigNotesAndEmptyGrandparents() {
            Pigeon child = AddBird("1", "00"), father = AddBird("2", "10"), mother = AddBird("3", "01");
            child.bigNote = "Bardzo dobry lotnik";
            mother.smallNote = "Notatka mała";
            AddPair(father.id, mother.id, child);
            using (frmLineage f = new frmLineage(child)) {
                f.Show();
                PictureBox pb = (PictureBox)f.Controls["pbTree"];
                // The box is sized like the bitmap so that the coordinates below fall where the
                // window lays out its columns.
                pb.Size = new Size(760, 500);
                using (Bitmap b = new Bitmap(760, 500)) {
                    pb.DrawToBitmap(b, new Rectangle(0, 0, 760, 500));
                    // Columns of 177 px, 16 apart; the bird full height, parents in halves.
                    Assert.True(Inked(b, 5, 5, 40, 24));       // bird: ring number, colour
                    Assert.True(Inked(b, 5, 33, 40, 10));      // bird: its big note
                    // The x values 197, 390 and 583 sit 4 px into the second, third and fourth
                    // columns, each column starting 193 px after the last. The y value 254 lies
                    // just inside the lower half of the 500 px height.
                    Assert.True(Inked(b, 197, 5, 40, 24));     // father, upper half
                    Assert.True(Inked(b, 197, 254, 40, 24));   // mother, lower half
                    Assert.False(Inked(b, 197, 283, 40, 10));  // mother: small note not shown
                    Assert.False(Inked(b, 390, 5, 40, 24));    // father's father: empty box
                    Assert.False(Inked(b, 583, 5, 40, 24));    // great-grandfather: empty box
                }
                f.Close();
            }
        }

        [Fact]
        public void UnknownBirdsAreEmptyNodesDownToGreatGrandparents() {
            Pigeon child = AddBird("1", "00"), father = AddBird("2", "10");
            // Passing an empty string for the female leaves the mother unknown.
            AddPair(father.id, "", child);

            List<List<Node>> generations = new List<List<Node>>();
            List<Node> level = new List<Node> { frmLineage.BuildTree(child, 0) };
            while (level.Count > 0) {
                generations.Add(level);
                // The next level holds the male and the female of every node, with nulls skipped;
                // the loop ends at the first level that has no nodes.
                level = level.SelectMany(n => new[] { n.male, n.female }).Where(n => n != null).ToList();
            }

            // Unknown birds still get a node in every slot down to the fourth generation, and
            // nodes of the fourth generation have no parents.
            Assert.Equal(new[] { 1, 2, 4, 8 }, generations.Select(g => g.Count));
            Assert.Equal(new[] { child.id, father.id, null }, generations[0].Concat(generations[1]).Select(n => n.id));
            Assert.All(generations.Skip(2).SelectMany(g => g), n => Assert.Null(n.id));
        }

        [Fact]
        public void LongNoteShrinksToDrawWithinItsBox() {
            string note = "Bardzo dobry lotnik, wygrał kilka konkursów w sezonie i ma piękne oko.";
            Rectangle box = new Rectangle(20, 20, 100, 40);
            using (Bitmap b = new Bitmap(200, 120))
            using (Graphics g = Graphics.FromImage(b))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12f)) {
                g.Clear(Color.White);
                // As a precondition, the wrapped note at 12 pt is taller than the 40 px box, so
                // DrawNote has to shrink it to fit.
                Assert.True(g.MeasureString(Drawer.DivideText(g, note, box.Width, font), font).Height > box.Height);

                Drawer.DrawNote(g, box.X, box.Y, box.Width, box.Height, TextJustifyX.Left, TextJustifyY.Top, note, font, Brushes.Black);

                Assert.True(Inked(b, box.X, box.Y, box.Width, box.Height));
                // One pixel of margin is allowed around the box; every pixel beyond that margin
                // must still be white.
                Rectangle outside = Rectangle.Inflate(box, 1, 1);
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                        if (!outside.Contains(x, y))
                            Assert.True(b.GetPixel(x, y).ToArgb() == Color.White.ToArgb(), "ink at " + x + "," + y);
            }
        }
    }
}
