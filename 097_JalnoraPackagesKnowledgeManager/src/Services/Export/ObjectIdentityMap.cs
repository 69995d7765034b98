/*
 * Identity map entry that names an object by its Guid, alongside the type and qualified name held
 * by the base item. It resolves the object or its key through the model's object collection,
 * returning null when no collection is given, and can be rebuilt from an ObjectIdentity XML
 * element.
 */
using System;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "ObjectIdentity")]
	internal sealed class ObjectIdentityMap : IdentityMapItem
	{
		public const string KM_NAME = "ObjectIdentity";

		public ObjectIdentityMap( Guid guid, Guid type, QualifiedName name ) : base (type,name.ToString())
		{
			this.Guid = guid;
		}

		[KmwElement]
		public override Guid Guid
		{
			get ;
			set ;
		}

		public override KBObject Get(IKBModelObjects objects)
		{
			if (objects == null)
				return null;
			return objects.Get( this.Guid );
		}

		public override EntityKey GetKey(IKBModelObjects objects)
		{
			if (objects == null)
				return null;
			return objects.GetKey( this.Guid );
		}

		public static ObjectIdentityMap DeserializeFromXml(XmlReader reader)
		{
			ObjectIdentityMap result = null;
			// Skips forward until the reader is on an ObjectIdentity element or the input ends; at
			// the end of input the result stays null.
			while (reader.Name != KM_NAME && !reader.EOF)
				reader.Read();
			if (reader.Name == KM_NAME)
			{
				string type = reader.GetAttribute("Type");
				string name = reader.GetAttribute("Name");
				string parent = reader.GetAttribute("parent");
				if (reader.ReadToDescendant("Guid"))
				{
					// Type, Name and parent were read from the element's attributes before moving;
					// this Read steps into the Guid element so that its Value gives the object's
					// Guid.
					if (reader.Read())
						result = new ObjectIdentityMap(new Guid(reader.Value), new Guid(type), new QualifiedName(parent,name));
				}
			}
			return result;
		}
	}
}
