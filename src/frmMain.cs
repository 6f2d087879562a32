/*
 * Main window for picking the working year and opening the register and pairs windows as modal
 * dialogs. The constructor applies the language strings, restores the window's position and size,
 * and creates db.Inst before it hands the advert box to AdRotator. Picking a year writes it to
 * Props.selectedYear. Closing the window saves its position and size and exports its control
 * strings.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoDex
{
    /// <summary>
    /// Main window: the year the other windows work on, the register, the pairs and the adverts.
    /// </summary>
    public class frmMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private Label lblYear;
        private ComboBox cbYear;
        private Button btnPigeons;
        private Button btnPairs;
        private PictureBox pbAdvert;

        public frmMain()
        {
            InitializeComponent();
            Langs.Inst.ImportControlsStrings(this, toolTip1);
            Forms.Inst.LoadPosAndSize(this);

            // AdRotator's thread reads db.Inst, whose lazy creation is not thread-safe, so it is
            // made here first; the box must be handed over before the first advert loads.
            db d = db.Inst;
            AdRotator.Inst.pb = pbAdvert;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so the years are filled after the
            // language strings and the saved position have been applied.
            Filling.FillWithYears(cbYear);
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, SelectedItem is null and Convert.ToInt32 turns it into 0.
            Props.selectedYear = Convert.ToInt32(cbYear.SelectedItem);
        }

        private void btnPigeons_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the register window closes, so the year cannot be changed
            // while that window is open.
            new frmPigeons().ShowDialog();
        }

        private void btnPairs_Click(object sender, EventArgs e)
        {
            new frmPairs().ShowDialog();
        }

        private void pbAdvert_Click(object sender, EventArgs e)
        {
            // AdRotator keeps the shown advert's link in Tag.
            string link = pbAdvert.Tag as string;
            // A null or empty Tag, as before any advert has loaded, makes the click do nothing.
            if (!string.IsNullOrEmpty(link))
                Process.Start(link);
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on FormClosed, so the saved position and size are the ones the window had when
            // it closed.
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
            this.lblYear = new Label();
            this.cbYear = new ComboBox();
            this.btnPigeons = new Button();
            this.btnPairs = new Button();
            this.pbAdvert = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvert)).BeginInit();
            this.SuspendLayout();
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new Point(12, 15);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(30, 13);
            this.lblYear.TabIndex = 0;
            this.lblYear.Text = "Rok:";
            // 
            // cbYear
            // 
            this.cbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbYear.FormattingEnabled = true;
            this.cbYear.Location = new Point(60, 12);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new Size(100, 21);
            this.cbYear.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cbYear, "Rok, którego dotyczą spis i rozpłód");
            this.cbYear.SelectedIndexChanged += new EventHandler(this.cbYear_SelectedIndexChanged);
            // 
            // btnPigeons
            // 
            this.btnPigeons.Location = new Point(12, 45);
            this.btnPigeons.Name = "btnPigeons";
            this.btnPigeons.Size = new Size(228, 30);
            this.btnPigeons.TabIndex = 2;
            this.btnPigeons.Text = "Spis hodowli";
            this.btnPigeons.UseVisualStyleBackColor = true;
            this.btnPigeons.Click += new EventHandler(this.btnPigeons_Click);
            // 
            // btnPairs
            // 
            this.btnPairs.Location = new Point(252, 45);
            this.btnPairs.Name = "btnPairs";
            this.btnPairs.Size = new Size(228, 30);
            this.btnPairs.TabIndex = 3;
            this.btnPairs.Text = "Rozpłód";
            this.btnPairs.UseVisualStyleBackColor = true;
            this.btnPairs.Click += new EventHandler(this.btnPairs_Click);
            // 
            // pbAdvert
            // 
            this.pbAdvert.BorderStyle = BorderStyle.FixedSingle;
            this.pbAdvert.Cursor = Cursors.Hand;
            this.pbAdvert.Location = new Point(12, 87);
            this.pbAdvert.Name = "pbAdvert";
            this.pbAdvert.Size = new Size(468, 60);
            this.pbAdvert.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbAdvert.TabIndex = 4;
            this.pbAdvert.TabStop = false;
            this.pbAdvert.Click += new EventHandler(this.pbAdvert_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(492, 159);
            this.Controls.Add(this.pbAdvert);
            this.Controls.Add(this.btnPairs);
            this.Controls.Add(this.btnPigeons);
            this.Controls.Add(this.cbYear);
            this.Controls.Add(this.lblYear);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ZalvoDex";
            this.Load += new EventHandler(this.frmMain_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
