using System;

namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// Kind of descriptor registered for an entity type; Unknown when none matches.
	/// </summary>
	public enum DescriptorType
	{
		Object,
		Part,
		Entity,
		Unknown,
		Missing,
		// Names the package manager uses for the kinds above.
		KBObject = Object,
		KBObjectPart = Part,
		KBEntity = Entity
	}
}
