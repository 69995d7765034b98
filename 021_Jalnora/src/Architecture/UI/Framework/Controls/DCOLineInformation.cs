namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// DCOLineInformation is a class that implements the ILineInformation interface.
	/// It is a way to give information about the current cursor position within a text document
	/// when using the IDynamicContextObject with a toolwindow.
	/// </summary>
  public class DCOLineInformation : ILineInformation
	{
		int m_Row;
		int m_Column;
		int m_Character;

		/// <summary>
		/// No range checks are done on row, column or character.
		/// </summary>
		public DCOLineInformation(int row, int column, int character)
		{
			m_Row = row;
			m_Column = column;
			m_Character = character;

		}

		public int Row
		{
			get {  return m_Row; }
			set { m_Row = value; }
		}

		public int Column
		{
			get {  return m_Column; }
			set { m_Column = value; }
		}

		public int Character
		{
			get {  return m_Character; }
			set { m_Character = value; }
		}

		/// <summary>
		/// Resets all three positions to zero.
		/// </summary>
		public void Initialize()
		{
			Row = 0;
			Column = 0;
			Character = 0;
		}
	}
}
