/*
 * Defines the DataSelector object type, which is made of a structure part and a documentation part
 * and has the same static create, get and resolve helpers as the other object types. It exposes
 * call signatures only through ICallableInfo, forwarding both queries to an ObjectInterfaceHelper
 * that the constructor builds. That helper receives three factories: a parameter-signature helper
 * over the structure part with no extra dependency parts, a factory that returns null, and an
 * SDT-types helper over the same structure part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enumerable = System.Linq.Enumerable;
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
using System.Runtime.InteropServices;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Objects
{
	[ObjectPropertyDefinitionAttribute("DATASELECTOR", DefinitionLoader  = "CaldaTro.Resolvers.DATASELECTORDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(singleton : true , types :
		new Type [] 
			{
		typeof(DataSelectorStructurePart),
		typeof(DocumentationPart)
	})]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "DataSelector", "DataSelector", "CaldaTro.Common.Resources.Images, DataSelector",
		Flags = Jalnora.Architecture.Common.ObjectTypeFlags.NONE,
		ModuleAssociation = Jalnora.Architecture.Common.ModuleAssociation.None)]
	[System.Runtime.InteropServices.GuidAttribute("ffd44be7-3bb4-4d01-9e7e-d1c1a3c095af")]
	public class DataSelector : KBObject, ICallableInfo
	{
		#region ParmSignatureHelper methods
		private ObjectInterfaceHelper m_InterfaceHelper;

		private void Initialize()
		{
			// Both non-null factories read the DataSelectorStructure part, so signatures and SDT
			// types come from one source. Enumerable.Empty means no other part is listed as a
			// dependency.
			m_InterfaceHelper = new ObjectInterfaceHelper(this,
				() => new ParmSignaturesHelper(this, PartType.DataSelectorStructure, Enumerable.Empty<Guid>()),
				() => null,
				() => new SdtTypesHelper(this, PartType.DataSelectorStructure)
				);
		}

		// Read from the model's OBJNAME_LEN property on each access, not cached in the object.
		public override int SignificantNameLength
		{
			get
			{
				return this.Model.GetPropertyValue<int>("OBJNAME_LEN");
			}
		}


		public IEnumerable<Signature> GetSignatures()
		{
			return m_InterfaceHelper.GetSignatures();
		}

		// Explicit ICallableInfo member, so it is not visible on a DataSelector reference without
		// a cast.
		IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
		{
			return m_InterfaceHelper.GetSignatureDependencies();
		}
		#endregion

		public DataSelector(KBModel model) : base(model, typeof(DataSelector).GUID)
		{   
			Initialize();
		}

        
		public static DataSelector Create(KBModel model)
		{
			return Create<DataSelector>(model);
		}

		public static DataSelector Get(KBModel model, int id)
		{
			return model.GetObjects<DataSelector>().Get(id);
		}

		public static DataSelector Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<DataSelector>().Get(name);
		}

		// Yields null when resolution from the module fails; otherwise the match is cast to
		// DataSelector.
		public static DataSelector ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			if (fromModule.Model.GetObjects<DataSelector>().ResolveName(fromModule, name, out result))
			{
				return (DataSelector)result.Match;
			}
			return null;
		}
		public static DataSelector Get(KBModel model, Guid guid)
		{
			return model.GetObjects<DataSelector>().Get(guid);
		}

		public static IEnumerable<DataSelector> GetAll(KBModel model)
		{
			return model.GetObjects<DataSelector>();
		}
		// The as-cast yields null if the part is missing.
		public DataSelectorStructurePart DataSelectorStructure
		{
			get
			{
				return Parts[PartType.DataSelectorStructure] as DataSelectorStructurePart;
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
