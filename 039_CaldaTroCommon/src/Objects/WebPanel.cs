/*
 * Defines a knowledge-base object type, described by its attributes, that is made up of a web
 * form, rules, events, conditions, variables, help and documentation parts. Static helpers create
 * instances or fetch them from the model's collection of this type by id, qualified name or Guid,
 * or resolve a name as seen from a module. Each part property looks its part up by PartType key in
 * the object's part container. Signatures and public methods are not computed here: the
 * constructor builds an ObjectInterfaceHelper that derives them from the Rules and Events parts,
 * and every interface member forwards to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Jalnora.Common;
using Jalnora.Common.Error;
using Jalnora.Common.Helpers;

using Jalnora.Architecture.Common.Descriptors;

using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Collections;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using System.Collections;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Language.Constants;
using Jalnora.Common.Collections.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common;
namespace CaldaTro.Common.Objects
{
	#region CaldaTro.Common.Objects.WebPanel
	[KBObjectDescriptor("DFB0D296-C655-420e-8163-418FF6354FB6"
		, "WebPanel", "WebPanel", "CaldaTro.Common.Resources.Images, WebPanel"
		, CompatibilityPrefix = "H"
		, ModuleAssociation = ModuleAssociation.None
		, Flags = ObjectTypeFlags.None
		, ModuleInterfaceType = ModuleInterfaceType.PublicRules | ModuleInterfaceType.Export
	)]
	[ObjectPropertyDefinition("WBP", DefinitionLoader = "CaldaTro.Resolvers.WBPDefinitionLoader, CaldaTro.Resolvers")]
	[Guid("C9584656-94B6-4ccd-890F-332D11FC2C25")]
	[KBObjectComposition(
		true
		, typeof(WebFormPart)
		, typeof(RulesPart)
		, typeof(EventsPart)
		, typeof(ConditionsPart)
		, typeof(VariablesPart)
		, typeof(HelpPart)
		, typeof(DocumentationPart)
	)]
	public class WebPanel : KBObject, ICallableObject
	{
		/// <summary>
		/// Built once by Initialize in the constructor, and all four interface members forward to
		/// it, so it must be set before any of them runs.
		/// </summary>
		private ObjectInterfaceHelper m_InterfaceHelper;
		public WebPanel(KBModel model) 
			: base(model, typeof(WebPanel).GUID)
		{
			Initialize();
		}
		#region Static Methods
		public static WebPanel Create(KBModel model)
		{
			return KBObject.Create<WebPanel>(model);
		}

		public static WebPanel Get(KBModel model, int id)
		{
			return model.GetObjects<WebPanel>().Get(id);
		}

		public static WebPanel Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<WebPanel>().Get(name);
		}

		/// <summary>
		/// Returns null when the model's resolver finds no match for the name as seen from
		/// fromModule; otherwise the match is cast to WebPanel.
		/// </summary>
		public static WebPanel ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			if (fromModule.Model.GetObjects<WebPanel>().ResolveName(fromModule, name, out result))
				return (WebPanel)result.Match;

			return null;
		}

		public static WebPanel Get(KBModel model, Guid guid)
		{
			return model.GetObjects<WebPanel>().Get(guid);
		}

		public static IEnumerable<WebPanel> GetAll(KBModel model)
		{
			return model.GetObjects<WebPanel>();
		}
		#endregion
		#region Parts
		/// <summary>
		/// Each part accessor uses an as cast on the container entry, so it yields null rather than
		/// throwing when the stored part is not of the expected type.
		/// </summary>
		public WebFormPart WebForm 
		{ 
			get 
			{
				IPartContainer pc = this;
				return pc.Parts[PartType.WebForm] as WebFormPart;
			} 
		}
		public RulesPart Rules 
		{ 
			get 
			{
				IPartContainer pc = this;
				return pc.Parts[PartType.Rules] as RulesPart;
			} 
		}
		public EventsPart Events 
		{ 
			get 
			{
				IPartContainer pc = this;
				return pc.Parts[PartType.Events] as EventsPart;
			} 
		}
		public ConditionsPart Conditions 
		{ 
			get 
			{
				IPartContainer pc = this;
				return pc.Parts[PartType.Conditions] as ConditionsPart;
			} 
		}
		public VariablesPart Variables 
		{ 
			get 
			{
				IPartContainer pc = this;
				return pc.Parts[PartType.Variables] as VariablesPart;
			} 
		}
		public HelpPart Help 
		{ 
			get 
			{
				IPartContainer pc = this;
				return pc.Parts[PartType.Help] as HelpPart;
			} 
		}
		public DocumentationPart Documentation 
		{
			get 
			{
				IPartContainer pc = this;
				return pc.Parts[PartType.Documentation] as DocumentationPart;
			}
		} 
		#endregion
		#region Initialize
		private void Initialize()
		{
			// Factory delegates are passed rather than built helpers, so ObjectInterfaceHelper
			// decides when each is created. Parameter signatures come from the Rules part and
			// public methods from the Events part, and both name Variables as an extra part they
			// depend on.
			m_InterfaceHelper = new ObjectInterfaceHelper(this,
						delegate() { return new ParmSignaturesHelper(this, PartType.Rules, new Guid[] { PartType.Variables }); },
						delegate() { return new PublicMethodsHelper(this, PartType.Events, new Guid[] { PartType.Variables }); }
						);
		}
		#endregion
		#region Overrides
		public override int SignificantNameLength
		{
			// Not cached: every access reads the model's OBJNAME_LEN value, so a change to that
			// setting applies at once.
			get { return Model.GetPropertyValue<int>("OBJNAME_LEN"); }
		}
		#endregion

		#region ICallableObject Members

		public IEnumerable<Signature> GetSignatures()
		{
			return m_InterfaceHelper.GetSignatures();
		}

		/// <summary>
		/// Explicit implementation, reachable only through an ICallableInfo reference.
		/// </summary>
		IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
		{
			return m_InterfaceHelper.GetSignatureDependencies();
		}

		#endregion
		#region IPublicMethodsInfo Members

		public IEnumerable<Signature> GetPublicMethods()
		{
			return m_InterfaceHelper.GetPublicMethods();
		}

		IEnumerable<EntityKey> IPublicMethodsInfo.GetPublicMethodDependencies()
		{
			return m_InterfaceHelper.GetPublicMethodDependencies();
		}
		#endregion
	} 
	#endregion
}
