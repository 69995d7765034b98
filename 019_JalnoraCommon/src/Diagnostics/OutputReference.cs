using System;

namespace Jalnora.Common.Diagnostics
{
	/// <summary>
	/// This is an OutputItem used to cross-reference objects
	/// </summary>
	public class OutputReference : BaseMessage
	{
		/// <summary>
		/// Constructs object
		/// </summary>
		/// <param name="type">Refereced type (i.e. Parameter or Variable)</param>
		public OutputReference(int type)
			: base(null, MessageLevel.Information)
		{
			// Text is null here, and Row and Column stay 0.
			Type = type;
		}

		/// <summary>
		/// Constructs object
		/// </summary>
		/// <param name="type">Refereced type (i.e. Parameter or Variable)</param>
		/// <param name="row">Line number</param>
		/// <param name="col">Column number</param>
		/// <param name="text">Variable or parameter</param>
		public OutputReference(int type, int row, int col, string text)
			:base(text,MessageLevel.Information)
		{
			// Row and column are stored as given, with no range check. Every reference has level
			// Information.
			Type = type;
			Row = row;
			Column = col;
		}

		/// <summary>
		/// Gets or sets type of the reference.
		/// </summary>
		public int Type { get; set; }

		/// <summary>
		/// Gets or sets row number
		/// </summary>
		public int Row { get; set; }

		/// <summary>
		/// Gets or sets colum reference.
		/// </summary>
		public int Column { get; set; }

		/// <summary>
		/// Gets or sets referenced class.
		/// </summary>
		public Guid ReferencedClass { get; set; }

		/// <summary>
		/// Gets or sets referenced part.
		/// </summary>
		public int ReferencedId { get; set; }

		/// <summary>
		/// Link type of the current reference
		/// </summary>
		public int ReferenceLinkType { get; set; }
	}
}
