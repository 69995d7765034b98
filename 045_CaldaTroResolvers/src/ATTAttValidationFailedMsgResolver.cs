/*
 * Decides whether the validation-failure message property can be edited and whether it applies: a
 * context flag, a standard variable or a subtype makes it read-only, and formula attributes
 * exclude it.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttValidationFailedMsgResolver : ATTResourceResolverBase, IReadOnlyResolver, IApplyResolver
	{
		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// AttEditReadonly comes from the context, not the bag, and is tested first, so "-1"
			// there makes the property read-only whatever the bag holds.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}

			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}

			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}

			return false;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
			{
				return true;
			}
			return false;
		}

		#endregion

        /// <summary>
        /// Lists only bag properties; the context entry tested above is not among them.
        /// </summary>
        private static String[] m_dependencies = new String[]{"idATTISFORMULA", "IsStandardVariable", "IS_SUBTYPE"};

        public string[] GetDependencies()
        {
 	        return m_dependencies;
        }
	}
}
