using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// Detail view of the bookings of one day, with the full names of the services and products.
	/// </summary>
	public class FormReserveView : FormReserveBase
	{
		private System.ComponentModel.IContainer components;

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
			this.SuspendLayout();
			// 
			// dtpDate
			// 
			this.dtpDate.ValueChanged += new System.EventHandler(this.DtpDate_ValueChanged);
			// 
			// FormReserveView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.ClientSize = new System.Drawing.Size(679, 500);
			this.Name = "FormReserveView";
			this.Text = "一覧";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormReserveView_FormClosed);
			this.ResumeLayout(false);

		}

		#endregion

		public FormReserveView(ReserveList list, FormEditReserve frmEdit) : base(list, frmEdit)
		{
			InitializeComponent();
			_headers += new HeadersDelegate(Headers);
			_items += new ItemsDelegate(Items);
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
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "技術"; list[list.Count - 1].Width = 240;
			list.Add(new ColumnHeader()); list[list.Count - 1].Text = "商品"; list[list.Count - 1].Width = 240;
			return list;
		}

		//引数：日付指定
		//戻り値：リストビューアイテム数列
		public IEnumerable<ListViewItem> Items(string date)
		{
			ReserveList list = (ReserveList)_list;
			int index = 0;
			// The same filter as the main window, so a row's index is its position in DefaultView.
			list.DefaultView.RowFilter = "date = '" + date.Replace("'", "''") + "'";
			foreach (DataRowView drv in list.DefaultView)
			{
				yield return new ListViewItem(new string[] {
					String.Format("{0:D4}", ++index),
					list.CustomerList.Values((string)drv["ccode"], "name"),
					(string)drv["bdate"],
					(string)drv["edate"],
					list.StaffList.Values((string)drv["scode"], "name"),
					list.MenuList.Values((string)drv["mcode"], "name"),
					list.ItemList.Values((string)drv["icode"], "name")
				});
			}
		}

		private void DtpDate_ValueChanged(object sender, EventArgs e)
		{
			UpdateList();
		}

		/// <summary>
		/// The main window filters the same DefaultView, so its rows are read again for its own date.
		/// </summary>
		private void FormReserveView_FormClosed(object sender, FormClosedEventArgs e)
		{
			((FormBase)Owner).UpdateList();
		}
	}
}
