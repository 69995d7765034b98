/*
 * KB entity that stores every application deployed from a knowledge base, plus the mapping from
 * model id to application GUID, as one XML blob. The dictionaries are filled lazily: the public
 * members call EnsureDeserialization first, and DeserializeData rebuilds them through FromData.
 * Any change goes through SetModified, so the framework later calls SerializeData, which writes
 * ToData's CloudData as XML. Get(kb) is the entry point: it finds the single stored entity by its
 * fixed GUID or creates an empty one.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Udm.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Jalnora.GxCloud.Common.Entities
{
	[KBEntityDescriptor("CloudData")]
	[Guid("F8D98CF3-417D-46AD-B0CF-EB67A6DA26C1")]
	public class CloudDataEntity : Entity, IEnumerable<Application>
	{
		/// <summary>
		/// Fixed identity, so each KB has one entity that Get can find again.
		/// </summary>
		private static readonly Guid s_DataGuid = new Guid("9BB2C6D3-68E5-46EE-80CF-B3691D55CEFE");

		private readonly Jalnora.Common.WeakReference<KnowledgeBase> m_Kb;
		/// <summary>
		/// Key is a model id and value is the application GUID deployed from that model.
		/// </summary>
		private IDictionary<int, Guid> m_TargetApps;
		/// <summary>
		/// Key is the application GUID.
		/// </summary>
		private IDictionary<Guid, Application> m_Applications;

		private CloudDataEntity(KnowledgeBase kb)
			:base(kb.ModelNone, typeof(CloudDataEntity).GUID)
		{
			m_Kb = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);

			m_Applications = new Dictionary<Guid, Application>();
			m_TargetApps = new Dictionary<int, Guid>(); // Target->App
		}

		public KnowledgeBase KB { get{ return m_Kb.Target; }}

		public static CloudDataEntity Get(KnowledgeBase kb)
		{
			Entity entity = kb.GetEntity(s_DataGuid);

			// When nothing is stored yet, it gives the new entity the fixed GUID so that saving it
			// creates the entry the next Get will find.
			if (entity == null)
				return new CloudDataEntity(kb) { Guid = s_DataGuid }; 

			return LoadFrom(new CloudDataEntity(kb), entity);
		}

		#region Apps

		/// <summary>
		/// Returns null when the GUID is unknown.
		/// </summary>
		public Application Get(Guid appGuid)
		{
			EnsureDeserialization();
			Application app;
			lock (m_Applications)
			{
				m_Applications.TryGetValue(appGuid, out app);
			}

			return app;
		}

		/// <summary>
		/// An application that already exists comes back unchanged, and the name, target and cloud
		/// arguments are then ignored. Only a new application marks the entity modified.
		/// </summary>
		public Application GetOrCreate(Guid appGuid, string appName, Guid targetGuid, string targetName, string cloudName)
		{
			EnsureDeserialization();
			Application app;
			lock (m_Applications)
			{
				if (!m_Applications.TryGetValue(appGuid, out app))
				{ 
					app = new Application(this, appGuid, appName, targetGuid, targetName, cloudName);
					m_Applications.Add(appGuid, app);
					SetModified();
				}
			}

			return app;
		}
		#endregion

		protected override byte[] SerializeData()
		{
			if (m_Applications != null)
			{
				using (var stream = new MemoryStream())
				using (TextWriter writer = new StreamWriter(stream))
				{
					XmlSerializer<CloudData>.Serialize(ToData(), writer);
					return stream.ToArray();
				}
			}

			return null;
		}

		protected override void DeserializeData(byte[] data)
		{
			// With null data the dictionaries keep the values they already hold.
			if (data != null)
			{
				using (var stream = new MemoryStream(data))
				using (TextReader reader = new StreamReader(stream))
				{
					FromData(KB, XmlSerializer<CloudData>.Deserialize(reader));
				}
			}
		}

		/// <summary>
		/// Yields applications in dictionary order, which does not follow the order they were
		/// added.
		/// </summary>
		public IEnumerator<Application> GetEnumerator()
		{
			EnsureDeserialization();
			return m_Applications.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		internal void SetModified()
		{
			SetModeModified(Modification.Update, this);
		}

		#region TargetApps

		/// <summary>
		/// Returns Guid.Empty when the model has no linked application.
		/// </summary>
		public Guid GetAppGuid(KBModel target)
		{
			EnsureDeserialization();
			Guid appGuid;
			m_TargetApps.TryGetValue(target.Id, out appGuid);
			return appGuid;
		}

		public void SetAppGuid(KBModel target, Guid appGuid)
		{
			EnsureDeserialization();
			// Passing Guid.Empty unlinks the model instead of storing an empty GUID. Either way
			// the entity is marked modified.
			if (appGuid != Guid.Empty)
			{ 
				m_TargetApps[target.Id] = appGuid;
			}
			else
			{
				m_TargetApps.Remove(target.Id);
			}

			SetModified();
		}

		/// <summary>
		/// Returns the models linked to the application and skips ids whose model the KB no longer
		/// has. The query is deferred, so it reads the mapping when it is enumerated.
		/// </summary>
		public IEnumerable<KBModel> GetEnvironmentsOfApp(Guid appGuid)
		{
			EnsureDeserialization();

			return
				from pair in m_TargetApps where pair.Value == appGuid 
				select new { pair, target = KB.GetModel(EntityKey.CreateKey<KBModel>(pair.Key)) }
				into a where a.target != null
				select a.target;
		}
		#endregion

		private void FromData(KnowledgeBase kb, CloudData cloudData)
		{
			if (cloudData != null)
			{
				// On load it drops applications for which KBVersion.Get returns null and links
				// whose model no longer exists, so stale entries disappear after the next save.
				// Duplicate keys would make ToDictionary throw ArgumentException.
				m_Applications = 
					(from app in cloudData.Applications where KBVersion.Get(kb, app.Guid) != null select app)
					.ToDictionary(app => app.Guid, app => Application.FromData(this, app));

				m_TargetApps = 
					(from ta in cloudData.TargetAppDatas where kb.GetModel(EntityKey.CreateKey<KBModel>(ta.ModelId)) != null select ta)
					.ToDictionary(ta => ta.ModelId, ta => ta.AppGuid);
			}
			else
			{
				// Null data leaves both dictionaries empty.
				m_Applications = new Dictionary<Guid, Application>();
				m_TargetApps = new Dictionary<int, Guid>();
			}
		}

		private CloudData ToData()
		{
			EnsureDeserialization();
			return new CloudData 
			{ 
				Applications = m_Applications.Values.Select(app => app.ToData()).ToList(),
				TargetAppDatas = m_TargetApps.Select(ta => new TargetAppData { ModelId = ta.Key, AppGuid = ta.Value }).ToList()
			};
		}

		/// <summary>
		/// Removes only the application. Model links that point to its GUID stay in place. An
		/// unknown GUID changes nothing but still marks the entity modified.
		/// </summary>
		public void RemoveApp(Guid appGuid)
		{
			EnsureDeserialization();
			lock(m_Applications)
			{ 
				m_Applications.Remove(appGuid);
			}

			SetModified();
		}
	}
}
