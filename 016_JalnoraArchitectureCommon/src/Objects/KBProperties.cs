/*
 * Stores knowledge-base-wide properties as an entity of the KB's model with no model, and keeps
 * only a weak reference to the KB. It adds two hidden properties that record which warnings the
 * user turned off: a date and a semicolon-separated list of type GUIDs. Each save runs under a
 * "Saving" state in KBStateManager and then writes the cross-references found in these properties
 * into every design model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Collections.Generic;
using Jalnora.Common.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Domains;
using Jalnora.Common.Framework.Log;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Defaults;
using Jalnora.Common.Helpers.Enums;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using Jalnora.Common.Serialization;
using Jalnora.Common.Wizards;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Framework.CodeGeneratorData;
using Jalnora.Architecture.Common.Options;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.CodeGeneration;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Strings;
using Jalnora.Architecture.Common.Wizards;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Analysis;
using Jalnora.Udm.Framework.ConsistencyChannel;
using Jalnora.Udm.Framework.Definitions;
using Jalnora.Udm.Framework.Diagnostics.ErrorHelp;
using Jalnora.Udm.Framework.Encoding;
using Jalnora.Udm.Framework.GenexusInternal.Closure;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Layers.Common.Query;
using Jalnora.Architecture.Common.Fadt.Extension;
using Jalnora.Architecture.Common.Fadt.Wrapper;
using Jalnora.Architecture.Common.Templates.Definition;

namespace Jalnora.Architecture.Common.Objects
{
	[Guid("00000000-0000-0000-0000-000000000009")]
	[ObjectPropertyDefinition("KB", DefinitionLoader = "CaldaTro.Resolvers.KBDefinitionLoader, CaldaTro.Resolvers")]
	public class KBProperties : Entity, IDescriptive
	{
		const string PROP_SKIP_WARNING_DATE = "SKIP_WARNING_FOR_DATES";
		const string PROP_SKIP_WARNING_MISSING_TYPES = "SKIP_WARNING_FOR_MISSING_TYPES";
		/// <summary>
		/// Joins and splits the GUID list in the missing-types property; it must not appear inside
		/// a formatted GUID.
		/// </summary>
		const char TYPES_SEPARATOR = ';'; 

		/// <summary>
		/// Target becomes null once the KB is collected, and every member that reads KB depends on
		/// it still being alive.
		/// </summary>
		readonly Jalnora.Common.WeakReference<KnowledgeBase> m_KB;

		public KBProperties(KnowledgeBase kb)
			: base(kb.UdmKB.ModelNone, EntityType.BuiltInType.KnowledgeBase)
		{
			this.m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
		}

		public KnowledgeBase KB { get { return this.m_KB.Target; } }

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

			// Each definition is added only when absent, so extending a definition that already
			// holds it adds no duplicate. Both are hidden from the property grid and excluded from
			// import and export.
			if (!propDefinition.Contains(KBProperties.PROP_SKIP_WARNING_DATE))
			{
				propDefinition.AddDefinition(KBProperties.PROP_SKIP_WARNING_DATE, typeof(DateTime),
					DateTime.MinValue, new Attribute[] { BrowsableAttribute.No }, KmwConstants.NoImportExport);
			}

			if (!propDefinition.Contains(KBProperties.PROP_SKIP_WARNING_MISSING_TYPES))
			{
				propDefinition.AddDefinition(KBProperties.PROP_SKIP_WARNING_MISSING_TYPES, typeof(String),
					string.Empty, new Attribute[] { BrowsableAttribute.No }, KmwConstants.NoImportExport);
			}

			PropertiesObjectExtensibility.ExtendPropertyDefinition(propDefinition);
		}

		public new void Reload()
		{
			base.Reload();
		}

		string IDescriptive.Type
		{
			get { return Messages.KnowledgeBaseType; }
		}

		string IDescriptive.Description
		{
			get { return this.Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			// The KB is shown read-only while its design model is in the "CopyModel" state.
			get { return KBStateManager.GetCurrentState(this.KB.Location, this.KB.DesignModel.Id) == "CopyModel"; }
		}

		internal void GetDisabledWarnings(out DateTime storedDate, out List<Guid> missingTypes)
		{
			storedDate = this.GetPropertyValue<DateTime>(PROP_SKIP_WARNING_DATE);

			missingTypes = new List<Guid>();
			string lostTypeStr = this.GetPropertyValue<string>(PROP_SKIP_WARNING_MISSING_TYPES);
			// An empty or unset string yields an empty list. For a value "g1;g2" each part is
			// parsed on its own, and any part that is not a GUID is skipped.
			if (!string.IsNullOrEmpty(lostTypeStr))
			{
				foreach (string type in lostTypeStr.Split(KBProperties.TYPES_SEPARATOR))
				{
					Guid id;
					if (GuidString.TryParseGuid(type, out id))
						missingTypes.Add(id);
				}
			}
		}

		internal void SetDisabledWarnings(DateTime storedDate, List<Guid> missingTypes)
		{
			this.SetPropertyValue(PROP_SKIP_WARNING_DATE, storedDate);
			this.SetPropertyValue(PROP_SKIP_WARNING_MISSING_TYPES, String.Join(KBProperties.TYPES_SEPARATOR.ToString(), missingTypes.Select(g => g.ToString()).ToArray()));
			// Saving here writes both values at once and also runs the cross-reference update in
			// Save.
			this.Save();
		}

		public override String GetFullName()
		{
			return Messages.KBProperties;
		}

		internal void SetProperties(params PropertiesProperty[] propertiesProperty)
		{
			foreach (PropertiesProperty property in propertiesProperty)
			{
				try
				{
					// Each property is set in its own try block, so one invalid value is logged
					// and the rest are still applied. Only properties that were set successfully
					// mark the entity as modified.
					SetPropertyValueString(property.Name, property.Value);
					SetModeModified(Modification.Properties);
				}
				catch (GxException ex)
				{
					ExceptionManager.LogException(ex);
				}
			}
		}

		public override Guid Guid
		{
			get
			{
				return base.Guid;
			}
			set
			{
				base.Guid = value;
				// Changing the GUID is recorded as a name modification, so a later save treats it
				// as a change of identity.
				SetModeModified(Modification.Name);
			}
		}

		public override void Save()
		{
			// A fresh id per call ties the acquire and release of this save to each other.
			Guid processId = Guid.NewGuid();
			KBStateManager.AcquireState("Saving", this, processId);
			try
			{
				base.Save();
				this.SaveCrossReference();

				// Mode is cleared only after both the base save and the cross-reference update
				// succeed. If either one throws, the entity stays marked modified, while the
				// finally block still releases the state.
				Mode = Jalnora.Common.Mode.None;
			}
			finally
			{
				KBStateManager.ReleaseState("Saving", this, processId);
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void SaveCrossReference()
		{
			// Cross-references are written only to design models, one reference set per model
			// computed from this entity's properties.
			foreach (KBModel kbModel in KB.Models.Where(m => m.Type == ModelType.Design))
			{
				IEnumerable<EntityReference> references = KBObject.GetPropertiesReferences(kbModel, Key, this);
				kbModel.SaveCrossReference(this, references);
			}
		}
	}
}
