using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using ObjectIdentityType = Jalnora.Architecture.Common.Services.ImportOptions.ObjectIdentityType;

namespace CaldaTro.Common.KMW
{
	/// <summary>
	/// Lookups shared by the import (KMW) readers.
	/// </summary>
	public static class KmwHelper
	{
		/// <summary>
		/// The object of the model an imported item stands for: the object with the item's guid
		/// (when it has the item's type) and, unless the identity type says the guid alone
		/// identifies objects, the object of that type and name when no object has the guid.
		/// Null when there is none.
		/// </summary>
		public static KBObject GetObject(KBModel model, ObjectIdentityType identityType, Guid guid, Guid type, QualifiedName name, OutputMessages output)
		{
			KBObject obj = null;
			if (guid != Guid.Empty)
			{
				EntityKey key = model.Objects.GetKey(guid);
				if (!EntityKey.IsNullOrEmpty(key) && key.Type == type)
					obj = KBObject.Get(model, key);
			}

			bool identityOnly = identityType == ObjectIdentityType.IdentityOnly || identityType == ObjectIdentityType.IdentityOnlyAndAllowSameName
				|| identityType == ObjectIdentityType.OnlyIdentity || identityType == ObjectIdentityType.ByGuid || identityType == ObjectIdentityType.Guid;
			if (obj == null && !identityOnly && name != null)
				obj = model.Objects.Get(type, name);
			return obj;
		}
	}
}
