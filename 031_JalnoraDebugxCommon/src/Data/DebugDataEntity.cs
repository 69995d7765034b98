/*
 * Each model's instance lives in a ConditionalWeakTable. The first Get loads it from the stored
 * entity under the fixed Guid, and every later Get returns that same object. Every accessor calls
 * EnsureDeserialization before touching the fields, so the stored XML is read in before any value
 * is used. SerializeData and DeserializeData keep one XML layout: a DebugData element with a
 * SessionType attribute, Objects and TestObjects lists of Object elements, and Breakpoint elements
 * carrying object, part, line, type and enabled state. The lists and breakpoints are handed out
 * live.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Debugx.Common.Breakpoints;
using Jalnora.Udm.Framework;

namespace Jalnora.Debugx.Common.Data
{
	/// <summary>
	/// What the debugger keeps in a model: the session type chosen, the objects to debug, the objects
	/// under test (coverage and performance) and the breakpoints. One instance per model, stored
	/// under a fixed Guid.
	/// </summary>
	[KBEntityDescriptor("DebugData")]
	[Guid("5C0F7B3E-2D6A-4B8E-9C41-7E3A1D2F8B60")]
	public class DebugDataEntity : Entity
	{
		/// <summary>
		/// A fixed Guid, so Load finds the same stored entity every time.
		/// </summary>
		private static readonly Guid s_InstanceGuid = new Guid("A8E4D2C1-3F5B-4E7A-8D90-1B2C3D4E5F60");
		/// <summary>
		/// Keyed weakly by model, so the cache does not keep a model alive, and its entry goes with
		/// it.
		/// </summary>
		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<KBModel, DebugDataEntity> s_Instances = new System.Runtime.CompilerServices.ConditionalWeakTable<KBModel, DebugDataEntity>();

		private Session.SessionType m_sessionType = Session.SessionType.Release;
		private List<EntityKey> m_objectKeys = new List<EntityKey>();
		private List<EntityKey> m_testObjectKeys = new List<EntityKey>();
		private BreakpointCollention m_breakpoints = new BreakpointCollention();

		/// <summary>
		/// Private: instances are made only through Load.
		/// </summary>
		private DebugDataEntity(KBModel model)
			: base(model, typeof(DebugDataEntity).GUID)
		{
			Name = "Debug Data";
			Guid = s_InstanceGuid;
		}

		/// <summary>
		/// The model's one instance, shared by its callers (each saves the others' changes too); read once.
		/// </summary>
		public static DebugDataEntity Get(KBModel model)
		{
			return s_Instances.GetValue(model, Load);
		}

		private static DebugDataEntity Load(KBModel model)
		{
			DebugDataEntity instance = new DebugDataEntity(model);
			// With nothing stored, the defaults hold: a Release session and empty lists.
			Entity stored = model.Objects.GetEntity(s_InstanceGuid);
			if (stored != null)
				LoadFrom(instance, stored);
			return instance;
		}

		public Session.SessionType SessionType
		{
			get { EnsureDeserialization(); return m_sessionType; }
			// Setting the session type marks the entity modified so the next save writes it.
			set { EnsureDeserialization(); m_sessionType = value; SetModeModified(); }
		}

		public List<EntityKey> ObjectKeys
		{
			// Edits to the returned list do not mark the entity modified; Save does that.
			get { EnsureDeserialization(); return m_objectKeys; }
		}

		public List<EntityKey> TestObjectKeys
		{
			get { EnsureDeserialization(); return m_testObjectKeys; }
		}

		public BreakpointCollention Breakpoints
		{
			get { EnsureDeserialization(); return m_breakpoints; }
		}

		public bool Contains(EntityKey key)
		{
			return ObjectKeys.Contains(key);
		}

		public bool ContainsTest(EntityKey key)
		{
			return TestObjectKeys.Contains(key);
		}

		public override void Save()
		{
			// Always marks modified, so edits made through the live lists and breakpoints are
			// written too.
			SetModeModified();
			base.Save();
		}

		protected override byte[] SerializeData()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				// UTF-8 without a byte order mark.
				using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
				{
					writer.WriteStartElement("DebugData");
					// The enum's name, which Enum.Parse reads back.
					writer.WriteAttributeString("SessionType", m_sessionType.ToString());
					WriteKeys(writer, "Objects", m_objectKeys);
					WriteKeys(writer, "TestObjects", m_testObjectKeys);
					writer.WriteStartElement("Breakpoints");
					foreach (Breakpoint bp in m_breakpoints.All)
					{
						writer.WriteStartElement("Breakpoint");
						writer.WriteAttributeString("Object", bp.Object.ToString());
						writer.WriteAttributeString("Part", bp.Part.ToString());
						writer.WriteAttributeString("Line", bp.Line.ToString());
						writer.WriteAttributeString("Type", bp.BreakType.ToString());
						// Read back as enabled unless the text is exactly "false".
						writer.WriteAttributeString("Enabled", bp.Enabled ? "true" : "false");
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
				return stream.ToArray();
			}
		}

		protected override void DeserializeData(byte[] data)
		{
			XmlDocument doc = new XmlDocument();
			using (MemoryStream stream = new MemoryStream(data))
				doc.Load(stream);
			XmlElement root = doc.DocumentElement;
			// A missing or unknown session type name makes Enum.Parse throw.
			m_sessionType = (Session.SessionType)Enum.Parse(typeof(Session.SessionType), root.GetAttribute("SessionType"));
			// ReadKeys appends to the lists already in place rather than replacing them.
			ReadKeys(root, "Objects", m_objectKeys);
			ReadKeys(root, "TestObjects", m_testObjectKeys);
			foreach (XmlElement element in root.SelectNodes("Breakpoints/Breakpoint"))
			{
				EntityKey key;
				if (!EntityKey.TryParse(element.GetAttribute("Object"), out key))
					continue;
				Breakpoint bp = Breakpoint.Create(key, new Guid(element.GetAttribute("Part")), int.Parse(element.GetAttribute("Line")),
					(BreakpointType)Enum.Parse(typeof(BreakpointType), element.GetAttribute("Type")));
				bp.Enabled = element.GetAttribute("Enabled") != "false";
				// Each loaded breakpoint goes through Add, so BreakpointAdded and DataChanged fire
				// once per breakpoint.
				m_breakpoints.Add(key, bp);
			}
		}

		private static void WriteKeys(XmlWriter writer, string name, List<EntityKey> keys)
		{
			writer.WriteStartElement(name);
			foreach (EntityKey key in keys)
				writer.WriteElementString("Object", key.ToString());
			writer.WriteEndElement();
		}

		private static void ReadKeys(XmlElement root, string name, List<EntityKey> keys)
		{
			foreach (XmlElement element in root.SelectNodes(name + "/Object"))
			{
				EntityKey key;
				if (EntityKey.TryParse(element.InnerText, out key))
					keys.Add(key);
			}
		}
	}
}
