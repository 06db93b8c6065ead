/*
 * Tests the customer, staff, service and product lists opened from the main window. Each dialog
 * blocks inside ShowDialog, so every handler is queued with When before the Click that opens its
 * window. Rows are read while the master window is still open, then its close button returns
 * control.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace ReservationSystem.Tests
{
	public class MasterTests : UiTest
	{
		/// <summary>
		/// Opens a master list from the main window, adds a row unless add is null, edits the
		/// selected row through the list's edit dialog, and returns the list's rows.
		/// </summary>
		private string[] AddAndEdit<T>(string button, Action<T> add, Action<T> edit, ReserveList list = null) where T : FormEditMasterBase
		{
			// When no list is passed, a new ReserveList("1") is used, and it reads the data copied
			// into the test folder.
			FormReserve main = ShowMain(list ?? new ReserveList("1"));
			string[] rows = null;
			// Queued before main's button is clicked; this handler then queues the add and edit
			// dialog handlers on the same timer scheme.
			When<FormMasterBase>(m =>
			{
				if (add != null)
				{
					// The add dialog opens from btnNew, so its handler must be queued first or the
					// click would block with nothing to close the dialog.
					When<T>(d => { add(d); Click(d, "btnUpdate"); });
					Click(m, "btnNew");
				}
				When<T>(d => { edit(d); Click(d, "btnUpdate"); });
				Click(m, "btnEdit");
				// Read after the edit dialog closes, so the rows show both the added row and the
				// edit.
				rows = Rows(m);
				Click(m, "btnClose");
			});
			Click(main, button);
			return rows;
		}

		[Fact]
		public void CustomerIsAddedAndEdited()
		{
			string[] rows = AddAndEdit<FormEditCustomer>("btnCustomer", d =>
			{
				Find(d, "txtName00").Text = "Sato";
				Find(d, "txtName01").Text = "Ichiro";
				Find(d, "txtRuby00").Text = "サトウ";
				Find(d, "txtRuby01").Text = "イチロウ";
			}, d => Find(d, "txtName01").Text = "Jiro");

			// Only the given name changed, so the full name becomes "Sato Jiro" while the ruby
			// keeps "イチロウ", and the last column stays empty.
			Assert.Equal(new[] { "001-0000|Sato Jiro|サトウ イチロウ|" }, rows);
		}

		[Fact]
		public void EditAfterAHiddenRowWritesTheRowItRead()
		{
			ReserveList list = new ReserveList("1");
			// Sato's third field is today's date and Suzuki's is empty; the expected rows show the
			// edit landed on Sato's row and left Suzuki's unchanged.
			list.CustomerList.UpdateRow(-1, new ArrayList { "Sato Ichiro", "サトウ イチロウ", Today });
			list.CustomerList.UpdateRow(-1, new ArrayList { "Suzuki Hanako", "スズキ ハナコ", "" });

			string[] rows = AddAndEdit<FormEditCustomer>("btnCustomer", null,
				d => Find(d, "txtName01").Text = "Jiro", list);

			Assert.Equal(new[] { "001-0000|Sato Jiro|サトウ イチロウ|" + Today, "001-0001|Suzuki Hanako|スズキ ハナコ|" }, rows);
		}

		[Fact]
		public void StaffMemberIsAddedAndEdited()
		{
			string[] rows = AddAndEdit<FormEditStaff>("btnStaff", d =>
			{
				Find(d, "txtName00").Text = "Tanaka";
				Find(d, "txtName01").Text = "Ken";
				((ListBox)Find(d, "lstGroup")).SelectedIndex = 1;
			}, d => ((ListBox)Find(d, "lstGroup")).SelectedIndex = 2);

			// The group column shows the label for lstGroup index 2, the value chosen in the edit
			// step, rather than index 1 from the add step.
			Assert.Equal(new[] { "001-0000|Tanaka Ken|ア|" }, rows);
		}

		[Fact]
		public void ServiceIsAddedAndEdited()
		{
			DateTime until = DateTime.Now.AddDays(7);
			string[] rows = AddAndEdit<FormEditMenu>("btnMenu", d =>
			{
				Find(d, "txtName").Text = "カット";
				((ListBox)Find(d, "lstGroup")).SelectedIndex = 0;
			}, d =>
			{
				((CheckBox)Find(d, "chkVisible")).Checked = false;
				((DateTimePicker)Find(d, "dtpVisible")).Value = until;
			});

			// Unchecking chkVisible stores the dtpVisible date as a short date string in the last
			// column.
			Assert.Equal(new[] { "カット|カ|" + until.ToShortDateString() }, rows);
		}

		[Fact]
		public void ProductIsAddedAndEdited()
		{
			// The product button opens a FormEditMenu too, so the service dialog's field names
			// apply here.
			string[] rows = AddAndEdit<FormEditMenu>("btnItem", d =>
			{
				Find(d, "txtName").Text = "シャンプー";
				((ListBox)Find(d, "lstGroup")).SelectedIndex = 0;
			}, d => Find(d, "txtName").Text = "ワックス");

			Assert.Equal(new[] { "ワックス|シ|" }, rows);
		}
	}
}
