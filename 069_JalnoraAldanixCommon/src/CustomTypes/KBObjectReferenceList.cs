using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// A list of references to KB objects (a task's roles, for example), stored through
	/// KBObjectReferenceListConverter.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(KBObjectReferenceListConverter))]
	public class KBObjectReferenceList : List<KBObjectReference>
	{
		public KBObjectReferenceList()
		{
		}

		public KBObjectReferenceList(IEnumerable<KBObjectReference> references)
			: base(references)
		{
		}
	}
}
