/*
 * Base edit dialog for one row of an ExtendedDataTable. The constructor keeps the table, and
 * ShowDialog(owner, index) stores the row index before showing the form modally. btnUpdate has
 * DialogResult OK and btnClose has Cancel, so either button ends ShowDialog with that result and
 * no code of its own.
 */
using System;
using System.Windows.Forms;

namespace ReservationSystem
{
    /// <summary>
    /// Edit dialog: subclasses fill their fields in ShowDialog and save them in a Click handler of
    /// btnUpdate; the dialog closes after that handler has run.
    /// </summary>
    public class FormEditBase : Form
    {
        /// <summary>
        /// The table being edited; stays null when the parameterless constructor is used.
        /// </summary>
        protected ExtendedDataTable _list;
        /// <summary>
        /// Only ShowDialog(owner, index) sets this, so calling the plain ShowDialog(owner) keeps
        /// the index from the previous call.
        /// </summary>
        protected int _index;

        private System.ComponentModel.IContainer components;
        protected internal Button btnUpdate;
        protected internal Button btnClose;

        public FormEditBase()
        {
            InitializeComponent();
        }

        public FormEditBase(ExtendedDataTable list)
        {
            InitializeComponent();

            _list = list;
        }

        /// <summary>
        /// Index -1 starts a new record; any other index is the row to edit.
        /// </summary>
        public virtual DialogResult ShowDialog(IWin32Window owner, int index)
        {
            // Set before the form is shown, so any code that runs while it is open sees the new
            // index.
            _index = index;

            return ShowDialog(owner);
        }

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
            btnUpdate = new Button();
            btnClose = new Button();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            btnUpdate.DialogResult = DialogResult.OK;
            btnUpdate.Location = new System.Drawing.Point(96, 308);
            btnUpdate.Margin = new Padding(4);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(64, 40);
            btnUpdate.TabIndex = 100;
            btnUpdate.Text = "更新";
            btnUpdate.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(184, 308);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(64, 40);
            btnClose.TabIndex = 200;
            btnClose.Text = "閉じる";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // FormEditBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(262, 363);
            this.Controls.Add(btnUpdate);
            this.Controls.Add(btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditBase";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "編集";
            this.ResumeLayout(false);
        }
    }
}
