/*
 * Supplies the customer master table's list-view columns and rows, and stamps every row update
 * with the id given at construction. Headers builds four columns in the same order as the four
 * strings Items yields for each row. Row cells come from Rows directly and from Values, looked up
 * by each row's "code". UpdateRow prepends the id and then hands the values to the base update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// 顧客情報管理テーブルクラス。
	/// </summary>
	public class CustomerList : MasterTableBase
	{
		private readonly string _id;
		
		public CustomerList(string id) : base("CustomerList.xml")
		{
			_id = id;
		}

		public override List<ColumnHeader> Headers()
		{
			List<ColumnHeader> headers = new List<ColumnHeader>();
			
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text  = "コード";
			headers[headers.Count - 1].Width = 85;
			
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text  = "名前";
			headers[headers.Count - 1].Width = 125;
			
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text  = "カナ";
			headers[headers.Count - 1].Width = 205;
			
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text  = "表示";
			headers[headers.Count - 1].Width = 105;
			
			return headers;
		}

		/// <summary>
		/// The first cell pads "scode" to 3 characters and "code" to 4, so scode "7" and code "12"
		/// give "007-0012". ToArray copies the values into the item's own array, so clearing vals
		/// after the yield leaves the returned item unchanged.
		/// </summary>
		public override IEnumerable<ListViewItem> Items(string date)
		{
			ArrayList vals = new ArrayList();
			
			for (int i = 0; i < Rows.Count; i++)
			{
				vals.Add(((string)Rows[i]["scode"]).PadLeft(3, '0') + "-" + 
				         ((string)Rows[i]["code"]).PadLeft(4, '0'));
				vals.Add(Values((string)Rows[i]["code"], "name"));
				vals.Add(Values((string)Rows[i]["code"], "ruby"));
				vals.Add(Convert.ToString(Rows[i]["visible"]));
				ListViewItem item = new ListViewItem((string[])vals.ToArray(typeof(string)));
				
				yield return item;
				
				vals.Clear();
			}
		}

		public override void UpdateRow(int index, ArrayList value)
		{
			// This changes the caller's list in place: ["A B", "", ""] becomes [id, "A B", "", ""]
			// before the base call sees it.
			value.Insert(0, _id);
			base.UpdateRow(index, value);
		}
	}
}
