/*
 * A list window that adds a date picker at the top. GetDateString returns the picked date, so
 * UpdateList passes that date to the _items handler.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ReservationSystem
{
    public class FormReserveBase : FormBase
    {
        private System.ComponentModel.IContainer components;
        protected internal DateTimePicker dtpDate;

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
            dtpDate = new DateTimePicker();
            this.SuspendLayout();
            // 
            // dtpDate
            // 
            dtpDate.Checked = false;
            dtpDate.CustomFormat = "yyyy/MM/dd(dddd)";
            dtpDate.Font = new Font("ＭＳ ゴシック", 11.25F);
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.Location = new System.Drawing.Point(104, 16);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(176, 22);
            dtpDate.TabIndex = 204;
            // 
            // FormReserveBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.ClientSize = new System.Drawing.Size(679, 500);
            this.Controls.Add(dtpDate);
            this.Name = "FormReserveBase";
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.ltvList, 0);
            this.Controls.SetChildIndex(this.dtpDate, 0);
            this.ResumeLayout(false);
        }

        public FormReserveBase() : base()
        {
            InitializeComponent();
        }

        public FormReserveBase(ExtendedDataTable list, FormEditBase frmEdit) : base(list, frmEdit)
        {
            InitializeComponent();
        }

        public override string GetDateString()
        {
            // ToShortDateString formats the date with the current culture's short date pattern.
            return dtpDate.Value.ToShortDateString();
        }
    }
}
