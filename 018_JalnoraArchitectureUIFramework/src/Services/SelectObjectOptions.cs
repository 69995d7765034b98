using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// What the select object dialog offers: the object types to list, filters the objects must
	/// pass, whether several may be picked, and the name under which the dialog keeps its settings.
	/// </summary>
	public class SelectObjectOptions
	{
		private readonly List<KBObjectDescriptor> m_ObjectTypes = new List<KBObjectDescriptor>();
		private readonly List<Predicate<IKBObject>> m_Filters = new List<Predicate<IKBObject>>();

		public List<KBObjectDescriptor> ObjectTypes
		{
			get { return m_ObjectTypes; }
		}

		public List<Predicate<IKBObject>> Filters
		{
			get { return m_Filters; }
		}

		public bool MultipleSelection { get; set; }

		public string OptionsNameIdentifier { get; set; }

		/// <summary>
		/// Whether the object is of one of the types (any type when none is given) and passes
		/// every filter.
		/// </summary>
		public bool Accepts(IKBObject kbObject)
		{
			if (kbObject == null)
				return false;

			if (m_ObjectTypes.Count > 0 && !m_ObjectTypes.Exists(descriptor => descriptor.Id == kbObject.Type))
				return false;

			return m_Filters.TrueForAll(filter => filter(kbObject));
		}
	}
}
