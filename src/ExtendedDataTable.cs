/*
 * Wraps a DataTable that is loaded from and saved to an XML file under .\data\. It adds a way to
 * add or update a row from a list of values, and to look up a column's values by comma-separated
 * codes. RowAt decides which row an index refers to.
 */
using System;
using System.Collections;
using System.Data;

namespace ReservationSystem
{
	public class ExtendedDataTable : DataTable
	{
		private String _filename;
		public String Code { get { return "code"; } }
		public String Name { get { return "name"; } }

		public ExtendedDataTable() : this(null) { }

		public ExtendedDataTable(String filename)
		{
			_filename = filename;
			// The path is relative to the working directory, so the file must be reachable from
			// there when the table is built.
			ReadXml(@".\data\" + filename);
		}

		public virtual void UpdateRow(int index, ArrayList value)
		{
			if (index >= 0)
			{
				value.Insert(0, RowAt(index)["code"]);
				RowAt(index).ItemArray = value.ToArray();
			}
			else
			{
				// A new row's code is the current count of code values, so three rows give code 3;
				// a DBNull result falls back to 0.
				var code = Compute("Count(code)", null);
				value.Insert(0, Convert.IsDBNull(code) ? 0 : Convert.ToInt32(code));
				Rows.Add(NewRow());
				Rows[Rows.Count - 1].ItemArray = value.ToArray();
			}
		}
		
		/// <summary>
		/// The row that the edit screens mean by index: a position in the filtered DefaultView.
		/// </summary>
		protected virtual DataRow RowAt(int index)
		{
			return DefaultView[index].Row;
		}
		
		public String Values(String codes, String value)
		{
			var values = new System.Collections.Generic.List<String>();
			
			foreach (String cd in codes.Split(','))
			{
				if (!cd.Equals(""))
				{
					// Quotes are doubled so the filter stays valid, and a code with no matching
					// row makes [0] throw.
					values.Add((String)Select("code = '" + cd.Replace("'", "''") + "'")[0][value]);
				}
			}
			
			return String.Join(",", values.ToArray());
		}
		
		public virtual void WriteXml()
		{
			base.WriteXml(@".\data\" + _filename, XmlWriteMode.WriteSchema);
		}
	}
}
