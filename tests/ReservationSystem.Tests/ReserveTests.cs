/*
 * Tests bookings through the main window, the booking dialog, and the detail view, and checks that
 * saving on close gives data a new list reads back. Main's list shows short labels for services
 * and products, while txtInfo and the detail view show full names.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ReservationSystem.Tests
{
	public class ReserveTests : UiTest
	{
		[Fact]
		public void BookingIsAddedEditedAndDeletedFromTheMainWindow()
		{
			ReserveList list = Seed();
			FormReserve main = ShowMain(list);

			// Queued before btnNew because the booking dialog blocks the click until this handler
			// presses btnUpdate.
			When<FormEditReserve>(d =>
			{
				((ListBox)Find(d, "lstMenu")).SetSelected(0, true);
				((ListBox)Find(d, "lstMenu")).SetSelected(1, true);
				((ListBox)Find(d, "lstItem")).SetSelected(1, true);
				Click(d, "btnUpdate");
			});
			Click(main, "btnNew");
			// Read from the stored row because the test never sets the arrival time.
			string bdate = (string)list.Rows[0]["bdate"];
			Assert.Equal(new[] { "0001|Suzuki Hanako|" + bdate + "|00:00|Ito Yui|カ,染|剤" }, Rows(main));
			// Shows the selected booking's full service and product names under two headings.
			Assert.Equal("--- 技術 ---\r\nカット\r\nカラー\r\n\r\n--- 商品 ---\r\nワックス", Find(main, "txtInfo").Text);

			When<FormEditReserve>(d =>
			{
				((ComboBox)Find(d, "cmbStaff")).SelectedIndex = 0;
				((ListBox)Find(d, "lstMenu")).SetSelected(1, false);
				Click(d, "btnUpdate");
			});
			Click(main, "btnEdit");
			Assert.Equal(new[] { "0001|Suzuki Hanako|" + bdate + "|00:00|Tanaka Ken|カ|剤" }, Rows(main));

			// Deleting asks for confirmation in a message box, so the Yes answer is queued before
			// the click.
			AnswerYes();
			Click(main, "btnDel");
			Assert.Empty(Rows(main));
			// Checks that the row left the data table, not only the list view.
			Assert.Equal(0, list.Rows.Count);
		}

		[Fact]
		public void NewBookingOpensWithNoCustomersOrStaff()
		{
			FormReserve main = ShowMain(new ReserveList("1"));

			// With no customers or staff, the dialog is closed without saving, and no row appears.
			When<FormEditReserve>(d => Click(d, "btnClose"));
			Click(main, "btnNew");
			Assert.Empty(Rows(main));
		}

		[Fact]
		public void RealClickOnTheDisabledLeavingTimeEnablesItAtTheArrivalTime()
		{
			ReserveList list = Seed();
			FormReserve main = ShowMain(list);
			bool enabled = false;
			string shown = null;

			When<FormEditReserve>(d =>
			{
				DateTimePicker dtpOut = (DateTimePicker)Find(d, "dtpOut");
				((DateTimePicker)Find(d, "dtpIn")).Text = "10:00";
				// Lets the arrival-time change be handled before the click lands.
				Application.DoEvents();
				Point p = dtpOut.PointToScreen(new Point(dtpOut.Width / 2, dtpOut.Height / 2));
				// A real mouse click through xdotool, because a disabled control ignores
				// programmatic clicks; this needs an X display.
				Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click 1").WaitForExit();
				// Polls for up to 100 × 20 ms, about two seconds, until the click enables dtpOut.
				for (int i = 0; i < 100 && !dtpOut.Enabled; i++)
				{
					Thread.Sleep(20);
					Application.DoEvents();
				}
				enabled = dtpOut.Enabled;
				shown = dtpOut.Text;
				dtpOut.Text = "11:30";
				Click(d, "btnUpdate");
			});
			Click(main, "btnNew");

			Assert.True(enabled);
			Assert.Equal("10:00", shown);
			Assert.Equal(new[] { "0001|Suzuki Hanako|10:00|11:30|Ito Yui||" }, Rows(main));
		}

		[Fact]
		public void DetailViewShowsFullNamesAndEditsItsBookings()
		{
			ReserveList list = Seed();
			Book(list, "0", "10:00", "12:00", "0", "0,1", "1");
			FormReserve main = ShowMain(list);
			string[] rows = null, edited = null;

			When<FormReserveView>(v =>
			{
				rows = Rows(v);
				When<FormEditReserve>(d =>
				{
					((ComboBox)Find(d, "cmbStaff")).SelectedIndex = 1;
					Click(d, "btnUpdate");
				});
				Click(v, "btnEdit");
				edited = Rows(v);
				((DateTimePicker)Find(v, "dtpDate")).Value = DateTime.Now.AddDays(1);
				Click(v, "btnClose");
			});
			Click(main, "btnView");

			Assert.Equal(new[] { "0001|Sato Ichiro|10:00|12:00|Tanaka Ken|カット,カラー|ワックス" }, rows);
			Assert.Equal(new[] { "0001|Sato Ichiro|10:00|12:00|Ito Yui|カット,カラー|ワックス" }, edited);
			// The view filtered the shared list by another day; the main window filters it again.
			Assert.Equal(new[] { "0001|Sato Ichiro|10:00|12:00|Ito Yui|カ,染|剤" }, Rows(main));
			// Back to one row after main refilters the shared view for today when the detail view
			// closes.
			Assert.Equal(1, list.DefaultView.Count);
		}

		[Fact]
		public void ClosingTheMainWindowSavesWhatTheNextStartReads()
		{
			ReserveList list = Seed();
			Book(list, "1", "10:00", "12:00", "0", "0,1", "1");
			FormReserve main = ShowMain(list);

			// Closing the main window asks a question in a message box, answered Yes here so that
			// the data is written.
			AnswerYes();
			main.Close();

			// A fresh list reads the saved files; each row comes back with the leading code
			// columns ahead of the fields given to UpdateRow.
			ReserveList read = new ReserveList("1");
			Assert.Equal(new object[] { "0", Today, "1", "10:00", "12:00", "0", "0,1", "1" }, read.Rows[0].ItemArray);
			Assert.Equal(new object[] { "1", "1", "Suzuki Hanako", "スズキ ハナコ", "" }, read.CustomerList.Rows[1].ItemArray);
			Assert.Equal(new object[] { "1", "1", "Ito Yui", "2", "" }, read.StaffList.Rows[1].ItemArray);
			Assert.Equal(new object[] { "1", "カラー", "1", "" }, read.MenuList.Rows[1].ItemArray);
			Assert.Equal(new object[] { "1", "ワックス", "2", "" }, read.ItemList.Rows[1].ItemArray);
		}
	}
}
