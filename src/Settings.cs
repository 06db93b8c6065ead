/*
 * XML-serialized settings: the license answer ("Yes" or "No") and the ID passed to ReserveList.
 */
using System.Xml.Serialization;

namespace ReservationSystem
{
	public class Settings
	{
		public const string filename = @".\Settings.xml";
		public string License { get; set; }
		public string ID { get; set; }

		public static string Yes = "Yes", No = "No";

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public Settings()
		{
		}
	}
}
