/*
 * Describes one IntelliSense choice: a name, a kind from the ChoiceType flags, a description, the
 * text to insert, text to add after it, and an action to run after insertion. The shorter
 * constructors each pass one more default to the next, ending in the full constructor. The two
 * static properties give fixed groups of ChoiceType values.
 */
using System;
using Jalnora.Architecture.UI.Framework.Resources;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class ChoiceInfo : IIntelliSenseItem
	{
		/// <summary>
		/// Each member is a distinct power of two, so values can be combined and tested bitwise;
		/// HostFunction is 1 &lt;&lt; 26 = 67108864, the bit just above TransactionLevel (33554432,
		/// or 1 &lt;&lt; 25).
		/// </summary>
		[Flags]
		public enum ChoiceType
		{
			None               = 0,
			Attribute          = 1,
			Variable           = 2,
			Property           = 4,
			Method             = 8,
			Event              = 16,
			Transaction        = 32,
			WebPanel           = 64,
			SDT                = 128,
			Procedure          = 256,
			DataSelector       = 512,
			WorkPanel          = 1024,
			Function           = 2048,
			Rule               = 4096,
			Domain             = 8192,
			Control            = 16384,
			DataProvider      = 32768,
			NameSpace          = 65536,
			ExternalObject     = 131072,
			WorkWithDevices    = 262144,
			Dashboard          = 524288,
			SDPanel            = 1048576,
			OfflineDatabase    = 2097152,
			Image              = 4194304,
			ThemeClass         = 8388608,
			Module             = 16777216,
			TransactionLevel   = 33554432,
		// Names the callers also use (values of their own).
		HostFunction = 1 << 26,
	}

		/// <summary>
		/// Builds a new three-element array on every read, so a caller that changes its copy does
		/// not affect other callers.
		/// </summary>
		public static ChoiceType[] PreffixableObjects
		{
			get
			{
				return new ChoiceType[] { ChoiceType.Domain, ChoiceType.Image, ChoiceType.ThemeClass };
			}
		}
		
		/// <summary>
		/// Also builds a new array on every read, listing single flags only, so it never contains
		/// None or a combined value.
		/// </summary>
		public static ChoiceType[] AllChoiceTypes
		{
			get
			{
				return new ChoiceType[] { ChoiceType.Attribute, ChoiceType.Variable, ChoiceType.Property, ChoiceType.Method, 
					ChoiceType.Event, ChoiceType.Transaction, ChoiceType.WebPanel, ChoiceType.SDT, ChoiceType.Procedure,
					ChoiceType.DataSelector, ChoiceType.WorkPanel, 
					ChoiceType.Function, ChoiceType.Rule, ChoiceType.Domain, ChoiceType.Control, 
					ChoiceType.DataProvider, ChoiceType.NameSpace, ChoiceType.ExternalObject, ChoiceType.WorkWithDevices, 
					ChoiceType.Dashboard, ChoiceType.SDPanel, ChoiceType.Image, ChoiceType.ThemeClass, 
                    ChoiceType.Module, ChoiceType.TransactionLevel };
			}
		}

		/// <summary>
		/// Missing values default through the chain: new ChoiceInfo("Foo", ChoiceType.Variable)
		/// gives Description "Foo", Text "Foo", PostText "" and PostAction None.
		/// </summary>
		public ChoiceInfo(string name, ChoiceType type)
			: this(name, type, name)
		{
		}

		public ChoiceInfo(string name, ChoiceType type, string description)
			: this(name, type, description, name)
		{
		}

		public ChoiceInfo(string name, ChoiceType type, string description, string text)
			: this(name, type, description, text, string.Empty)
		{
		}

		public ChoiceInfo(string name, ChoiceType type, string description, string text, string postText)
			: this(name, type, description, text, postText, IntelliSenseAction.None)
		{
		}

		public ChoiceInfo(string name, ChoiceType type, string description, string text, string postText, IntelliSenseAction postAction)
		{
			Name = name;
			Type = type;
			Description = description;
			Text = text;
			PostText = postText;
			PostAction = postAction;
		}

		/// <summary>
		/// Returns Name alone, leaving out the type and description.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		public string Name                 { get; set; }
		public string Description          { get; set; }

		public string Text                 { get; set; }

		private string m_PostText;
		/// <summary>
		/// Never returns null: if null is stored, the getter reports an empty string.
		/// </summary>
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
		public ChoiceType Type             { get; set; }
	}
}
