/*
 * Presents staff from StaffList.xml, resolving group codes through StaffGroupList.xml, and stamps
 * every saved row with the id given at construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ReservationSystem
{
	public class StaffList : MasterTableBase
	{
		private readonly String _id;
		public ExtendedDataTable GroupList { get; private set; }
		
		public StaffList(String id) : base("StaffList.xml")
		{
			_id = id;
			GroupList = new ExtendedDataTable("StaffGroupList.xml");
		}
		
		public override List<ColumnHeader> Headers()
		{
			var headers = new List<ColumnHeader>();
			
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text = "コード";
			headers[headers.Count - 1].Width = 85;
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text = "名前";
			headers[headers.Count - 1].Width = 125;
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text = "分類";
			headers[headers.Count - 1].Width = 105;
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text = "表示";
			headers[headers.Count - 1].Width = 105;
			
			return headers;
		}
		
		public override System.Collections.Generic.IEnumerable<ListViewItem> Items(string date)
		{
			// Rows includes rows hidden by the visibility filter.
			foreach (DataRow row in Rows)
			{
				var items = new ArrayList();
				
				// Builds a zero-padded key; for example, scode "7" and code "12" give "007-0012".
				items.Add(((String)row["scode"]).PadLeft(3, '0') + "-" + ((String)row["code"]).PadLeft(4, '0'));
				// Looks up this row's own name through its code.
				items.Add(Values((String)row["code"], "name"));
				items.Add(GroupList.Values((String)row["gcode"], "sname"));
				items.Add(row["visible"]);
				yield return new ListViewItem((String[])items.ToArray(typeof(String)));
			}
		}
		
		public override void UpdateRow(int index, ArrayList value)
		{
			// Inserting _id before the base call places it second, so the stored array is code,
			// _id, then the caller's values.
			value.Insert(0, _id);
			base.UpdateRow(index, value);
		}
	}
}
