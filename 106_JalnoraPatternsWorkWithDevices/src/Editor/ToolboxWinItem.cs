/*
 * Wraps a designer ToolboxItem as an IToolboxItem, with a localized display name and an icon.
 * DragDataObject packs the wrapped item under the FORMAT key, together with the name as text and
 * the icon, for drag and drop. Select always returns CREATE_OBJECT.
 */
using Messages = Jalnora.Patterns.WorkWithDevices.Resources.Messages;
using Strings = Jalnora.Patterns.WorkWithDevices.Resources.Strings;
using System;
using System.Text;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Patterns.WorkWithDevices.Resources;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ToolboxWinItem : IToolboxItem
	{
		public const string FORMAT = "System.Drawing.Design.ToolboxItem";

		public const string ICON = "ToolboxItem.Image";

		private ToolboxItem m_Type;
		private string m_Name;
		private Icon m_Image;

		public ToolboxWinItem(string name, Type toolType, Icon image)
			: this(name, new ToolboxItem(toolType), image)
		{ }

		public ToolboxWinItem(string name, System.Drawing.Design.ToolboxItem type, Icon image)
		{
			m_Type = type;
			m_Name = GetLocalizedName(name);
			m_Image = image;
		}

		/// <summary>
		/// Removes the spaces from the name to form the resource key, so "Action Group" looks up
		/// "ActionGroup" in the Strings resources. If no entry is found, or the entry is empty, the
		/// name is returned unchanged.
		/// </summary>
		public static string GetLocalizedName(string sName)
		{
			string sLocalized = Strings.ResourceManager.GetString(sName.Replace(" ", ""), Messages.Culture);
			if (!string.IsNullOrEmpty(sLocalized))
				return sLocalized;
			// If not found in resource, return original name
			return sName;
		}

		#region IToolboxItem Members

		public object Type
		{
			get { return m_Type; }
		}

		public Icon Image
		{
			get { return m_Image; }
		}

		public object DragDataObject
		{
			get
			{
				// A new data object is built on each read, so every drag gets its own copy of the
				// data.
				System.Windows.Forms.DataObject t_data = new System.Windows.Forms.DataObject(FORMAT, m_Type);
				t_data.SetText(m_Name);
				t_data.SetData(m_Image);
				return t_data;
			}
		}

		public string Name
		{
			get { return m_Name; }
		}

		public ToolBoxAction Select()
		{
			return ToolBoxAction.CREATE_OBJECT;
		}

		#endregion
	}
}
