namespace ZalvoDex
{
    partial class frmEditPigeon
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPigeon));
            this.tbNationality = new System.Windows.Forms.TextBox();
            this.tbBranch = new System.Windows.Forms.TextBox();
            this.tbYear = new System.Windows.Forms.TextBox();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.tbColor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pbPhoto = new System.Windows.Forms.PictureBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSex = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbPhoto = new System.Windows.Forms.ComboBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.cbVisibility = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbAdultList = new System.Windows.Forms.CheckBox();
            this.cbChildList = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNationality
            // 
            this.tbNationality.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbNationality, "tbNationality");
            this.tbNationality.Name = "tbNationality";
            this.toolTip1.SetToolTip(this.tbNationality, resources.GetString("tbNationality.ToolTip"));
            // 
            // tbBranch
            // 
            resources.ApplyResources(this.tbBranch, "tbBranch");
            this.tbBranch.Name = "tbBranch";
            this.toolTip1.SetToolTip(this.tbBranch, resources.GetString("tbBranch.ToolTip"));
            // 
            // tbYear
            // 
            resources.ApplyResources(this.tbYear, "tbYear");
            this.tbYear.Name = "tbYear";
            this.toolTip1.SetToolTip(this.tbYear, resources.GetString("tbYear.ToolTip"));
            this.tbYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYear_KeyPress);
            // 
            // tbNumber
            // 
            this.tbNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbNumber, "tbNumber");
            this.tbNumber.Name = "tbNumber";
            this.toolTip1.SetToolTip(this.tbNumber, resources.GetString("tbNumber.ToolTip"));
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYear_KeyPress);
            // 
            // tbColor
            // 
            resources.ApplyResources(this.tbColor, "tbColor");
            this.tbColor.Name = "tbColor";
            this.toolTip1.SetToolTip(this.tbColor, resources.GetString("tbColor.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pbPhoto
            // 
            resources.ApplyResources(this.pbPhoto, "pbPhoto");
            this.pbPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.TabStop = false;
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.toolTip1.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.toolTip1.SetToolTip(this.btnSelect, resources.GetString("btnSelect.ToolTip"));
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnConfirm
            // 
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.Name = "btnConfirm";
            this.toolTip1.SetToolTip(this.btnConfirm, resources.GetString("btnConfirm.ToolTip"));
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // openFile
            // 
            resources.ApplyResources(this.openFile, "openFile");
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbSex
            // 
            resources.ApplyResources(this.cbSex, "cbSex");
            this.cbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSex.FormattingEnabled = true;
            this.cbSex.Items.AddRange(new object[] {
            resources.GetString("cbSex.Items"),
            resources.GetString("cbSex.Items1"),
            resources.GetString("cbSex.Items2")});
            this.cbSex.Name = "cbSex";
            this.toolTip1.SetToolTip(this.cbSex, resources.GetString("cbSex.ToolTip"));
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cbPhoto
            // 
            resources.ApplyResources(this.cbPhoto, "cbPhoto");
            this.cbPhoto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhoto.FormattingEnabled = true;
            this.cbPhoto.Name = "cbPhoto";
            this.toolTip1.SetToolTip(this.cbPhoto, resources.GetString("cbPhoto.ToolTip"));
            this.cbPhoto.SelectedIndexChanged += new System.EventHandler(this.cbPhoto_SelectedIndexChanged);
            // 
            // tbNote
            // 
            resources.ApplyResources(this.tbNote, "tbNote");
            this.tbNote.Name = "tbNote";
            this.toolTip1.SetToolTip(this.tbNote, resources.GetString("tbNote.ToolTip"));
            // 
            // cbVisibility
            // 
            resources.ApplyResources(this.cbVisibility, "cbVisibility");
            this.cbVisibility.Checked = true;
            this.cbVisibility.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVisibility.Name = "cbVisibility";
            this.cbVisibility.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cbAdultList
            // 
            resources.ApplyResources(this.cbAdultList, "cbAdultList");
            this.cbAdultList.Name = "cbAdultList";
            this.cbAdultList.UseVisualStyleBackColor = true;
            this.cbAdultList.CheckedChanged += new System.EventHandler(this.cbAdultList_CheckedChanged);
            // 
            // cbChildList
            // 
            resources.ApplyResources(this.cbChildList, "cbChildList");
            this.cbChildList.Name = "cbChildList";
            this.cbChildList.UseVisualStyleBackColor = true;
            this.cbChildList.CheckedChanged += new System.EventHandler(this.cbChildList_CheckedChanged);
            // 
            // frmEditPigeon
            // 
            this.AcceptButton = this.btnConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Beige;
            this.Controls.Add(this.cbAdultList);
            this.Controls.Add(this.cbChildList);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.cbVisibility);
            this.Controls.Add(this.cbPhoto);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.cbSex);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.pbPhoto);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbColor);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbYear);
            this.Controls.Add(this.tbBranch);
            this.Controls.Add(this.tbNationality);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditPigeon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmEditPigeon_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEditPigeon_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tbNationality;
        private System.Windows.Forms.TextBox tbBranch;
        private System.Windows.Forms.TextBox tbYear;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.TextBox tbColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pbPhoto;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbSex;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cbPhoto;
        private System.Windows.Forms.CheckBox cbVisibility;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbAdultList;
        private System.Windows.Forms.CheckBox cbChildList;
    }
}
