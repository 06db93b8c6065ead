/*
 * Selects the first DataRowView item whose ValueMember column equals the given value; with no
 * match the selection stays unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReservationSystem
{
	public class ExtendedComboBox : ComboBox
	{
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
	}
}
