/*
 * Photo viewer with two modes, chosen by the constructor used. Given a list of stored paths, it
 * fills a checked list and shows the selected photo zoomed beside it. Given an Image, it hides the
 * list and shows only that image. Each selection in the list loads a fresh copy of the file at
 * db.Inst.curDir plus the stored path through LoadImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalvoDex
{
    /// <summary>
    /// Shows a bird's photos: their short names in a list and the selected one enlarged. Opened
    /// with a single image it shows that image alone, without the list.
    /// </summary>
    public class frmPhoto : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private CheckedListBox clbPhotos;
        private PictureBox pbPhoto;
        private Panel pnlBottom;
        private Button btnClose;

        /// <summary>
        /// Stored paths, relative to db.Inst.curDir; null when opened with a single image.
        /// </summary>
        private List<string> photos;
        /// <summary>
        /// Set only by the single-image constructor and shown as it is, without reloading.
        /// </summary>
        private Image image;

        public frmPhoto(List<string> photos)
        {
            InitializeComponent();
            Langs.Inst.ImportControlsStrings(this, toolTip1);
            Forms.Inst.LoadPosAndSize(this);

            this.photos = photos;
        }

        /// <summary>
        /// The cast picks the List constructor over this one; passing null is what makes
        /// frmPhoto_Load take the single-image branch.
        /// </summary>
        public frmPhoto(Image image) : this((List<string>)null)
        {
            this.image = image;
        }

        /// <summary>
        /// Reads an image through a FileStream, which takes Windows paths under Mono too, and
        /// copies it so the file is not kept open.
        /// </summary>
        public static Image LoadImage(string fileName) {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(fs)) {
                // The Bitmap copy holds its own pixels, so the stream and the decoded image can
                // both be disposed when the using blocks end.
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// Filled here, after ImportControlsStrings. Filling selects the first photo, which shows
        /// it through clbPhotos_SelectedIndexChanged.
        /// </summary>
        private void frmPhoto_Load(object sender, EventArgs e)
        {
            if (photos == null)
            {
                // Hiding the left-docked list lets the Fill-docked picture take the freed width.
                clbPhotos.Items.Clear();
                clbPhotos.Visible = false;
                pbPhoto.Image = image;
                return;
            }
            Filling.FillWithPaths(clbPhotos, photos);
        }

        private void clbPhotos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A photo whose file is gone leaves the box empty.
            ImageObj io = clbPhotos.SelectedItem as ImageObj;
            // The full path is a plain concatenation, so curDir must end with a separator, e.g. a
            // curDir ending in a separator plus data\db\photos\x.png. Checking File.Exists first
            // turns a missing file into an empty box rather than an exception.
            if (io != null && File.Exists(db.Inst.curDir + io.fileName))
                pbPhoto.Image = LoadImage(db.Inst.curDir + io.fileName);
            else
                pbPhoto.Image = null;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPhoto_FormClosed(object sender, FormClosedEventArgs e)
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
            this.clbPhotos = new CheckedListBox();
            this.pbPhoto = new PictureBox();
            this.pnlBottom = new Panel();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // clbPhotos
            // 
            this.clbPhotos.Dock = DockStyle.Left;
            this.clbPhotos.IntegralHeight = false;
            this.clbPhotos.Location = new Point(0, 0);
            this.clbPhotos.Name = "clbPhotos";
            this.clbPhotos.Size = new Size(170, 360);
            this.clbPhotos.TabIndex = 0;
            this.toolTip1.SetToolTip(this.clbPhotos, "Zdjęcia gołębia; wybrane jest pokazane obok");
            this.clbPhotos.SelectedIndexChanged += new EventHandler(this.clbPhotos_SelectedIndexChanged);
            // 
            // pbPhoto
            // 
            this.pbPhoto.BackColor = Color.White;
            this.pbPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.pbPhoto.Dock = DockStyle.Fill;
            this.pbPhoto.Location = new Point(170, 0);
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.Size = new Size(430, 360);
            this.pbPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbPhoto.TabIndex = 1;
            this.pbPhoto.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 360);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(600, 42);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(504, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(84, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Zamknij";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmPhoto
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(600, 402);
            this.Controls.Add(this.pbPhoto);
            this.Controls.Add(this.clbPhotos);
            this.Controls.Add(this.pnlBottom);
            this.MinimumSize = new Size(360, 260);
            this.Name = "frmPhoto";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zdjęcie gołębia";
            this.Load += new EventHandler(this.frmPhoto_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmPhoto_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
