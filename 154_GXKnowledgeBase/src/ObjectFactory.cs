/*
 * Builds knowledge base objects and lookup keys from a model, class, id and name. CreateObject
 * picks a concrete subclass for the classes it knows and a plain GXObject for the rest. A model is
 * built from its id and name alone, and a prompt comes back classed as a work panel.
 */
using System;

namespace GXKnowledgeBase
{
	internal sealed class ObjectFactory 
	{
		public static GXObject CreateObject(int model, GXClass cls, int id, string name)
		{
			switch (cls)
			{
				case GXClass.Transaction:
					return new GXTransaction(model, id, name);
				case GXClass.Attribute:
					return new GXAttribute(model, id, name);
				case GXClass.Table:
					return new GXTable(model, id, name);
				case GXClass.Folder:
					return new GXFolder(model, id, name);
				case GXClass.Domain:
					return new GXDomain(model, id, name);
				case GXClass.SubtypeGroup:
					return new GXSubtypeGroup(model, id, name);
				case GXClass.Model:
					return new GXModel(id, name);
				case GXClass.Prompt:
					return new GXObject(model, GXClass.WorkPanel, id, name);
				default:
					return new GXObject(model, cls, id, name);
			}
		}

		public static GXObjectIdKey CreateIdKey(int model, GXClass cls, int id)
		{
			return new GXObjectIdKey(model, cls, id);
		}
		
		public static GXObjectNameKey CreateNameKey(int model, GXClass cls, string name)
		{
			return new GXObjectNameKey(model, cls, name);
		}
		
	}
}
