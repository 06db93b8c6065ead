/*
 * Edit dialog for one menu row: a name box and a group list sit beside the base form's update,
 * close and visibility controls. The constructor binds the group list to the menu list's group
 * table. ShowDialog loads the row at the index into the controls, or clears them for a new row.
 * The update button writes the row back with UpdateRow, then refreshes both the owner and the
 * owner's owner.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ReservationSystem
{
	public class FormEditMenu : FormEditMasterBase
	{
		/// <summary>
		/// 必要なデザイナ変数。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private ExtendedListBox lstGroup;
		private System.Windows.Forms.Label lblGroup;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox(); 
			this.lstGroup = new ReservationSystem.ExtendedListBox();
			this.lblGroup = new System.Windows.Forms.Label();
			this.SuspendLayout();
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
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(56, 16);
			this.txtName.Margin = new System.Windows.Forms.Padding(4);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(192, 22);
			this.txtName.TabIndex = 1;
			// 
			// lstGroup
			// 
			this.lstGroup.FormattingEnabled = true;
			this.lstGroup.ItemHeight = 15;
			this.lstGroup.Location = new System.Drawing.Point(56, 48);
			this.lstGroup.Name = "lstGroup";
			this.lstGroup.Size = new System.Drawing.Size(192, 214);
			this.lstGroup.TabIndex = 2;
			// 
			// lblGroup
			// 
			this.lblGroup.AutoSize = true;
			this.lblGroup.Location = new System.Drawing.Point(8, 48);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(47, 15);
			this.lblGroup.TabIndex = 999;
			this.lblGroup.Text = "分類:";
			// 
			// FormEditMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.ClientSize = new System.Drawing.Size(262, 363);
			this.Controls.Add(this.lblGroup);
			this.Controls.Add(this.lstGroup);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Name = "FormEditMenu";
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnUpdate, 0);
			this.Controls.SetChildIndex(this.dtpVisible, 0);
			this.Controls.SetChildIndex(this.lblVisible, 0);
			this.Controls.SetChildIndex(this.chkVisible, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.lstGroup, 0);
			this.Controls.SetChildIndex(this.lblGroup, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// ユーザー定義のコード
		/// </summary>
		/// <param name="list"></param>
		public FormEditMenu(MenuList list) : base(list)
		{

			InitializeComponent();

			lstGroup.DataSource = list.GroupList.DefaultView;
			lstGroup.DisplayMember = list.GroupList.Name;
			lstGroup.ValueMember = list.GroupList.Code;
			// Binding a data source selects the first row by default, so this clears it and no
			// group starts selected.
			lstGroup.SelectedIndex = -1;
		}

		public override DialogResult ShowDialog(IWin32Window owner, int index)
		{
			if (index >= 0)
			{
				txtName.Text = (string)_list.Rows[index]["name"];
				// Selects the group whose code matches the row's gcode value.
				lstGroup.SelectValue(_list.Rows[index]["gcode"]);
			}
			else
			{
				txtName.Text = "";
				lstGroup.SelectedIndex = -1;
			}
			ActiveControl = txtName;
			return base.ShowDialog(owner, index);
		}

		private void BtnUpdate_Click(object sender, System.EventArgs e)
		{
			// Writes three fields in order: name, comma-joined selected groups, and visibility.
			// The visibility field is the picker's short date only when chkVisible is unchecked,
			// otherwise an empty string. Both Owner and Owner.Owner must be FormBase for the
			// refresh casts.
			_list.UpdateRow(_index, 
				new ArrayList( new String[]{ txtName.Text, string.Join( ",", lstGroup.SelectedStrings()),
					!chkVisible.Checked ? dtpVisible.Value.ToShortDateString() : ""}));
			((FormBase)Owner).UpdateList();
			((FormBase)Owner.Owner).UpdateList();
		}

	}
}
