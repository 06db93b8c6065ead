/*
 * Replaces all list-view items, picks which row to select afterwards, and records each column's
 * width once the refresh has items.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ReservationSystem
{
	public class ExtendedListView : ListView
	{
		public int[] LastWidth { get; private set; }

		public ExtendedListView()
		{
			//ちらつきを抑える
			this.DoubleBuffered = true;
		}

		public void UpdateItems(List<ListViewItem> list)
		{
			int index = 0;
			// An empty or shrinking list selects row 0, a growing one selects its last row, and an
			// equal count keeps the first selected row, or row 0.
			if (this.Items.Count == 0 || this.Items.Count > list.Count)
				index = 0;
			else if (this.Items.Count < list.Count)
				index = list.Count - 1;
			else if (this.SelectedIndices.Count != 0)
				index = this.SelectedIndices[0];

			this.Items.Clear();
			this.Items.AddRange(list.ToArray());
			if (this.Items.Count != 0)
			{
				this.SelectedIndices.Add(index);
				this.FocusedItem = this.Items[index];
				this.LastWidth = new int[this.Columns.Count];
				for (int i = 0; i < this.Columns.Count; i++)
				{
					this.LastWidth[i] = this.Columns[i].Width;
				}
			}
		}
	}
}
