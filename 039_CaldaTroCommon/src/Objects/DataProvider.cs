/*
 * Defines the DataProvider knowledge-base object type. Its attributes register five parts with the
 * framework, and the class gives typed accessors for those parts plus static lookups that delegate
 * to the model's DataProvider collection. Signature and public-method queries are all forwarded to
 * one ObjectInterfaceHelper, which the constructor builds, so it exists before any of those
 * queries can run. The signature helper it wraps reads parameters from the Rules part and lists
 * the Variables part as a further dependency.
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
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// The composition attribute lists the part types every instance carries. The part properties
	/// further down read those same parts by their PartType key.
	/// </summary>
	[ObjectPropertyDefinitionAttribute("DPRV", DefinitionLoader  = "CaldaTro.Resolvers.DPRVDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(singleton : true , types :
		new Type [] 
			{
		typeof(DataProviderSourcePart),
		typeof(RulesPart),
		typeof(VariablesPart),
		typeof(HelpPart),
		typeof(DocumentationPart)
	})]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "DataProvider", "DataProvider", "CaldaTro.Common.Resources.Images, DataProvider",
		Flags = Jalnora.Architecture.Common.ObjectTypeFlags.NONE,
		ModuleInterfaceType = Jalnora.Architecture.Common.ModuleInterfaceType.Public,
		ModuleAssociation = Jalnora.Architecture.Common.ModuleAssociation.None)]
	[System.Runtime.InteropServices.GuidAttribute("2A9E9ABA-D2DE-4801-AE7F-5E3819222DAF")]	
    public class DataProvider : KBObject, ICallableObject, ICallableInfo, IPublicMethodsInfo
    {
        #region ParmSignatureHelper methods
        // Assigned only in Initialize, which the constructor calls, so every interface method
        // below can use it without a null check.
        private ObjectInterfaceHelper m_InterfaceHelper;

		private void Initialize()
		{
			// The factory lambda lets ObjectInterfaceHelper build a ParmSignaturesHelper over the
			// Rules part. It names Variables as an extra dependency part and passes the two names
			// OutputSDT and OutputCollection through unchanged.
			m_InterfaceHelper = new ObjectInterfaceHelper(this, () => new ParmSignaturesHelper(this, PartType.Rules, new Guid[] {PartType.Variables}, new string[] {"OutputSDT", "OutputCollection"}));
		}


		// Read from the model-wide OBJNAME_LEN property on every access, so all DataProviders in
		// one model share the same limit.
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

		// Explicit implementation, so callers reach it only through an ICallableInfo reference;
		// the same holds for the public-method dependencies below.
		IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
		{
			return m_InterfaceHelper.GetSignatureDependencies();
		}

		public IEnumerable<Signature> GetPublicMethods()
		{
			return m_InterfaceHelper.GetPublicMethods();
		}

		IEnumerable<EntityKey> IPublicMethodsInfo.GetPublicMethodDependencies()
		{
			return m_InterfaceHelper.GetPublicMethodDependencies();
		}
		#endregion
                     
		public DataProvider(KBModel model) : base(model, typeof(DataProvider).GUID)
		{   
			Initialize();
		}

        
		public static DataProvider Create(KBModel model)
		{
			return Create<DataProvider>(model);
		}

		public static DataProvider Get(KBModel model, int id)
		{
			return model.GetObjects<DataProvider>().Get(id);
		}

		public static DataProvider Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<DataProvider>().Get(name);
		}

		// Returns null instead of throwing when the name cannot be resolved from the given module;
		// on success the match is cast back to DataProvider.
		public static DataProvider ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			if (fromModule.Model.GetObjects<DataProvider>().ResolveName(fromModule, name, out result))
			{
				return (DataProvider)result.Match;
			}
			return null;
		}
		public static DataProvider Get(KBModel model, Guid guid)
		{
			return model.GetObjects<DataProvider>().Get(guid);
		}

		public static IEnumerable<DataProvider> GetAll(KBModel model)
		{
			return model.GetObjects<DataProvider>();
		}
		// Like the other part properties, this uses an as-cast, so it yields null rather than
		// throwing if the part is absent or of another type.
		public DataProviderSourcePart DataProviderSource
		{
			get
			{
				return Parts[PartType.DataProviderSource] as DataProviderSourcePart;
			}
		}
		public RulesPart Rules
		{
			get
			{
				return Parts[PartType.Rules] as RulesPart;
			}
		}
		public VariablesPart Variables
		{
			get
			{
				return Parts[PartType.Variables] as VariablesPart;
			}
		}
		public HelpPart Help
		{
			get
			{
				return Parts[PartType.Help] as HelpPart;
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
