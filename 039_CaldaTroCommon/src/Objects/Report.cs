/*
 * Defines the Report object type: an exportable, executable knowledge-base object with the same
 * part set as Procedure, though the composition attribute lists the layout part first. It provides
 * the same static lookups by id, qualified name, guid and module-relative name, and typed
 * accessors over Parts. During construction it builds an ObjectInterfaceHelper with the same
 * rules-based signature factory and procedure-based public-methods factory. Unlike Procedure, it
 * implements no callable or public-methods interfaces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Report", "Report", "CaldaTro.Common.Resources.Images, Report", Flags=ObjectTypeFlags.Exportable|ObjectTypeFlags.Executable, ModuleAssociation=ModuleAssociation.Regular)]
	[Guid("40B6D235-7AE4-4267-9246-1C6C51C1795A")]
	[ObjectPropertyDefinition("RPT", DefinitionLoader="CaldaTro.Resolvers.RPTDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true, typeof(LayoutPart), typeof(ProcedurePart), typeof(RulesPart), typeof(ConditionsPart), typeof(VariablesPart), typeof(HelpPart), typeof(DocumentationPart))]
    public class Report : KBObject
    {
		/// <summary>
		/// Created in Initialize during construction, with the same factories as the Procedure
		/// type.
		/// </summary>
		ObjectInterfaceHelper m_InterfaceHelper;

        public Report(KBModel model)
            : base(model, typeof(Report).GUID)
        {
			Initialize();
        }

		public static Report Create(KBModel model)
		{
			return Create<Report>(model);
		}
		public static Report Get(KBModel model, int id) { return model.GetObjects<Report>().Get(id); }
		public static Report Get(KBModel model, QualifiedName name) { return model.GetObjects<Report>().Get(name); }
        /// <summary>
        /// Returns null when the name does not resolve from the given module, and casts
        /// result.Match only on success.
        /// </summary>
        public static Report ResolveName(Module fromModule, string name) {
            Jalnora.Architecture.Common.Objects.ResolveResult result;
            bool found = fromModule.Model.GetObjects<Report>().ResolveName(fromModule, name, out result);
            return found?(Report)result.Match:null;
        }

		public static Report Get(KBModel model, Guid guid) { return model.GetObjects<Report>().Get(guid); }
		public static IEnumerable<Report> GetAll(KBModel model) { return model.GetObjects<Report>(); }

		public LayoutPart Layout { get { return Parts[PartType.Layout] as LayoutPart; } }
		/// <summary>
		/// Inside this class the name Procedure refers to this property, which returns a
		/// ProcedurePart, and not to the Procedure object type.
		/// </summary>
		public ProcedurePart Procedure { get { return Parts[PartType.Procedure] as ProcedurePart; } }
		public RulesPart Rules { get { return Parts[PartType.Rules] as RulesPart; } }
		public ConditionsPart Conditions { get { return Parts[PartType.Conditions] as ConditionsPart; } }
		public VariablesPart Variables { get { return Parts[PartType.Variables] as VariablesPart; } }
		public HelpPart Help { get { return Parts[PartType.Help] as HelpPart; } }
		public DocumentationPart Documentation { get { return Parts[PartType.Documentation] as DocumentationPart; } }

		void Initialize()
		{
			m_InterfaceHelper = new ObjectInterfaceHelper(this,
				() => new ParmSignaturesHelper(this, PartType.Rules, new Guid[] { PartType.Variables }),
				() => new PublicMethodsHelper(this, PartType.Procedure, new Guid[] { PartType.Variables }));
		}

		/// <summary>
		/// Uses the same model-level OBJNAME_LEN setting as Procedure, read on every access.
		/// </summary>
		public override int SignificantNameLength
		{
			get { return Model.GetPropertyValue<int>("OBJNAME_LEN"); }
		}
	}
}
