using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReservationSystem.Tests
{
	/// <summary>
	/// Runs each test in a scratch folder holding a copy of the shipped data, and drives the
	/// windows as a user would: a modal dialog is handled from a timer once it shows.
	/// </summary>
	public abstract class UiTest : IDisposable
	{
		protected static readonly string Today = DateTime.Now.ToShortDateString();
		private readonly string _home = Directory.GetCurrentDirectory();
		private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly List<IDisposable> _owned = new List<IDisposable>();
		private Exception _error;

		protected UiTest()
		{
			string shipped = AppDomain.CurrentDomain.BaseDirectory;
			Directory.CreateDirectory(Path.Combine(_dir, "data"));
			foreach (string file in Directory.GetFiles(Path.Combine(shipped, "data")))
				File.Copy(file, Path.Combine(_dir, "data", Path.GetFileName(file)));
			File.Copy(Path.Combine(shipped, "Settings.xml"), Path.Combine(_dir, "Settings.xml"));
			Directory.SetCurrentDirectory(_dir);
			Application.ThreadException += Failed;
		}

		/// <summary>
		/// An error inside a window's events is kept for Click to throw, instead of the dialog
		/// that would wait for a user.
		/// </summary>
		private void Failed(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			_error = _error ?? e.Exception;
		}

		public void Dispose()
		{
			foreach (IDisposable owned in _owned)
				owned.Dispose();
			Application.ThreadException -= Failed;
			Directory.SetCurrentDirectory(_home);
			Directory.Delete(_dir, true);
		}

		/// <summary>
		/// A booking list with two customers, two staff members, two services and two products.
		/// </summary>
		protected static ReserveList Seed()
		{
			ReserveList list = new ReserveList("1");
			list.CustomerList.UpdateRow(-1, new ArrayList { "Sato Ichiro", "サトウ イチロウ", "" });
			list.CustomerList.UpdateRow(-1, new ArrayList { "Suzuki Hanako", "スズキ ハナコ", "" });
			list.StaffList.UpdateRow(-1, new ArrayList { "Tanaka Ken", "1", "" });
			list.StaffList.UpdateRow(-1, new ArrayList { "Ito Yui", "2", "" });
			list.MenuList.UpdateRow(-1, new ArrayList { "カット", "0", "" });
			list.MenuList.UpdateRow(-1, new ArrayList { "カラー", "1", "" });
			list.ItemList.UpdateRow(-1, new ArrayList { "シャンプー", "0", "" });
			list.ItemList.UpdateRow(-1, new ArrayList { "ワックス", "2", "" });
			return list;
		}

		/// <summary>
		/// Adds a booking of today: customer, arrival, leaving, staff, services, products.
		/// </summary>
		protected static void Book(ReserveList list, string ccode, string bdate, string edate, string scode, string mcode, string icode)
		{
			list.UpdateRow(-1, new ArrayList { Today, ccode, bdate, edate, scode, mcode, icode });
		}

		/// <summary>
		/// Opens the main window on the list, as Program.Main does once the licence is accepted.
		/// </summary>
		protected FormReserve ShowMain(ReserveList list)
		{
			FormReserve main = new FormReserve(list, new FormEditReserve(list));
			_owned.Add(main);
			main.Show();
			return main;
		}

		/// <summary>
		/// Runs act on the next window of type T (or of the given type name) once it shows. act must
		/// close the window; after an error the window is closed for it.
		/// </summary>
		protected void When<T>(Action<T> act, string typeName = null) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible
					&& (typeName == null || f.GetType().Name == typeName));
				if (form == null) return;
				timer.Stop();
				try
				{
					act(form);
				}
				catch (Exception e)
				{
					_error = _error ?? e;
					form.Close();
				}
			};
			_owned.Add(timer);
			timer.Start();
		}

		/// <summary>
		/// Answers the next message box with Yes.
		/// </summary>
		protected void AnswerYes()
		{
			When<Form>(f => f.DialogResult = DialogResult.Yes, "MessageBoxForm");
		}

		protected void Click(Control form, string button)
		{
			((Button)Find(form, button)).PerformClick();
			if (_error != null) throw new Exception("in a dialog", _error);
		}

		protected static Control Find(Control form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// The rows of a window's list, each as its cells joined with "|".
		/// </summary>
		protected static string[] Rows(Control form)
		{
			return ((ListView)Find(form, "ltvList")).Items.Cast<ListViewItem>()
				.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
				.ToArray();
		}
	}
}
