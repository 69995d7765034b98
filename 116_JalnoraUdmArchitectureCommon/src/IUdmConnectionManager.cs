/*
 * A contract for reaching and setting up stores. Connect returns an IUdmConnection for the given
 * info, with createDB passed alongside as a flag. CheckConnection reports its findings as a
 * CheckConnectionResult. The other members list servers, instances and collations, and three
 * events carry messages plus BeforeCreateKB and BeforeOpenKB notifications.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Events;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Udm.Architecture.Common
{
	public interface IUdmConnectionManager
	{
		IUdmConnection Connect(IKBConnectionInfo info, bool createDB);
		void CreateDatabase(IKBConnectionInfo info);
		void CreateDatabaseTables(IKBConnectionInfo info);
		bool Attach(IKBConnectionInfo info);
		IEnumerable<ServerItem> RemoteInstances();
		List<string> GetServers();
		string GetDefaultDbName(string directory);

		string DefaultServerInstance();

		CheckConnectionResult CheckConnection(IKBConnectionInfo info);

		IEnumerable<string> GetServerCollations(IKBConnectionInfo info);

		string GetServerDefaultCollation(IKBConnectionInfo info);

		event EventHandler<MessageEventArgs> SendMessage;

		event EventHandler<BeforeCreateKBEventArgs> BeforeCreateKB;

		event EventHandler<BeforeOpenKBEventArgs> BeforeOpenKB;
	}
}
