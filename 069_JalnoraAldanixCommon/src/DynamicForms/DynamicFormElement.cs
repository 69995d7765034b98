/*
 * Holds one form field's identity (Guid and Version) along with its Name, Type and Length as plain
 * settable properties. Length is never set by either constructor, so it stays 0 until assigned.
 */
using System;

namespace Jalnora.Aldanix.Common.DynamicForms
{
	/// <summary>
	/// A field of a dynamic form.
	/// </summary>
	[Serializable]
	public class DynamicFormElement
	{
		public DynamicFormElement()
		{
		}

		public DynamicFormElement(Guid guid, int version, string name, DynamicFormElementType type)
		{
			Guid = guid;
			Version = version;
			Name = name;
			Type = type;
		}

		public Guid Guid { get; set; }

		public int Version { get; set; }

		public string Name { get; set; }

		public DynamicFormElementType Type { get; set; }

		public int Length { get; set; }
	}
}
