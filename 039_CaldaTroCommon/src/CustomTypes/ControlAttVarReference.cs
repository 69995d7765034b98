/*
 * Reference subtype bound to ControlAttVarConverter, so control properties holding it are written
 * as parameter-style spec strings. The factory turns a plain reference into this subtype by
 * copying its name, description, attribute and variable.
 */
using CaldaTro.Common.Parts.WebForm;
using System.ComponentModel;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Collections;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Common.Framework.Entity;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts;
using Jalnora.Common.Framework.Services;
using Jalnora.Common.Framework;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(ControlAttVarConverter))]
	public class ControlAttVarReference: AttributeVariableReference
	{
		public ControlAttVarReference(ITypedObject tobj)
			: base(tobj)
		{
		}
		protected ControlAttVarReference(AttributeVariableReference attVarRef)
			: base(attVarRef)
		{
		}
		/// <summary>
		/// Returns null for null input; otherwise it returns a new instance that shares the same
		/// wrapped attribute or variable.
		/// </summary>
		public static ControlAttVarReference FromAttributeVariableReference(AttributeVariableReference attVarRef)
		{
			if (attVarRef != null)
			{
				return new ControlAttVarReference(attVarRef);
			}
			return null;
		}
	}
}
