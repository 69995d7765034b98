/*
 * Turns stored model cross reference rows into business objects. Each public method asks
 * BLProviders.ModelCrossReferenceProvider for data, and the private Create helper builds every row
 * through BLFactories and marks it unchanged. Lists go through a deferred LINQ Select. The HasRows
 * methods run the same provider query and only ask whether it returned anything, so they build no
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Architecture.BL.Factories;
using Jalnora.Udm.Architecture.BL.Providers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Loaders
{
	/// <summary>
	/// Reads ModelCrossReference objects through the storage layer's ModelCrossReference provider; each comes back unchanged.
	/// </summary>
	public class ModelCrossReferenceLoader : IModelCrossReferenceLoader
	{
		/// <summary>
		/// Every Get method uses this helper: a null row stays null instead of reaching the
		/// factory, and any other row becomes an object whose mode is set to unchanged, because it
		/// matches what storage just returned.
		/// </summary>
		static IModelCrossReference Create(ModelCrossReferenceData data)
		{
			if (data == null)
				return null;
			IModelCrossReference result = BLFactories.ModelCrossReferenceFactory.CreateModelCrossReference(data);
			result.SetModeUnchanged();
			return result;
		}

		public IModelCrossReference Get(ModelCrossReferenceKey modelCrossReferenceKey)
		{
			return Create(BLProviders.ModelCrossReferenceProvider.Get(modelCrossReferenceKey));
		}

		public IEnumerable<IModelCrossReference> GetByUdmModelToEntityFromEntity(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity)
		{
			// The provider is queried as soon as this runs, but Select is deferred: Create runs
			// only while the caller enumerates, and enumerating the result twice builds two
			// separate sets of objects.
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModelToEntityFromEntity(udmModel, toEntity, fromEntity).Select(Create);
		}

		public IEnumerable<IModelCrossReference> GetByUdmModel(UdmModelKey udmModel)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel(udmModel).Select(Create);
		}

		public bool HasRowsUdmModel(UdmModelKey udmModel)
		{
			// Any stops after the first element and no factory call is made; calling this and then
			// GetByUdmModel queries the provider twice.
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel(udmModel).Any();
		}

		public IEnumerable<IModelCrossReference> GetByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel_ToEntity(udmModel, toEntity).Select(Create);
		}

		public bool HasRowsUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel_ToEntity(udmModel, toEntity).Any();
		}

		public IEnumerable<IModelCrossReference> GetByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel_FromEntity(udmModel, fromEntity).Select(Create);
		}

		public bool HasRowsUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel_FromEntity(udmModel, fromEntity).Any();
		}

		public IEnumerable<IModelCrossReference> GetByUdmModel_FromEntity_LinkType(UdmModelKey udmModel, UdmEntityKey fromEntity, int linkType)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel_FromEntity_LinkType(udmModel, fromEntity, linkType).Select(Create);
		}

		public bool HasRowsUdmModel_FromEntity_LinkType(UdmModelKey udmModel, UdmEntityKey fromEntity, int linkType)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByUdmModel_FromEntity_LinkType(udmModel, fromEntity, linkType).Any();
		}

		public IEnumerable<IModelCrossReference> GetByKB(string kB)
		{
			// kB is passed on unchanged; how an empty or null string is matched is up to the
			// provider.
			return BLProviders.ModelCrossReferenceProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.ModelCrossReferenceProvider.GetByKB(kB).Any();
		}
	}
}
