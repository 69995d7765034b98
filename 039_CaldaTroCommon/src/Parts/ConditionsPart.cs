/*
 * Holds conditions source text as a SourcePart and manages the parser engine that SourcePart
 * caches. Validation parses non-empty source with a new engine, while reference lookup reuses the
 * cached engine or creates one. Any modification or save drops the cached engine. Variable names
 * are pulled from the source by SourceHelper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Runtime.InteropServices;

using Jalnora.Common;
using Jalnora.Common.Error;

using Jalnora.Common.Collections;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Io;
using Jalnora.Common.Helpers.Collections;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Structure;

using Jalnora.Common.Helpers;
using System.Collections;
using Jalnora.Common.Collections.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Expressions;
using Jalnora.Udm.Framework.Services;
using CaldaTro.Common.Services;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Language.Errors;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
namespace CaldaTro.Common.Parts
{
	#region CaldaTro.Common.Parts.ConditionsPart
	[KBObjectPartDescriptor("Conditions", "CaldaTro.Common.Resources.Images, ConditionsPart")]
	[Guid("763F0D8B-D8AC-4db4-8DD4-DE8979F2B5B9")]
	public class ConditionsPart : SourcePart, IHasVariableReferences
	{
		public override bool ValidateData(Jalnora.Common.Diagnostics.OutputMessages output)
		{
			var valid = base.ValidateData(output);
			if (!string.IsNullOrEmpty(Source))
			{
				Engine = CalroRaServices.Language.CreateEngine();
				// Validate is the left operand, so it runs and reports its messages even when base
				// validation already failed. The result is false if either check fails.
				valid = SourceHelper.Validate(Engine, this, output) && valid;
			}
			return valid;
		}
		protected override void InternalSetModeModified(Jalnora.Udm.Framework.Entity.Modification modification, object data)
		{
			base.InternalSetModeModified(modification, data);
			// Dropping the engine after a change keeps GetPartReferences and
			// SourcePart.SerializeData from reusing a parse of the earlier text.
			Engine = null;
		}
		protected internal override void AfterSaveKBObject()
		{
			base.AfterSaveKBObject();
			Engine = null;
		}

		public override IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetPartReferences()
		{
			if (!string.IsNullOrEmpty(Source))
			{
				// Reuses an engine left by validation or an earlier call. The engine then stays
				// cached until the next modification or save.
				if (Engine == null)
					Engine = CalroRaServices.Language.CreateEngine();

				return SourceHelper.GetReferences(Engine, this);
			}
			else
				return new List<Jalnora.Udm.Framework.References.EntityReference>();
		}

		public ConditionsPart(KBObject kbObject)
			: this(typeof(ConditionsPart).GUID, kbObject)
		{
		}
		protected ConditionsPart(Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{
		}
		#region IHasVariableReferences Members

		///<viewdocbase>NOSCRIP</viewdocbase>
		/// <summary>
		/// Returns a collection of variables referenced in this part
		/// </summary>
		/// <returns>Collection of VariableReference;</returns>
		/// <remarks>The returned variable names do not include the leading &amp;.</remarks>
		public IEnumerable<VariableReference> GetReferencedVariables()
		{
			// Lazy: names are read only when the sequence is enumerated. TrimStart removes every
			// leading '&', so "&Total" becomes "Total".
			foreach (var varName in SourceHelper.GetVariablesNames(this))
				yield return new VariableReference(varName.TrimStart('&'));
		}
		#endregion
	}
	#endregion
}
