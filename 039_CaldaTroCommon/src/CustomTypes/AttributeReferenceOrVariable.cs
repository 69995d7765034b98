/*
 * Represents a reference to an attribute or a variable whose text form may carry a prefix built
 * from the Attribute type's GUID. AttributeReferenceOrVariableConverter adds that prefix and
 * strips it again.
 */
using System;
using Jalnora.Common.Framework.Entity;
using Jalnora.Common.Framework;
using System.ComponentModel;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(AttributeReferenceOrVariableConverter))]
	public class AttributeReferenceOrVariable : ControlAttVarReference
	{
		/// <summary>
		/// The prefix is the lower-case text of the Attribute type's GUID followed by a hyphen.
		/// </summary>
		public static readonly string ATT_PREFIX = typeof(Attribute).GUID.ToString().ToLower() + "-";

		public AttributeReferenceOrVariable(ITypedObject tobj)
			 : base(tobj)
		{
		}
	}
}
