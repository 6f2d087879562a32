/*
 * A fixed-size notice with one label and an OK button that is also the Enter key. Clicking OK sets
 * DialogResult.OK, which closes the form when it is shown as a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoDex
{
    /// <summary>
    /// Shown by db when the trial's limit of birds, years, pairs or flights is reached.
    /// </summary>
    public class frmDemo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private Label lblInfo;
        private Button btnOk;

        public frmDemo()
        {
            InitializeComponent();
            Langs.Inst.ImportControlsStrings(this, toolTip1);
            // Comes after InitializeComponent, which sets the Name that the saved bounds are keyed
            // by. Once bounds have been saved, the form opens at them instead of centred on
            // screen.
            Forms.Inst.LoadPosAndSize(this);
        }

        private void frmDemo_FormClosed(object sender, FormClosedEventArgs e)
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
            this.lblInfo = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(330, 60);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "To jest wersja demonstracyjna programu. Osiągnięto jej limit: 3 gołębie, 1 rok, 1 para, 1 lot.";
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(135, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(84, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frmDemo
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(354, 119);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDemo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Wersja demonstracyjna";
            this.FormClosed += new FormClosedEventHandler(this.frmDemo_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
