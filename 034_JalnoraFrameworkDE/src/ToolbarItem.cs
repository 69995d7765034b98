/*
 * Holds a menu list item's key, text, command key and group flag, with a settable tag, enabled
 * flag and image; OnClick raises ItemClick with the item as sender.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// An item added to a menu list; clicking it raises ItemClick with the item as sender.
	/// </summary>
	public class ToolbarItem : IMenuListItem
	{
		private readonly string m_Key;
		private readonly string m_Text;
		private readonly CommandKey m_CommandKey;
		private readonly bool m_IsFirstInGroup;

		/// <summary>
		/// The short form uses CommandKey.Empty and does not start a group.
		/// </summary>
		public ToolbarItem(string key, string text, object tag)
			: this(key, text, tag, CommandKey.Empty, false)
		{
		}

		public ToolbarItem(string key, string text, object tag, CommandKey commandKey, bool isFirstInGroup)
		{
			m_Key = key;
			m_Text = text;
			Tag = tag;
			m_CommandKey = commandKey;
			m_IsFirstInGroup = isFirstInGroup;
			// Items start enabled.
			Enabled = true;
		}

		public event EventHandler ItemClick;

		public string Key { get { return m_Key; } }
		public object Tag { get; set; }
		public string Text { get { return m_Text; } }
		public bool Enabled { get; set; }
		public Image Image { get; set; }
		public bool IsFirstInGroup { get { return m_IsFirstInGroup; } }
		public CommandKey CommandKey { get { return m_CommandKey; } }

		public void OnClick()
		{
			// With no subscribers, a click does nothing.
			if (ItemClick != null)
				ItemClick(this, EventArgs.Empty);
		}
	}
}
