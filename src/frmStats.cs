/*
 * Statistics window for one bird. The constructor keeps the Pigeon, and Load writes its ring
 * number, sex and colour into labels. Load then lists each flight that
 * dbHelper.GetFlightsWithPigeon returns from db.Inst, with this bird's own points, speed and win
 * flag. The same loop counts the rows and the wins for the totals shown under the list. Closing
 * the window saves its position and size and exports its control strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoDex
{
    /// <summary>
    /// One bird's statistics: its ring number, sex and colour, every flight it flew with its result
    /// there, and how many flights it flew and won.
    /// </summary>
    public class frmStats : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private Label lblRingCaption;
        private Label lblRing;
        private Label lblSexCaption;
        private Label lblSex;
        private Label lblColorCaption;
        private Label lblColor;
        private ListView lvFlights;
        private ColumnHeader chDate;
        private ColumnHeader chPlace;
        private ColumnHeader chKm;
        private ColumnHeader chCats;
        private ColumnHeader chPoints;
        private ColumnHeader chSpeed;
        private ColumnHeader chWin;
        private Label lblFlightsCaption;
        private Label lblFlights;
        private Label lblWinsCaption;
        private Label lblWins;
        private Button btnOk;

        private Pigeon pigeon;

        public frmStats(Pigeon p)
        {
            InitializeComponent();
            Langs.Inst.ImportControlsStrings(this, toolTip1);
            Forms.Inst.LoadPosAndSize(this);

            this.pigeon = p;
        }

        /// <summary>
        /// Filled here, after ImportControlsStrings, because the labels and the list would
        /// otherwise get back the texts of the bird shown when the window was first closed.
        /// </summary>
        private void frmStats_Load(object sender, EventArgs e)
        {
            lblRing.Text = pigeon.ringNumber;
            lblSex.Text = pigeon.GetSexString();
            lblColor.Text = pigeon.color;

            // Both totals are counted in the same pass that adds the rows, so flights always
            // equals the number of rows added.
            int flights = 0;
            int wins = 0;
            // BeginUpdate holds back repainting until EndUpdate. Clear removes any earlier rows,
            // so the list shows only this bird's flights.
            lvFlights.BeginUpdate();
            lvFlights.Items.Clear();
            foreach (Flight f in dbHelper.GetFlightsWithPigeon(db.Inst, pigeon))
            {
                // The bird's own entry, not the flight's first one: a flight holds every bird
                // that flew it.
                PigeonFlightInfo pfi = f.GetPFIByPigeonID(pigeon.id);
                // The row's first cell is the short date built from day, month and year. The
                // subitems follow in column order: place, km, categories, points, speed, win.
                ListViewItem lvi = new ListViewItem(dbHelper.GetShortDate(f.day, f.month, f.year));
                lvi.Tag = f.id;
                lvi.SubItems.Add(f.location);
                // ToString uses the current culture, so a distance of 245.5 shows as 245,5 under a
                // culture with a decimal comma.
                lvi.SubItems.Add(f.kmCount.ToString());
                lvi.SubItems.Add(f.GetCatsString());
                lvi.SubItems.Add(pfi.GetPointsString());
                lvi.SubItems.Add(pfi.speed);
                lvi.SubItems.Add(dbHelper.GetYesNoString(pfi.win));
                lvFlights.Items.Add(lvi);

                flights++;
                // A bird that flew three flights and won one ends with flights 3 and wins 1.
                if (pfi.win)
                    wins++;
            }
            lvFlights.EndUpdate();

            // With no flights the list stays empty and both totals show 0.
            lblFlights.Text = flights.ToString();
            lblWins.Text = wins.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmStats_FormClosed(object sender, FormClosedEventArgs e)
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
            this.lblRingCaption = new Label();
            this.lblRing = new Label();
            this.lblSexCaption = new Label();
            this.lblSex = new Label();
            this.lblColorCaption = new Label();
            this.lblColor = new Label();
            this.lvFlights = new ListView();
            this.chDate = new ColumnHeader();
            this.chPlace = new ColumnHeader();
            this.chKm = new ColumnHeader();
            this.chCats = new ColumnHeader();
            this.chPoints = new ColumnHeader();
            this.chSpeed = new ColumnHeader();
            this.chWin = new ColumnHeader();
            this.lblFlightsCaption = new Label();
            this.lblFlights = new Label();
            this.lblWinsCaption = new Label();
            this.lblWins = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblRingCaption
            // 
            this.lblRingCaption.Location = new Point(12, 12);
            this.lblRingCaption.Name = "lblRingCaption";
            this.lblRingCaption.Size = new Size(110, 20);
            this.lblRingCaption.TabIndex = 0;
            this.lblRingCaption.Text = "Numer obrączki:";
            // 
            // lblRing
            // 
            this.lblRing.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblRing.Location = new Point(128, 12);
            this.lblRing.Name = "lblRing";
            this.lblRing.Size = new Size(250, 20);
            this.lblRing.TabIndex = 1;
            this.lblRing.Text = "---";
            // 
            // lblSexCaption
            // 
            this.lblSexCaption.Location = new Point(12, 34);
            this.lblSexCaption.Name = "lblSexCaption";
            this.lblSexCaption.Size = new Size(110, 20);
            this.lblSexCaption.TabIndex = 2;
            this.lblSexCaption.Text = "Płeć:";
            // 
            // lblSex
            // 
            this.lblSex.Location = new Point(128, 34);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new Size(250, 20);
            this.lblSex.TabIndex = 3;
            this.lblSex.Text = "---";
            // 
            // lblColorCaption
            // 
            this.lblColorCaption.Location = new Point(12, 56);
            this.lblColorCaption.Name = "lblColorCaption";
            this.lblColorCaption.Size = new Size(110, 20);
            this.lblColorCaption.TabIndex = 4;
            this.lblColorCaption.Text = "Barwa:";
            // 
            // lblColor
            // 
            this.lblColor.Location = new Point(128, 56);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new Size(250, 20);
            this.lblColor.TabIndex = 5;
            this.lblColor.Text = "---";
            // 
            // lvFlights
            // 
            this.lvFlights.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvFlights.Columns.AddRange(new ColumnHeader[] {
                this.chDate,
                this.chPlace,
                this.chKm,
                this.chCats,
                this.chPoints,
                this.chSpeed,
                this.chWin});
            this.lvFlights.FullRowSelect = true;
            this.lvFlights.GridLines = true;
            this.lvFlights.HideSelection = false;
            this.lvFlights.Location = new Point(12, 84);
            this.lvFlights.MultiSelect = false;
            this.lvFlights.Name = "lvFlights";
            this.lvFlights.Size = new Size(656, 220);
            this.lvFlights.TabIndex = 6;
            this.toolTip1.SetToolTip(this.lvFlights, "Loty, w których brał udział gołąb");
            this.lvFlights.UseCompatibleStateImageBehavior = false;
            this.lvFlights.View = View.Details;
            // 
            // chDate
            // 
            this.chDate.Text = "Data";
            this.chDate.Width = 85;
            // 
            // chPlace
            // 
            this.chPlace.Text = "Miejsce";
            this.chPlace.Width = 130;
            // 
            // chKm
            // 
            this.chKm.Text = "Km";
            this.chKm.TextAlign = HorizontalAlignment.Right;
            this.chKm.Width = 60;
            // 
            // chCats
            // 
            this.chCats.Text = "Kategorie";
            this.chCats.Width = 80;
            // 
            // chPoints
            // 
            this.chPoints.Text = "Punkty";
            this.chPoints.Width = 130;
            // 
            // chSpeed
            // 
            this.chSpeed.Text = "Prędkość";
            this.chSpeed.Width = 80;
            // 
            // chWin
            // 
            this.chWin.Text = "Wygrany";
            this.chWin.Width = 70;
            // 
            // lblFlightsCaption
            // 
            this.lblFlightsCaption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFlightsCaption.Location = new Point(12, 316);
            this.lblFlightsCaption.Name = "lblFlightsCaption";
            this.lblFlightsCaption.Size = new Size(110, 20);
            this.lblFlightsCaption.TabIndex = 7;
            this.lblFlightsCaption.Text = "Liczba lotów:";
            // 
            // lblFlights
            // 
            this.lblFlights.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFlights.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblFlights.Location = new Point(128, 316);
            this.lblFlights.Name = "lblFlights";
            this.lblFlights.Size = new Size(60, 20);
            this.lblFlights.TabIndex = 8;
            this.lblFlights.Text = "0";
            // 
            // lblWinsCaption
            // 
            this.lblWinsCaption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblWinsCaption.Location = new Point(200, 316);
            this.lblWinsCaption.Name = "lblWinsCaption";
            this.lblWinsCaption.Size = new Size(110, 20);
            this.lblWinsCaption.TabIndex = 9;
            this.lblWinsCaption.Text = "Wygranych lotów:";
            // 
            // lblWins
            // 
            this.lblWins.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblWins.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblWins.Location = new Point(316, 316);
            this.lblWins.Name = "lblWins";
            this.lblWins.Size = new Size(60, 20);
            this.lblWins.TabIndex = 10;
            this.lblWins.Text = "0";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(584, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(84, 27);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // frmStats
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(680, 350);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblWins);
            this.Controls.Add(this.lblWinsCaption);
            this.Controls.Add(this.lblFlights);
            this.Controls.Add(this.lblFlightsCaption);
            this.Controls.Add(this.lvFlights);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblColorCaption);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.lblSexCaption);
            this.Controls.Add(this.lblRing);
            this.Controls.Add(this.lblRingCaption);
            this.MinimumSize = new Size(500, 250);
            this.Name = "frmStats";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Statystyki gołębia";
            this.Load += new EventHandler(this.frmStats_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmStats_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
