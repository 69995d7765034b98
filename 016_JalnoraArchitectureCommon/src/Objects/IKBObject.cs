/*
 * Declares the read-only identity and metadata view of a stored object on top of a property bag.
 * It covers the model, key, Guid, type, id, names, descriptor, last update, user, the parent and
 * module keys, and the module path.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IKBObject : IPropertyBag
	{
		KBModel Model { get; }
		EntityKey Key { get; }
		Guid Guid { get; }
		Module Module { get; }
		KBObject Object { get; }
		string Namespace { get; }
		Guid Type { get; }
		int Id { get; }
		string Name { get; }
		QualifiedName QualifiedName { get; }
		string Description { get; }
		KBObjectDescriptor TypeDescriptor { get; }
		DateTime LastUpdate { get; }
		string UserName { get; }
		EntityKey ParentKey { get; }
		EntityKey ModuleKey { get; }
		IList<EntityKey> ModulePath { get; }

	}
}
