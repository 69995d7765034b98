namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// A column of the structure comparer: the data it shows, its caption and width.
	/// </summary>
	public class DiffColumn
	{
		public DiffColumn(string name, string caption, int width)
		{
			Name = name;
			Caption = caption;
			Width = width;
		}

		public string Name { get; private set; }

		public string Caption { get; private set; }

		/// <summary>
		/// The text shown in the column header (the caption).
		/// </summary>
		public string Description
		{
			get { return Caption; }
		}

		public int Width { get; private set; }
	}
}
