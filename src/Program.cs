/*
 * Entry point. It reads Settings from the XML file and shows the license dialog unless the license
 * was already accepted. On acceptance it runs the main reservation form, and in every case it
 * writes the settings back with the license answer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ReservationSystem
{
	public delegate void Action();
	public delegate List<ColumnHeader> HeadersDelegate();
	/// <summary>
	/// Row provider keyed by a date string, used with HeadersDelegate to fill list views.
	/// </summary>
	public delegate IEnumerable<ListViewItem> ItemsDelegate(string date);

	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			//設定を初期化する
			Settings settings = new Settings();

			//ファイルを開く
			XmlSerializer serializer = new XmlSerializer(typeof(Settings));
			// FileMode.Open requires the settings file to exist, so a missing file throws before
			// any form opens.
			FileStream fs = new FileStream(Settings.filename, FileMode.Open);
			//XMLファイルから読み込み、逆シリアル化する
			settings = (Settings)serializer.Deserialize(fs);
			fs.Close();

			FormLicense formLicense = new FormLicense();
			// A stored "Yes" skips the dialog entirely through short-circuiting.
			if (settings.License.Equals(Settings.Yes) || formLicense.ShowDialog() == DialogResult.Yes)
			{
				settings.License = Settings.Yes;
				ReserveList list = new ReserveList(settings.ID);
				Application.Run(new FormReserve(list, new FormEditReserve(list)));
			}
			else
			{
				settings.License = Settings.No;
			}

			// Runs after Application.Run returns, and Create overwrites the previous file.
			fs = new FileStream(Settings.filename, FileMode.Create);
			serializer.Serialize(fs, settings);
			fs.Close();
		}
	}
}
