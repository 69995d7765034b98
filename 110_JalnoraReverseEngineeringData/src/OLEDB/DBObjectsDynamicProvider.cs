/*
 * Finds a driver by trying DynProviders in order and keeping the first entry whose assembly loads.
 * The connection, command and adapter are then created by reflection from that assembly, using the
 * type names of the chosen entry.
 */
using System;
using System.Data;
using System.Reflection;

namespace Jalnora.ReverseEngineering.Data.OLEDB
{
	/// <summary>
	/// Creates the connection, command and adapter of a driver that is loaded at run time by
	/// assembly name (DynProviders: the first whose assembly loads is used).
	/// </summary>
	public abstract class DBObjectsDynamicProvider : IDBObjectsProvider
	{
		protected abstract DynamicOLEDBProviderCollection DynProviders { get; }

		private DynamicOLEDBProvider provider;
		private Assembly assembly;

		private void LoadProvider()
		{
			// The assembly is loaded once per instance; later calls reuse it and the chosen entry.
			if (assembly != null)
				return;
			Exception lastError = null;
			foreach (DynamicOLEDBProvider candidate in DynProviders)
			{
				try
				{
					assembly = Assembly.Load(candidate.DllName);
					provider = candidate;
					return;
				}
				catch (Exception ex)
				{
					lastError = ex;
				}
			}
			// Reached only when no candidate loads; with an empty list, the inner exception is
			// null.
			throw new ApplicationException("The database driver could not be loaded", lastError);
		}

		private object Create(string typeName, params object[] args)
		{
			LoadProvider();
			// GetType with true throws when the type isn't found, and args must fit a public
			// constructor of that type.
			return Activator.CreateInstance(assembly.GetType(typeName, true), args);
		}

		public IDbConnection GetDbConnection(string connString)
		{
			LoadProvider();
			return (IDbConnection)Create(provider.ConnectionTypeName, connString);
		}

		public IDbCommand GetDbCommand(string queryString, IDbConnection connection)
		{
			LoadProvider();
			return (IDbCommand)Create(provider.CommandTypeName, queryString, connection);
		}

		public IDataAdapter GetDbDataAdapter(IDbCommand command)
		{
			LoadProvider();
			return (IDataAdapter)Create(provider.DataAdapterTypeName, command);
		}
	}
}
