/*
 * Dialog for editing one customer row. ShowDialog splits the stored "name" and "ruby" strings at
 * the first space into two text boxes each, or clears all four boxes when the index is negative.
 * The update button joins each pair back with one space and passes them, with a visibility value,
 * to the list's UpdateRow. It then calls UpdateList on the owner and on the owner's owner, so the
 * dialog must be shown with an owner that has its own owner, and both must be FormBase.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// 顧客管理編集フォームクラス。
	/// </summary>
	public class FormEditCustomer : FormEditMasterBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName00;
		private System.Windows.Forms.Label lblRuby;
		private System.Windows.Forms.TextBox txtRuby00;
		private System.Windows.Forms.TextBox txtRuby01;
		private System.Windows.Forms.TextBox txtName01;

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
			this.lblName = new System.Windows.Forms.Label();
			this.txtName00 = new System.Windows.Forms.TextBox();
			this.lblRuby = new System.Windows.Forms.Label();
			this.txtRuby00 = new System.Windows.Forms.TextBox();
			this.txtRuby01 = new System.Windows.Forms.TextBox();
			this.txtName01 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblVisible
			// 
			this.lblVisible.TabIndex = 999;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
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
			// lblRuby
			// 
			this.lblRuby.AutoSize = true;
			this.lblRuby.Location = new System.Drawing.Point(8, 84);
			this.lblRuby.Name = "lblRuby";
			this.lblRuby.Size = new System.Drawing.Size(47, 15);
			this.lblRuby.TabIndex = 999;
			this.lblRuby.Text = "カナ:";
			// 
			// txtRuby00
			// 
			this.txtRuby00.Location = new System.Drawing.Point(56, 80);
			this.txtRuby00.Margin = new System.Windows.Forms.Padding(4);
			this.txtRuby00.Name = "txtRuby00";
			this.txtRuby00.Size = new System.Drawing.Size(192, 22);
			this.txtRuby00.TabIndex = 3;
			// 
			// txtRuby01
			// 
			this.txtRuby01.Location = new System.Drawing.Point(56, 112);
			this.txtRuby01.Margin = new System.Windows.Forms.Padding(4);
			this.txtRuby01.Name = "txtRuby01";
			this.txtRuby01.Size = new System.Drawing.Size(192, 22);
			this.txtRuby01.TabIndex = 4;
			// 
			// txtName01
			// 
			this.txtName01.Location = new System.Drawing.Point(56, 48);
			this.txtName01.Margin = new System.Windows.Forms.Padding(4);
			this.txtName01.Name = "txtName01";
			this.txtName01.Size = new System.Drawing.Size(192, 22);
			this.txtName01.TabIndex = 2;
			// 
			// FormEditCustomer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.ClientSize = new System.Drawing.Size(262, 363);
			this.Controls.Add(this.txtRuby01);
			this.Controls.Add(this.txtName01);
			this.Controls.Add(this.lblRuby);
			this.Controls.Add(this.txtRuby00);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName00);
			this.Name = "FormEditCustomer";
			this.Controls.SetChildIndex(this.dtpVisible, 0);
			this.Controls.SetChildIndex(this.lblVisible, 0);
			this.Controls.SetChildIndex(this.chkVisible, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnUpdate, 0);
			this.Controls.SetChildIndex(this.txtName00, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.txtRuby00, 0);
			this.Controls.SetChildIndex(this.lblRuby, 0);
			this.Controls.SetChildIndex(this.txtName01, 0);
			this.Controls.SetChildIndex(this.txtRuby01, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public FormEditCustomer(CustomerList list) : base(list)
		{
			InitializeComponent();
		}

		public override DialogResult ShowDialog(IWin32Window owner, int index)
		{
			if (index >= 0)
			{
				// For example, "Smith John" puts "Smith" here and "John" in the second box. A
				// value with no space leaves the second box empty.
				txtName00.Text = ((string)_list.Rows[index]["name"]).Split(' ')[0];
				if (((string)_list.Rows[index]["name"]).Split(' ').Length >= 2)
				{
					txtName01.Text = ((string)_list.Rows[index]["name"]).Replace(txtName00.Text + ' ', "");
				}
				else
				{
					txtName01.Text = "";
				}
				
				txtRuby00.Text = ((string)_list.Rows[index]["ruby"]).Split(' ')[0];
				if (((string)_list.Rows[index]["ruby"]).Split(' ').Length >= 2)
				{
					txtRuby01.Text = ((string)_list.Rows[index]["ruby"]).Replace(txtRuby00.Text + ' ', "");
				}
				else
				{
					txtRuby01.Text = "";
				}
			}
			else
			{
				txtName00.Text = "";
				txtRuby00.Text = "";
				txtName01.Text = "";
				txtRuby01.Text = "";
			}
			
			ActiveControl = txtName00;
			
			return base.ShowDialog(owner, index);
		}

		// 更新ボタンが押されたときの処理。
		private void BtnUpdate_Click(object sender, EventArgs e)
		{
			ArrayList vals = new ArrayList();
			
			// The space is always added, so a blank second box stores "Smith " with a trailing
			// space.
			vals.Add(txtName00.Text + ' ' + txtName01.Text);
			vals.Add(txtRuby00.Text + ' ' + txtRuby01.Text);
			// A checked box stores an empty string. Otherwise the picker's date is stored in short
			// date format.
			vals.Add(chkVisible.Checked ? "" : dtpVisible.Value.ToShortDateString());
			_list.UpdateRow(_index, vals);
			
			((FormBase)Owner).UpdateList();
			((FormBase)Owner.Owner).UpdateList();
		}
	}
}
