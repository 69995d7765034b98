/*
 * Gives DataViewPlatform the variant for data view indexes. It reports a fixed type label, and for
 * a given DBMS code it asks DataStoreDefinitionFactory for the index property definitions.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Wizards;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Wiki;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.EldeRen;
using Jalnora.Architecture.Common.Helpers.DataStore;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts
{
	public class DataViewIndexesPlatform : DataViewPlatform
	{
		public DataViewIndexesPlatform(KBModel model) : base(model)
		{
		}

		#region IDBMSPlatformPart Members

		public override string Type
		{
			get { return "Data View Index"; }
		}

		/// <summary>
		/// The base class supplies the DBMS code. The factory fills in the data store description
		/// and the friendly name through the out parameters, and this method passes them back
		/// unchanged.
		/// </summary>
		protected override PropDefinitionCollection GetPropDefinitionCollection(int dbms, out string dataStoreDescription, out string friendlyName)
		{
			return DataStoreDefinitionFactory.GetDataViewIndexDefinition(dbms, out dataStoreDescription, out friendlyName);
		}

		#endregion
	}
}
