using System;
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// High-level object operations: create, open, copy, delete and save, with a shared cache.
	/// </summary>
	public interface IObjectsService
	{
		//Creación de objetos
		KBObject Create(CreateObjectOptions options);

		/// <summary>
		/// The overload without arguments starts an open with no object given.
		/// </summary>
		bool Open();
		bool Open(KBObject kbObject, OpenDocumentOptions options);

		/// <summary>
		/// Produces the name that a copy of the object would get.
		/// </summary>
		string GetCopyName(KBObject kbObject);
		KBObject Copy(KBObject kbObject);
		/// <summary>
		/// Copies into a chosen parent under a chosen name.
		/// </summary>
		KBObject Copy(KBObject kbObject, IKBObjectParent destinationParent, string destinationName);

		bool Delete(KBObject obj);
		bool Delete(ICollection<KBObject> objects);
		/// <summary>
		/// The askConfirmation overloads decide whether the user is prompted before deleting.
		/// </summary>
		bool Delete(KBObject obj, bool askConfirmation);
		bool Delete(ICollection<KBObject> objects, bool askConfirmation);

		bool Save(Jalnora.Udm.Framework.Entity obj);
		/// <summary>
		/// Save preferences adjust how the entity is saved.
		/// </summary>
		bool Save(Jalnora.Udm.Framework.Entity obj, Jalnora.Udm.Framework.SavePreferences preferences);

		bool IsVisible(IKBObject kbObject);
		/// <summary>
		/// Returns state information for the object.
		/// </summary>
		KBObjectStateInfo GetKBObjectState(IKBObject kbObject);

		/// <summary>
		///	Cache a nivel de la arquitectura para el cómputo de información para las KBs
		/// </summary>
		IObjectsServiceCache Cache { get; }

		/// <summary>
		/// Elementos de configuración de la cache
		/// </summary>
		IObjectsServiceCacheSettings CacheSettings { get; }

		/// <summary>
		/// Lists the object descriptors known to the service.
		/// </summary>
		IEnumerable<KBObjectDescriptor> GetKBObjectDescriptors();

		/// <summary>
		/// Checks whether a descriptor id is supported.
		/// </summary>
		bool IsDescriptorSupported(Guid descriptorID);
	}
}
