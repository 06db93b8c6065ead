/*
 * Tests the daily report. Each row holds a staff member's padded name, a share of booked time, and
 * counts of customers, services and products. The expected shares equal booked hours divided by
 * eight. For example, 3 hours gives 37.5%.
 */
using System;
using System.Collections;
using Xunit;

namespace ReservationSystem.Tests
{
	public class RecordTests : UiTest
	{
		/// <summary>
		/// The daily report's rows, opened from the main window.
		/// </summary>
		private string[] Report(ReserveList list)
		{
			FormReserve main = ShowMain(list);
			string[] rows = null;
			When<FormReserveRecord>(r => { rows = Rows(r); Click(r, "btnClose"); });
			Click(main, "btnRecord");
			return rows;
		}

		[Fact]
		public void ReportCountsEachStaffMembersDay()
		{
			ReserveList list = Seed();
			// Tanaka (staff "0") has 10–12 and 13–14, which is 3 hours, 2 customers, 3 services
			// and 2 products. Ito has 10–11, which is 1 hour, or 12.5%.
			Book(list, "0", "10:00", "12:00", "0", "0,1", "0");
			Book(list, "1", "13:00", "14:00", "0", "1", "1");
			Book(list, "0", "10:00", "11:00", "1", "0", "1");

			Assert.Equal(new[] {
				"Tanaka Ken    |37.5%|  2人|  3個|  2個",
				"Ito Yui       |12.5%|  1人|  1個|  1個"
			}, Report(list));
		}

		[Fact]
		public void EmptyServiceOrProductListsCountNone()
		{
			ReserveList list = Seed();
			// An empty service or product field adds nothing: services 2+0, products 0+1, and two
			// 1-hour bookings give 2/8 = 25%.
			Book(list, "0", "10:00", "11:00", "0", "0,1", "");
			Book(list, "1", "11:00", "12:00", "0", "", "0");

			Assert.Equal("Tanaka Ken    |25.0%|  2人|  2個|  1個", Report(list)[0]);
		}

		[Fact]
		public void BookingWithNoLeavingTimeAddsNoTime()
		{
			ReserveList list = Seed();
			// The 00:00 leaving time adds no hours, so only 13–15 counts (2/8 = 25%), yet both
			// bookings still count as customers.
			Book(list, "0", "10:00", "00:00", "0", "0", "0");
			Book(list, "1", "13:00", "15:00", "0", "0", "0");

			Assert.Equal("Tanaka Ken    |25.0%|  2人|  2個|  2個", Report(list)[0]);
		}

		[Fact]
		public void StaffHiddenBeforeTheDayIsLeftOut()
		{
			ReserveList list = Seed();
			// Ito's visibility date is yesterday, so that row is dropped, and Tanaka with no
			// bookings shows " 0.0%" and zero counts.
			list.StaffList.UpdateRow(1, new ArrayList { "Ito Yui", "2", DateTime.Today.AddDays(-1).ToShortDateString() });

			Assert.Equal(new[] { "Tanaka Ken    | 0.0%|  0人|  0個|  0個" }, Report(list));
		}

		[Fact]
		public void NameOverFourteenBytesIsShownUnpadded()
		{
			ReserveList list = Seed();
			// "Tanaka Ken" is padded to 14 characters elsewhere. This 16-character name is shown
			// as it is.
			list.StaffList.UpdateRow(0, new ArrayList { "Yamamoto Takeshi", "1", "" });
			Book(list, "0", "10:00", "12:00", "0", "0", "0");

			Assert.Equal("Yamamoto Takeshi|25.0%|  1人|  1個|  1個", Report(list)[0]);
		}
	}
}
