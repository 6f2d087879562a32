/*
 * A dialog that copies a pair's fields into the controls on Load and lets the user pick the
 * parents, build a list of young and set the egg dates. On confirm it checks that both parents are
 * chosen and that no other pair of the same year has the same two birds. Only then does it copy
 * every control's value back into the pair. Cancel leaves the pair as it was. Window bounds are
 * kept through Forms, and control texts pass through Langs when the form opens and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoDex
{
    /// <summary>
    /// Adds or edits a breeding pair: number, male, female, young, note and the egg monitor.
    /// The pair is written only on confirm; the caller adds a new pair to db (frmPairs).
    /// </summary>
    public class frmEditPair : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private Label lblNumber;
        private TextBox tbNumber;
        private CheckBox cbVisibility;
        private Label lblMale;
        private ComboBox cbMale;
        private Label lblFemale;
        private ComboBox cbFemale;
        private Label lblYoung;
        private ListBox lbYoung;
        private Button btnRemoveYoung;
        private ComboBox cbYoung;
        private Button btnAddYoung;
        private CheckBox cbMonitorEggs;
        private Label lblLaying;
        private DateTimePicker dtpLaying;
        private Label lblHatching;
        private DateTimePicker dtpHatching;
        private Label lblNote;
        private TextBox tbNote;
        private Button btnConfirm;
        private Button btnCancel;

        /// <summary>
        /// Only btnConfirm writes into this object, and only after both checks pass, so cancelling
        /// or a rejected confirm leaves it unchanged.
        /// </summary>
        Pair pair;
        /// <summary>
        /// The pair's year; a new pair (year 0) takes the year chosen in the main window.
        /// </summary>
        int year;

        public frmEditPair(Pair _p, bool canChangeVisibility)
        {
            InitializeComponent();

            Langs.Inst.ImportControlsStrings(this, toolTip1);

            // Needs the Name set in InitializeComponent. A saved position replaces the
            // CenterParent start.
            Forms.Inst.LoadPosAndSize(this);

            pair = _p;

            cbVisibility.Enabled = canChangeVisibility;
        }

        private void frmEditPair_Load(object sender, EventArgs e)
        {
            // Fixed on Load. btnConfirm both compares and stores this value, so a new pair keeps
            // the year that was chosen when the form loaded.
            year = pair.year != 0 ? pair.year : Props.selectedYear;

            // A number of 0 shows as an empty box, and btnConfirm turns an empty box back into 0,
            // so 0 round-trips.
            tbNumber.Text = pair.pairNumber != 0 ? pair.pairNumber.ToString() : "";
            // When the caller forbids changing visibility, the disabled box is shown checked, so
            // confirming saves the pair as visible.
            cbVisibility.Checked = pair.visible || !cbVisibility.Enabled;

            FillParent(cbMale, Sex.Male, pair.male);
            FillParent(cbFemale, Sex.Female, pair.female);

            Filling.FillWithPigeons(cbYoung, false, false);
            lbYoung.Items.Clear();
            // Young whose ids are no longer in db are left out. Because btnConfirm rebuilds
            // pair.pigeons from this list, saving drops those ids from the pair.
            foreach (string id in pair.pigeons)
            {
                if (db.Inst.pigeons.ContainsKey(id))
                    lbYoung.Items.Add(db.Inst.pigeons[id]);
            }

            tbNote.Text = pair.note;

            cbMonitorEggs.Checked = pair.monitorEggs;
            // Without stored dates (year 0, which cannot make a DateTime), laying defaults to
            // today and hatching to today plus 18 days.
            dtpLaying.Value = pair.syear != 0 ? new DateTime(pair.syear, pair.smonth, pair.sday) : DateTime.Today;
            dtpHatching.Value = pair.eyear != 0 ? new DateTime(pair.eyear, pair.emonth, pair.eday) : DateTime.Today.AddDays(18);
            // Called directly because setting Checked to the value it already has raises no
            // CheckedChanged, which would leave the pickers' enabled state out of step with the
            // box.
            cbMonitorEggs_CheckedChanged(null, null);
        }

        /// <summary>
        /// Lists the active birds of the sex and selects the pair's current one; a parent that is
        /// no longer active (archived or hidden) is added so that an edit keeps it. No parent set
        /// leaves nothing selected.
        /// </summary>
        private static void FillParent(ComboBox cb, Sex sex, string id)
        {
            Filling.FillWithPigeons(cb, false, false, sex);
            // Clears any selection left by filling, so a parent id that is "" or missing from db
            // shows no bird.
            cb.SelectedIndex = -1;
            if (id != "" && db.Inst.pigeons.ContainsKey(id))
            {
                Pigeon p = db.Inst.pigeons[id];
                // IndexOf keeps an active parent, which is already listed, from appearing twice.
                if (cb.Items.IndexOf(p) == -1)
                    cb.Items.Add(p);
                cb.SelectedItem = p;
            }
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys that Filtering.IsDigit rejects are marked handled and never reach the box.
            if (!Filtering.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void btnAddYoung_Click(object sender, EventArgs e)
        {
            // The same bird is listed once.
            if (cbYoung.SelectedItem != null && lbYoung.Items.IndexOf(cbYoung.SelectedItem) == -1)
                lbYoung.Items.Add(cbYoung.SelectedItem);
        }

        private void btnRemoveYoung_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click does nothing.
            if (lbYoung.SelectedIndex != -1)
                lbYoung.Items.RemoveAt(lbYoung.SelectedIndex);
        }

        private void cbMonitorEggs_CheckedChanged(object sender, EventArgs e)
        {
            dtpLaying.Enabled = dtpHatching.Enabled = cbMonitorEggs.Checked;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Validation runs before any field is written. If either parent is missing, or a
            // duplicate pair is found below, a message is shown and the form stays open.
            Pigeon male = cbMale.SelectedItem as Pigeon;
            Pigeon female = cbFemale.SelectedItem as Pigeon;
            if (male == null || female == null)
            {
                MessageBox.Show(Langs.Inst.GetString("fillControlsError"),
                    Langs.Inst.GetString("fillControlsErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // GetPairByPigeonsID gives only the first pair of these birds, which may be this one or
            // one of another year, so every pair of them is checked.
            foreach (Pair other in dbHelper.GetPairsByPigeonsID(db.Inst, male.id, female.id))
            {
                // The pair's own id is skipped so that editing it keeps its birds. For example, a
                // pair of these birds from another year does not block this one, but a different
                // pair in the same year does.
                if (other.id != pair.id && other.year == year)
                {
                    MessageBox.Show(Langs.Inst.GetString("pairAlreadyAdded"),
                        Langs.Inst.GetString("pairAlreadyAddedTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // MaxLength 9 caps any all-digit text at 999999999, which is below int.MaxValue, so
            // typed digits always parse.
            int number;
            // Only digits can be typed; empty (or pasted text that is not a number) gives 0.
            if (!int.TryParse(tbNumber.Text.Trim(), out number))
                number = 0;

            pair.pairNumber = number;
            pair.year = year;
            pair.male = male.id;
            pair.female = female.id;
            // The young are replaced in list order, not merged with the old ids.
            pair.pigeons.Clear();
            foreach (Pigeon young in lbYoung.Items)
                pair.pigeons.Add(young.id);
            pair.note = tbNote.Text;
            pair.monitorEggs = cbMonitorEggs.Checked;
            // The dates are stored whether or not monitoring is on, so they reappear on the next
            // edit.
            pair.syear = dtpLaying.Value.Year;
            pair.smonth = dtpLaying.Value.Month;
            pair.sday = dtpLaying.Value.Day;
            pair.eyear = dtpHatching.Value.Year;
            pair.emonth = dtpHatching.Value.Month;
            pair.eday = dtpHatching.Value.Day;
            pair.visible = cbVisibility.Checked;

            // btnConfirm has no DialogResult of its own, which lets the checks above return
            // without closing the form. The caller sees OK only from here, while Cancel or Escape
            // closes with Cancel and writes nothing.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmEditPair_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both confirm and cancel, so the bounds are saved either way.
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
            this.lblNumber = new Label();
            this.tbNumber = new TextBox();
            this.cbVisibility = new CheckBox();
            this.lblMale = new Label();
            this.cbMale = new ComboBox();
            this.lblFemale = new Label();
            this.cbFemale = new ComboBox();
            this.lblYoung = new Label();
            this.lbYoung = new ListBox();
            this.btnRemoveYoung = new Button();
            this.cbYoung = new ComboBox();
            this.btnAddYoung = new Button();
            this.cbMonitorEggs = new CheckBox();
            this.lblLaying = new Label();
            this.dtpLaying = new DateTimePicker();
            this.lblHatching = new Label();
            this.dtpHatching = new DateTimePicker();
            this.lblNote = new Label();
            this.tbNote = new TextBox();
            this.btnConfirm = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new Point(12, 15);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(68, 13);
            this.lblNumber.TabIndex = 0;
            this.lblNumber.Text = "Numer pary:";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new Point(125, 12);
            this.tbNumber.MaxLength = 9;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new Size(90, 20);
            this.tbNumber.TabIndex = 1;
            this.tbNumber.KeyPress += new KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // cbVisibility
            // 
            this.cbVisibility.AutoSize = true;
            this.cbVisibility.Location = new Point(240, 14);
            this.cbVisibility.Name = "cbVisibility";
            this.cbVisibility.Size = new Size(73, 17);
            this.cbVisibility.TabIndex = 2;
            this.cbVisibility.Text = "Widoczna";
            this.cbVisibility.UseVisualStyleBackColor = true;
            // 
            // lblMale
            // 
            this.lblMale.AutoSize = true;
            this.lblMale.Location = new Point(12, 45);
            this.lblMale.Name = "lblMale";
            this.lblMale.Size = new Size(45, 13);
            this.lblMale.TabIndex = 3;
            this.lblMale.Text = "Samiec:";
            // 
            // cbMale
            // 
            this.cbMale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMale.Location = new Point(125, 42);
            this.cbMale.Name = "cbMale";
            this.cbMale.Size = new Size(210, 21);
            this.cbMale.TabIndex = 4;
            // 
            // lblFemale
            // 
            this.lblFemale.AutoSize = true;
            this.lblFemale.Location = new Point(12, 75);
            this.lblFemale.Name = "lblFemale";
            this.lblFemale.Size = new Size(45, 13);
            this.lblFemale.TabIndex = 5;
            this.lblFemale.Text = "Samica:";
            // 
            // cbFemale
            // 
            this.cbFemale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFemale.Location = new Point(125, 72);
            this.cbFemale.Name = "cbFemale";
            this.cbFemale.Size = new Size(210, 21);
            this.cbFemale.TabIndex = 6;
            // 
            // lblYoung
            // 
            this.lblYoung.AutoSize = true;
            this.lblYoung.Location = new Point(12, 105);
            this.lblYoung.Name = "lblYoung";
            this.lblYoung.Size = new Size(40, 13);
            this.lblYoung.TabIndex = 7;
            this.lblYoung.Text = "Młode:";
            // 
            // lbYoung
            // 
            this.lbYoung.Location = new Point(125, 102);
            this.lbYoung.Name = "lbYoung";
            this.lbYoung.Size = new Size(210, 82);
            this.lbYoung.TabIndex = 8;
            // 
            // btnRemoveYoung
            // 
            this.btnRemoveYoung.Location = new Point(341, 100);
            this.btnRemoveYoung.Name = "btnRemoveYoung";
            this.btnRemoveYoung.Size = new Size(90, 25);
            this.btnRemoveYoung.TabIndex = 9;
            this.btnRemoveYoung.Text = "Usuń";
            this.btnRemoveYoung.UseVisualStyleBackColor = true;
            this.btnRemoveYoung.Click += new EventHandler(this.btnRemoveYoung_Click);
            // 
            // cbYoung
            // 
            this.cbYoung.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbYoung.Location = new Point(125, 192);
            this.cbYoung.Name = "cbYoung";
            this.cbYoung.Size = new Size(210, 21);
            this.cbYoung.TabIndex = 10;
            // 
            // btnAddYoung
            // 
            this.btnAddYoung.Location = new Point(341, 190);
            this.btnAddYoung.Name = "btnAddYoung";
            this.btnAddYoung.Size = new Size(90, 25);
            this.btnAddYoung.TabIndex = 11;
            this.btnAddYoung.Text = "Dodaj";
            this.btnAddYoung.UseVisualStyleBackColor = true;
            this.btnAddYoung.Click += new EventHandler(this.btnAddYoung_Click);
            // 
            // cbMonitorEggs
            // 
            this.cbMonitorEggs.AutoSize = true;
            this.cbMonitorEggs.Location = new Point(12, 228);
            this.cbMonitorEggs.Name = "cbMonitorEggs";
            this.cbMonitorEggs.Size = new Size(132, 17);
            this.cbMonitorEggs.TabIndex = 12;
            this.cbMonitorEggs.Text = "Kontrola wylęgu jaj";
            this.cbMonitorEggs.UseVisualStyleBackColor = true;
            this.cbMonitorEggs.CheckedChanged += new EventHandler(this.cbMonitorEggs_CheckedChanged);
            // 
            // lblLaying
            // 
            this.lblLaying.AutoSize = true;
            this.lblLaying.Location = new Point(12, 258);
            this.lblLaying.Name = "lblLaying";
            this.lblLaying.Size = new Size(84, 13);
            this.lblLaying.TabIndex = 13;
            this.lblLaying.Text = "Data zniesienia:";
            // 
            // dtpLaying
            // 
            this.dtpLaying.Format = DateTimePickerFormat.Short;
            this.dtpLaying.Location = new Point(125, 255);
            this.dtpLaying.Name = "dtpLaying";
            this.dtpLaying.Size = new Size(120, 20);
            this.dtpLaying.TabIndex = 14;
            // 
            // lblHatching
            // 
            this.lblHatching.AutoSize = true;
            this.lblHatching.Location = new Point(12, 288);
            this.lblHatching.Name = "lblHatching";
            this.lblHatching.Size = new Size(70, 13);
            this.lblHatching.TabIndex = 15;
            this.lblHatching.Text = "Data wylęgu:";
            // 
            // dtpHatching
            // 
            this.dtpHatching.Format = DateTimePickerFormat.Short;
            this.dtpHatching.Location = new Point(125, 285);
            this.dtpHatching.Name = "dtpHatching";
            this.dtpHatching.Size = new Size(120, 20);
            this.dtpHatching.TabIndex = 16;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new Point(12, 318);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(48, 13);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "Notatka:";
            // 
            // tbNote
            // 
            this.tbNote.Location = new Point(125, 315);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ScrollBars = ScrollBars.Vertical;
            this.tbNote.Size = new Size(306, 70);
            this.tbNote.TabIndex = 18;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new Point(245, 400);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(90, 28);
            this.btnConfirm.TabIndex = 19;
            this.btnConfirm.Text = "Zatwierdź";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(341, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 28);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmEditPair
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(443, 440);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.cbVisibility);
            this.Controls.Add(this.lblMale);
            this.Controls.Add(this.cbMale);
            this.Controls.Add(this.lblFemale);
            this.Controls.Add(this.cbFemale);
            this.Controls.Add(this.lblYoung);
            this.Controls.Add(this.lbYoung);
            this.Controls.Add(this.btnRemoveYoung);
            this.Controls.Add(this.cbYoung);
            this.Controls.Add(this.btnAddYoung);
            this.Controls.Add(this.cbMonitorEggs);
            this.Controls.Add(this.lblLaying);
            this.Controls.Add(this.dtpLaying);
            this.Controls.Add(this.lblHatching);
            this.Controls.Add(this.dtpHatching);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditPair";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dodawanie / edycja pary";
            this.Load += new EventHandler(this.frmEditPair_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmEditPair_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
