/*
 * Read-only note viewer. The constructor only stores the text, and Load puts it into a multiline
 * box with focus on the close button. Enter and Escape both close the window through AcceptButton
 * and CancelButton. Closing saves the window's position and size and exports its control strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoDex
{
    /// <summary>
    /// Shows a bird's note, read only. Lines of the note are separated by Environment.NewLine.
    /// </summary>
    public class frmNote : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private TextBox tbNote;
        private Button btnClose;

        private string note;

        public frmNote(string note)
        {
            InitializeComponent();
            Langs.Inst.ImportControlsStrings(this, toolTip1);
            Forms.Inst.LoadPosAndSize(this);

            this.note = note;
        }

        /// <summary>
        /// Filled here, after ImportControlsStrings, which would otherwise put back the note shown
        /// when the window was first closed.
        /// </summary>
        private void frmNote_Load(object sender, EventArgs e)
        {
            // A null note is shown as an empty box.
            tbNote.Text = note ?? "";
            // An empty selection at index 0 leaves the caret at the start, so the view opens at
            // the top of the note.
            tbNote.Select(0, 0);
            // Focus starts on the close button rather than in the note box, so a single key press
            // closes the window.
            this.ActiveControl = btnClose;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmNote_FormClosed(object sender, FormClosedEventArgs e)
        {
            Forms.Inst.SavePosAndSize(this);
            Langs.Inst.ExportControlsStrings(this, toolTip1);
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
            this.tbNote = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // tbNote
            // 
            this.tbNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbNote.BackColor = SystemColors.Window;
            this.tbNote.Location = new Point(12, 12);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ReadOnly = true;
            this.tbNote.ScrollBars = ScrollBars.Both;
            this.tbNote.Size = new Size(376, 210);
            this.tbNote.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(304, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(84, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Zamknij";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmNote
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(400, 268);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tbNote);
            this.MinimumSize = new Size(250, 180);
            this.Name = "frmNote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Notatka";
            this.Load += new EventHandler(this.frmNote_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmNote_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
