/*
 * Lists menu entries from <name>List.xml and resolves their groups through <name>GroupList.xml,
 * giving list-view column headers and one item per row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ReservationSystem
{
	public class MenuList : MasterTableBase
	{
		public ExtendedDataTable GroupList { get; private set; }
		
		public MenuList(String name) : base(name + "List.xml")
		{
			GroupList = new ExtendedDataTable(name + "GroupList.xml");
		}
		
		public override List<ColumnHeader> Headers()
		{
			var headers = new List<ColumnHeader>();
			
			headers.Add(new ColumnHeader());
			headers[headers.Count - 1].Text = "名前";
			headers[headers.Count - 1].Width = 205;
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
			// Walks Rows rather than DefaultView, so rows hidden by the visibility filter are
			// listed too.
			foreach (DataRow row in Rows)
			{
				var items = new ArrayList();
				
				items.Add(row["name"]);
				// gcode may hold several comma-separated group codes; each one becomes its short
				// name, and the names are joined with commas.
				items.Add(GroupList.Values((String)row["gcode"], "sname"));
				items.Add(row["visible"]);
				// Every cell must be a string for this typed array conversion to succeed.
				yield return new ListViewItem((String[])items.ToArray(typeof(String)));
			}
		}
	}
}
