/*
 * Defines the Procedure object type: a callable knowledge-base object made of procedure, layout,
 * rules, conditions, variables, help and documentation parts, which the class attributes register
 * with the model. Static helpers look up existing instances through the model's typed object
 * collection by id, qualified name, guid, or by resolving a name from a module. Typed properties
 * pick each part out of Parts by its part-type key. Queries for call signatures, public methods
 * and their dependencies all go to one ObjectInterfaceHelper built in the constructor, so
 * Initialize must run before any of them is used.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;


namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Procedure", "Procedure", "CaldaTro.Common.Resources.Images, Procedure", Flags=ObjectTypeFlags.None, ModuleAssociation=ModuleAssociation.Regular, ModuleInterfaceType=ModuleInterfaceType.Callable, CompatibilityPrefix="P")]
	[Guid("84A12160-F59B-4ad7-A683-EA4481AC23E9")]
	[ObjectPropertyDefinition("PRC", DefinitionLoader="CaldaTro.Resolvers.PRCDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true, typeof(ProcedurePart), typeof(LayoutPart), typeof(RulesPart), typeof(ConditionsPart), typeof(VariablesPart), typeof(HelpPart), typeof(DocumentationPart))]
	public class Procedure : KBObject, ICallableObject, ICallableInfo, IPublicMethodsInfo
	{
		/// <summary>
		/// Set only by Initialize during construction; every signature and public-method query
		/// dereferences it.
		/// </summary>
		ObjectInterfaceHelper m_InterfaceHelper;

		public Procedure(KBModel model)
			: base(model, typeof(Procedure).GUID)
		{
			Initialize();
		}

		public static Procedure Create(KBModel model)
		{
			return Create<Procedure>(model);
		}
		public static Procedure Get(KBModel model, int id) { return model.GetObjects<Procedure>().Get(id); }
		public static Procedure Get(KBModel model, QualifiedName name) { return model.GetObjects<Procedure>().Get(name); }
        /// <summary>
        /// Unlike the Get overloads, a failed lookup comes back as null through the found flag, and
        /// result.Match is cast only when the resolve succeeded.
        /// </summary>
        public static Procedure ResolveName(Module fromModule, string name) {
            Jalnora.Architecture.Common.Objects.ResolveResult result;
            bool found = fromModule.Model.GetObjects<Procedure>().ResolveName(fromModule, name, out result);
            return found?(Procedure)result.Match:null;
        }

		public static Procedure Get(KBModel model, Guid guid) { return model.GetObjects<Procedure>().Get(guid); }
		public static IEnumerable<Procedure> GetAll(KBModel model) { return model.GetObjects<Procedure>(); }

		/// <summary>
		/// The as-cast yields null, not an exception, if the entry under this key is not of the
		/// expected part type, so callers should check for null.
		/// </summary>
		public ProcedurePart ProcedurePart { get { return Parts[PartType.Procedure] as ProcedurePart; } }
		public LayoutPart Layout { get { return Parts[PartType.Layout] as LayoutPart; } }
		public RulesPart Rules { get { return Parts[PartType.Rules] as RulesPart; } }
		public ConditionsPart Conditions { get { return Parts[PartType.Conditions] as ConditionsPart; } }
		public VariablesPart Variables { get { return Parts[PartType.Variables] as VariablesPart; } }
		public HelpPart Help { get { return Parts[PartType.Help] as HelpPart; } }
		public DocumentationPart Documentation { get { return Parts[PartType.Documentation] as DocumentationPart; } }

		void Initialize()
		{
			// Signatures are built from the Rules part and public methods from the Procedure part,
			// and each helper also lists the Variables part. Both helpers are passed as factories
			// that capture this, not as ready instances.
			m_InterfaceHelper = new ObjectInterfaceHelper(this,
				() => new ParmSignaturesHelper(this, PartType.Rules, new Guid[] { PartType.Variables }),
				() => new PublicMethodsHelper(this, PartType.Procedure, new Guid[] { PartType.Variables }));
		}

		/// <summary>
		/// Read from the model's OBJNAME_LEN property on every access, so a change to that setting
		/// takes effect without rebuilding the object.
		/// </summary>
		public override int SignificantNameLength
		{
			get { return Model.GetPropertyValue<int>("OBJNAME_LEN"); }
		}

        public IEnumerable<Signature> GetSignatures() {
            return m_InterfaceHelper.GetSignatures();
        }
        /// <summary>
        /// Explicit implementation, so it is reachable only through an ICallableInfo reference,
        /// while GetSignatures above is public.
        /// </summary>
        IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
        {
			return m_InterfaceHelper.GetSignatureDependencies();
		}

        public IEnumerable<Signature> GetPublicMethods() {
            return m_InterfaceHelper.GetPublicMethods();
        }
        IEnumerable<EntityKey> IPublicMethodsInfo.GetPublicMethodDependencies()
        {
			return m_InterfaceHelper.GetPublicMethodDependencies();
		}
    }
}
