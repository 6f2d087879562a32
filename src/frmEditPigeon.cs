using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ZalvoDex
{
    public partial class frmEditPigeon : Form
    {
        /// <summary>
        /// Record being edited; btnConfirm_Click dereferences it without a null check, so callers must
        /// pass a non-null pigeon before Confirm can succeed.
        /// </summary>
        Pigeon pigeon;
        /// <summary>
        /// Visibility is locked on and always saved as visible through this constructor.
        /// </summary>
        public frmEditPigeon(Pigeon _p)
        {
            InitializeComponent();

            Langs.Inst.ImportControlsStrings(this, toolTip1);

            Forms.Inst.LoadPosAndSize(this);

            pigeon = _p;

            // Replaces the resource-loaded items; order 0 male, 1 female, 2 unknown must match the
            // index mapping in Load and in btnConfirm_Click.
            cbSex.Items.Clear();
            cbSex.Items.Add("10 - " + Langs.Inst.GetString("male"));
            cbSex.Items.Add("01 - " + Langs.Inst.GetString("female"));
            cbSex.Items.Add("00 - " + Langs.Inst.GetString("unknown"));

            cbVisibility.Enabled = false;
            cbVisibility.Checked = true;

        }

        /// <summary>
        /// Visibility starts unchecked here, so the record is saved hidden unless the user ticks it
        /// while it is enabled.
        /// </summary>
        public frmEditPigeon(Pigeon _p , bool canChangeVisibility)
        {
            InitializeComponent();

            Langs.Inst.ImportControlsStrings(this, toolTip1);

            Forms.Inst.LoadPosAndSize(this);

            pigeon = _p;

            cbSex.Items.Clear();
            cbSex.Items.Add("10 - " + Langs.Inst.GetString("male"));
            cbSex.Items.Add("01 - " + Langs.Inst.GetString("female"));
            cbSex.Items.Add("00 - " + Langs.Inst.GetString("unknown"));

            cbVisibility.Enabled = canChangeVisibility;
            cbVisibility.Checked = false;

        }

        private void frmEditPigeon_Load(object sender, EventArgs e)
        {
            this.Text = Langs.Inst.GetString("editingAddingPigeon");

            // With no record only the title is set, so no remembered defaults are filled in.
            if (pigeon == null)
                return;

            tbNationality.Text = pigeon.nationality;
            tbNumber.Text = pigeon.number;

            Filling.FillWithStrings(cbPhoto, pigeon.photos);

            tbBranch.Text = pigeon.branch;
            tbColor.Text = pigeon.color ;
            tbYear.Text = pigeon.year.ToString();
            tbNote.Text = pigeon.note;

            cbAdultList.Checked =  pigeon.listType == ListType.Adult ;
            cbChildList.Checked = pigeon.listType == ListType.Child;

            Sex sex = pigeon.GetSex();
            // Anything not male or female maps to index 2, the unknown entry.
            if (sex == Sex.Female)
                cbSex.SelectedIndex = 1;
            else if (sex == Sex.Male)
                cbSex.SelectedIndex = 0;
            else if (cbSex.Items.Count >=3)
                cbSex.SelectedIndex = 2;

            // A stored year of 0 counts as empty, so the remembered year replaces it.
            if (tbYear.Text == "0") tbYear.Text = "";
            // Empty fields take the values saved by the last confirmed edit.
            if (tbNationality.Text == "") tbNationality.Text = PSettings.Inst.LoadString("nationality");
            if (tbBranch.Text == "") tbBranch.Text = PSettings.Inst.LoadString("branch");
            if (tbYear.Text == "")
            {
                tbYear.Text = PSettings.Inst.LoadString("year");
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // Skips a file already listed, so the same photo is never stored twice for one
                // record.
                if (cbPhoto.Items.IndexOf (openFile.FileName)==-1 )
                {
                    cbPhoto.Items.Add(openFile.FileName);
                    cbPhoto.SelectedIndex = cbPhoto.Items.Count - 1;
                }
            }
        }

        private void tbPhoto_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removing an item clears the preview explicitly; selecting index 0 afterwards reloads
            // it.
            if (cbPhoto.SelectedIndex != -1 && cbPhoto.SelectedIndex < cbPhoto.Items.Count)
            {
                cbPhoto.Items.RemoveAt(cbPhoto.SelectedIndex);
                pbPhoto.Image = null;
                if (cbPhoto.Items.Count>0)
                    cbPhoto.SelectedIndex = 0;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Branch, colour and note are optional; the other four must be non-blank after
            // trimming.
            if (tbNationality.Text.Trim() == "" || tbNumber.Text.Trim() == "" || tbYear.Text.Trim() == "" || cbSex.Text.Trim()=="")
            {
                MessageBox.Show(Langs.Inst.GetString("fillControlsError"), 
                    Langs.Inst.GetString("fillControlsErrorTitle") , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // tbYear accepts only keys that pass Filtering.IsDigit, but pasted text is not
            // filtered, so the year must also parse for Convert.ToInt32 below.
            if (tbYear.Text.Length != 4 || !int.TryParse(tbYear.Text, out _))
            {
                MessageBox.Show(Langs.Inst.GetString("yearShouldBe4"),
                    Langs.Inst.GetString("yearShouldBe4Title"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            String name =  dbHelper.GetRingNumber(tbNationality.Text.Trim(), tbBranch.Text.Trim(), Convert.ToInt32(tbYear.Text.Trim()), tbNumber.Text.Trim());
            // The current id is passed so a lookup hit on this same record is not treated as a
            // duplicate.
            Pigeon ptemp = dbHelper.GetPigeonByRingName(db.Inst, name, pigeon.id);
            Pigeon archivedToDelete = null;
            if (ptemp != null && ptemp.id != pigeon.id)
            {
                // An archived duplicate can be deleted to free its ring number; a live duplicate
                // always blocks saving.
                if (ptemp.archived == true)
                {
                    if (MessageBox.Show(Langs.Inst.GetString("pigeonInArchives")+'\n' + Langs.Inst.GetString("pigeonInArchives2") ,
                        Langs.Inst.GetString("pigeonAlreadyAddedTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // Deleted once the photos are stored, so a failed copy keeps it.
                        archivedToDelete = ptemp;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(Langs.Inst.GetString("pigeonAlreadyAdded"),
                    Langs.Inst.GetString("pigeonAlreadyAddedTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            try
            {
                // Photos are rebuilt before the other fields are assigned, so they are named after
                // name, the ring number being saved; pigeon.ringNumber is still the old one here.
                // The record takes the new list only once every photo is stored.
                List<string> photos = new List<string>();
                for (int i = 0; i < cbPhoto.Items.Count; i++)
                {
                    // Stored name is the ring number plus the list position, e.g. ring "X" with
                    // three photos gives.
                    photos.Add(db.Inst.AddPhoto((string)cbPhoto.Items[i], name + "-" + i.ToString()));
                }
                pigeon.photos = photos;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Langs.Inst.GetString("addingPhotoException") + "(" + ex.Message + ")",
                    Langs.Inst.GetString("addingPhotoExceptionTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On a photo failure the record keeps its photos and no other field is updated.
                return;
            }

            if (archivedToDelete != null)
            {
                // Its photo files now under the same names belong to the record being saved.
                archivedToDelete.photos.RemoveAll(pigeon.photos.Contains);
                db.Inst.DeletePigeon(archivedToDelete);
            }

            pigeon.nationality = tbNationality.Text.Trim();
            pigeon.number = tbNumber.Text.Trim();
            // Branch is stored untrimmed, unlike the other ring parts.
            pigeon.branch = tbBranch.Text;
            pigeon.year = Convert.ToInt32(tbYear.Text);
            pigeon.color = tbColor.Text.Trim();
            pigeon.visible = cbVisibility.Checked;
            pigeon.note = tbNote.Text;

            // Sex codes are two-character strings: 10 male, 01 female, 00 otherwise.
            if (cbSex.SelectedIndex == 0)
                pigeon.sex = "10";
            else if (cbSex.SelectedIndex == 1)
                pigeon.sex = "01";
            else
                pigeon.sex = "00";

            if (cbAdultList.Checked)
            {
                pigeon.listType = ListType.Adult;
            }
            else if (cbChildList.Checked)
            {
                pigeon.listType = ListType.Child;
            }
            else
            {
                pigeon.listType = ListType.None;
            }


            // Remembered defaults are written only after a successful confirm.
            PSettings.Inst.SaveObject("nationality", pigeon.nationality);
            PSettings.Inst.SaveObject("branch", pigeon.branch);
            PSettings.Inst.SaveObject("year", pigeon.year);
            DialogResult = DialogResult.OK;
            this.Close();

        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void tbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Filtering.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void tbRingSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Filtering.IsDigitOrComma(e.KeyChar))
                e.Handled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (pbPhoto.Image != null)
            {
                new frmPhoto(pbPhoto.Image).Show();
            }
        }

        private void cbPhoto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The entry is tried as a full path first, then relative to db.Inst.curDir, where
            // stored photo names are looked up.
            if (File.Exists(cbPhoto.Text))
            {
                pbPhoto.Image = frmPhoto.LoadImage(cbPhoto.Text);
            }
            else if (File.Exists(db.Inst.curDir + cbPhoto.Text))
            {
                pbPhoto.Image = frmPhoto.LoadImage(db.Inst.curDir + cbPhoto.Text); 
            }
            else
            {
                pbPhoto.Image = null;
            }
        }

        private void frmEditPigeon_FormClosed(object sender, FormClosedEventArgs e)
        {
            Forms.Inst.SavePosAndSize(this);

            Langs.Inst.ExportControlsStrings(this, toolTip1);
        }

        /// <summary>
        /// The two list boxes act as a pair where at most one is checked; both clear means
        /// ListType.None.
        /// </summary>
        private void cbChildList_CheckedChanged(object sender, EventArgs e)
        {
            if (cbChildList.Checked)
                cbAdultList.Checked = false;
        }

        private void cbAdultList_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAdultList.Checked)
                cbChildList.Checked = false;
        }

    }
}
