/*
 * Reservation table that creates and holds four related tables. Two are MenuList instances, one
 * made with "Menu" and one with "Item". The staff and customer tables share the same id. WriteXml
 * saves this table first and then each related table in a fixed order.
 */
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// 予約情報テーブルクラス。
	/// </summary>
	public class ReserveList : ExtendedDataTable
	{
		public MenuList MenuList
		{
			get;
			private set;
		}
		
		public MenuList ItemList
		{
			get;
			private set;
		}
		
		public StaffList StaffList
		{
			get;
			private set;
		}
		
		public CustomerList CustomerList
		{
			get;
			private set;
		}

		public ReserveList(string id) : base("ReserveList.xml")
		{
			MenuList     = new MenuList("Menu");
			ItemList     = new MenuList("Item");
			// Both lists get the same id, and CustomerList adds it to the front of every row it
			// updates.
			StaffList    = new StaffList(id);
			CustomerList = new CustomerList(id);
		}

		public override void WriteXml()
		{
			base.WriteXml();
			MenuList.WriteXml();
			ItemList.WriteXml();
			StaffList.WriteXml();
			CustomerList.WriteXml();
		}
	}
}
