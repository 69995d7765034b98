using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Descriptors
{
	/// <summary>
	/// Object descriptor that narrows a base descriptor: it takes over the base descriptor's id,
	/// type, package, namespace, flags and icon, and matches only objects whose property values equal
	/// every entry in Properties.
	/// </summary>
	public class KBObjectDerivedDescriptor : KBObjectDescriptor
	{
		private readonly KBObjectDescriptor m_BaseDescriptor;
		private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

		public KBObjectDerivedDescriptor(KBObjectDescriptor baseDescriptor, string category, string name, string prefix)
			: base(category, name, prefix, baseDescriptor.IconResource, baseDescriptor.Flags)
		{
			m_BaseDescriptor = baseDescriptor;
			this.Id = baseDescriptor.Id;
			this.Type = baseDescriptor.Type;
			this.Package = baseDescriptor.Package;
			this.Namespace = baseDescriptor.Namespace;
			this.ResourceAssembly = baseDescriptor.ResourceAssembly;
			this.ModuleAssociation = baseDescriptor.ModuleAssociation;
			this.ModuleInterfaceType = baseDescriptor.ModuleInterfaceType;
			this.CacheType = baseDescriptor.CacheType;
			this.Icon = baseDescriptor.Icon;
			foreach (Guid part in baseDescriptor.Parts)
				this.Parts.Add(part);
		}

		public KBObjectDescriptor BaseDescriptor
		{
			get { return m_BaseDescriptor; }
		}

		public IDictionary<string, object> Properties
		{
			get { return m_Properties; }
		}

		public override bool IsObject(KBObject kbObject)
		{
			if (!BaseDescriptor.IsObject(kbObject))
				return false;

			foreach (KeyValuePair<string, object> keyValuePair in m_Properties)
			{
				if (!object.Equals(keyValuePair.Value, kbObject.GetPropertyValue(keyValuePair.Key)))
					return false;
			}
			return true;
		}
	}
}
