/*
 * A list window that shows table rows in a details-view list and opens an edit dialog for a new or
 * selected row. On load, the _headers handler supplies the columns, then UpdateList fills the rows
 * from the _items handler and raises _afterUpdateList. The New button passes index -1 to the edit
 * form, while Edit and double-click pass the selected row's index.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ReservationSystem
{
    public class FormBase : Form
    {
        protected ExtendedDataTable _list;
        protected FormEditBase _frmEdit;

        /// <summary>
        /// Needs a handler before Load, because FormBase_Load invokes it directly to get the column
        /// headers.
        /// </summary>
        protected event HeadersDelegate _headers;
        /// <summary>
        /// UpdateList calls this with GetDateString's result, and the returned items go to the list
        /// view.
        /// </summary>
        protected event ItemsDelegate _items;
        protected event Action _afterUpdateList;

        private System.ComponentModel.IContainer components;
        protected internal ExtendedListView ltvList;
        protected internal Button btnClose;
        protected internal Button btnEdit;
        protected internal Button btnNew;

        public FormBase()
        {
            InitializeComponent();
        }

        public FormBase(ExtendedDataTable list, FormEditBase frmEdit)
        {
            InitializeComponent();

            // The window caption comes from the runtime type name of the table that was passed in.
            Text = list.GetType().Name;

            _list = list;
            _frmEdit = frmEdit;
        }

        private void FormBase_Load(object sender, EventArgs e)
        {
            // Skips column setup and loading when the form is open in the designer.
            if (DesignMode) return;

            // ListViewの列を追加
            ltvList.Columns.AddRange(_headers().ToArray());

            UpdateList();
        }

        /// <summary>
        /// The base returns an empty string for _items to receive, and FormReserveBase overrides
        /// this to return the picked date.
        /// </summary>
        public virtual string GetDateString()
        {
            return "";
        }

        public void UpdateList()
        {
            ltvList.UpdateItems(new List<ListViewItem>(_items(GetDateString())));
            if (_afterUpdateList != null) _afterUpdateList();
        }

        protected void BtnNew_Click(object sender, EventArgs e)
        {
            // An index of -1 tells the edit form to start a new entry instead of loading a row.
            _frmEdit.ShowDialog(this, -1);
        }

        protected void BtnEdit_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedIndices[0] is the only selected row.
            if (ltvList.SelectedItems.Count == 0)
                return;

            _frmEdit.ShowDialog(this, ltvList.SelectedIndices[0]);
        }

        protected void LtvList_DoubleClick(object sender, EventArgs e)
        {
            _frmEdit.ShowDialog(this, ltvList.SelectedIndices[0]);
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
            btnClose = new Button();
            btnEdit = new Button();
            btnNew = new Button();
            ltvList = new ExtendedListView();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Location = new System.Drawing.Point(584, 448);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(64, 40);
            btnClose.TabIndex = 200;
            btnClose.Text = "閉じる";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(512, 16);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(64, 25);
            btnEdit.TabIndex = 2;
            btnEdit.Text = "変更";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += new EventHandler(this.BtnEdit_Click);
            // 
            // btnNew
            // 
            btnNew.Location = new System.Drawing.Point(592, 16);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(64, 25);
            btnNew.TabIndex = 1;
            btnNew.Text = "新規";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += new EventHandler(this.BtnNew_Click);
            // 
            // ltvList
            // 
            ltvList.FullRowSelect = true;
            ltvList.HideSelection = false;
            ltvList.Location = new System.Drawing.Point(16, 48);
            ltvList.MultiSelect = false;
            ltvList.Name = "ltvList";
            ltvList.Size = new System.Drawing.Size(648, 384);
            ltvList.TabIndex = 3;
            ltvList.UseCompatibleStateImageBehavior = false;
            ltvList.View = View.Details;
            ltvList.DoubleClick += new EventHandler(this.LtvList_DoubleClick);
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 500);
            this.Controls.Add(ltvList);
            this.Controls.Add(btnClose);
            this.Controls.Add(btnEdit);
            this.Controls.Add(btnNew);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormBase";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormBase";
            this.Load += new EventHandler(this.FormBase_Load);
            this.ResumeLayout(false);
        }
    }
}
