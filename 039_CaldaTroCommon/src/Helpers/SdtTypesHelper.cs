/*
 * Binds the stored-copy logic of RedundantCollectionHelper to structured type info read from one
 * part of the object. The info is persisted under the SdtTypes property through SdtTypesConverter.
 * Neither constructor passes dependent parts, so whether a save rebuilds depends on the collection
 * part type, the given dependent properties and forced saves.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	public class SdtTypesHelper : RedundantCollectionHelper<StructuredTypeInfo>
	{
		public SdtTypesHelper(KBObject kbObject, Guid collectionPartType)
			: base(kbObject, collectionPartType, "SdtTypes", new Guid[] { }, new string[] { })
		{
		}

		public SdtTypesHelper(KBObject kbObject, Guid collectionPartType, IEnumerable<string> dependProperties)
			: base(kbObject, collectionPartType, "SdtTypes", new Guid[] { }, dependProperties)
		{
		}

		protected override IRedundantCollection<StructuredTypeInfo> ConvertFromString(TypeDescriptorContext context, string value)
		{
			return SdtTypesConverter.ConvertFromString(context, value);
		}

		protected override string ConvertToString(TypeDescriptorContext context, IRedundantCollection<StructuredTypeInfo> collection)
		{
			return SdtTypesConverter.ConvertToString(context, collection);
		}

		protected override IRedundantCollection<StructuredTypeInfo> GetActualCollection()
		{
			// An empty part type, or a part that is not a structured type container, yields null,
			// and the stored string is then left unchanged on save.
			if (_collectionPartType != Guid.Empty)
			{
				IStructuredTypeInfoContainer collectionContainer = _kbObject.Parts[_collectionPartType] as IStructuredTypeInfoContainer;
				if (collectionContainer != null)
					return new RedundantCollection<StructuredTypeInfo>(collectionContainer.GetStructuredTypes(), collectionContainer.GetStructuredTypesDependencies());
			}
			return null;
		}

		public IEnumerable<StructuredTypeInfo> GetSdtTypes()
		{
			IRedundantCollection<StructuredTypeInfo> collection = GetCollection();
			// When GetCollection returns null, for example when no container part exists, the
			// sequence is empty.
			if (collection == null)
				return new StructuredTypeInfo[0];
			return collection.GetValues();
		}

		/// <summary>
		/// With allLevels false, only the first item is yielded, or nothing when the collection is
		/// empty; with true, every item is yielded. Because this is an iterator, the collection is
		/// fetched only when enumeration starts.
		/// </summary>
		public IEnumerable<StructuredTypeInfo> GetSdtTypes(bool allLevels)
		{
			foreach (StructuredTypeInfo sdtTypeInfo in GetSdtTypes())
			{
				yield return sdtTypeInfo;
				if (!allLevels)
					break;
			}
		}
	}
}
