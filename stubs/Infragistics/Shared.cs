// Stand-in for Infragistics.Shared and Infragistics.Win (appearances, value lists, UI elements, colour table):
// only the members the IDE shell calls, written from those calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
	/// <summary>Keeps replacement texts for a control family's built-in strings.</summary>
	public class ResourceCustomizer
	{
		readonly Dictionary<string, string> m_Strings = new Dictionary<string, string>();

		public void SetCustomizedString(string resourceName, string customizedText)
		{
			m_Strings[resourceName] = customizedText;
		}

		public string GetCustomizedString(string resourceName)
		{
			string text;
			return m_Strings.TryGetValue(resourceName, out text) ? text : null;
		}
	}
}

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum UIElementButtonStyle { Default, Office2007ToolButton, Office2007RibbonButton }

	public struct DefaultableInteger
	{
		readonly int m_Value;
		DefaultableInteger(int value) { m_Value = value; }
		public int Value { get { return m_Value; } }
		public static explicit operator DefaultableInteger(int value) { return new DefaultableInteger(value); }
	}

	public static class Resources
	{
		public static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
	}

	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
		public DefaultableBoolean Italic { get; set; }
		public DefaultableBoolean Underline { get; set; }
		public DefaultableBoolean Strikeout { get; set; }
		public float SizeInPoints { get; set; }
		public string Name { get; set; }
	}

	public abstract class AppearanceBase : IDisposable
	{
		public object Image { get; set; }
		public object Tag { get; set; }
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color BorderColor { get; set; }
		public Color BorderColor3DBase { get; set; }
		public Color ForeColor { get; set; }
		readonly FontData m_FontData = new FontData();
		public FontData FontData { get { return m_FontData; } }
		public bool Disposed { get; private set; }

		/// <summary>Puts every setting back to its default.</summary>
		public void Reset()
		{
			Image = null;
			Tag = null;
			BackColor = BackColor2 = BorderColor = BorderColor3DBase = ForeColor = Color.Empty;
			m_FontData.Bold = m_FontData.Italic = m_FontData.Underline = m_FontData.Strikeout = DefaultableBoolean.Default;
			m_FontData.SizeInPoints = 0;
			m_FontData.Name = null;
		}
		public void Dispose() { Disposed = true; }
	}

	public enum GradientStyle { Default, None, Vertical, Horizontal }
	public enum HAlign { Default, Left, Center, Right }

	public partial class Appearance : AppearanceBase
	{
		public GradientStyle BackGradientStyle { get; set; }
		public HAlign ImageHAlign { get; set; }
		public string ForceApplyResources { get; set; }
	}

	public class ValueListItem
	{
		/// <summary>An item whose value and text are set afterwards (the text from the form's resources).</summary>
		public ValueListItem()
		{
		}

		public ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			DisplayText = displayText;
		}

		public object DataValue { get; set; }
		public string DisplayText { get; set; }
		public AppearanceBase Appearance { get; set; }
		public string ForceApplyResources { get; set; }
		public override string ToString() { return DisplayText; }
	}

	public class ValueListItemsCollection : IEnumerable
	{
		readonly List<ValueListItem> m_Items = new List<ValueListItem>();
		public event EventHandler Changed;

		public ValueListItem Add(object dataValue, string displayText)
		{
			ValueListItem item = new ValueListItem(dataValue, displayText);
			m_Items.Add(item);
			OnChanged();
			return item;
		}

		public ValueListItem Add(object dataValue)
		{
			return Add(dataValue, dataValue == null ? string.Empty : dataValue.ToString());
		}

		/// <summary>Adds the items; one without a text shows its value.</summary>
		public void AddRange(ValueListItem[] items)
		{
			foreach (ValueListItem item in items)
			{
				if (item.DisplayText == null)
					item.DisplayText = item.DataValue == null ? string.Empty : item.DataValue.ToString();
				m_Items.Add(item);
			}
			OnChanged();
		}

		public void Clear()
		{
			m_Items.Clear();
			OnChanged();
		}

		public ValueListItem Insert(int index, object dataValue, string displayText)
		{
			ValueListItem item = new ValueListItem(dataValue, displayText);
			m_Items.Insert(index, item);
			OnChanged();
			return item;
		}

		public void Remove(int index)
		{
			m_Items.RemoveAt(index);
			OnChanged();
		}

		public void Remove(ValueListItem item)
		{
			if (m_Items.Remove(item))
				OnChanged();
		}

		public int IndexOf(ValueListItem item) { return m_Items.IndexOf(item); }

		public int Count { get { return m_Items.Count; } }
		public ValueListItem this[int index] { get { return m_Items[index]; } }
		public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class ValueList
	{
		public ValueList()
		{
		}

		/// <summary>A list made by a form's designer code (the number is the real control's list key, not used).</summary>
		public ValueList(int key)
		{
		}

		readonly ValueListItemsCollection m_Items = new ValueListItemsCollection();
		public ValueListItemsCollection ValueListItems { get { return m_Items; } }
		public int DropDownListWidth { get; set; }

		/// <summary>The index of the first item shown with this text (letter case ignored), or -1.</summary>
		public int FindStringExact(string text)
		{
			for (int i = 0; i < m_Items.Count; i++)
				if (string.Equals(m_Items[i].DisplayText, text, StringComparison.CurrentCultureIgnoreCase))
					return i;
			return -1;
		}
	}

	/// <summary>A part of a control under the mouse: the control itself, or a tab or caption of it.</summary>
	public class UIElement
	{
		readonly List<UIElement> m_Children = new List<UIElement>();

		public UIElement(Control control)
		{
			Control = control;
		}

		public Control Control { get; private set; }
		public List<UIElement> ChildElements { get { return m_Children; } }
	}

	public class UIElementEventArgs : EventArgs
	{
		public UIElementEventArgs(UIElement element) { Element = element; }
		public UIElement Element { get; private set; }
	}

	/// <summary>The Office 2007 palette the shell paints its own strips with.</summary>
	public class Office2007ColorTable
	{
		/// <summary>
		/// Each colour here is a fixed value from one palette. The library's table returns the
		/// colours of its current Office 2007 colour scheme.
		/// </summary>
		static readonly Office2007ColorTable s_Colors = new Office2007ColorTable();
		public static Office2007ColorTable Colors { get { return s_Colors; } }

		public Color ToolbarCornerShadowLight { get { return Color.FromArgb(233, 236, 242); } }
		public Color MainMenuBarGradientLight { get { return Color.FromArgb(227, 239, 255); } }
		public Color MainMenuBarGradientDark { get { return Color.FromArgb(173, 209, 255); } }
		public Color MenuIconAreaGradientDark { get { return Color.FromArgb(233, 238, 238); } }
		public Color MenuIconAreaGradientLight { get { return Color.FromArgb(246, 246, 246); } }
		public Color PopupMenuBorder { get { return Color.FromArgb(134, 134, 134); } }
		public Color PopupMenuScrollItemHotTrackedGradientDark { get { return Color.FromArgb(255, 213, 140); } }
		public Color PopupMenuScrollItemHotTrackedGradientLight { get { return Color.FromArgb(255, 245, 204); } }
		public Color PressedGradientDark { get { return Color.FromArgb(254, 142, 75); } }
		public Color PressedGradientLight { get { return Color.FromArgb(255, 189, 105); } }
		public Color SeparatorDark { get { return Color.FromArgb(154, 198, 255); } }
		public Color SeparatorLight { get { return Color.FromArgb(255, 255, 255); } }
		public Color TabHeaderAreaBackColor { get { return Color.FromArgb(191, 219, 255); } }
		public Color TabSelectedGradientDark { get { return Color.FromArgb(255, 213, 140); } }
		public Color ToolbarGradientDark { get { return Color.FromArgb(158, 190, 245); } }
	}
}

namespace Infragistics.Win.ImageAndTextUIElement
{
	public class ImageAndTextDependentTextUIElement : Infragistics.Win.UIElement
	{
		public ImageAndTextDependentTextUIElement(Control control, string text) : base(control) { Text = text; }
		public string Text { get; private set; }
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabStyle { Default, Office2007RibbonTopCorners }
	public enum TabCloseButtonLocation { None, Tab, HeaderArea }
	public enum TabOrientation { Default, TopLeft, BottomLeft, LeftTop, LeftBottom, RightTop }

	/// <summary>The element of one tab in a tab strip.</summary>
	public class TabItemUIElement : Infragistics.Win.UIElement
	{
		public TabItemUIElement(Control control, object tabItem) : base(control) { TabItem = tabItem; }
		public object TabItem { get; private set; }
	}
}

namespace Infragistics.Win.UltraWinGrid
{
	public static class Resources
	{
		public static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
	}
}

namespace Infragistics.Win.UltraWinExplorerBar
{
	public static class Resources
	{
		public static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
	}
}
