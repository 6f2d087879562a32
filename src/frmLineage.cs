using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoDex
{
    /// <summary>
    /// The pedigree of a bird: the bird, its parents, grandparents and great-grandparents as
    /// columns from left to right, each parent's box half the height of its child's.
    /// </summary>
    public class frmLineage : Form
    {
        /// <summary>The bird, parents, grandparents and great-grandparents.</summary>
        private const int Generations = 4;
        private const int Gap = 16;

        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private PictureBox pbTree;
        private Button btnOk;

        private Node tree;

        public frmLineage(Pigeon pigeon)
        {
            InitializeComponent();
            Langs.Inst.ImportControlsStrings(this, toolTip1);
            Forms.Inst.LoadPosAndSize(this);

            tree = BuildTree(pigeon, 0);
        }

        /// <summary>
        /// A node for every place in the four generations; a place whose bird is unknown (no pair
        /// with it among the young, or the pair's male/female "" or not in db) gets a node with a
        /// null id, so it is drawn as an empty box.
        /// </summary>
        internal static Node BuildTree(Pigeon pigeon, int depth)
        {
            if (depth >= Generations)
                return null;

            Pair pair = dbHelper.GetPairWithChild(db.Inst, pigeon);
            return new Node(pigeon == null ? null : pigeon.id,
                BuildTree(FindPigeon(pair == null ? null : pair.male), depth + 1),
                BuildTree(FindPigeon(pair == null ? null : pair.female), depth + 1));
        }

        private static Pigeon FindPigeon(string id)
        {
            Pigeon p;
            if (id != null && db.Inst.pigeons.TryGetValue(id, out p))
                return p;
            return null;
        }

        private void frmLineage_FormClosed(object sender, FormClosedEventArgs e)
        {
            Forms.Inst.SavePosAndSize(this);
            Langs.Inst.ExportControlsStrings(this, toolTip1);
        }

        private void pbTree_Resize(object sender, EventArgs e)
        {
            pbTree.Invalidate();
        }

        private void pbTree_Paint(object sender, PaintEventArgs e)
        {
            int width = (pbTree.ClientSize.Width - 1 - (Generations - 1) * Gap) / Generations;
            if (tree == null || width < 10 || pbTree.ClientSize.Height < 10)
                return;

            e.Graphics.Clear(pbTree.BackColor);
            DrawNode(e.Graphics, tree, new Rectangle(0, 0, width, pbTree.ClientSize.Height - 1), 0);
        }

        /// <summary>
        /// Draws the node's box in its slot and its parents to the right: the male in the upper
        /// half of the slot, the female in the lower half, each joined to the child by a line.
        /// </summary>
        private void DrawNode(Graphics g, Node node, Rectangle slot, int depth)
        {
            Rectangle box = new Rectangle(slot.X, slot.Y + 2, slot.Width, slot.Height - 4);
            Node[] parents = { node.male, node.female };
            for (int i = 0; i < parents.Length; i++)
            {
                if (parents[i] == null)
                    continue;
                Rectangle parentSlot = new Rectangle(slot.Right + Gap, slot.Y + i * slot.Height / 2, slot.Width, slot.Height / 2);
                int y = box.Y + box.Height / 2;
                int py = parentSlot.Y + parentSlot.Height / 2;
                int mx = box.Right + Gap / 2;
                g.DrawLines(Pens.Black, new[] { new Point(box.Right, y), new Point(mx, y), new Point(mx, py), new Point(parentSlot.X, py) });
                DrawNode(g, parents[i], parentSlot, depth + 1);
            }

            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Black, box);

            Pigeon p = FindPigeon(node.id);
            if (p == null)
                return;

            Rectangle text = Rectangle.Inflate(box, -3, -2);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                int line = bold.Height;
                g.DrawString(p.ringNumber, bold, Brushes.Black, new RectangleF(text.X, text.Y, text.Width, line));
                g.DrawString(p.color, Font, Brushes.Black, new RectangleF(text.X, text.Y + line, text.Width, line));

                // The bird and its parents have room for the big note, the older ones the small.
                string note = depth < 2 ? p.bigNote : p.smallNote;
                int noteHeight = text.Height - 2 * line;
                if (!string.IsNullOrEmpty(note) && noteHeight > 5)
                    Drawer.DrawNote(g, text.X, text.Y + 2 * line, text.Width, noteHeight, TextJustifyX.Left, TextJustifyY.Top, note, Font, Brushes.DimGray);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.pbTree = new PictureBox();
            this.btnOk = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbTree)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTree
            // 
            this.pbTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbTree.Location = new Point(12, 12);
            this.pbTree.Name = "pbTree";
            this.pbTree.Size = new Size(760, 500);
            this.pbTree.TabIndex = 0;
            this.pbTree.TabStop = false;
            this.pbTree.Paint += new PaintEventHandler(this.pbTree_Paint);
            this.pbTree.Resize += new EventHandler(this.pbTree_Resize);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(688, 524);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(84, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frmLineage
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(784, 563);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pbTree);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(480, 360);
            this.Name = "frmLineage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rodowód";
            this.FormClosed += new FormClosedEventHandler(this.frmLineage_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbTree)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
