/*
 * Sets a storage layer that connects to nothing and a model factory that refuses every call. It
 * then checks that a KnowledgeBase can be constructed with its events in memory without touching
 * either. Opening a UdmKnowledgeBase against that storage must throw a GxException with the
 * could-not-connect message, not some other error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Jalnora.Architecture.Tests
{
	public class KnowledgeBaseTests
	{
		/// <summary>
		/// A storage layer that has no database: it connects to nothing.
		/// </summary>
		private class NoStorage : IUdmConnectionManager
		{
			/// <summary>
			/// Returning null is the "no connection" result that makes Open below fail with a
			/// message.
			/// </summary>
			public IUdmConnection Connect(IKBConnectionInfo info, bool createDB) { return null; }
			/// <summary>
			/// Every member this test should never reach throws, so an unexpected call fails the
			/// test.
			/// </summary>
			public void CreateDatabase(IKBConnectionInfo info) { throw new NotSupportedException(); }
			public void CreateDatabaseTables(IKBConnectionInfo info) { throw new NotSupportedException(); }
			public bool Attach(IKBConnectionInfo info) { return false; }
			public IEnumerable<ServerItem> RemoteInstances() { yield break; }
			public List<string> GetServers() { return new List<string>(); }
			public string GetDefaultDbName(string directory) { return null; }
			public string DefaultServerInstance() { return null; }
			public CheckConnectionResult CheckConnection(IKBConnectionInfo info) { throw new NotSupportedException(); }
			public IEnumerable<string> GetServerCollations(IKBConnectionInfo info) { yield break; }
			public string GetServerDefaultCollation(IKBConnectionInfo info) { return null; }
			/// <summary>
			/// The event accessors store nothing, so handlers added to them are dropped.
			/// </summary>
			public event EventHandler<MessageEventArgs> SendMessage { add { } remove { } }
			public event EventHandler<BeforeCreateKBEventArgs> BeforeCreateKB { add { } remove { } }
			public event EventHandler<BeforeOpenKBEventArgs> BeforeOpenKB { add { } remove { } }
		}

		/// <summary>
		/// Throws on every call, proving that constructing the knowledge base objects below builds
		/// no model.
		/// </summary>
		private class NoModels : IModelFactory
		{
			public Model ConstructModel(string name) { throw new NotSupportedException(); }
			public Model ConstructModel(int modelId) { throw new NotSupportedException(); }
			public Model CloneModel(Model source) { throw new NotSupportedException(); }
		}

		[Fact]
		public void TheObjectModelIsBuiltInMemoryAndOpeningWithoutADatabaseFailsWithAMessage()
		{
			// The static connection setting is what udm.Open below reaches.
			UdmConnectionManager.Connection = new NoStorage();

			KnowledgeBase kb = new KnowledgeBase(new NoModels());
			// The events object exists right after construction, before any open.
			Assert.NotNull(kb.Events);

			UdmKnowledgeBase udm = new UdmKnowledgeBase(new NoModels());
			KBConnectionInfo info = new KBConnectionInfo { Location = Path.GetTempPath() };
			// The location is only an existing folder; with Connect returning null, Open must
			// raise GxException.
			GxException ex = Assert.Throws<GxException>(() => udm.Open(info, false));
			// The message is compared with the resource text, so it follows any change to that
			// resource.
			Assert.Equal(Jalnora.Udm.Framework.Resources.Messages.CouldNotConnectKB, ex.Message);
		}
	}
}
