using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using MBROPTION = CaldaTro.Common.Properties.MBROPTION;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A command of a menubar's main bar or tool bar, or a separator. Main bar commands can hold
	/// sub-commands. Written as &lt;Command&gt;&lt;Properties/&gt;&lt;Command/&gt;...&lt;/Command&gt;.
	/// </summary>
	[ObjectPropertyDefinition("MBROPTION", DefinitionLoader = "CaldaTro.Resolvers.MBROPTIONDefinitionLoader, CaldaTro.Resolvers")]
	public class MenuBarOption : PropertiesObject
	{
		readonly Menubar m_Menubar;
		readonly BaseCollection<MenuBarOption> m_Commands = new BaseCollection<MenuBarOption>();

		public MenuBarOption(Menubar menubar)
			: base()
		{
			m_Menubar = menubar;
		}

		public Menubar Menubar
		{
			get { return m_Menubar; }
		}

		public BaseCollection<MenuBarOption> Commands
		{
			get { return m_Commands; }
		}

		public string Id
		{
			get { return GetPropertyValue<string>(MBROPTION.Id); }
			set { SetPropertyValue(MBROPTION.Id, value); }
		}

		public string Caption
		{
			get { return GetPropertyValue<string>(MBROPTION.Caption); }
			set { SetPropertyValue(MBROPTION.Caption, value); }
		}

		public bool Enable
		{
			get { return GetPropertyValue<bool>(MBROPTION.Enable); }
			set { SetPropertyValue(MBROPTION.Enable, value); }
		}

		public bool Checked
		{
			get { return GetPropertyValue<bool>(MBROPTION.Checked); }
			set { SetPropertyValue(MBROPTION.Checked, value); }
		}

		public bool Separator
		{
			get { return GetPropertyValue<bool>(MBROPTION.Separator); }
			set { SetPropertyValue(MBROPTION.Separator, value); }
		}

		public MBROPTION.Kind_Enum Kind
		{
			get { return GetPropertyValue<string>(MBROPTION.Kind) == MBROPTION.Kind_Values.Mainbar ? MBROPTION.Kind_Enum.Mainbar : MBROPTION.Kind_Enum.Toolbar; }
		}

		/// <summary>
		/// Sets whether the option belongs to the main bar or the tool bar; silently when asked,
		/// so loading an option raises no change events. The property holds "idMainbar" or "idToolbar".
		/// </summary>
		public void SetKind(MBROPTION.Kind_Enum kind, bool silent)
		{
			string value = kind == MBROPTION.Kind_Enum.Mainbar ? MBROPTION.Kind_Values.Mainbar : MBROPTION.Kind_Values.Toolbar;
			if (silent)
				SilentSetPropertyValue(MBROPTION.Kind, value);
			else
				SetPropertyValue(MBROPTION.Kind, value);
		}

		public void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("Command");
			SerializeToXml<KMString>(writer);
			foreach (MenuBarOption command in m_Commands)
				command.Serialize(writer);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads the option's properties and its sub-commands, which take the option's kind.
		/// </summary>
		public void Deserialize(XmlNode node)
		{
			XmlNode properties = node.SelectSingleNode("Properties");
			if (properties != null)
				DeserializeFromXml<KMString>(properties.OuterXml);
			m_Commands.Clear();
			foreach (XmlNode child in node.SelectNodes("Command"))
			{
				MenuBarOption command = new MenuBarOption(m_Menubar);
				command.SetKind(Kind, true);
				command.Deserialize(child);
				m_Commands.Add(command);
			}
		}

		/// <summary>
		/// Older tool bar exports keep the caption in a "Text" element; it is taken when the
		/// option has no caption of its own.
		/// </summary>
		public void TryConversion(XmlNode node)
		{
			XmlNode text = node.SelectSingleNode("Text");
			if (text != null && string.IsNullOrEmpty(Caption))
				SilentSetPropertyValue(MBROPTION.Caption, text.InnerText);
		}
	}
}
