/*
 * An abstract property object with a GraphicalProperties part. That part is carried through
 * reference listing, copying, serialization and delayed deserialization alongside the base
 * properties. Each path that sets or restores the part points its OwnerElement back at this
 * element, and subclasses supply the DiagramDocument.
 */
using System;
using System.Collections.Generic;

using Jalnora.Udm.Framework.References;

using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using System.Runtime.Serialization;


namespace Jalnora.Aldanix.Diagram
{
	[Serializable]
	public abstract class GraphicalElement : PropertiesObjectEx
	{
		private const string KEY_GRAPHICAL_PROPERTIES = "GraphicalProperties";

		private GraphicalProperties m_GraphicalProperties;

		public GraphicalElement()
			: base()
		{ }

		public GraphicalElement(PropDefinitionCollection propDefinitionCollection)
			: base(propDefinitionCollection)
		{ }

		public GraphicalElement(object owner, PropDefinitionCollection propDefinitionCollection)
			: base(owner, propDefinitionCollection)
		{ }

		public GraphicalElement(Type extendedType)
			: base(extendedType)
		{ }

		public GraphicalElement(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
			// This reads the value GetObjectData stored under the same key, and only links the
			// owner when a non-null value was stored.
			m_GraphicalProperties = (GraphicalProperties)information.GetValue(KEY_GRAPHICAL_PROPERTIES, typeof(GraphicalProperties));

			if (m_GraphicalProperties != null)
				m_GraphicalProperties.OwnerElement = this;
		}

		public GraphicalProperties GraphicalProperties
		{
			get { return m_GraphicalProperties; }
			// The value must not be null, because its OwnerElement is assigned at once.
			protected set { m_GraphicalProperties = value; m_GraphicalProperties.OwnerElement = this; }
		}

		public abstract DiagramDocument Document { get; }

		public override IEnumerable<EntityReferenceTo> GetReferences()
		{
			List<EntityReferenceTo> list = new List<EntityReferenceTo>(base.GetReferences());
			// The graphical part's references follow the base property references, and
			// m_GraphicalProperties must be set here.
			list.AddRange(m_GraphicalProperties.GetReferences());

			return list;
		}

		public override PropertiesObjectEx Copy(CopyDictionary env)
		{
			GraphicalElement result = (GraphicalElement)base.Copy(env);

			// The graphical part is copied with the same env as the base copy, so one source
			// object still maps to one copy. Assigning through the setter makes the copied part
			// point at the new element.
			result.GraphicalProperties = (GraphicalProperties)this.GraphicalProperties.Copy(env);

			return result;
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue(KEY_GRAPHICAL_PROPERTIES, m_GraphicalProperties);
		}

		public override void EnsureDeserialization()
		{
			// The base parses its own property XML first, then the graphical part is asked to
			// finish its own deserialization.
			base.EnsureDeserialization();

			if (this.GraphicalProperties != null)
				this.GraphicalProperties.EnsureDeserialization();
		}
	}
}
