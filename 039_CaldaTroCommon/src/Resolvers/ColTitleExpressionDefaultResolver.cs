/*
 * Gives a default column title expression for a grid column bound to an attribute or variable.
 * ColAttId is checked first, then AttID. A structured type with a FieldSpecifier uses the member's
 * own column title when MemberLevel gives one. Otherwise the title refers to the reference's
 * ColumnTitle.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Resolvers
{
	public class ColTitleExpressionDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			AttributeVariableReference attRef = properties.GetPropertyValue<AttributeVariableReference>("ColAttId");

			if (attRef == null)
				attRef = properties.GetPropertyValue<AttributeVariableReference>("AttID");

			if (attRef != null && attRef.TypedObject != null)
			{
				// Any step that finds nothing here falls through to the generic expression below.
				if (StructureHelper.IsStructuredType(attRef.TypedObject.Type, null))
				{
					string fieldSpecifier = PropertyAccessor.GetValueString(properties, "FieldSpecifier");
					if (!string.IsNullOrEmpty(fieldSpecifier))
					{
						string def = MemberLevel.GetColumnTitle(attRef.TypedObject, fieldSpecifier);
						if (def != null)
						{
							value = TextExpressionTypeConverter.Create(properties, def);
							return true;
						}
					}
				}
				// For a reference named CustomerName, this builds "=CustomerName.ColumnTitle".
				value = TextExpressionTypeConverter.Create(properties, string.Format("={0}.ColumnTitle", attRef.Name));
				return true;
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
