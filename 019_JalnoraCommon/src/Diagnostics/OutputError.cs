using Jalnora.Common.Location;
using Jalnora.Common.Resources;
using System;
using System.Collections.Generic;

namespace Jalnora.Common.Diagnostics
{
	/// <summary>
	/// Represents an error in the knowledge base
	/// </summary>
	public class OutputError : BaseMessage
	{
		/// <summary>
		/// Null when no explicit position was given, otherwise never empty. That is why Position
		/// can read index 0.
		/// </summary>
		private IList<IPosition> m_Positions;

		/// <summary>
		/// Gets or sets the error code
		/// </summary>
		public string ErrorCode { get; set; }

		/// <summary>
		/// Constructs error. Level defaults to MessageLevel.Error
		/// </summary>
		/// <param name="text">error message</param>
		public OutputError(string text)
			: this(text, MessageLevel.Error)
		{ }

		/// <summary>
		/// Constructs error given a particular level
		/// </summary>
		/// <param name="text">error message</param>
		/// <param name="level">error level</param>
		public OutputError(string text, MessageLevel level)
			: this(text, level, null)
		{
		}

		/// <summary>
		/// Constructs error given a particular position. Level defaults to MessageLevel.Error
		/// </summary>
		/// <param name="text">Error message</param>
		/// <param name="position">Position (i.e. Part, Line, Column) of the error. May be null if not applicable</param>
		public OutputError(string text, params IPosition[] position)
			: this(text, MessageLevel.Error, position)
		{ }

		/// <summary>
		/// Constructs output given level and position(i.e. Part,line and column).
		/// </summary>
		/// <param name="text">Error message</param>
		/// <param name="level">Error level</param>
		/// <param name="position">Position of the error</param>
		public OutputError(string text, MessageLevel level, params IPosition[] position)
			: base(text, level)
		{
			// The chained call that passes null arrives here as a null array, which leaves
			// m_Positions null.
			if (position != null && position.Length > 0)
				m_Positions = new List<IPosition>(position);
		}

        /// <summary>
        /// Position of the error.
        /// <para>If Position.Line = -1 the error applies to the whole file</para>
        /// </summary>
        public IPosition Position
		{
			get
			{
				// Explicit positions take precedence over the help position built from ErrorCode.
				if (m_Positions != null)
					return m_Positions[0];

				// A new help object is built on every read, so two reads do not return the same
				// instance.
				if (!String.IsNullOrEmpty(ErrorCode))
					return new ErrorHelpPosition(ErrorCode);

				return null;
			}
			set
			{
				// Setting Position replaces all positions, additional ones included. A null value
				// is stored as the main position, and it then hides the error-code help position.
				m_Positions = new List<IPosition>(1);
				m_Positions.Add(value);
			}
		}

		/// <summary>
		/// All the positions linked to this error. 
		/// The first one is the main position, and the rest may offer additional information
		/// </summary>
		public IEnumerable<IPosition> Positions
		{
			get
			{
				if (m_Positions != null)
					foreach (IPosition position in m_Positions)
						yield return position;

				// The help position always comes after the explicit ones.
				if (!String.IsNullOrEmpty(ErrorCode))
					yield return new ErrorHelpPosition(ErrorCode);
			}
		}

		private class ErrorHelpPosition : IHelpPosition
		{
			private string m_errorCode;

			internal ErrorHelpPosition(string errorCode)
			{
				m_errorCode = errorCode;
			}

			public override string ToString()
			{
				return Messages.ErrorDetails;
			}

			#region IHelpPosition Members
			public string HelpKeyword
			{
				get { return Messages.FormatErrorCode(m_errorCode); }
			}
			#endregion
		}
        
        /// <summary>
		/// Gets error description
		/// </summary>
		/// <returns>Error text including error description</returns>
		public override string ToString()
		{
			// With only an ErrorCode, Position builds a new help object on each read. The position
			// is only formatted into the text when its ToString is non-empty.
			if ((Position != null) && (Position.ToString() != string.Empty))
				return Messages.FormatOutputText(Text, Position);
			else
				return Text;

		}
	}
}
