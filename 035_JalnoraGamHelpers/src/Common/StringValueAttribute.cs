using System;

namespace Jalnora.Gam.Common
{
	/// <summary>
	/// The text an enumeration value stands for (a program's file name, a JSON code); read by
	/// EnumExtensionsMethods.GetStringValue.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class StringValueAttribute : Attribute
	{
		public StringValueAttribute(string value)
		{
			StringValue = value;
		}

		public string StringValue { get; private set; }
	}
}
