/*
 * Dialog for editing one staff row. It has two name boxes and a group list box bound to the list's
 * GroupList. ShowDialog splits the stored "name" at the first space and selects the row's "gcode"
 * group, or clears everything for a negative index. The update button stores the joined name, the
 * selected group strings joined by commas, and a visibility value through UpdateRow. It then
 * refreshes the owner and the owner's owner, which must both be FormBase.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// 指名管理編集フォームクラス。
	/// </summary>
	public class FormEditStaff : FormEditMasterBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtName01;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName00;
		private ExtendedListBox lstGroup;
		private System.Windows.Forms.Label lblGroup;

		public FormEditStaff(StaffList list) : base(list)
		{
			InitializeComponent();
			
			// The display and value column names come from GroupList's Name and Code members.
			lstGroup.DataSource    = list.GroupList.DefaultView;
			lstGroup.DisplayMember = list.GroupList.Name;
			lstGroup.ValueMember   = list.GroupList.Code;
			
			// Binding a data source selects the first entry, so the selection is cleared here to
			// start with nothing picked.
			lstGroup.SelectedIndex = -1;
		}

		public override DialogResult ShowDialog(IWin32Window owner, int index)
		{
			if (index >= 0)
			{
				txtName00.Text = ((string)_list.Rows[index]["name"]).Split(' ')[0];
				if (((string)_list.Rows[index]["name"]).Split(' ').Length >= 2)
				{
					// Everything after the first space goes here, so "Sato Ken Jr" gives "Sato"
					// and "Ken Jr".
					txtName01.Text = ((string)_list.Rows[index]["name"]).Substring(txtName00.Text.Length + 1);
				}
				else
				{
					txtName01.Text = "";
				}
				
				lstGroup.SelectValue(_list.Rows[index]["gcode"]);
			}
			else
			{
				txtName00.Text = "";
				txtName01.Text = "";
				
				lstGroup.SelectedIndex = -1;
			}
			
			ActiveControl = txtName00;
			
			return base.ShowDialog(owner, index);
		}

		// 更新ボタンが押されたときの処理。
		private void BtnUpdate_Click(object sender, EventArgs e)
		{
			ArrayList vals = new ArrayList();
			
			vals.Add(txtName00.Text + ' ' + txtName01.Text);
			// With no group selected, this stores an empty string.
			vals.Add(string.Join(",", lstGroup.SelectedStrings()));
			vals.Add(chkVisible.Checked ? "" : dtpVisible.Value.ToShortDateString());
			_list.UpdateRow(_index, vals);
			
			((FormBase)Owner).UpdateList();
			((FormBase)Owner.Owner).UpdateList();
		}

		// 後処理。
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// デザイナで作成。
		private void InitializeComponent()
		{
			this.txtName01 = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName00 = new System.Windows.Forms.TextBox();
			this.lstGroup = new ExtendedListBox();
			this.lblGroup = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnUpdate
			// 
			this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
			// 
			// txtName01
			// 
			this.txtName01.Location = new System.Drawing.Point(56, 48);
			this.txtName01.Margin = new System.Windows.Forms.Padding(4);
			this.txtName01.Name = "txtName01";
			this.txtName01.Size = new System.Drawing.Size(192, 22);
			this.txtName01.TabIndex = 2;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 20);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(47, 15);
			this.lblName.TabIndex = 999;
			this.lblName.Text = "名前:";
			// 
			// txtName00
			// 
			this.txtName00.Location = new System.Drawing.Point(56, 16);
			this.txtName00.Margin = new System.Windows.Forms.Padding(4);
			this.txtName00.Name = "txtName00";
			this.txtName00.Size = new System.Drawing.Size(192, 22);
			this.txtName00.TabIndex = 1;
			// 
			// lstGroup
			// 
			this.lstGroup.FormattingEnabled = true;
			this.lstGroup.ItemHeight = 15;
			this.lstGroup.Location = new System.Drawing.Point(56, 80);
			this.lstGroup.Name = "lstGroup";
			this.lstGroup.Size = new System.Drawing.Size(192, 184);
			this.lstGroup.TabIndex = 3;
			// 
			// lblGroup
			// 
			this.lblGroup.AutoSize = true;
			this.lblGroup.Location = new System.Drawing.Point(8, 80);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(47, 15);
			this.lblGroup.TabIndex = 999;
			this.lblGroup.Text = "分類:";
			// 
			// FormEditStaff
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.ClientSize = new System.Drawing.Size(262, 363);
			this.Controls.Add(this.lblGroup);
			this.Controls.Add(this.lstGroup);
			this.Controls.Add(this.txtName01);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName00);
			this.Name = "FormEditStaff";
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnUpdate, 0);
			this.Controls.SetChildIndex(this.dtpVisible, 0);
			this.Controls.SetChildIndex(this.lblVisible, 0);
			this.Controls.SetChildIndex(this.chkVisible, 0);
			this.Controls.SetChildIndex(this.txtName00, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.txtName01, 0);
			this.Controls.SetChildIndex(this.lstGroup, 0);
			this.Controls.SetChildIndex(this.lblGroup, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
