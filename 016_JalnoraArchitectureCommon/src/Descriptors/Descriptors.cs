/*
 * Defines descriptor types for entities and models. Each constructor passes a name, and optionally
 * an icon resource found through a type or an assembly, straight to its base class. The model
 * descriptor also decides whether a given model belongs to it.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Class;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Reflection;

namespace Jalnora.Architecture.Common.Descriptors
{
	public class KBEntityDescriptor : BaseDescriptor
	{
		public KBEntityDescriptor(string name)
			: base(name)
		{
		}

		protected KBEntityDescriptor(string name, string iconResource, Type resourceType)
			: base(name, iconResource, resourceType)
		{
		}

		protected KBEntityDescriptor(string name, string iconResource, Assembly resourceAssembly)
			: base(name, iconResource, resourceAssembly)
		{
		}
	}

	public class KBModelDescriptor : KBComposableEntityDescriptor
	{
		public KBModelDescriptor(string name, string iconResource, Type resourceType)
			: base(name, iconResource, resourceType)
		{
		}

		public KBModelDescriptor(string name, string iconResource, Assembly assembly)
			: base(name, iconResource, assembly)
		{
		}

		/// <summary>
		/// Accepts any non-null model; a subclass can override this to accept fewer.
		/// </summary>
		public virtual bool IsModel(KBModel model)
		{
			return (model != null);
		}
	}
}
