/*
 * Defines a callable knowledge-base object type built from events, rules, conditions, variables, a
 * virtual synchronizer source, help and documentation parts. The constructor builds an interface
 * helper, and every signature and public-method query is forwarded to it. The rules part is the
 * source of the parameter signatures, with the variables part passed as an extra part type. Static
 * members create instances or find them in a model by id, qualified name or Guid, or by resolving
 * a name from a module.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects
{
	[ObjectPropertyDefinition("SYNC", DefinitionLoader = "CaldaTro.Resolvers.SYNCDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true, typeof(EventsPart), typeof(RulesPart), typeof(ConditionsPart), typeof(VariablesPart), typeof(SynchronizerSourceVirtualPart), typeof(HelpPart), typeof(DocumentationPart))]
	[Guid("70B6075C-331C-0000-0038-AC3B65316DD0")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000",
		"OfflineDatabase", "OfflineDatabase", "CaldaTro.Common.Resources.Images, OfflineDatabase",
		Flags = ObjectTypeFlags.NoInstances, ModuleAssociation = ModuleAssociation.None)]
	public class OfflineDatabase : KBObject, ICallableObject, ICallableInfo, IPublicMethodsInfo
	{
		private ObjectInterfaceHelper m_InterfaceHelper;
		private void Initialize()
		{
			// The signatures helper is handed over as a factory lambda rather than an instance;
			// the lambda captures this object.
			m_InterfaceHelper = new ObjectInterfaceHelper(this, () => new ParmSignaturesHelper(this, PartType.Rules, new[] { PartType.Variables }));
		}

		public override int SignificantNameLength
		{
			get
			{
				// The significant name length is read from the model's property, so it can differ
				// from one model to another.
				return Model.GetPropertyValue<int>("OBJNAME_LEN");
			}
		}


		public IEnumerable<Signature> GetSignatures()
		{
			return m_InterfaceHelper.GetSignatures();
		}

		IEnumerable<Jalnora.Udm.Framework.EntityKey> ICallableInfo.GetSignatureDependencies()
		{
			return m_InterfaceHelper.GetSignatureDependencies();
		}

		public IEnumerable<Signature> GetPublicMethods()
		{
			return m_InterfaceHelper.GetPublicMethods();
		}

		IEnumerable<Jalnora.Udm.Framework.EntityKey> IPublicMethodsInfo.GetPublicMethodDependencies()
		{
			return m_InterfaceHelper.GetPublicMethodDependencies();
		}

		public OfflineDatabase(KBModel model)
			: base(model, typeof(OfflineDatabase).GUID)
		{
			// Every signature and public-method member dereferences m_InterfaceHelper, so
			// Initialize must run here before any of them is used.
			Initialize();
		}

		public static OfflineDatabase Create(KBModel model)
		{
			return KBObject.Create<OfflineDatabase>(model);
		}

		public static OfflineDatabase Get(KBModel model, int id)
		{
			return (model.GetObjects<OfflineDatabase>().Get(id));
		}

		public static OfflineDatabase Get(KBModel model, QualifiedName name)
		{
			return (model.GetObjects<OfflineDatabase>().Get(name));
		}

		public static OfflineDatabase ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			// Returns null when the name does not resolve from the module; on success the match is
			// cast, which throws if it is not an OfflineDatabase.
			return fromModule.Model.GetObjects<OfflineDatabase>().ResolveName(fromModule, name, out result)
					? (OfflineDatabase)result.Match
					: null;
		}

		public static OfflineDatabase Get(KBModel model, Guid guid)
		{
			return (model.GetObjects<OfflineDatabase>().Get(guid));
		}

		public static IEnumerable<OfflineDatabase> GetAll(KBModel model)
		{
			return (model.GetObjects<OfflineDatabase>());
		}

		public EventsPart Events
		{
			// Each part property uses as, so it yields null instead of throwing when the stored
			// part is not of the expected type.
			get { return (Parts[PartType.Events] as EventsPart); }
		}
		public RulesPart Rules
		{
			get { return (Parts[PartType.Rules] as RulesPart); }
		}
		public ConditionsPart Conditions
		{
			get { return (Parts[PartType.Conditions] as ConditionsPart); }
		}
		public VariablesPart Variables
		{
			get { return (Parts[PartType.Variables] as VariablesPart); }
		}
		public SynchronizerSourceVirtualPart SynchronizerVirtualSource
		{
			get { return (Parts[PartType.SynchronizerVirtualSource] as SynchronizerSourceVirtualPart); }
		}
		public HelpPart Help
		{
			get { return (Parts[PartType.Help] as HelpPart); }
		}
		public DocumentationPart Documentation
		{
			get { return (Parts[PartType.Documentation] as DocumentationPart); }
		}
	}
}
