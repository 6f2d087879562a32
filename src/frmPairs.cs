/*
 * A window listing the breeding pairs for Props.selectedYear, with add, edit, archive-delete,
 * column sorting and a printable list. LoadList rebuilds the ListView from db.Inst.pairs after
 * every change. Each row's Tag holds the pair id, which the edit and delete handlers use to look
 * the pair up again. The constructor applies localized strings and restores the saved window
 * position, and closing the form saves the position and exports the strings. Clicking a column
 * header alternates the sort direction through the inverted flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;

namespace ZalvoDex
{
    public class frmPairs : Form
    {

        /// <summary>
        /// False means the next column click sorts Descending; each click then flips the flag.
        /// </summary>
        private bool inverted = false;

        private System.ComponentModel.IContainer components;

        private ListView lvPairs;

        private ColumnHeader columnHeader1;

        private ColumnHeader columnHeader2;

        private ColumnHeader columnHeader3;

        private ColumnHeader columnHeader4;

        private Panel panel1;

        private ColumnHeader columnHeader5;

        private Button button4;

        private Button btnDelete;

        private Button button2;

        private Button button1;

        private Button btnEdit;

        private ColumnHeader columnHeader6;

        private ToolTip toolTip1;

        public frmPairs()
        {
            this.InitializeComponent();

            Langs.Inst.ImportControlsStrings(this, toolTip1);

            Forms.Inst.LoadPosAndSize(this);
        }
        private void LoadList(ref ListView list)
        {
            list.BeginUpdate();
            list.Items.Clear();
            int li = 1;
            foreach (KeyValuePair<string, Pair> pai in db.Inst.pairs)
            {
                // Shows only pairs that are not archived, are visible and belong to the selected
                // year. The ordinal li counts only the pairs shown.
                if (!pai.Value.archived && pai.Value.year == Props.selectedYear && pai.Value.visible)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = li.ToString();  // dodajemy liczby porządkowe
                    // Edit and delete cast this Tag to string and use it as the key into
                    // db.Inst.pairs, so the id must match that pair's dictionary key.
                    lvItem.Tag = pai.Value.id;
                    lvItem.SubItems.Add(pai.Value.pairNumber.ToString());

					// A male or female id missing from db.Inst.pigeons shows as "-" instead of
					// throwing.
					if (db.Inst.pigeons.ContainsKey(pai.Value.male))
					{
						lvItem.SubItems.Add(db.Inst.pigeons[pai.Value.male].ringNumber);
					}
					else { 
						lvItem.SubItems.Add("-");
					}
					if (db.Inst.pigeons.ContainsKey(pai.Value.female))
					{
						lvItem.SubItems.Add(db.Inst.pigeons[pai.Value.female].ringNumber);
					}
					else
					{
						lvItem.SubItems.Add("-");
					}

                    lvItem.SubItems.Add(pai.Value.pigeons.Count.ToString());
                    if (pai.Value.monitorEggs)
                    {
                        // Days until the hatch date, rounded up. With the date at tomorrow's
                        // midnight and the time now 15:00, the difference is 0.375, which gives 1.
                        // With the date at today's midnight, -0.625 rounds to 0 and shows "today".
                        // With yesterday's date, -1.625 rounds to -1.
                        int x = (int)(Math.Ceiling(new DateTime(pai.Value.eyear, pai.Value.emonth, pai.Value.eday).Subtract(DateTime.Now).TotalDays));
                        if (x >= 1)
                        {
                            lvItem.SubItems.Add( x.ToString() );
                        }
                        else if (x >= 0)
                        {
                            lvItem.SubItems.Add( Langs.Inst.GetString("today") );
                        }
                        else
                        {
                            // Once the date has passed, monitoring is switched off on the
                            // in-memory pair. This method does not save that change.
                            pai.Value.monitorEggs = false;
                            lvItem.SubItems.Add("-");
                        }
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    list.Items.Add(lvItem);

                    li++;
                }
            }

			list.EndUpdate();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // The empty pair is filled in by the dialog and is added to the database only when the
            // dialog returns OK.
            Pair np = new Pair();
            frmEditPair frm = new frmEditPair(np, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                db.Inst.AddPair(np);
                this.LoadList(ref lvPairs);
            }
        }
        private void frmPairs_Load(object sender, EventArgs e)
        {
            this.LoadList(ref lvPairs);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvPairs.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(Langs.Inst.GetString("deleting"), Langs.Inst.GetString("deletingTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    // The pair is archived rather than removed, and LoadList then hides it because
                    // it filters out archived pairs.
                    db.Inst.ArchivePair(db.Inst.pairs[(string)lvPairs.SelectedItems[0].Tag], true);
                    this.LoadList(ref lvPairs);
                }
            }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lvPairs.SelectedItems.Count > 0)
            {
                frmEditPair frm = new frmEditPair(db.Inst.pairs[(string)lvPairs.SelectedItems[0].Tag], false);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The pairs are saved right away only when autosave is enabled. The list is
                    // redrawn either way.
                    if (db.Inst.autoSaveAndSort)
                    {
                        db.Inst.SavePairs();
                    }
                    this.LoadList(ref lvPairs);
                }
            }
        }
        private void lvPairs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete stay disabled until a row is selected; they start disabled in the
            // designer as well.
            this.btnDelete.Enabled = this.lvPairs.SelectedItems.Count > 0;
            this.btnEdit.Enabled = this.lvPairs.SelectedItems.Count > 0;

        }

        private void lvPairs_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (inverted)
                Sorting.SortListViewByAlphabet(ref lvPairs, e.Column, SortType.Ascending);//scale up
            else
                Sorting.SortListViewByAlphabet(ref lvPairs, e.Column, SortType.Descending);//scale down
            inverted = !inverted;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The page shows the columns and rows in their current on-screen order, with an empty
            // h4 heading. Process.Start opens the returned file with its default program.
            Process.Start( HtmlGenerator.GenerateHtmlByListView( this.lvPairs, Langs.Inst.GetString( "breedingList" ) , "" ) );
        }

        private void frmPairs_FormClosed(object sender, FormClosedEventArgs e)
        {
            // zapisujemy pozycję i rozmiar okna przed zamknięciem
            Forms.Inst.SavePosAndSize(this);
            // Called after the position is saved and before the form goes away.
            Langs.Inst.ExportControlsStrings(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six columns are in the same order as the subitems LoadList adds. Double-clicking a
        /// row runs the Edit handler. The captions set here are defaults that the constructor then
        /// passes to ImportControlsStrings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvPairs = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.panel1 = new Panel();
            this.btnEdit = new Button();
            this.button4 = new Button();
            this.btnDelete = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.lvPairs.Anchor = (AnchorStyles.Bottom | (AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right)));
            this.lvPairs.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5,
				this.columnHeader6
			});
            this.lvPairs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.lvPairs.FullRowSelect = true;
            this.lvPairs.GridLines = true;
            this.lvPairs.Location = new System.Drawing.Point(0, 0);
            this.lvPairs.Name = "lvPairs";
            this.lvPairs.Size = new System.Drawing.Size(838, 275);
            this.lvPairs.TabIndex = 0;
            this.lvPairs.UseCompatibleStateImageBehavior = false;
            this.lvPairs.View = View.Details;
            this.lvPairs.SelectedIndexChanged += new System.EventHandler(this.lvPairs_SelectedIndexChanged);
            this.lvPairs.DoubleClick += new System.EventHandler(this.btnEdit_Click);
            this.lvPairs.ColumnClick += new ColumnClickEventHandler(this.lvPairs_ColumnClick);
            this.columnHeader1.Text = "Lp.";
            this.columnHeader1.Width = 70;
            this.columnHeader2.Text = "Numer pary";
            this.columnHeader2.Width = 120;
            this.columnHeader3.Text = "Samiec";
            this.columnHeader3.Width = 150;
            this.columnHeader4.Text = "Samica";
            this.columnHeader4.Width = 150;
            this.columnHeader5.Text = "Ilość młódków";
            this.columnHeader5.Width = 170;
            this.columnHeader6.Text = "Ilość dni do wylęgu";
            this.columnHeader6.Width = 200;
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 274);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(838, 48);
            this.panel1.TabIndex = 1;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(107, 9);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(89, 30);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Edytuj...";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.button4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button4.Location = new System.Drawing.Point(548, 9);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(188, 30);
            this.button4.TabIndex = 3;
            this.button4.Text = "Generuj listę do wydruku";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(202, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(194, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Usuń wybraną parę";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.button2.Location = new System.Drawing.Point(12, 9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(89, 30);
            this.button2.TabIndex = 1;
            this.button2.Text = "Dodaj...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button1.Location = new System.Drawing.Point(742, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 30);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Beige;
            base.ClientSize = new System.Drawing.Size(838, 322);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.lvPairs);
            base.Name = "frmPairs";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rozpłód";
            base.Load += new System.EventHandler(this.frmPairs_Load);
            base.FormClosed += new FormClosedEventHandler(this.frmPairs_FormClosed);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
