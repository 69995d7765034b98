/*
 * Decides whether a value is allowed. Zero is always accepted, and so is any value while the bag
 * reports IsImporting. Otherwise the value is valid only when the description attribute found by
 * COL_COUNTDefaultResolver has a character, varchar or long varchar type.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Interfaces;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Language.Services.Resolver;
using Jalnora.Architecture.Common.Enums;
using CaldaTro.Common.Types;


namespace CaldaTro.Common.Resolvers
{
	public class SuggestValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value is int && ((int)value) == 0)
				return true;

			if (propertyBag.GetPropertyValue<bool>("IsImporting"))
				return true;

			// A missing description attribute makes every nonzero value invalid outside an import.
			ITypedObject attribute = COL_COUNTDefaultResolver.GetDescriptionAttribute(propertyBag);

			if (attribute != null)
			{
				if (attribute.Type == eDBType.CHARACTER || attribute.Type == eDBType.VARCHAR || attribute.Type == eDBType.LONGVARCHAR)
					return true;
			}
			
			return false;
		}

		private static IParentResolver m_parent = new ControlParentResolver();

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
