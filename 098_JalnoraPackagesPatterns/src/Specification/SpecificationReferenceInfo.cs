using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// The object types a reference attribute may point to, and whether a reference to a missing
	/// object is accepted.
	/// </summary>
	public class SpecificationReferenceInfo
	{
		private readonly List<KBObjectDescriptor> m_Types;

		public SpecificationReferenceInfo(List<KBObjectDescriptor> types)
		{
			m_Types = types;
		}

		public IEnumerable<KBObjectDescriptor> Types
		{
			get { return m_Types; }
		}

		public bool AllowMissing { get; set; }
	}
}
