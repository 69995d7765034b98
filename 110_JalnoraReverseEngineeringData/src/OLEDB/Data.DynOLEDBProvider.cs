/*
 * Describes external ADO.NET providers by their assembly name and the full type names of their
 * connection, command and adapter classes, and keeps such descriptions in a typed list. The
 * Informix and PostgreSQL classes supply a fixed one-entry list through the DynProviders override
 * of DBObjectsDynamicProvider. Each getter builds a new list on every read, so a caller gets a
 * fresh collection each time.
 */
using System.Collections.Generic;

using Jalnora.ReverseEngineering.Config;

namespace Jalnora.ReverseEngineering.Data.OLEDB
{
	#region DynamicOLEDBProvider Class

	/// <summary>
	/// Read-only record of four strings set once in the constructor; no value is checked, so null
	/// or empty names pass through unchanged.
	/// </summary>
	public class DynamicOLEDBProvider
	{
		#region Member variables

		private string dllName;
		private string connectionTypeName;
		private string commandTypeName;
		private string dataAdapterTypeName;

		#endregion Member variables
		#region Constructors
		
		public DynamicOLEDBProvider(string name, string connectionName, string commandName, string adapterName)
		{
			dllName = name;
			connectionTypeName = connectionName;
			commandTypeName = commandName;
			dataAdapterTypeName = adapterName;
		}

		#endregion Constructors
		#region Properties

		public string DllName
		{
			get { return dllName; }
		}

		public string ConnectionTypeName
		{
			get { return connectionTypeName; }
		}

		public string CommandTypeName
		{
			get { return commandTypeName; }
		}

		public string DataAdapterTypeName
		{
			get { return dataAdapterTypeName; }
		}

		#endregion Properties
	}

	#endregion DynamicOLEDBProvider Class
	#region DynamicOLEDBProviderCollection Class

	/// <summary>
	/// Typed wrapper over CollectionBase: Add and the indexer setter take only DynamicOLEDBProvider
	/// at compile time, and the getter casts back from the untyped inner list.
	/// </summary>
	public class DynamicOLEDBProviderCollection : System.Collections.CollectionBase
	{
		public void Add(DynamicOLEDBProvider provider)
		{
			List.Add(provider);
		}

		/// <summary> 
		/// This is the property indexer. Since we are derivig from <see cref="CollectionBase"/> we need the typecast.
		/// </summary> 
		public DynamicOLEDBProvider this[int index]
		{
			get
			{
				// An index outside 0 to Count-1 throws from the inner list before the cast is
				// reached.
				return (DynamicOLEDBProvider)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
	}

	#endregion DynamicOLEDBProviderCollection Class
	#region InformixOLEDBProvider Class

	public class InformixOLEDBProvider : DBObjectsDynamicProvider
	{
		#region Override protected member methods

		protected override DynamicOLEDBProviderCollection DynProviders
		{
			get
			{
				// A new collection is created on every get, so changes a caller makes to it are
				// not seen by later reads.
				DynamicOLEDBProviderCollection providers = new DynamicOLEDBProviderCollection();
				providers.Add(new DynamicOLEDBProvider(@"IBM.Data.Informix", @"IBM.Data.Informix.IfxConnection", @"IBM.Data.Informix.IfxCommand", @"IBM.Data.Informix.IfxDataAdapter"));
				return providers;
			}
		}

		#endregion Override protected member methods
	}

	#endregion InformixOLEDBProvider Class
	#region PostgreSqlOLEDBProvider Class

	public class PostgreSqlOLEDBProvider : DBObjectsDynamicProvider
	{
		#region Override protected member methods

		protected override DynamicOLEDBProviderCollection DynProviders
		{
			get
			{
				DynamicOLEDBProviderCollection providers = new DynamicOLEDBProviderCollection();
				providers.Add(new DynamicOLEDBProvider(@"Npgsql", @"Npgsql.NpgsqlConnection", @"Npgsql.NpgsqlCommand", @"Npgsql.NpgsqlDataReader"));
				return providers;
			}
		}

		#endregion Override protected member methods
	}

	#endregion PostgreSqlOLEDBProvider Class
}
