/*
 * Dialog for one reservation: its date, customer, staff, in and out times, and several menu and
 * item codes. The constructor binds each picker list to a sub-table of the ReserveList. ShowDialog
 * loads a row from the list's DefaultView, or sets defaults for a new one, and then records the
 * starting date in _lastDate. A date change moves the owner form's date and reloads its list.
 * Because of this, the update button first puts the owner back on _lastDate, calls UpdateRow, and
 * then switches the owner to the new date. An out time of "00:00" means the time is not entered
 * yet, and that picker stays disabled until it is clicked.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// 予約編集フォーム。
	/// </summary>
	public class FormEditReserve : FormEditBase
	{
		/// <summary>
		/// 編集開始時の予約日付。
		/// </summary>
		private DateTime _lastDate;

		/// <summary>
		/// 必要なデザイナ変数。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMenu;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblIn;
		private ExtendedComboBox cmbName;
		private System.Windows.Forms.DateTimePicker dtpIn;
		private System.Windows.Forms.DateTimePicker dtpOut;
		private System.Windows.Forms.Label lblOut;
		private System.Windows.Forms.Label lblStaff;
		private ExtendedComboBox cmbStaff;
		private ExtendedListBox lstMenu;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label lblDate;
		private ExtendedListBox lstItem;
		private System.Windows.Forms.Label lblItem;

		public FormEditReserve(ReserveList list) : base(list)
		{
			InitializeComponent();

			cmbName.DataSource = list.CustomerList.DefaultView;
			cmbName.DisplayMember = list.CustomerList.Name;
			cmbName.ValueMember = list.CustomerList.Code;
			// With four rows the second row (index 1) is chosen, with one row it is index 0, and
			// with none it is -1.
			cmbName.SelectedIndex = cmbName.Items.Count <= 1 ? cmbName.Items.Count - 1 : 1;

			cmbStaff.DataSource = list.StaffList.DefaultView;
			cmbStaff.DisplayMember = list.StaffList.Name;
			cmbStaff.ValueMember = list.StaffList.Code;
			cmbStaff.SelectedIndex = cmbStaff.Items.Count <= 1 ? cmbStaff.Items.Count - 1 : 1;

			lstMenu.DataSource = list.MenuList.DefaultView;
			lstMenu.DisplayMember = list.MenuList.Name;
			lstMenu.ValueMember = list.MenuList.Code;
			// Clears the first-row selection that binding makes, so no menu starts selected.
			lstMenu.SelectedIndex = -1;

			lstItem.DataSource = list.ItemList.DefaultView;
			lstItem.DisplayMember = list.ItemList.Name;
			lstItem.ValueMember = list.ItemList.Code;
			lstItem.SelectedIndex = -1;
		}

		public override DialogResult ShowDialog(IWin32Window owner, int index)
		{
			if (index >= 0)
			{
				cmbName.SelectValue(_list.DefaultView[index]["ccode"]);
				cmbStaff.SelectValue(_list.DefaultView[index]["scode"]);
				// The date is parsed with the current culture, and it is stored with
				// ToShortDateString, so both must use the same culture to round-trip.
				dtpDate.Value = DateTime.Parse((string)_list.DefaultView[index]["date"]);
				dtpIn.Text = (string)_list.DefaultView[index]["bdate"];
				dtpOut.Text = (string)_list.DefaultView[index]["edate"];
				// The out picker is enabled only when a real leaving time is stored.
				dtpOut.Enabled = !_list.DefaultView[index]["edate"].Equals("00:00");
				// The stored codes are comma-joined, the same form that BtnUpdate_Click writes.
				lstMenu.SelectValues(((string)_list.DefaultView[index]["mcode"]).Split(','));
				lstItem.SelectValues(((string)_list.DefaultView[index]["icode"]).Split(','));
			}
			else
			{
				// With exactly one row that row is chosen, an empty list chooses none; otherwise the
				// second row is chosen.
				cmbName.SelectedIndex = cmbName.Items.Count <= 1 ? cmbName.Items.Count - 1 : 1;
				cmbStaff.SelectedIndex = cmbStaff.Items.Count <= 1 ? cmbStaff.Items.Count - 1 : 1;
				lstMenu.SelectedIndex = -1;
				lstItem.SelectedIndex = -1;
				// A new reservation starts on the date the owner form is showing, so the owner
				// must be a FormReserveBase. Setting dtpDate can raise dtpDate_ValueChanged.
				dtpDate.Value = ((FormReserveBase)owner).dtpDate.Value;
				dtpIn.Value = DateTime.Now;
				dtpOut.Text = "00:00";
				dtpOut.Enabled = false;
			}

			// Taken after loading and before any user change, so it holds the date the owner's
			// view had when editing began.
			_lastDate = dtpDate.Value;

			ActiveControl = cmbName;
			return base.ShowDialog(owner, index);
		}

		/// <summary>
		/// A disabled picker gets no mouse input, so a click over its bounds reaches the form
		/// instead. The cursor is located in the form's coordinates, since Mono gives e.Location
		/// in the disabled picker's own.
		/// </summary>
		private void FormEditReserve_MouseDown(object sender, MouseEventArgs e)
		{
			// 退店時刻
			if (!dtpOut.Enabled && dtpOut.Bounds.Contains(PointToClient(MousePosition)))
			{
				// The out time starts at the in time, so the user adjusts it from there.
				dtpOut.Value = dtpIn.Value;
				dtpOut.Enabled = true;
				dtpOut.Focus();
			}
		}

		private void BtnUpdate_Click(object sender, System.EventArgs e)
		{
			// 予約日付が違うときはデータがなくなるためバックアップしておく。
			((FormReserveBase)Owner).dtpDate.Value = _lastDate;
			((FormBase)Owner).UpdateList();

			// Field order: date, customer code, in time, out time, staff code, menu codes, item
			// codes. A customer row and a staff row must be selected for the DataRowView casts.
			_list.UpdateRow(_index,
				new ArrayList(new object[]{
					dtpDate.Value.ToShortDateString(),
					((DataRowView)cmbName.SelectedItem)["code"],
					dtpIn.Text,
					dtpOut.Text,
					((DataRowView)cmbStaff.SelectedItem)["code"],
					string.Join(",",lstMenu.SelectedStrings()),
					string.Join(",",lstItem.SelectedStrings())
				}));

			// 予約日付をアップデート。
			((FormReserveBase)Owner).dtpDate.Value = dtpDate.Value;
			((FormBase)Owner).UpdateList();
		}

		/// <summary>
		/// 予約日付の変更、記録一覧の更新。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtpDate_ValueChanged(object sender, EventArgs e)
		{
			// Owner is null while the form has no owner, for example during construction, so there
			// is nothing to sync yet.
			if (Owner == null) return;
			((FormReserveBase)Owner).dtpDate.Value = dtpDate.Value;
			((FormBase)Owner).UpdateList();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMenu = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblIn = new System.Windows.Forms.Label();
			this.cmbName = new ReservationSystem.ExtendedComboBox();
			this.dtpIn = new System.Windows.Forms.DateTimePicker();
			this.dtpOut = new System.Windows.Forms.DateTimePicker();
			this.lblOut = new System.Windows.Forms.Label();
			this.lblStaff = new System.Windows.Forms.Label();
			this.cmbStaff = new ReservationSystem.ExtendedComboBox();
			this.lstMenu = new ReservationSystem.ExtendedListBox();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.lblDate = new System.Windows.Forms.Label();
			this.lstItem = new ReservationSystem.ExtendedListBox();
			this.lblItem = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(184, 416);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(96, 416);
			this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
			// 
			// lblMenu
			// 
			this.lblMenu.AutoSize = true;
			this.lblMenu.Location = new System.Drawing.Point(8, 147);
			this.lblMenu.Name = "lblMenu";
			this.lblMenu.Size = new System.Drawing.Size(47, 15);
			this.lblMenu.TabIndex = 999;
			this.lblMenu.Text = "技術:";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 52);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(47, 15);
			this.lblName.TabIndex = 999;
			this.lblName.Text = "名前:";
			// 
			// lblIn
			// 
			this.lblIn.AutoSize = true;
			this.lblIn.Location = new System.Drawing.Point(8, 116);
			this.lblIn.Name = "lblIn";
			this.lblIn.Size = new System.Drawing.Size(47, 15);
			this.lblIn.TabIndex = 999;
			this.lblIn.Text = "入出:";
			// 
			// cmbName
			// 
			this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbName.FormattingEnabled = true;
			this.cmbName.Location = new System.Drawing.Point(56, 48);
			this.cmbName.Name = "cmbName";
			this.cmbName.Size = new System.Drawing.Size(192, 23);
			this.cmbName.TabIndex = 1;
			// 
			// dtpIn
			// 
			this.dtpIn.CustomFormat = "HH:mm";
			this.dtpIn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpIn.Location = new System.Drawing.Point(56, 112);
			this.dtpIn.Name = "dtpIn";
			this.dtpIn.ShowUpDown = true;
			this.dtpIn.Size = new System.Drawing.Size(72, 22);
			this.dtpIn.TabIndex = 3;
			this.dtpIn.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			// 
			// dtpOut
			// 
			this.dtpOut.CustomFormat = "HH:mm";
			this.dtpOut.Enabled = false;
			this.dtpOut.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpOut.Location = new System.Drawing.Point(176, 112);
			this.dtpOut.Name = "dtpOut";
			this.dtpOut.ShowUpDown = true;
			this.dtpOut.Size = new System.Drawing.Size(72, 22);
			this.dtpOut.TabIndex = 4;
			this.dtpOut.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			// 
			// lblOut
			// 
			this.lblOut.AutoSize = true;
			this.lblOut.Location = new System.Drawing.Point(140, 116);
			this.lblOut.Name = "lblOut";
			this.lblOut.Size = new System.Drawing.Size(23, 15);
			this.lblOut.TabIndex = 999;
			this.lblOut.Text = "->";
			// 
			// lblStaff
			// 
			this.lblStaff.AutoSize = true;
			this.lblStaff.Location = new System.Drawing.Point(8, 84);
			this.lblStaff.Name = "lblStaff";
			this.lblStaff.Size = new System.Drawing.Size(47, 15);
			this.lblStaff.TabIndex = 999;
			this.lblStaff.Text = "担当:";
			// 
			// cmbStaff
			// 
			this.cmbStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStaff.FormattingEnabled = true;
			this.cmbStaff.Items.AddRange(new object[] {
            "フリー",
            "担当者 A",
            "担当者 B",
            "担当者 C"});
			this.cmbStaff.Location = new System.Drawing.Point(56, 80);
			this.cmbStaff.Name = "cmbStaff";
			this.cmbStaff.Size = new System.Drawing.Size(192, 23);
			this.cmbStaff.TabIndex = 2;
			// 
			// lstMenu
			// 
			this.lstMenu.FormattingEnabled = true;
			this.lstMenu.ItemHeight = 15;
			this.lstMenu.Location = new System.Drawing.Point(56, 144);
			this.lstMenu.Name = "lstMenu";
			this.lstMenu.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstMenu.Size = new System.Drawing.Size(192, 124);
			this.lstMenu.TabIndex = 5;
			// 
			// dtpDate
			// 
			this.dtpDate.CustomFormat = "yyyy/MM/dd(dddd)";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point(56, 16);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(192, 22);
			this.dtpDate.TabIndex = 300;
			this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(8, 20);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(47, 15);
			this.lblDate.TabIndex = 999;
			this.lblDate.Text = "日付:";
			// 
			// lstItem
			// 
			this.lstItem.FormattingEnabled = true;
			this.lstItem.ItemHeight = 15;
			this.lstItem.Location = new System.Drawing.Point(56, 280);
			this.lstItem.Name = "lstItem";
			this.lstItem.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstItem.Size = new System.Drawing.Size(192, 124);
			this.lstItem.TabIndex = 1000;
			// 
			// lblItem
			// 
			this.lblItem.AutoSize = true;
			this.lblItem.Location = new System.Drawing.Point(8, 280);
			this.lblItem.Name = "lblItem";
			this.lblItem.Size = new System.Drawing.Size(47, 15);
			this.lblItem.TabIndex = 1001;
			this.lblItem.Text = "商品:";
			// 
			// FormEditReserve
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(262, 470);
			this.Controls.Add(this.lstItem);
			this.Controls.Add(this.lblItem);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.lstMenu);
			this.Controls.Add(this.lblOut);
			this.Controls.Add(this.dtpOut);
			this.Controls.Add(this.dtpIn);
			this.Controls.Add(this.cmbStaff);
			this.Controls.Add(this.cmbName);
			this.Controls.Add(this.lblMenu);
			this.Controls.Add(this.lblStaff);
			this.Controls.Add(this.lblIn);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.lblName);
			this.Name = "FormEditReserve";
			this.MouseDown += new MouseEventHandler(this.FormEditReserve_MouseDown);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.lblDate, 0);
			this.Controls.SetChildIndex(this.lblIn, 0);
			this.Controls.SetChildIndex(this.lblStaff, 0);
			this.Controls.SetChildIndex(this.lblMenu, 0);
			this.Controls.SetChildIndex(this.cmbName, 0);
			this.Controls.SetChildIndex(this.cmbStaff, 0);
			this.Controls.SetChildIndex(this.dtpIn, 0);
			this.Controls.SetChildIndex(this.dtpOut, 0);
			this.Controls.SetChildIndex(this.lblOut, 0);
			this.Controls.SetChildIndex(this.btnUpdate, 0);
			this.Controls.SetChildIndex(this.lstMenu, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.dtpDate, 0);
			this.Controls.SetChildIndex(this.lblItem, 0);
			this.Controls.SetChildIndex(this.lstItem, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
