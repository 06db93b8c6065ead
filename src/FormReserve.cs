/*
 * Main reservation window: it registers its header, row and information methods with the base
 * form, and opens the master and report dialogs. Rows come from the shared list's DefaultView,
 * filtered by date, with codes resolved to names through the customer, staff, menu and item lists.
 * Selected list-view indices are used directly as DefaultView indices, so the view must keep the
 * filter Items applied.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

namespace ReservationSystem
{
	public partial class FormReserve : FormReserveBase
	{
		public FormReserve(ReserveList list, FormEditReserve frmEdit) : base(list, frmEdit)
		{
			InitializeComponent();
			// Appends the assembly version to the title that InitializeComponent set, so it must
			// run after that call.
			this.Text += " - [ver." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + "]";

			// += adds these methods to the base form's delegates without removing handlers already
			// attached.
			this._headers += Headers;
			this._items += Items;
			this._afterUpdateList += Infomation;
		}

		//戻り値：列ヘッダリスト
		public List<ColumnHeader> Headers()
		{
			List<ColumnHeader> list = new List<ColumnHeader>();
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "No."; list[list.Count - 1].Width = 50;
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "名前"; list[list.Count - 1].Width = 125;
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "入"; list[list.Count - 1].Width = 55;
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "出"; list[list.Count - 1].Width = 55;
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "担当"; list[list.Count - 1].Width = 128;
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "技術"; list[list.Count - 1].Width = 140;
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "商品"; list[list.Count - 1].Width = 80;
			return list;
		}

		//引数：日付指定（前方一致）
		//戻り値：リストビューアイテム数列
		public IEnumerable<ListViewItem> Items(string date)
		{
			List<string> lstData = new List<string>(); //リストビューアイテム配列用
			int index = 0;
			// An empty date clears the filter; otherwise quotes are doubled so the value stays one
			// literal, e.g. a'b becomes 'a''b'.
			_list.DefaultView.RowFilter = date.Equals("") ? "" : ("date = '" + date.Replace("'", "''") + "'"); //該当のデータ列のみ
			foreach (DataRowView drv in _list.DefaultView)
			{
				// Row numbers are 1-based and padded to four digits: the third row shows 0003.
				lstData.Add(String.Format("{0:D4}", ++index));
				lstData.Add(((ReserveList)_list).CustomerList.Values((string)drv["ccode"], "name"));
				lstData.Add((string)drv["bdate"]);
				lstData.Add((string)drv["edate"]);
				lstData.Add(((ReserveList)_list).StaffList.Values((string)drv["scode"], "name"));
				// The menu code gives a group code, and that group code gives the group's sname
				// column.
				lstData.Add(((ReserveList)_list).MenuList.GroupList.Values(((ReserveList)_list).MenuList.Values((string)drv["mcode"], "gcode"), "sname"));
				lstData.Add(((ReserveList)_list).ItemList.GroupList.Values(((ReserveList)_list).ItemList.Values((string)drv["icode"], "gcode"), "sname"));
				// Enumeration is lazy, so the filter is set only when the caller starts iterating;
				// ToArray copies the values before lstData is cleared.
				yield return new ListViewItem(lstData.ToArray());
				lstData.Clear();
			}
		}

		//インフォメーションへデータを表示
		public void Infomation()
		{
			string data = "";
			if (this.ltvList.SelectedIndices.Count != 0)
			{
				int i = this.ltvList.SelectedIndices[0];
				// Commas in the looked-up names become line breaks, one name per line.
				string data2 = ((ReserveList)_list).MenuList.Values((string)_list.DefaultView[i]["mcode"], "name").Replace(",", "\r\n");
				if (!data2.Equals("")) data = "--- 技術 ---\r\n" + data2;
				data2 = ((ReserveList)_list).ItemList.Values((string)_list.DefaultView[i]["icode"], "name").Replace(",", "\r\n");
				// A blank line separates the sections only when the menu section was written.
				if (!data2.Equals("")) { if (!data.Equals("")) data += "\r\n\r\n"; data += "--- 商品 ---\r\n" + data2; }
			}
			txtInfo.Text = data;
		}

		//リストビューの選択項目が変わったとき

		private void LtvList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Deselection also raises this event; skipping it leaves the pane's previous text in
			// place.
			if (this.ltvList.SelectedIndices.Count != 0) Infomation();
		}

		//終了時の確認表示

		private void FormReserve_FormClosing(object sender, FormClosingEventArgs e)
		{
			// No sets Cancel and keeps the form open; Yes writes the data out as XML first.
			if (MessageBox.Show("アプリケーションを終了します。宜しいですか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) //Yes
			{
				_list.WriteXml();
			}
			else e.Cancel = true; //No
		}

		//閉じるボタン

		private void BtnClose_Click(object sender, EventArgs e)
		{
			//メインフォームを閉じます
			this.Close();
		}

		//顧客名簿ボタン

		private void BtnCustomer_Click(object sender, EventArgs e)
		{
			FormMasterBase frm = new FormMasterBase(((ReserveList)_list).CustomerList, new FormEditCustomer(((ReserveList)_list).CustomerList));
			frm.ShowDialog(this);
		}

		//技術一覧ボタン

		private void BtnMenu_Click(object sender, EventArgs e)
		{
			FormMasterBase frm = new FormMasterBase(((ReserveList)_list).MenuList, new FormEditMenu(((ReserveList)_list).MenuList));
			frm.ShowDialog(this);
		}

		//商品一覧ボタン

		private void BtnItem_Click(object sender, EventArgs e)
		{
			// The item list reuses the menu editor form.
			FormMasterBase frm = new FormMasterBase(((ReserveList)_list).ItemList, new FormEditMenu(((ReserveList)_list).ItemList));
			frm.ShowDialog(this);
		}

		//担当者一覧ボタン

		private void BtnStaff_Click(object sender, EventArgs e)
		{
			FormMasterBase frm = new FormMasterBase(((ReserveList)_list).StaffList, new FormEditStaff(((ReserveList)_list).StaffList));
			frm.ShowDialog(this);
		}

		//詳細表示ボタン

		private void BtnView_Click(object sender, EventArgs e)
		{
			// These casts throw InvalidCastException unless _list and _frmEdit hold those types.
			FormReserveView frm = new FormReserveView((ReserveList)_list, (FormEditReserve)_frmEdit);
			frm.ShowDialog(this);
		}

		//帳票ボタン
		private void btnRecord_Click(object sender, EventArgs e)
		{
			FormReserveRecord frm = new FormReserveRecord((ReserveList)_list, (FormEditReserve)_frmEdit);
			frm.ShowDialog(this);
		}

		//削除ボタン

		private void BtnDel_Click(object sender, EventArgs e)
		{
			// && short-circuits, so the confirmation appears only when a row is selected.
			if (ltvList.SelectedIndices.Count != 0 && //list not empty
				MessageBox.Show("現在選択しているデータを削除します。宜しいですか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) //Yes
			{
				// The list index matches the DefaultView row only while the view keeps the filter
				// Items applied.
				_list.DefaultView.Delete(ltvList.SelectedIndices[0]);
				UpdateList();
			}
		}

		//日付が変更されたとき

		private void DtpDate_ValueChanged(object sender, EventArgs e)
		{
			// Each date change refilters and rebuilds the list.
			UpdateList();
		}
	}
}
