using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ReservationSystem
{
	public class ExtendedListBox : ListBox
	{
		public override int SelectedIndex
		{
			get { return base.SelectedIndex; }
			set
			{
				base.SelectedIndex = value;
				// Clearing a bound list moves its current row to the first one, which selects that
				// row again; the second clear finds the current row in place and leaves none.
				if (value == -1) base.SelectedIndex = -1;
			}
		}

		public void SelectValue(object value)
		{
			for (int index = 0; index < this.Items.Count; index++)
			{
				if (((DataRowView)this.Items[index])[this.ValueMember].Equals(value))
				{
					this.SelectedIndex = index;
					return;
				}
			}
		}

		public void SelectValues(object[] values)
		{
			// Earlier selections are cleared so only the given values end up selected.
			this.SelectedIndex = -1;
			for (int index = 0; index < values.Length; index++)
			{
				// Each value selects at most its first matching item; values with no match are
				// skipped.
				for (int i = 0; i < this.Items.Count; i++) //foreach can't use when write
				{
					if (((DataRowView)this.Items[i])[this.ValueMember].Equals(values[index]))
					{
						this.SelectedIndices.Add(i);
						break;
					}
				}
			}
		}

		public string[] SelectedStrings()
		{
			List<string> strings = new List<string>();
			foreach (DataRowView drv in this.SelectedItems)
			{
				// The value column must hold strings, or the cast throws.
				strings.Add((string)drv[this.ValueMember]);
			}
			return strings.ToArray();
		}
	}
}
