using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Parts.ExternalObject;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The structure of an external object: its properties, methods and events, stored as the XML
	/// that EXOStructureConverter writes.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, EXOStructurePart")]
	[Guid("44299381-efe2-5e70-8748-51e7decae09e")]
	public class EXOStructurePart : KBObjectPart
	{
		readonly List<ExternalObjectProperty> m_Properties = new List<ExternalObjectProperty>();
		readonly List<ExternalObjectMethod> m_Methods = new List<ExternalObjectMethod>();
		readonly List<ExternalObjectEvent> m_Events = new List<ExternalObjectEvent>();

		public EXOStructurePart(KBObject kbObject)
			: base(typeof(EXOStructurePart).GUID, kbObject)
		{
		}

		[KmwCollection]
		public List<ExternalObjectProperty> ExternalProperties
		{
			get { return m_Properties; }
		}

		[KmwCollection]
		public List<ExternalObjectMethod> ExternalMethods
		{
			get { return m_Methods; }
		}

		[KmwCollection]
		public List<ExternalObjectEvent> ExternalEvents
		{
			get { return m_Events; }
		}

		/// <summary>
		/// The properties, then the methods, then the events.
		/// </summary>
		public IEnumerable<ExternalObjectItem> Items
		{
			get { return m_Properties.Cast<ExternalObjectItem>().Concat(m_Methods).Concat(m_Events); }
		}

		/// <summary>
		/// A root item holding the external properties, as the structured type of the object sees
		/// them.
		/// </summary>
		public IStructureItem ExternalPropertiesRoot
		{
			get { return new PropertiesRoot(this); }
		}

		class PropertiesRoot : StructureItem<EXOStructurePart>
		{
			public PropertiesRoot(EXOStructurePart part)
				: base(part)
			{
			}

			public override string Name
			{
				get { return m_Content.KBObject.Name; }
				set { }
			}

			public override IList<IStructureItem> Items
			{
				get { return m_Content.ExternalProperties.Cast<IStructureItem>().ToList(); }
			}
		}

		public override IEnumerable<EntityReference> GetPartReferences()
		{
			// The types its items and their parameters use (as an SDT's items report theirs).
			return Items.Concat(m_Methods.Concat(m_Events).SelectMany(method => method.Parameters)).SelectMany(item => KBObject.GetPropertiesReferences(Model, Key, item));
		}

		protected override byte[] SerializeData()
		{
			byte[] data;
			EXOStructureConverter.ToByteArray(this, out data);
			return data;
		}

		protected override void DeserializeData(byte[] data)
		{
			EXOStructureConverter.FromByteArray(this, data);
		}
	}
}
