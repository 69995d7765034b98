using System;

using Jalnora.Common;
using Jalnora.Common.Framework;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Objects.References;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Entities;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts
{
	public class TranslationEventArgs : EventArgs
	{
		public Translation Translation { get; set; }
		public LNGStructurePart Part { get; set; }
	}

	#region Translation
	/// <summary>
	/// Definition of a translation for a message
	/// It consists in the original translation and its system type, areference to the message type, and the translated message
	/// </summary>
	[KmwElement(Name = "Entry")]
	public class Translation
	{
		public enum MessageType
		{
			User,
			Internal,
			// A label's text (066: the process diagrams' texts).
			Label,
		}

		private MessageType m_Type;
		private string m_Message;
		private string m_Translation;
		private readonly KBObjectPart m_Part;

		public Mode Mode;

		public Translation(KBObjectPart part, int msgId, string message, string translation, MessageType msgType)
		{
			m_Message = message;
			// Only non-empty translations are trimmed; null stays null.
			m_Translation = !string.IsNullOrEmpty(translation) ? translation.Trim() : translation;
			m_Part = part;
			MessageId = msgId;
			m_Type = msgType;
		}

		public Translation() : this(null, string.Empty, string.Empty) { }
		public Translation(KBObjectPart part) : this(part, string.Empty, string.Empty) { }
		public Translation(KBObjectPart part, string message, string translation) : this(part, 0, message, translation, MessageType.User) { }
		public Translation(KBObjectPart part, string message, string translation, MessageType msgType) : this(part, 0, message, translation, msgType) { }
		/// <summary>
		/// Any type string other than "internal", in any letter case, becomes a user message.
		/// </summary>
		public Translation(KBObjectPart part, string message, string translation, string msgType) : this(part, message, translation, msgType.ToLower().Equals("internal") ? MessageType.Internal : MessageType.User) { }
		/// <summary>
		/// An id that does not parse leaves the message id at 0.
		/// </summary>
		public Translation(KBObjectPart part, string id, string message, string translation, string msgType) : this(part, message, translation, msgType) { int _id; if (int.TryParse(id, out _id)) { MessageId = _id; }}
		public Translation(KBObjectPart part, TranslationMessage msg, string translation) : this(part, msg, translation, MessageType.User) { }
		public Translation(KBObjectPart part, TranslationMessage msg, string translation, MessageType msgType) : this(part, msg.Id, msg.FullName, translation, msgType) { }
		

		/// <summary>
		/// Gets or sets the short message.
		/// </summary>
		/// <value>The msg.</value>
		[KmwElement(Type = KmwElementType.Content)]
		public string Message
		{
			get { return m_Message; }
			set 
			{ 
				// The owning part is marked dirty even when the value does not change; type and id
				// changes do not mark it.
				SetDirty();
				m_Message = value; 
			}
		}

		/// <summary>
		/// Gets or sets the type of the message.
		/// </summary>
		/// <value>The type of the message.</value>
		[KmwElement(Name="Type", Type = KmwElementType.Content)]
		public MessageType MsgType
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is system type.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is system type; otherwise, <c>false</c>.
		/// </value>
		public bool IsSystemType
		{
			get { return m_Type == MessageType.Internal; }
		}

		/// <summary>
		/// Gets or sets the External message.
		/// </summary>
		/// <value>The External message.</value>
		[KmwElement(Name="Translation", Type = KmwElementType.Content)]
		public string TranslatedMsg
		{
			  get { return m_Translation; }
			set 
			{
				SetDirty();
				// Trimmed in the same way as in the constructor, so stored translations never keep
				// surrounding whitespace.
				m_Translation = value; 
				// Trim the string, trailing spaces will be deleted off.
				if (!string.IsNullOrEmpty(m_Translation))
				{
					m_Translation = m_Translation.Trim();
				} 
			}
		}

		public int MessageId { get; set; }

		private void SetDirty()
		{
			if (m_Part != null)
			{
				m_Part.Dirty = true;
			}
		}
	}
	#endregion
}
