/*
 * Creates objects of a type Guid within a model and proposes default names for new objects. It
 * also describes entity references and lists the object, derived, entity and category descriptors
 * it offers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IObjectTypeProvider
	{
		KBObject Create(KBModel model, Guid type);

		string GetDefaultName(KBModel model, KBObjectDescriptor type);

		/// <summary>
		/// This overload adds a caller-given baseName; both overloads take the model and the type
		/// descriptor.
		/// </summary>
		string GetDefaultName(KBModel model, string baseName, KBObjectDescriptor type);

		string GetEntityReferenceDescription(KBModel model, EntityReference entityReference, EntityDescriptionMode mode);

		IEnumerable<KBObjectDescriptor> GetKBObjectDescriptors();

		IEnumerable<KBObjectDerivedDescriptor> GetKBObjectDerivedDescriptors();

		IEnumerable<KBEntityDescriptor> GetKBEntityDescriptors();

		IEnumerable<KBObjectCategoryDescriptor> GetCategories();
	}
}
