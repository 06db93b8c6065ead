using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReservationSystem
{
	public abstract class MasterTableBase : ExtendedDataTable
	{
		public abstract List<ColumnHeader> Headers();
		public abstract IEnumerable<ListViewItem> Items(String date);
		
		public MasterTableBase() : this(null) { }
		
		public MasterTableBase(String filename) : base(filename)
		{
			// Rows show when visible is empty or later than today. The comparison is between
			// strings in the short date format.
			DefaultView.RowFilter = "visible = '' or visible > '"
			                         + DateTime.Now.ToShortDateString() + "'";
		}
		
		/// <summary>
		/// The master lists and their edit dialogs index Rows, hidden rows included.
		/// </summary>
		protected override System.Data.DataRow RowAt(int index)
		{
			return Rows[index];
		}
	}
}
