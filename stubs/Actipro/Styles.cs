// Stand-in for ActiproSoftware.SyntaxEditor: highlighting styles and their resolver. Only the members the IDE
// shell (part 034) calls, written from those calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace ActiproSoftware.ComponentModel
{
	public enum DefaultableBoolean { Default, True, False }
}

namespace ActiproSoftware.SyntaxEditor
{
	using ActiproSoftware.ComponentModel;

	public enum HighlightingStyleLineStyle { Default, None, Solid, Dash, LargeDash, Dot, Double, Wavy }
	public enum HighlightingStyleBorderCornerStyle { Square, Rounded }

	/// <summary>How a kind of text is shown: colours, border and font style.</summary>
	public class HighlightingStyle
	{
		public HighlightingStyle(string key, string name, Color foreColor, Color backColor)
		{
			Key = key;
			Name = name;
			ForeColor = foreColor;
			BackColor = backColor;
		}

		public string Key { get; private set; }
		public string Name { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public HighlightingStyleLineStyle BorderStyle { get; set; }
		public HighlightingStyleBorderCornerStyle BorderCornerStyle { get; set; }
		public DefaultableBoolean Bold { get; set; }
		public DefaultableBoolean Italic { get; set; }

		public override bool Equals(object obj)
		{
			HighlightingStyle other = obj as HighlightingStyle;
			return other != null && other.Key == Key && other.Name == Name && other.ForeColor == ForeColor && other.BackColor == BackColor
				&& other.BorderColor == BorderColor && other.BorderStyle == BorderStyle && other.BorderCornerStyle == BorderCornerStyle
				&& other.Bold == Bold && other.Italic == Italic;
		}

		public override int GetHashCode()
		{
			return (Key ?? string.Empty).GetHashCode() ^ ForeColor.GetHashCode() ^ BackColor.GetHashCode();
		}
	}

	public class HighlightingStyleCollection : IEnumerable<HighlightingStyle>
	{
		readonly List<HighlightingStyle> m_Styles = new List<HighlightingStyle>();

		public int Count { get { return m_Styles.Count; } }
		public bool Contains(string key) { return m_Styles.Exists(s => s.Key == key); }
		public HighlightingStyle this[string key] { get { return m_Styles.Find(s => s.Key == key); } }

		public void Add(HighlightingStyle style)
		{
			m_Styles.RemoveAll(s => s.Key == style.Key);
			m_Styles.Add(style);
		}

		public IEnumerator<HighlightingStyle> GetEnumerator() { return m_Styles.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>Gathers the colours and border that the indicators over a span give it.</summary>
	public class HighlightingStyleResolver
	{
		public Color ForeColor { get; private set; }
		public Color BackColor { get; private set; }
		public Color BorderColor { get; private set; }
		public HighlightingStyleLineStyle BorderStyle { get; private set; }
		public HighlightingStyleBorderCornerStyle BorderCornerStyle { get; private set; }

		public void SetForeColor(Color color) { ForeColor = color; }
		public void SetBackColor(Color color) { BackColor = color; }

		public void ApplyBorder(Color color, HighlightingStyleLineStyle lineStyle, HighlightingStyleBorderCornerStyle cornerStyle)
		{
			BorderColor = color;
			BorderStyle = lineStyle;
			BorderCornerStyle = cornerStyle;
		}
	}
}
