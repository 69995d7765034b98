/*
 * Stores a menubar's two option lists, and a menu's option list, as XML parts. Both parts mark
 * themselves dirty when a list changes. On load they clear their lists, rebuild each option from
 * its node bound to the owning object, and then reset the dirty flag. MenubarPart lets each
 * MenuBarOption write and read its own Command element. MenuPart wraps each option's KMString
 * property XML in a MenuOption element.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using MBROPTION = CaldaTro.Common.Properties.MBROPTION;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The main bar and the tool bar of a menubar, stored as
	/// &lt;Menus&gt;&lt;Menubar&gt;&lt;Command/&gt;...&lt;/Menubar&gt;&lt;Toolbar&gt;...&lt;/Toolbar&gt;&lt;/Menus&gt;,
	/// the form KMW.Menubar imports.
	/// </summary>
	[KBObjectPartDescriptor("Menubar", "CaldaTro.Common.Resources.Images, MenubarPart")]
	[Guid("2f6b8d1c-4e3a-4c7b-9a5d-6e8f0b2c4d17")]
	public class MenubarPart : KBObjectPart
	{
		/// <summary>
		/// Main bar and tool bar options are kept in separate lists and stored under separate
		/// elements, and the element is what tells them apart on load.
		/// </summary>
		readonly BaseCollection<MenuBarOption> m_Mainbar = new BaseCollection<MenuBarOption>();
		readonly BaseCollection<MenuBarOption> m_Toolbar = new BaseCollection<MenuBarOption>();

		public MenubarPart(KBObject kbObject)
			: base(typeof(MenubarPart).GUID, kbObject)
		{
			m_Mainbar.DataChanged += delegate { Dirty = true; };
			m_Toolbar.DataChanged += delegate { Dirty = true; };
		}

		public Menubar Menubar
		{
			get { return KBObject as Menubar; }
		}

		public BaseCollection<MenuBarOption> Mainbar
		{
			get { return m_Mainbar; }
		}

		public BaseCollection<MenuBarOption> Toolbar
		{
			get { return m_Toolbar; }
		}

		protected override byte[] SerializeData()
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("Menus");
				// Both wrappers are always written, even when empty, so the layout stays fixed.
				writer.WriteStartElement("Menubar");
				foreach (MenuBarOption option in m_Mainbar)
					option.Serialize(writer);
				writer.WriteEndElement();
				writer.WriteStartElement("Toolbar");
				foreach (MenuBarOption option in m_Toolbar)
					option.Serialize(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			return Encoding.UTF8.GetBytes(sb.ToString());
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Mainbar.Clear();
			m_Toolbar.Clear();
			if (data != null && data.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(Encoding.UTF8.GetString(data));
				// Only Command elements directly under each bar are read, and the bar a command
				// comes from sets its kind.
				Read(doc.SelectNodes("Menus/Menubar/Command"), MBROPTION.Kind_Enum.Mainbar, m_Mainbar);
				Read(doc.SelectNodes("Menus/Toolbar/Command"), MBROPTION.Kind_Enum.Toolbar, m_Toolbar);
			}
			// Reset even when the data is empty, so an empty part loads as unchanged.
			Dirty = false;
		}

		/// <summary>
		/// Builds one option per node, bound to the menubar, and sets its kind before Deserialize
		/// runs, so the node is read onto an option that already knows its bar.
		/// </summary>
		void Read(XmlNodeList nodes, MBROPTION.Kind_Enum kind, BaseCollection<MenuBarOption> into)
		{
			foreach (XmlNode node in nodes)
			{
				MenuBarOption option = new MenuBarOption(Menubar);
				option.SetKind(kind, true);
				option.Deserialize(node);
				into.Add(option);
			}
		}
	}

	/// <summary>
	/// The options of a menu, stored as &lt;MenuOptions&gt;&lt;MenuOption&gt;&lt;Properties/&gt;&lt;/MenuOption&gt;...,
	/// the form KMW.Menu imports.
	/// </summary>
	[KBObjectPartDescriptor("Menu", "CaldaTro.Common.Resources.Images, MenuPart")]
	[Guid("6d0a2c4e-8b1f-4d3a-a7c5-9e1b3d5f7a29")]
	public class MenuPart : KBObjectPart
	{
		readonly BaseCollection<MenuOption> m_Options = new BaseCollection<MenuOption>();

		public MenuPart(KBObject kbObject)
			: base(typeof(MenuPart).GUID, kbObject)
		{
			m_Options.DataChanged += delegate { Dirty = true; };
		}

		public CaldaTro.Common.Objects.Menu Menu
		{
			get { return KBObject as CaldaTro.Common.Objects.Menu; }
		}

		public BaseCollection<MenuOption> Options
		{
			get { return m_Options; }
		}

		protected override byte[] SerializeData()
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("MenuOptions");
				foreach (MenuOption option in m_Options)
				{
					writer.WriteStartElement("MenuOption");
					// Each option writes its properties inside its own MenuOption wrapper, and the
					// loader reads back that wrapper's inner XML, so the two must match.
					option.SerializeToXml<KMString>(writer);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			return Encoding.UTF8.GetBytes(sb.ToString());
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Options.Clear();
			if (data != null && data.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(Encoding.UTF8.GetString(data));
				foreach (XmlNode node in doc.SelectNodes("MenuOptions/MenuOption"))
				{
					// Options are bound to the menu that owns this part, which is null when
					// KBObject is not a Menu.
					MenuOption option = new MenuOption(Menu);
					option.DeserializeFromXml<KMString>(node.InnerXml);
					m_Options.Add(option);
				}
			}
			Dirty = false;
		}
	}
}
