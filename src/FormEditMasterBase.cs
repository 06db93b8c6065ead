/*
 * Adds a "visible" setting to the edit dialog as a checkbox with a date picker. Before the dialog
 * is shown, ShowDialog sets both controls from the row's "visible" column. Toggling the checkbox
 * enables the picker only while the box is unchecked.
 */
using System;
using System.Windows.Forms;

namespace ReservationSystem
{
    public class FormEditMasterBase : FormEditBase
    {
        private System.ComponentModel.IContainer components;
        protected internal CheckBox chkVisible;
        protected internal Label lblVisible;
        protected internal DateTimePicker dtpVisible;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            chkVisible = new CheckBox();
            lblVisible = new Label();
            dtpVisible = new DateTimePicker();
            this.SuspendLayout();
            // 
            // chkVisible
            // 
            chkVisible.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            chkVisible.Checked = true;
            chkVisible.CheckState = CheckState.Checked;
            chkVisible.Location = new System.Drawing.Point(58, 274);
            chkVisible.Name = "chkVisible";
            chkVisible.Size = new System.Drawing.Size(18, 17);
            chkVisible.TabIndex = 117;
            chkVisible.UseVisualStyleBackColor = false;
            chkVisible.CheckedChanged += new EventHandler(this.ChkVisible_CheckedChanged);
            // 
            // lblVisible
            // 
            lblVisible.AutoSize = true;
            lblVisible.Location = new System.Drawing.Point(8, 276);
            lblVisible.Name = "lblVisible";
            lblVisible.Size = new System.Drawing.Size(47, 15);
            lblVisible.TabIndex = 999;
            lblVisible.Text = "表示:";
            // 
            // dtpVisible
            // 
            dtpVisible.CustomFormat = "  yyyy/MM/dd(dddd)";
            dtpVisible.Enabled = false;
            dtpVisible.Format = DateTimePickerFormat.Custom;
            dtpVisible.Location = new System.Drawing.Point(56, 272);
            dtpVisible.Name = "dtpVisible";
            dtpVisible.Size = new System.Drawing.Size(192, 22);
            dtpVisible.TabIndex = 99;
            // 
            // FormEditMasterBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.ClientSize = new System.Drawing.Size(262, 363);
            this.Controls.Add(chkVisible);
            this.Controls.Add(lblVisible);
            this.Controls.Add(dtpVisible);
            this.Name = "FormEditMasterBase";
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.dtpVisible, 0);
            this.Controls.SetChildIndex(this.lblVisible, 0);
            this.Controls.SetChildIndex(this.chkVisible, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormEditMasterBase() : base()
        {
            InitializeComponent();
        }

        public FormEditMasterBase(MasterTableBase list) : base(list)
        {
            InitializeComponent();
        }

        public override DialogResult ShowDialog(IWin32Window owner, int index)
        {
            if (index >= 0)
            {
                // An empty "visible" value counts as checked. A non-empty value unchecks the box
                // and is parsed as a date, and setting Checked runs ChkVisible_CheckedChanged,
                // which also updates the picker's Enabled state.
                chkVisible.Checked = (_list.Rows[index]["visible"].Equals(""));
                if (!chkVisible.Checked)
                    dtpVisible.Value = DateTime.Parse((string)_list.Rows[index]["visible"]);
                else
                    dtpVisible.Value = DateTime.Now;
            }
            else
            {
                // An index below zero is a new entry, so it starts visible with today's date.
                chkVisible.Checked = true;
                dtpVisible.Value = DateTime.Now;
            }

            return base.ShowDialog(owner, index);
        }

        private void ChkVisible_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box takes the form's control colour, and an unchecked box takes the window
            // colour.
            chkVisible.BackColor = (chkVisible.Checked) ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;
            dtpVisible.Enabled = !chkVisible.Checked;
        }
    }
}
