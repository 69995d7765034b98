/*
 * A contract for an open store connection. It exposes its connection info and a command engine,
 * and it runs explicit transactions through BeginTransaction, Commit and Rollback.
 * SaveMementoInTransaction saves an IMemento within that transaction.
 */
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Events;

using Jalnora.Udm.Framework;
using Jalnora.Common.Collections;


namespace Jalnora.Udm.Architecture.Common
{
	public interface IUdmConnection
	{
		void CreateDatabaseTables(IKBConnectionInfo info);
		void Close();
		IKBConnectionInfo ConnectionInfo { get; }
		IUdmCommandEngine CommandEngine { get; }
		void BeginTransaction();
		void Commit();
		void Rollback();
		void SaveMementoInTransaction(IMemento memento);
	}
}
