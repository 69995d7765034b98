using System;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// A property value that is a text (the XML of rules, declarations or document lists) and is
	/// shown and stored as that text.
	/// </summary>
	[Serializable]
	public class TextProperty
	{
		public TextProperty()
		{
		}

		public TextProperty(string value)
		{
			Value = value;
		}

		public string Value { get; set; }

		public override string ToString()
		{
			return Value ?? string.Empty;
		}

		public override bool Equals(object obj)
		{
			TextProperty other = obj as TextProperty;
			return other != null && other.GetType() == GetType() && string.Equals(other.Value, Value);
		}

		public override int GetHashCode()
		{
			return Value == null ? 0 : Value.GetHashCode();
		}
	}
}
