/*
 * Lists the breeding stock from db.Inst.pigeons in an owner-drawn ListView, filtered by sex, list
 * type and ring-number fragment, and lets the user add, edit, archive, sort and print birds.
 * Changes to the checkboxes, the search box or the data rebuild the rows through LoadList or
 * FilterList; both number the rows and put a bird identifier in each row's Tag. Selecting a row
 * sets selectedPigeonID and fills the flight combo, and picking a flight fills the result labels
 * from that bird's record for that flight. The buttons and the context menu look up the selected
 * bird by Tag or by selectedPigeonID to open stats, note, photo and lineage windows. The window
 * position and control strings are loaded in the constructor and saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalvoDex
{
    
    public class frmPigeons : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private ToolStripMenuItem statystykiToolStripMenuItem;
        private ToolStripMenuItem notatkaToolStripMenuItem;
        private ToolStripMenuItem pgPhoto;
        private ToolStripMenuItem rodowódToolStripMenuItem;
        private ContextMenuStrip cms;
        private ColumnHeader chLp;
        private ColumnHeader chRingNumber;
        private ColumnHeader chSex;
        private ColumnHeader chColor;
        private ColumnHeader chCollectionsCount;
        private ListView lvList;
        private GroupBox gbSearcher;
        private Label label1;
        private TextBox tbTextToSearch;
        private Button button1;
        private GroupBox gbManaging;
        private Button btnStats;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnAdd;
        private Button btnGenerateList;
        private Button btnOk;
        private Button btnSortByRingNumber;
        private Label lblSelected;
        private Panel panel1;
        private GroupBox gbFlights;
        private Label lblSpeed;
        private Label lblArrivedTime;
        private Label lblArrivedNextDay;
        private Label lblCeo;
        private Label lblCountry;
        private Label lblDistrict;
        private Label lblRegion;
        private Label lblBranch;
        private Label lblSection;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label lblPoints;
        private Label label4;
        private Label label3;
        private Label lblInCollectionC;
        private Label lblPositionC;
        private Label lblPointsC;
        private Label label2;
        private ComboBox cbFlight;
        private Label lblWin;
        private Label label5;
        private Label lblCats;
        private Label label12;
        private FlowLayoutPanel flowLayoutPanel;
        private CheckBox cbShowNone;
        private CheckBox cbShowAdult;
        private CheckBox cbShowChild;
        private CheckBox cbShowUnknown;
        private CheckBox cbShowFemales;
        private CheckBox cbShowMales;

        /// <summary>
        /// Id of the bird in the selected row, set by lvList_SelectedIndexChanged and reset to ""
        /// when nothing is selected; the double-click, lineage and flight handlers read it instead
        /// of the row Tag.
        /// </summary>
        private String selectedPigeonID;
        /// <summary>
        /// Direction flag shared by all columns: it starts false, so the first header click sorts
        /// descending, the next ascending, whichever column is clicked.
        /// </summary>
        private Boolean inverted = false;

        public frmPigeons()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the control texts and tooltips must already
            // exist to be overwritten.
            Langs.Inst.ImportControlsStrings(this, toolTip1);
            Forms.Inst.LoadPosAndSize(this);
        }
        /// <summary>
        /// Wczytuje gołębie do podanej listview
        /// </summary>
        private void LoadList(ref ListView list,
            bool males, bool females, bool unknown,
            bool adult, bool child, bool none)
        {
            list.Items.Clear();
            list.BeginUpdate();

            // Lp. counts only rows actually shown, so with three matching birds the first column
            // reads 1, 2, 3 whatever their place in the collection.
            int num = 0;

            ListViewItem lvi;
            foreach (KeyValuePair<string, Pigeon> kvpPigeons in db.Inst.pigeons)
            {
                // Archived birds are skipped, which is how a bird removed with btnDelete stays out
                // of every later reload.
                if (!kvpPigeons.Value.archived && kvpPigeons.Value.visible )
                {
                    // A bird is shown only if both its sex box and its list-type box are ticked, and
                    // its ring number holds the search text, as FilterList shows it. When all
                    // three boxes of either group are unticked, the list is empty.
                    if (kvpPigeons.Value.ringNumber.IndexOf(tbTextToSearch.Text) != -1 && (
                    (kvpPigeons.Value.GetSex() == Sex.Male && males) || 
                    (kvpPigeons.Value.GetSex() == Sex.Female && females) || 
                    (kvpPigeons.Value.GetSex() == Sex.Unknown && unknown)
                    ) 
                    &&
                    (
                    (kvpPigeons.Value.listType == ListType.Adult && adult) ||
                    (kvpPigeons.Value.listType == ListType.Child && child) ||
                    (kvpPigeons.Value.listType == ListType.None && none)
                    ))
                    {
                    num++;

                    lvi = new ListViewItem();

                    lvi.Text = num.ToString();
                    // The Tag is the key the edit, delete, menu and drawing handlers use to index
                    // db.Inst.pigeons.
                    lvi.Tag = kvpPigeons.Value.id;
                    lvi.SubItems.Add(kvpPigeons.Value.ringNumber); 
                    lvi.SubItems.Add(kvpPigeons.Value.sex);
                    lvi.SubItems.Add(kvpPigeons.Value.color);
                    // Last column: the flight count for this bird in Props.selectedYear.
                    lvi.SubItems.Add(dbHelper.GetFlightsCountWithPigeon(db.Inst,kvpPigeons.Value,Props.selectedYear));
                    
                    list.Items.Add(lvi);
                    }
                }
            }
            list.EndUpdate();
        }

        /// <summary>
        /// Filtruje liste gołębi wyświetlana w podanej listview
        /// </summary>
        private void FilterList(ref ListView list, string ringNumber,
            bool males, bool females, bool unknown,
            bool adult, bool child, bool none)
        {
            list.BeginUpdate();
            list.Items.Clear();

            int num = 0;

            ListViewItem lvi;
            foreach (KeyValuePair<string, Pigeon> kvpPigeons in db.Inst.pigeons)
            {
                if (!kvpPigeons.Value.archived && kvpPigeons.Value.visible)
                {
                    if ((
                    (kvpPigeons.Value.GetSex() == Sex.Male && males) ||
                    (kvpPigeons.Value.GetSex() == Sex.Female && females) ||
                    (kvpPigeons.Value.GetSex() == Sex.Unknown && unknown)
                    )
                    &&
                    (
                    (kvpPigeons.Value.listType == ListType.Adult && adult) ||
                    (kvpPigeons.Value.listType == ListType.Child && child) ||
                    (kvpPigeons.Value.listType == ListType.None && none)
                    ))
                    {
                        if (kvpPigeons.Value.ringNumber.IndexOf(ringNumber) != -1)
                        {
                            num++;

                            lvi = new ListViewItem();
                            lvi.Text = num.ToString();
                            // Here the Tag is the dictionary key rather than the bird's id field.
                            lvi.Tag = kvpPigeons.Key;
                            lvi.SubItems.Add(kvpPigeons.Value.ringNumber);
                            lvi.SubItems.Add(kvpPigeons.Value.sex);
                            lvi.SubItems.Add(kvpPigeons.Value.color);
                            lvi.SubItems.Add(dbHelper.GetFlightsCountWithPigeon(db.Inst,kvpPigeons.Value,Props.selectedYear));

                            list.Items.Add(lvi);
                        }
                    }
                }
            }
            list.EndUpdate();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The edit form fills a fresh bird; it is added to the database only on OK, so Cancel
            // discards it.
            Pigeon pigeon = new Pigeon();
            frmEditPigeon editForm = new frmEditPigeon(pigeon);
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                db.Inst.AddPigeon(pigeon);
                LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
            }
        }

        private void frmPigeons_Load(object sender, EventArgs e)
        {
            // All six filter boxes start ticked in the designer, so the first load shows every
            // non-archived visible bird.
            LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
        }

        private void tbTextToSearch_TextChanged(object sender, EventArgs e)
        {
            FilterList(ref lvList, tbTextToSearch.Text, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count <= 0)
                return;

            // The stored bird itself is handed to the edit form; the reload after OK shows its new
            // values.
            frmEditPigeon editForm = new frmEditPigeon(db.Inst.pigeons[(String)lvList.SelectedItems[0].Tag]);
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                // Saving here depends on the autoSaveAndSort setting, unlike the double-click
                // path, which always saves.
                if (db.Inst.autoSaveAndSort)
                    db.Inst.SavePigeons();

                LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count <= 0)
                return;

            if (MessageBox.Show(Langs.Inst.GetString("deleting"), Langs.Inst.GetString("deletingTitle"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            // The bird is archived, not removed from the dictionary; only its row is taken out of
            // the list.
            db.Inst.ArchivePigeon(db.Inst.pigeons[(String)lvList.SelectedItems[0].Tag], true);
            lvList.Items.Remove(lvList.SelectedItems[0]);
            // The list is passed on after the row is removed, so the call sees the shortened list.
            Sorting.CheckOrdinal(ref lvList);
        }

        private void btnSortByRingNumber_Click(object sender, EventArgs e)
        {
            // Flips the shared SortType.DefaultSort: any state other than Descending sorts
            // descending next. The database collection itself is reordered, and the reload shows
            // it because LoadList walks that collection in order.
            if (Sorting.DefaultSort == SortType.Descending)
            {
                Sorting.SortPigeons(db.Inst.pigeons, SortType.Ascending);
                Sorting.DefaultSort = SortType.Ascending;
            }
            else 
            { 
                Sorting.SortPigeons(db.Inst.pigeons, SortType.Descending);
                Sorting.DefaultSort = SortType.Descending;
            }
            
            LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
        }

        private void lvList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (inverted)
                Sorting.SortListViewByAlphabet(ref lvList, e.Column, SortType.Ascending);
            else
                Sorting.SortListViewByAlphabet(ref lvList, e.Column, SortType.Descending);

            inverted = !inverted;
        }

        private void btnGenerateList_Click(object sender, EventArgs e)
        {
            // Uses the first entry of Props.lic; the generated list's title is the localized
            // heading plus the selected year and year suffix, and the string returned is opened
            // with Process.Start.
            string lic = Props.lic[0];
            System.Diagnostics.Process.Start(HtmlGenerator.GenerateHtmlByListView(lvList, Langs.Inst.GetString("breedingListBig") + " "+Props.selectedYear.ToString()+Langs.Inst.GetString("yearShort"), lic));
        }

        private void lvList_DoubleClick(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count > 0)
            {
                // Relies on selectedPigeonID, which SelectedIndexChanged has already set for the
                // clicked row.
                frmEditPigeon editForm = new frmEditPigeon(db.Inst.pigeons[this.selectedPigeonID]);
                if (editForm.ShowDialog() == DialogResult.OK)
                {
                    db.Inst.SavePigeons();
                    LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
                }
            }
        }

        private void cbExhibitions_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void lvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit, stats, delete and the flight panel are usable only while a row is selected.
            this.btnEdit.Enabled = this.btnStats.Enabled = lvList.SelectedItems.Count > 0;
            this.btnDelete.Enabled = lvList.SelectedItems.Count > 0;
            this.gbFlights.Enabled = lvList.SelectedItems.Count > 0;

            selectedPigeonID = "";

            // Clears every result label so values from the previous bird do not stay on screen
            // until a flight is picked in cbFlight.
            lblPoints.Text = lblCats.Text = "---";
            lblCeo.Text = lblArrivedNextDay.Text = lblBranch.Text = lblCountry.Text = lblDistrict.Text = "---";
            lblRegion.Text = lblSection.Text = lblSpeed.Text = lblArrivedTime.Text = lblWin.Text = "---";
            
            if (lvList.SelectedItems.Count <= 0)
            {
                this.lblSelected.Text = "";    
                return;
            }
            selectedPigeonID = (String)this.lvList.SelectedItems[0].Tag;

            // Loads the combo with only the flights that include this bird; its
            // SelectedIndexChanged handler fills the labels.
            Filling.FillWithFlights(cbFlight, dbHelper.GetFlightsWithPigeon(db.Inst,db.Inst.pigeons[selectedPigeonID]));

            this.lblSelected.Text = db.Inst.pigeons[selectedPigeonID].ringNumber;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Saving and sorting are switched off while 200 random birds are added, then turned
            // back on and saved once at the end.
            db.Inst.autoSaveAndSort = false;
            Random rand = new Random((Int32)DateTime.Now.Ticks);
            		
            for (int i = 0; i < 200; i ++)
            {
                Pigeon p = new Pigeon();
                p.nationality = "PL";
                p.number = "" + rand.Next(50);
                p.branch = "" + rand.Next(50);
                // Sex codes follow the checkbox tooltips: "00" unknown, "01" female, "10" male.
                int sex = rand.Next(3);
                if (sex == 0) 
                {
                    p.sex = "00";
                }
                else if (sex == 1)
                {
                    p.sex = "01";
                }
                else
                {
                    p.sex = "10";
                }
                // Gives a year from 1995 to 1999, since Next(5) returns 0 to 4.
                p.year = rand.Next(5) + 1995;
                p.color = p.id;
                // Next(3) yields 0 to 2, cast straight to ListType.
                p.listType = (ListType)rand.Next(3);
                db.Inst.AddPigeon(p);
            }
            db.Inst.autoSaveAndSort = true;
            db.Inst.SavePigeons();
            LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
        }

        private void lvList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            
        }

        private void cbShowMales_CheckedChanged(object sender, EventArgs e)
        {
            // All six filter checkboxes are wired to this handler, so any tick or untick rebuilds
            // the list with the new combination.
            LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
        }

        private void cms_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling the opening keeps the menu from appearing over an empty selection, since
            // every item indexes the selected row.
            if (lvList.SelectedItems.Count <= 0)
            {
                e.Cancel = true;
                return;
            }
            // The photo item is enabled only when the bird has at least one photo.
            pgPhoto.Enabled = db.Inst.pigeons[(String)this.lvList.SelectedItems[0].Tag].photos.Count > 0;
        }

        private void statystykiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmStats(db.Inst.pigeons[(String)this.lvList.SelectedItems[0].Tag]).Show();
            
        }

        private void pgPhoto_Click(object sender, EventArgs e)
        {
            new frmPhoto(db.Inst.pigeons[(String)this.lvList.SelectedItems[0].Tag].photos).Show();
        }

        private void btnStats_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count <= 0)
                return;

            new frmStats(db.Inst.pigeons[(String)this.lvList.SelectedItems[0].Tag]).Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            
            
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
        }

        private void rodowódToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Skipped when no row is selected, because SelectedIndexChanged then sets
            // selectedPigeonID to "".
            if (selectedPigeonID != "")
                new frmLineage(db.Inst.pigeons[selectedPigeonID]).ShowDialog();

        }

        private void gbExhibitions_Enter(object sender, EventArgs e)
        {

        }

        private void lblSelected_Click(object sender, EventArgs e)
        {

        }

        private void frmPigeons_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mirrors the constructor: position, size and control strings are stored when the
            // window closes.
            Forms.Inst.SavePosAndSize(this); 
            Langs.Inst.ExportControlsStrings(this, toolTip1);
        }

        private void notatkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count <= 0)
                return;
            new frmNote(db.Inst.pigeons[(String)this.lvList.SelectedItems[0].Tag].note).Show();
        }

        private void lvList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            Brush fontBrush;

            // Row colours match the filter checkboxes: green for the adult list, blue for the
            // young list, black for the rest.
            if (db.Inst.pigeons[e.Item.Tag.ToString()].listType == ListType.Adult)
                fontBrush = Brushes.Green;
            else if (db.Inst.pigeons[e.Item.Tag.ToString()].listType == ListType.Child)
                fontBrush = Brushes.Blue;
            else
                fontBrush = Brushes.Black;

           
            // With OwnerDraw on, the selected row gets a light gray fill here before the text is
            // drawn.
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
            }

            e.Graphics.DrawString(e.Item.Text, this.lvList.Font, fontBrush, e.Bounds.X, e.Bounds.Y);
        }

        private void lvList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers keep the system look; only rows and cells are custom drawn.
            e.DrawDefault = true;
        }

        private void lvList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Brush fontBrush;
            // Each cell takes the same colour as its row so the whole line reads as one list type.
            if (db.Inst.pigeons[e.Item.Tag.ToString()].listType == ListType.Adult)
                fontBrush = Brushes.Green;
            else if (db.Inst.pigeons[e.Item.Tag.ToString()].listType == ListType.Child)
                fontBrush = Brushes.Blue;
            else
                fontBrush = Brushes.Black;
            
            e.Graphics.DrawString(e.SubItem.Text, this.lvList.Font, fontBrush, e.Bounds.X, e.Bounds.Y);
        }

        private void cbShowMales_CheckedChanged_1(object sender, EventArgs e)
        {
            LoadList(ref lvList, cbShowMales.Checked, cbShowFemales.Checked, cbShowUnknown.Checked,
                    cbShowAdult.Checked, cbShowChild.Checked, cbShowNone.Checked);
        }

        private void cbFlight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo fires with no selection when it is cleared or refilled, so nothing is read
            // then.
            if (cbFlight.SelectedItem == null)
                return;

            Flight flight = (Flight)cbFlight.SelectedItem;
            if (flight == null)
                return;

            // Looks up this bird's entry in the chosen flight by the id kept from the list
            // selection.
            PigeonFlightInfo pfi = flight.GetPFIByPigeonID(selectedPigeonID);

            this.lblArrivedNextDay.Text = dbHelper.GetYesNoString(pfi.arrivedNextDay);
            this.lblArrivedTime.Text = pfi.arrivedTime;
            this.lblBranch.Text = pfi.branch;
            this.lblCeo.Text = pfi.ceo;
            this.lblCountry.Text = pfi.country;
            this.lblDistrict.Text = pfi.district;
            this.lblPoints.Text = pfi.GetPointsString();
            this.lblRegion.Text = pfi.region;
            this.lblSection.Text = pfi.section;
            this.lblSpeed.Text = pfi.speed;
            this.lblWin.Text = dbHelper.GetYesNoString(pfi.win);

            // The category label comes from the flight, not from the bird's entry.
            this.lblCats.Text = flight.GetCatsString();

        }

        private void button2_Click_2(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the tooltip and context menu created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: lvList is owner-drawn with single full-row selection and the
        /// context menu, every filter checkbox starts ticked and shares one change handler, the
        /// search box forces upper case, the OK button closes with DialogResult.OK and is the
        /// accept button, and button1 is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnEdit = new Button();
            this.btnStats = new Button();
            this.btnSortByRingNumber = new Button();
            this.statystykiToolStripMenuItem = new ToolStripMenuItem();
            this.notatkaToolStripMenuItem = new ToolStripMenuItem();
            this.pgPhoto = new ToolStripMenuItem();
            this.rodowódToolStripMenuItem = new ToolStripMenuItem();
            this.cms = new ContextMenuStrip(this.components);
            this.chLp = new ColumnHeader();
            this.chRingNumber = new ColumnHeader();
            this.chSex = new ColumnHeader();
            this.chColor = new ColumnHeader();
            this.chCollectionsCount = new ColumnHeader();
            this.lvList = new ListView();
            this.gbSearcher = new GroupBox();
            this.label1 = new Label();
            this.tbTextToSearch = new TextBox();
            this.button1 = new Button();
            this.gbManaging = new GroupBox();
            this.btnGenerateList = new Button();
            this.btnOk = new Button();
            this.lblSelected = new Label();
            this.panel1 = new Panel();
            this.gbFlights = new GroupBox();
            this.lblCats = new Label();
            this.label12 = new Label();
            this.lblWin = new Label();
            this.label5 = new Label();
            this.lblSpeed = new Label();
            this.lblArrivedTime = new Label();
            this.lblArrivedNextDay = new Label();
            this.lblCeo = new Label();
            this.lblCountry = new Label();
            this.lblDistrict = new Label();
            this.lblRegion = new Label();
            this.lblBranch = new Label();
            this.lblSection = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.lblPoints = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.lblInCollectionC = new Label();
            this.lblPositionC = new Label();
            this.lblPointsC = new Label();
            this.label2 = new Label();
            this.cbFlight = new ComboBox();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.cbShowNone = new CheckBox();
            this.cbShowAdult = new CheckBox();
            this.cbShowChild = new CheckBox();
            this.cbShowUnknown = new CheckBox();
            this.cbShowFemales = new CheckBox();
            this.cbShowMales = new CheckBox();
            this.cms.SuspendLayout();
            this.gbSearcher.SuspendLayout();
            this.gbManaging.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbFlights.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(15, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(127, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Dodaj gołębia";
            this.toolTip1.SetToolTip(this.btnAdd, "Dodaje nowego gołębia do spisu");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new Point(148, 20);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(127, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Usuń gołębia";
            this.toolTip1.SetToolTip(this.btnDelete, "Usuwa wybranego gołębia ze spisu");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(15, 48);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(127, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edytuj gołębia";
            this.toolTip1.SetToolTip(this.btnEdit, "Edytuje wybranego gołębia");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnStats
            // 
            this.btnStats.Enabled = false;
            this.btnStats.Location = new Point(148, 48);
            this.btnStats.Name = "btnStats";
            this.btnStats.Size = new Size(127, 23);
            this.btnStats.TabIndex = 18;
            this.btnStats.Text = "Statystyki gołębia";
            this.toolTip1.SetToolTip(this.btnStats, "Pokazuje statystytki gołębia");
            this.btnStats.UseVisualStyleBackColor = true;
            this.btnStats.Click += new EventHandler(this.btnStats_Click);
            // 
            // btnSortByRingNumber
            // 
            this.btnSortByRingNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnSortByRingNumber.FlatStyle = FlatStyle.Flat;
            this.btnSortByRingNumber.Location = new Point(12, 29);
            this.btnSortByRingNumber.Name = "btnSortByRingNumber";
            this.btnSortByRingNumber.Size = new Size(701, 23);
            this.btnSortByRingNumber.TabIndex = 11;
            this.btnSortByRingNumber.Text = "Sortuj według numeru obrączki";
            this.toolTip1.SetToolTip(this.btnSortByRingNumber, "Sortuje spis hodowli wg. numeru obrączki. Możliwe jest sortowanie rosnące i malejące. Sortowanie będzie działać na wszystkie listy rozwijane.");
            this.btnSortByRingNumber.UseVisualStyleBackColor = true;
            this.btnSortByRingNumber.Click += new EventHandler(this.btnSortByRingNumber_Click);
            // 
            // statystykiToolStripMenuItem
            // 
            this.statystykiToolStripMenuItem.Name = "statystykiToolStripMenuItem";
            this.statystykiToolStripMenuItem.Size = new Size(133, 22);
            this.statystykiToolStripMenuItem.Text = "Statystyki";
            this.statystykiToolStripMenuItem.Click += new EventHandler(this.statystykiToolStripMenuItem_Click);
            // 
            // notatkaToolStripMenuItem
            // 
            this.notatkaToolStripMenuItem.Name = "notatkaToolStripMenuItem";
            this.notatkaToolStripMenuItem.Size = new Size(133, 22);
            this.notatkaToolStripMenuItem.Text = "Notatka";
            this.notatkaToolStripMenuItem.Click += new EventHandler(this.notatkaToolStripMenuItem_Click);
            // 
            // pgPhoto
            // 
            this.pgPhoto.Name = "pgPhoto";
            this.pgPhoto.Size = new Size(133, 22);
            this.pgPhoto.Text = "Zdjęcie";
            this.pgPhoto.Click += new EventHandler(this.pgPhoto_Click);
            // 
            // rodowódToolStripMenuItem
            // 
            this.rodowódToolStripMenuItem.Name = "rodowódToolStripMenuItem";
            this.rodowódToolStripMenuItem.Size = new Size(133, 22);
            this.rodowódToolStripMenuItem.Text = "Rodowód";
            this.rodowódToolStripMenuItem.Click += new EventHandler(this.rodowódToolStripMenuItem_Click);
            // 
            // cms
            // 
            this.cms.Items.AddRange(new ToolStripItem[] {
            this.statystykiToolStripMenuItem,
            this.notatkaToolStripMenuItem,
            this.pgPhoto,
            this.rodowódToolStripMenuItem});
            this.cms.Name = "cms";
            this.cms.Size = new Size(134, 92);
            this.cms.Opening += new CancelEventHandler(this.cms_Opening);
            // 
            // chLp
            // 
            this.chLp.Text = "Lp.";
            this.chLp.Width = 70;
            // 
            // chRingNumber
            // 
            this.chRingNumber.Text = "Numer obrączki";
            this.chRingNumber.Width = 170;
            // 
            // chSex
            // 
            this.chSex.Text = "Płeć";
            // 
            // chColor
            // 
            this.chColor.Text = "Barwa";
            this.chColor.Width = 100;
            // 
            // chCollectionsCount
            // 
            this.chCollectionsCount.Text = "Ilość konkursów w tym roku";
            this.chCollectionsCount.TextAlign = HorizontalAlignment.Center;
            this.chCollectionsCount.Width = 220;
            // 
            // lvList
            // 
            this.lvList.BackColor = SystemColors.Window;
            this.lvList.Columns.AddRange(new ColumnHeader[] {
            this.chLp,
            this.chRingNumber,
            this.chSex,
            this.chColor,
            this.chCollectionsCount});
            this.lvList.ContextMenuStrip = this.cms;
            this.lvList.Dock = DockStyle.Fill;
            this.lvList.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.ImeMode = ImeMode.Off;
            this.lvList.Location = new Point(0, 0);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.OwnerDraw = true;
            this.lvList.Size = new Size(725, 144);
            this.lvList.TabIndex = 7;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = View.Details;
            this.lvList.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.lvList_DrawColumnHeader);
            this.lvList.DrawItem += new DrawListViewItemEventHandler(this.lvList_DrawItem);
            this.lvList.SelectedIndexChanged += new EventHandler(this.lvList_SelectedIndexChanged);
            this.lvList.DoubleClick += new EventHandler(this.lvList_DoubleClick);
            this.lvList.ColumnClick += new ColumnClickEventHandler(this.lvList_ColumnClick);
            this.lvList.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvList_RetrieveVirtualItem);
            this.lvList.DrawSubItem += new DrawListViewSubItemEventHandler(this.lvList_DrawSubItem);
            // 
            // gbSearcher
            // 
            this.gbSearcher.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbSearcher.Controls.Add(this.label1);
            this.gbSearcher.Controls.Add(this.tbTextToSearch);
            this.gbSearcher.Controls.Add(this.button1);
            this.gbSearcher.Location = new Point(306, 76);
            this.gbSearcher.Name = "gbSearcher";
            this.gbSearcher.Size = new Size(407, 80);
            this.gbSearcher.TabIndex = 7;
            this.gbSearcher.TabStop = false;
            this.gbSearcher.Text = "Wyszukiwarka";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(144, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nazwa obrączki lub fragment";
            // 
            // tbTextToSearch
            // 
            this.tbTextToSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbTextToSearch.CharacterCasing = CharacterCasing.Upper;
            this.tbTextToSearch.Location = new Point(17, 41);
            this.tbTextToSearch.Name = "tbTextToSearch";
            this.tbTextToSearch.Size = new Size(371, 20);
            this.tbTextToSearch.TabIndex = 0;
            this.tbTextToSearch.TextChanged += new EventHandler(this.tbTextToSearch_TextChanged);
            // 
            // button1
            // 
            this.button1.Location = new Point(174, 15);
            this.button1.Name = "button1";
            this.button1.Size = new Size(155, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "generuj 100";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // gbManaging
            // 
            this.gbManaging.Controls.Add(this.btnStats);
            this.gbManaging.Controls.Add(this.btnEdit);
            this.gbManaging.Controls.Add(this.btnDelete);
            this.gbManaging.Controls.Add(this.btnAdd);
            this.gbManaging.Location = new Point(12, 76);
            this.gbManaging.Name = "gbManaging";
            this.gbManaging.Size = new Size(288, 80);
            this.gbManaging.TabIndex = 8;
            this.gbManaging.TabStop = false;
            this.gbManaging.Text = "Zarządzanie spisem";
            // 
            // btnGenerateList
            // 
            this.btnGenerateList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnGenerateList.Location = new Point(12, 329);
            this.btnGenerateList.Name = "btnGenerateList";
            this.btnGenerateList.Size = new Size(591, 27);
            this.btnGenerateList.TabIndex = 9;
            this.btnGenerateList.Text = "Generuj plik ze spisem do wydruku";
            this.btnGenerateList.UseVisualStyleBackColor = true;
            this.btnGenerateList.Click += new EventHandler(this.btnGenerateList_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(608, 329);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(105, 27);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSelected.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblSelected.Location = new Point(12, 55);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new Size(701, 18);
            this.lblSelected.TabIndex = 12;
            this.lblSelected.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSelected.Click += new EventHandler(this.lblSelected_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel);
            this.panel1.Controls.Add(this.gbFlights);
            this.panel1.Controls.Add(this.lblSelected);
            this.panel1.Controls.Add(this.btnSortByRingNumber);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnGenerateList);
            this.panel1.Controls.Add(this.gbManaging);
            this.panel1.Controls.Add(this.gbSearcher);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(725, 364);
            this.panel1.TabIndex = 6;
            // 
            // gbFlights
            // 
            this.gbFlights.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbFlights.BackColor = Color.Beige;
            this.gbFlights.Controls.Add(this.lblCats);
            this.gbFlights.Controls.Add(this.label12);
            this.gbFlights.Controls.Add(this.lblWin);
            this.gbFlights.Controls.Add(this.label5);
            this.gbFlights.Controls.Add(this.lblSpeed);
            this.gbFlights.Controls.Add(this.lblArrivedTime);
            this.gbFlights.Controls.Add(this.lblArrivedNextDay);
            this.gbFlights.Controls.Add(this.lblCeo);
            this.gbFlights.Controls.Add(this.lblCountry);
            this.gbFlights.Controls.Add(this.lblDistrict);
            this.gbFlights.Controls.Add(this.lblRegion);
            this.gbFlights.Controls.Add(this.lblBranch);
            this.gbFlights.Controls.Add(this.lblSection);
            this.gbFlights.Controls.Add(this.label11);
            this.gbFlights.Controls.Add(this.label10);
            this.gbFlights.Controls.Add(this.label9);
            this.gbFlights.Controls.Add(this.label8);
            this.gbFlights.Controls.Add(this.label7);
            this.gbFlights.Controls.Add(this.label6);
            this.gbFlights.Controls.Add(this.lblPoints);
            this.gbFlights.Controls.Add(this.label4);
            this.gbFlights.Controls.Add(this.label3);
            this.gbFlights.Controls.Add(this.lblInCollectionC);
            this.gbFlights.Controls.Add(this.lblPositionC);
            this.gbFlights.Controls.Add(this.lblPointsC);
            this.gbFlights.Controls.Add(this.label2);
            this.gbFlights.Controls.Add(this.cbFlight);
            this.gbFlights.Enabled = false;
            this.gbFlights.Location = new Point(12, 162);
            this.gbFlights.Name = "gbFlights";
            this.gbFlights.Size = new Size(701, 161);
            this.gbFlights.TabIndex = 17;
            this.gbFlights.TabStop = false;
            this.gbFlights.Text = "Wyniki lotowe gołębia w wybranym roku";
            // 
            // lblCats
            // 
            this.lblCats.AutoSize = true;
            this.lblCats.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblCats.Location = new Point(73, 70);
            this.lblCats.Name = "lblCats";
            this.lblCats.Size = new Size(19, 13);
            this.lblCats.TabIndex = 26;
            this.lblCats.Text = "---";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 70);
            this.label12.Name = "label12";
            this.label12.Size = new Size(55, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "Kategoria:";
            // 
            // lblWin
            // 
            this.lblWin.AutoSize = true;
            this.lblWin.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblWin.Location = new Point(485, 70);
            this.lblWin.Name = "lblWin";
            this.lblWin.Size = new Size(19, 13);
            this.lblWin.TabIndex = 24;
            this.lblWin.Text = "---";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(391, 70);
            this.label5.Name = "label5";
            this.label5.Size = new Size(85, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Zdobył konkurs:";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblSpeed.Location = new Point(485, 43);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new Size(19, 13);
            this.lblSpeed.TabIndex = 22;
            this.lblSpeed.Text = "---";
            // 
            // lblArrivedTime
            // 
            this.lblArrivedTime.AutoSize = true;
            this.lblArrivedTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblArrivedTime.Location = new Point(303, 16);
            this.lblArrivedTime.Name = "lblArrivedTime";
            this.lblArrivedTime.Size = new Size(19, 13);
            this.lblArrivedTime.TabIndex = 21;
            this.lblArrivedTime.Text = "---";
            // 
            // lblArrivedNextDay
            // 
            this.lblArrivedNextDay.AutoSize = true;
            this.lblArrivedNextDay.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblArrivedNextDay.Location = new Point(303, 70);
            this.lblArrivedNextDay.Name = "lblArrivedNextDay";
            this.lblArrivedNextDay.Size = new Size(19, 13);
            this.lblArrivedNextDay.TabIndex = 20;
            this.lblArrivedNextDay.Text = "---";
            // 
            // lblCeo
            // 
            this.lblCeo.AutoSize = true;
            this.lblCeo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblCeo.Location = new Point(303, 43);
            this.lblCeo.Name = "lblCeo";
            this.lblCeo.Size = new Size(19, 13);
            this.lblCeo.TabIndex = 19;
            this.lblCeo.Text = "---";
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblCountry.Location = new Point(406, 129);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(19, 13);
            this.lblCountry.TabIndex = 18;
            this.lblCountry.Text = "---";
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblDistrict.Location = new Point(308, 129);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new Size(19, 13);
            this.lblDistrict.TabIndex = 17;
            this.lblDistrict.Text = "---";
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblRegion.Location = new Point(215, 129);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new Size(19, 13);
            this.lblRegion.TabIndex = 16;
            this.lblRegion.Text = "---";
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblBranch.Location = new Point(123, 129);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(19, 13);
            this.lblBranch.TabIndex = 15;
            this.lblBranch.Text = "---";
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblSection.Location = new Point(29, 129);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new Size(19, 13);
            this.lblSection.TabIndex = 14;
            this.lblSection.Text = "---";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(406, 116);
            this.label11.Name = "label11";
            this.label11.Size = new Size(28, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Kraj:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(308, 116);
            this.label10.Name = "label10";
            this.label10.Size = new Size(39, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Okręg:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(215, 116);
            this.label9.Name = "label9";
            this.label9.Size = new Size(38, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Rejon:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(123, 116);
            this.label8.Name = "label8";
            this.label8.Size = new Size(47, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Oddział:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(29, 116);
            this.label7.Name = "label7";
            this.label7.Size = new Size(43, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Sekcja:";
            // 
            // label6
            // 
            this.label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new Point(6, 88);
            this.label6.Name = "label6";
            this.label6.Size = new Size(216, 23);
            this.label6.TabIndex = 8;
            this.label6.Text = "Pozycja na liście konkursowej";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPoints
            // 
            this.lblPoints.AutoSize = true;
            this.lblPoints.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblPoints.Location = new Point(485, 16);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new Size(19, 13);
            this.lblPoints.TabIndex = 7;
            this.lblPoints.Text = "---";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(391, 43);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Szybkość:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(190, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(88, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Godzina przylotu:";
            // 
            // lblInCollectionC
            // 
            this.lblInCollectionC.AutoSize = true;
            this.lblInCollectionC.Location = new Point(190, 70);
            this.lblInCollectionC.Name = "lblInCollectionC";
            this.lblInCollectionC.Size = new Size(108, 13);
            this.lblInCollectionC.TabIndex = 4;
            this.lblInCollectionC.Text = "Przylot drugiego dnia:";
            // 
            // lblPositionC
            // 
            this.lblPositionC.AutoSize = true;
            this.lblPositionC.Location = new Point(190, 43);
            this.lblPositionC.Name = "lblPositionC";
            this.lblPositionC.Size = new Size(60, 13);
            this.lblPositionC.TabIndex = 3;
            this.lblPositionC.Text = "Coefficient:";
            // 
            // lblPointsC
            // 
            this.lblPointsC.AutoSize = true;
            this.lblPointsC.Location = new Point(391, 16);
            this.lblPointsC.Name = "lblPointsC";
            this.lblPointsC.Size = new Size(43, 13);
            this.lblPointsC.TabIndex = 2;
            this.lblPointsC.Text = "Punkty:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(22, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Lot";
            // 
            // cbFlight
            // 
            this.cbFlight.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFlight.FormattingEnabled = true;
            this.cbFlight.Location = new Point(15, 43);
            this.cbFlight.Name = "cbFlight";
            this.cbFlight.Size = new Size(145, 21);
            this.cbFlight.TabIndex = 0;
            this.cbFlight.SelectedIndexChanged += new EventHandler(this.cbFlight_SelectedIndexChanged);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.cbShowNone);
            this.flowLayoutPanel.Controls.Add(this.cbShowAdult);
            this.flowLayoutPanel.Controls.Add(this.cbShowChild);
            this.flowLayoutPanel.Controls.Add(this.cbShowUnknown);
            this.flowLayoutPanel.Controls.Add(this.cbShowFemales);
            this.flowLayoutPanel.Controls.Add(this.cbShowMales);
            this.flowLayoutPanel.Dock = DockStyle.Top;
            this.flowLayoutPanel.Location = new Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(725, 24);
            this.flowLayoutPanel.TabIndex = 18;
            // 
            // cbShowNone
            // 
            this.cbShowNone.AutoSize = true;
            this.cbShowNone.Checked = true;
            this.cbShowNone.CheckState = CheckState.Checked;
            this.cbShowNone.Location = new Point(10, 3);
            this.cbShowNone.Margin = new Padding(10, 3, 3, 3);
            this.cbShowNone.Name = "cbShowNone";
            this.cbShowNone.Size = new Size(74, 17);
            this.cbShowNone.TabIndex = 31;
            this.cbShowNone.Text = "Pozostałe";
            this.cbShowNone.UseVisualStyleBackColor = true;
            this.cbShowNone.CheckedChanged += new EventHandler(this.cbShowMales_CheckedChanged);
            // 
            // cbShowAdult
            // 
            this.cbShowAdult.AutoSize = true;
            this.cbShowAdult.Checked = true;
            this.cbShowAdult.CheckState = CheckState.Checked;
            this.cbShowAdult.ForeColor = Color.Green;
            this.cbShowAdult.Location = new Point(90, 3);
            this.cbShowAdult.Name = "cbShowAdult";
            this.cbShowAdult.Size = new Size(132, 17);
            this.cbShowAdult.TabIndex = 30;
            this.cbShowAdult.Text = "Lista lotowa dorosłych";
            this.cbShowAdult.UseVisualStyleBackColor = true;
            this.cbShowAdult.CheckedChanged += new EventHandler(this.cbShowMales_CheckedChanged);
            // 
            // cbShowChild
            // 
            this.cbShowChild.AutoSize = true;
            this.cbShowChild.Checked = true;
            this.cbShowChild.CheckState = CheckState.Checked;
            this.cbShowChild.ForeColor = Color.Blue;
            this.cbShowChild.Location = new Point(228, 3);
            this.cbShowChild.Name = "cbShowChild";
            this.cbShowChild.Size = new Size(126, 17);
            this.cbShowChild.TabIndex = 29;
            this.cbShowChild.Text = "Lista lotowa młodych";
            this.cbShowChild.UseVisualStyleBackColor = true;
            this.cbShowChild.CheckedChanged += new EventHandler(this.cbShowMales_CheckedChanged);
            // 
            // cbShowUnknown
            // 
            this.cbShowUnknown.AutoSize = true;
            this.cbShowUnknown.Checked = true;
            this.cbShowUnknown.CheckState = CheckState.Checked;
            this.cbShowUnknown.Location = new Point(360, 3);
            this.cbShowUnknown.Name = "cbShowUnknown";
            this.cbShowUnknown.Size = new Size(94, 17);
            this.cbShowUnknown.TabIndex = 28;
            this.cbShowUnknown.Text = "Nieznanej płci";
            this.toolTip1.SetToolTip(this.cbShowUnknown, "Czy ma pokazywać gołębie nieznanej płci (00)");
            this.cbShowUnknown.UseVisualStyleBackColor = true;
            this.cbShowUnknown.CheckedChanged += new EventHandler(this.cbShowMales_CheckedChanged);
            // 
            // cbShowFemales
            // 
            this.cbShowFemales.AutoSize = true;
            this.cbShowFemales.Checked = true;
            this.cbShowFemales.CheckState = CheckState.Checked;
            this.cbShowFemales.Location = new Point(460, 3);
            this.cbShowFemales.Name = "cbShowFemales";
            this.cbShowFemales.Size = new Size(61, 17);
            this.cbShowFemales.TabIndex = 27;
            this.cbShowFemales.Text = "Samice";
            this.toolTip1.SetToolTip(this.cbShowFemales, "Czy ma pokazywać samice (01)");
            this.cbShowFemales.UseVisualStyleBackColor = true;
            this.cbShowFemales.CheckedChanged += new EventHandler(this.cbShowMales_CheckedChanged);
            // 
            // cbShowMales
            // 
            this.cbShowMales.AutoSize = true;
            this.cbShowMales.Checked = true;
            this.cbShowMales.CheckState = CheckState.Checked;
            this.cbShowMales.Location = new Point(527, 3);
            this.cbShowMales.Name = "cbShowMales";
            this.cbShowMales.Size = new Size(59, 17);
            this.cbShowMales.TabIndex = 26;
            this.cbShowMales.Text = "Samce";
            this.toolTip1.SetToolTip(this.cbShowMales, "Czy ma pokazywać samców (10)");
            this.cbShowMales.UseVisualStyleBackColor = true;
            this.cbShowMales.CheckedChanged += new EventHandler(this.cbShowMales_CheckedChanged);
            // 
            // frmPigeons
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(725, 508);
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.panel1);
            this.Name = "frmPigeons";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Spis hodowli";
            this.Load += new EventHandler(this.frmPigeons_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmPigeons_FormClosed);
            this.cms.ResumeLayout(false);
            this.gbSearcher.ResumeLayout(false);
            this.gbSearcher.PerformLayout();
            this.gbManaging.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbFlights.ResumeLayout(false);
            this.gbFlights.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
