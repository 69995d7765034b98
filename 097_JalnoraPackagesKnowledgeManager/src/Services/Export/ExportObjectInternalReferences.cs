/*
 * ObjectInformation element holding an object's GUID and its internal references, keyed by entity
 * key so each key gives at most one ReferenceTo child.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "ObjectInformation")] 
	public sealed class ExportObjectInternalReferences
	{
		public ExportObjectInternalReferences(Guid guid)
		{
			Guid = guid;
		}
		
		readonly Dictionary<EntityKey, ObjectReferenceTo> m_InternalReferences = new Dictionary<EntityKey, ObjectReferenceTo>();
		[KmwCollection(Name = "")]
		public IEnumerable<ObjectReferenceTo> InternalReferences
		{
			get
			{
				return m_InternalReferences.Values;
			}
		}

		[KmwElement(Name = "GUID")]
		public Guid Guid {get; set;}

		public void AddChild(EntityKey key, ObjectReferenceTo child)
		{
			// Adding an existing key replaces its earlier child rather than throwing.
			m_InternalReferences[key] = child;
		}
	}

}
