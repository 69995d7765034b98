/*
 * Identifies a form version by Guid and Version, while Name serves only for display. Equals and
 * GetHashCode ignore Name, so two headers with the same Guid and Version but different names are
 * equal and hash alike. ToString returns null when no name was given.
 */
using System;

namespace Jalnora.Aldanix.Common.DynamicForms
{
	/// <summary>
	/// Names a version of a dynamic form of the workflow engine.
	/// </summary>
	[Serializable]
	public class DynamicFormHeader
	{
		public DynamicFormHeader()
		{
		}

		public DynamicFormHeader(Guid guid, int version)
			: this(guid, version, null)
		{
		}

		public DynamicFormHeader(Guid guid, int version, string name)
		{
			Guid = guid;
			Version = version;
			Name = name;
		}

		public Guid Guid { get; set; }

		public int Version { get; set; }

		public string Name { get; set; }

		public override bool Equals(object obj)
		{
			DynamicFormHeader other = obj as DynamicFormHeader;
			return other != null && other.Guid == Guid && other.Version == Version;
		}

		public override int GetHashCode()
		{
			return Guid.GetHashCode() ^ Version;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
