using System;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// One value of an enumerated domain: its name, the value stored, a description and an
	/// optional image.
	/// </summary>
	[Serializable]
	public class EnumValue
	{
		public string Name { get; set; }
		public string Value { get; set; }
		public string Description { get; set; }
		public KBObjectReference Image { get; set; }

		public bool HasImage()
		{
			return Image != null;
		}

		public EnumValue Clone()
		{
			return new EnumValue { Name = Name, Value = Value, Description = Description, Image = Image };
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
