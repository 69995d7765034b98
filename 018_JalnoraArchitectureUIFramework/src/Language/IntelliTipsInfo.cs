/*
 * Holds one IntelliSense tip entry: a name, an integer type, a description, the text to insert,
 * text to add after it, and an action to run afterwards. The constructors chain, filling defaults,
 * and the getters supply fallbacks for values that were never set.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class IntelliTipsInfo : IIntelliSenseItem
	{
		/// <summary>
		/// Leaves every field unset; with Name set, Text returns Name and PostText returns an empty
		/// string.
		/// </summary>
		public IntelliTipsInfo()
		{

		}

		/// <summary>
		/// new IntelliTipsInfo("Foo", 3) gives Desc "Foo", Text "Foo", PostText "" and PostAction
		/// None.
		/// </summary>
		public IntelliTipsInfo(string name, int type)
			: this(name, type, name)
		{
		}

		public IntelliTipsInfo(string name, int type, string description)
			: this(name, type, description, name)
		{
		}

		public IntelliTipsInfo(string name, int type, string description, string text)
			: this(name, type, description, text, string.Empty)
		{
		}


		public IntelliTipsInfo(string name, int type, string description, string text, string postText)
			: this(name, type, description, text, postText, IntelliSenseAction.None)
		{
		}

		public IntelliTipsInfo(string name, int type, string description, string text, string postText, IntelliSenseAction postAction)
		{
			Name = name;
			Type = type;
			Desc = description;
			m_Text = text;
			m_PostText = postText;
			PostAction = postAction;
		}

		private string m_Text;
		private string m_PostText;

		public string Name { get; set; }
		public int Type    { get; set; }
		public string Desc { get; set; }
		/// <summary>
		/// Falls back to Name while no text is stored, so after Name = "X" and Text = null, Text
		/// reads "X".
		/// </summary>
		public string Text 
		{ 
			get
			{
				return (m_Text != null) ? m_Text : Name;
			}
			set
			{
				m_Text = value;
			}
		}
		public string PostText
		{
			get
			{
				return (m_PostText != null) ? m_PostText : string.Empty;
			}
			set
			{
				m_PostText = value;
			}
		}
		public IntelliSenseAction PostAction { get; set; }
		/// <summary>
		/// No constructor sets this, so it stays Guid.Empty until it is assigned.
		/// </summary>
		public Guid Guid   { get; set; }
	}
}
