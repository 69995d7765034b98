/*
 * Defines the DataView object type, which is built from a structure part, an indexes part and a
 * documentation part; its descriptor places it in the DataViews namespace. It implements
 * IAttributeContainer by walking the attribute entries of the structure part. It reports its
 * associated table through a reference held in an object property. Name length is bounded by the
 * model's table-name limit rather than the object-name limit. There is no interface helper, so the
 * constructor only passes the type GUID to the base.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Common.Attributes;
using Jalnora.Common.Collections;
using Jalnora.Common.Collections.Generic;
using Jalnora.Common.Collections.ObjectModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.IO.Streams;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Dependencies;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Entities;
using System.Runtime.InteropServices;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Objects
{
	[System.Runtime.InteropServices.GuidAttribute("19ABC6FF-2CD2-0000-0006-6D172BC2333B")]	
	[KBObjectComposition(singleton : true , types :
		new Type [] 
			{
		typeof(DataViewStructurePart),
		typeof(DataViewIndexesPart),
		typeof(DocumentationPart)
	})]
	[ObjectPropertyDefinitionAttribute("XFL", DefinitionLoader  = "CaldaTro.Resolvers.XFLDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "DataView", "DataView", "CaldaTro.Common.Resources.Images, DataView", Namespace="DataViews",
		Flags = Jalnora.Architecture.Common.ObjectTypeFlags.NONE,
		ModuleAssociation = Jalnora.Architecture.Common.ModuleAssociation.None)]
	public class DataView : KBObject, IAttributeContainer
	{
		// Uses TBLNAME_LEN, the same model property DataViewIndex uses, not OBJNAME_LEN.
		public override int SignificantNameLength
		{
			get
			{
				return this.Model.GetPropertyValue<int>("TBLNAME_LEN");
			}
		}

		// Builds a new list on every call, with one entry per DataViewAttribute in structure
		// order, so changing the list does not touch the part. It needs the DataViewStructure part
		// to be present, since a null part fails on the Attributes access.
		public List<IKBObject> GetAttributes()
		{
			List<IKBObject> al = new List<IKBObject>();

			foreach (DataViewAttribute item in this.DataViewStructure.Attributes)
			{
				al.Add(item.Attribute);
			}

			return al;
		}

		// Null when the DVAssocTable property is unset or holds something other than a
		// KBObjectReference. Otherwise it returns the referenced key, with no check here that the
		// object still exists.
		public EntityKey AssociatedTableKey
		{
			get
			{
				KBObjectReference reference = GetPropertyValue("DVAssocTable") as KBObjectReference;
				if(reference != null)
					return reference.EntityKey;

				return null;
			}
		}
		
        public DataView(KBModel model) : base(model, typeof(DataView).GUID)
		{   
		}

        
		public static DataView Create(KBModel model)
		{
			return Create<DataView>(model);
		}

		public static DataView Get(KBModel model, int id)
		{
			return model.GetObjects<DataView>().Get(id);
		}

		public static DataView Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<DataView>().Get(name);
		}

		// Null when the name does not resolve from the module.
		public static DataView ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			if (fromModule.Model.GetObjects<DataView>().ResolveName(fromModule, name, out result))
			{
				return (DataView)result.Match;
			}
			return null;
		}
		public static DataView Get(KBModel model, Guid guid)
		{
			return model.GetObjects<DataView>().Get(guid);
		}

		public static IEnumerable<DataView> GetAll(KBModel model)
		{
			return model.GetObjects<DataView>();
		}
		// The as-cast yields null if the part is absent.
		public DataViewStructurePart DataViewStructure
		{
			get
			{
				return Parts[PartType.DataViewStructure] as DataViewStructurePart;
			}
		}
		public DataViewIndexesPart DataViewIndexes
		{
			get
			{
				return Parts[PartType.DataViewIndexes] as DataViewIndexesPart;
			}
		}
		public DocumentationPart Documentation
		{
			get
			{
				return Parts[PartType.Documentation] as DocumentationPart;
			}
		}

	}

}
