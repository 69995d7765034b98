using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Definition;

namespace Jalnora.Packages.Patterns.Objects
{
	/// <summary>
	/// The part the package adds to every parent type of a pattern (a Transaction for WorkWith):
	/// it stores nothing and lists, per pattern that applies to the object's type, whether the
	/// pattern is applied and the instance it works on.
	/// </summary>
	[KBObjectPartDescriptor("PatternVirtual", "Jalnora.Packages.Patterns.Resources.Icons, Patterns", Description = "Patterns")]
	[Guid("3b1a0f5e-0a4c-4d7b-9d0e-5c1f2b7e8a41")]
	public class PatternVirtualPart : VirtualKBObjectPart
	{
		private List<PatternVirtualPartItem> m_Items;

		public PatternVirtualPart(KBObject kbObject)
			: base(kbObject, typeof(PatternVirtualPart).GUID)
		{
		}

		/// <summary>
		/// One item per loaded pattern whose parent types include the object's type, built once.
		/// </summary>
		public IList<PatternVirtualPartItem> Items
		{
			get
			{
				if (m_Items == null)
				{
					m_Items = new List<PatternVirtualPartItem>();
					foreach (PatternDefinition pattern in PatternEngine.Patterns)
					{
						if (pattern.ParentTypes.Any(t => t.Id == KBObject.Type))
							m_Items.Add(new PatternVirtualPartItem(KBObject, pattern));
					}
				}
				return m_Items;
			}
		}

		public PatternVirtualPartItem GetPatternItem(PatternDefinition pattern)
		{
			return Items.FirstOrDefault(item => item.Pattern.Equals(pattern));
		}
	}
}
