/*
 * Gives DataViewPlatform the variant for data view structure. It reports a fixed type label, and
 * for a given DBMS code it asks DataStoreDefinitionFactory for the data view property definitions.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Wizards;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Wiki;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers.DataStore;
using Jalnora.Architecture.Common.EldeRen;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts
{
	public class DataViewStructurePlatform : DataViewPlatform
	{
		public DataViewStructurePlatform(KBModel model) : base(model)
		{
		}

		#region IDBMSPlatformPart Members

		public override string Type
		{
			get { return "Data View Platform"; }
		}

		/// <summary>
		/// Differs from the index variant only in the factory call, which here is
		/// GetDataViewDefinition. The description and friendly name come back through the out
		/// parameters.
		/// </summary>
		protected override PropDefinitionCollection GetPropDefinitionCollection(int dbms, out string dataStoreDescription, out string friendlyName)
		{
			return DataStoreDefinitionFactory.GetDataViewDefinition(dbms, out dataStoreDescription, out friendlyName);
		}

		#endregion
	}
}
