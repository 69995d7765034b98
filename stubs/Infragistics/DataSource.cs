// Stand-in for Infragistics' UltraWinDataSource (no registry serves it): a data source of one band of named columns
// whose rows hold one value per column.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
	public partial class UltraDataColumn
	{
		public UltraDataColumn(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
	}

	public class UltraDataColumnsCollection : IEnumerable
	{
		private readonly List<UltraDataColumn> columns = new List<UltraDataColumn>();

		public int Count { get { return columns.Count; } }
		public UltraDataColumn this[int index] { get { return columns[index]; } }

		public void AddRange(object[] newColumns)
		{
			foreach (UltraDataColumn column in newColumns)
				columns.Add(column);
		}

		public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
	}

	public class UltraDataBand
	{
		private readonly UltraDataColumnsCollection columns = new UltraDataColumnsCollection();

		public string Key { get; set; }
		public UltraDataColumnsCollection Columns { get { return columns; } }
	}

	public class UltraDataRow
	{
		private readonly object[] values;

		internal UltraDataRow(object[] values)
		{
			this.values = values;
		}

		internal UltraDataRowsCollection Owner { get; set; }

		public object this[int index] { get { return values[index]; } }

		/// <summary>The value of the source's column of that key.</summary>
		public object this[string key]
		{
			get
			{
				UltraDataColumnsCollection columns = Owner.Band.Columns;
				for (int i = 0; i < columns.Count; i++)
					if (columns[i].Key == key)
						return values[i];
				throw new System.ArgumentException(key);
			}
		}
	}

	public class UltraDataRowsCollection : IEnumerable
	{
		private readonly List<UltraDataRow> rows = new List<UltraDataRow>();

		/// <summary>Raised when rows are added or cleared (a grid bound to the source lists them again).</summary>
		public event System.EventHandler Changed;

		public int Count { get { return rows.Count; } }
		public UltraDataRow this[int index] { get { return rows[index]; } }

		/// <summary>Adds a row with one value per column; the first argument (the real control's "raise events") is not used.</summary>
		internal UltraDataBand Band { get; set; }

		public UltraDataRow Add(object[] cellValues)
		{
			return Add(true, cellValues);
		}

		public UltraDataRow Add(bool raiseEvents, object[] cellValues)
		{
			UltraDataRow row = new UltraDataRow(cellValues) { Owner = this };
			rows.Add(row);
			if (Changed != null)
				Changed(this, System.EventArgs.Empty);
			return row;
		}

		public void RemoveAt(int index)
		{
			rows.RemoveAt(index);
			if (Changed != null)
				Changed(this, System.EventArgs.Empty);
		}

		public void Clear()
		{
			rows.Clear();
			if (Changed != null)
				Changed(this, System.EventArgs.Empty);
		}

		public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
	}

	public class UltraDataSource : Component, ISupportInitialize, IEnumerable
	{
		private readonly UltraDataBand band = new UltraDataBand();
		private readonly UltraDataRowsCollection rows = new UltraDataRowsCollection();

		public UltraDataSource()
		{
		}

		public UltraDataSource(IContainer container)
		{
			container.Add(this);
		}

		public UltraDataBand Band { get { return band; } }
		public UltraDataRowsCollection Rows { get { rows.Band = band; return rows; } }

		public void BeginInit() { }
		public void EndInit() { }

		public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
	}
}
