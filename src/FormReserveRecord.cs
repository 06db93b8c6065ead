using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace ReservationSystem
{
	/// <summary>
	/// Read-only daily report with one row per staff member: working rate, nominations, services
	/// and products.
	/// </summary>
	public class FormReserveRecord : FormReserveBase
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
			// btnEdit
			// 
			this.btnEdit.Visible = false;
			// 
			// btnNew
			// 
			this.btnNew.Visible = false;
			// 
			// FormReserveRecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.ClientSize = new System.Drawing.Size(679, 500);
			this.Name = "FormReserveRecord";
			this.Text = "FormReserveRecord";
			this.ResumeLayout(false);

		}

		#endregion

		public FormReserveRecord(ReserveList list,FormEditReserve frmEdit) : base(list, frmEdit)
		{
			// Detaching these handlers stops the list and the buttons from opening the editor; the
			// buttons are also hidden.
			ltvList.DoubleClick -= new System.EventHandler(this.LtvList_DoubleClick);
			btnEdit.Click -= new System.EventHandler(this.BtnEdit_Click);
			btnNew.Click -= new System.EventHandler(this.BtnNew_Click);

			InitializeComponent();
			_headers += new HeadersDelegate(Headers);
			_items += new ItemsDelegate(Items);
		}

		/// <summary>
		/// ヘッダー。
		/// </summary>
		/// <returns></returns>
		public List<ColumnHeader> Headers()
		{
			List<ColumnHeader> headers = new List<ColumnHeader>();
			headers.Add(new ColumnHeader()); headers[headers.Count - 1].Text = "担当"; headers[headers.Count - 1].Width = 128;
			headers.Add(new ColumnHeader()); headers[headers.Count - 1].Text = "稼働"; headers[headers.Count - 1].Width = 55;
			headers.Add(new ColumnHeader()); headers[headers.Count - 1].Text = "指名"; headers[headers.Count - 1].Width = 55;
			headers.Add(new ColumnHeader()); headers[headers.Count - 1].Text = "技術"; headers[headers.Count - 1].Width = 55;
			headers.Add(new ColumnHeader()); headers[headers.Count - 1].Text = "商品"; headers[headers.Count - 1].Width = 55;
			return headers;
		}

		/// <summary>
		/// items。
		/// </summary>
		/// <returns></returns>
		public IEnumerable<ListViewItem> Items(string date)
		{
			Encoding enc = Encoding.GetEncoding("Shift_JIS");
			ArrayList vals = new ArrayList();
			// This is an iterator, so the filter restore at the end runs only after the caller has
			// read every item.
			string rowFilter = this._list.DefaultView.RowFilter;
			((ReserveList)this._list).StaffList.DefaultView.RowFilter =
				!date.Equals("") ? "visible = '' or visible > '" + date + "'" : "";

			for (int i = 0; i < ((ReserveList)this._list).StaffList.DefaultView.Count; i++)
			{
				string code = (string)((ReserveList)this._list).StaffList.DefaultView[i]["code"];
				string sname = ((ReserveList)this._list).StaffList.Values(code, "name");
				// Pads to 14 Shift_JIS bytes so full-width characters take two columns. For
				// example, a 3-character full-width name (6 bytes) gets 8 spaces. Longer names
				// are shown in full with no padding.
				vals.Add(sname + new String(' ', Math.Max(0, 14 - enc.GetByteCount(sname))));
				this._list.DefaultView.RowFilter = (!date.Equals("") ? "date = '" + date + "'" : "") +
					" and scode = '" + ((ReserveList)this._list).StaffList.DefaultView[i]["code"] + "'";
				int count = 0, menuNum = 0, itemNum = 0;
				TimeSpan time = new TimeSpan();
				foreach (DataRowView row in this._list.DefaultView)
				{
					// Times are "HH:mm" strings, so both parse to the same day and the difference
					// is the stay's length. A leaving time of "00:00" is not entered yet and adds
					// no time.
					if (!row["edate"].Equals("00:00"))
						time += Convert.ToDateTime(row["edate"]) - Convert.ToDateTime(row["bdate"]);
					// An empty list of codes counts as none.
					menuNum += Convert.ToString(row["mcode"]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length;
					itemNum += Convert.ToString(row["icode"]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length;
					count++;
				}
				// The rate is measured against an 8-hour day: 6 hours gives " 75.0%".
				vals.Add((time.TotalHours / 8d * 100d).ToString("0.0").PadLeft(4) + "%");
				vals.Add(Convert.ToString(count).PadLeft(3) + "人");
				vals.Add(Convert.ToString(menuNum).PadLeft(3) + "個");
				vals.Add(Convert.ToString(itemNum).PadLeft(3) + "個");
				// The column order must match Headers.
				yield return new ListViewItem((string[])vals.ToArray(typeof(string)));
				// The buffer is reused for the next staff member.
				vals.Clear();
			}

			this._list.DefaultView.RowFilter = rowFilter;
		}

		private void DtpDate_ValueChanged(object sender, EventArgs e)
		{
			UpdateList();
		}
	}
}
