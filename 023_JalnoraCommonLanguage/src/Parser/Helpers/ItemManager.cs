using System;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Language.Parser.Helpers
{
	/// <summary>
	/// Holds the per-part parsing state; one instance serves a single part at a time, so its state
	/// is replaced when moving to another part.
	/// </summary>
	internal class ItemManager : IParserManager
	{
		/// <summary>
		/// Parser buffer where statements of program are temporaly copied.
		/// </summary>
		private IParserBuffer m_Buffer;
		/// <summary>
		/// Represent the type of the current part (Form, Procedure, etc.)
		/// </summary>
		private System.Guid m_PartType;
		/// <summary>
		/// Represent the temporary parser state. (see ParserType enum)
		/// </summary>
		private ParserType m_Status;
		/// <summary>
		/// Contains the sequence of Nodes that are content in the current part
		/// </summary>
		private ObjectBaseCollection m_Structure;
		/// <summary>
		/// Contains the list of messages (warnings and errors) that are produced making the current parsing
		/// </summary>
		private OutputMessages m_Messages;
		/// <summary>
		/// Contains the settings of the parser.
		/// </summary>
		private ParserSettings m_Settings;

		public ItemManager()
		{
		}

		public IParserBuffer Buffer
		{
			get { return m_Buffer; }
			// Initialize runs on every assignment, so setting the same buffer again resets it;
			// null is stored without initializing.
			set { 
				m_Buffer = value;
				if (m_Buffer != null) {
					m_Buffer.Initialize();
				}
			}
		}

		public Guid PartType
		{
			get { return m_PartType; }
			set { m_PartType = value; }
		}

		public ParserType Type
		{
			get { return m_Status; }
			set { m_Status = value; }
		}

		public string GetNextLine()
		{
			// Throws NullReferenceException if no buffer has been assigned yet.
			return Buffer.GetNextLine();
		}

		public string RestoreUnsupportedCharacters(int position, string text)
		{
			return Buffer.RestoreUnsupportedChars(position, text);
		}
		public ParserType GetParserType()
		{
			return this.Type;
		}

		#region Parsing properties

		public ObjectBaseCollection ParsedStructure
		{
			get { return m_Structure; }
			set { m_Structure = value; }
		}

		public OutputMessages Messages
		{
			get { return m_Messages; }
			set { m_Messages = value; }
		}

		public ParserSettings Settings
		{
			get {
				// Created lazily on first read and then kept, so a later change to
				// LanguageManager.IsVallevan does not affect this manager's settings.
				if (m_Settings == null) {
					if (LanguageManager.IsVallevan)
						m_Settings = new ParserSettings(ParserSettings.ParsingType.Vallevan);
					else
						m_Settings = new ParserSettings();
				}
				return m_Settings;
			}
		}
		#endregion
	}
}
