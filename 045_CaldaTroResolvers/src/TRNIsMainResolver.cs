/*
 * Governs a boolean property that defaults to false and reacts to three other properties in the
 * bag. It is read-only when ObjIsStyle is true. It is hidden when ObjIsStyle is true, when
 * idISBUSINESSCOMPONENT is true or when WEB_COMP equals "Master", and under the last two
 * conditions a value of true is rejected. The dependency list names exactly these three
 * properties.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNIsMainResolver : TRNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies =
					new string[] { 
						"ObjIsStyle",
						"idISBUSINESSCOMPONENT",
						"WEB_COMP"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Only ObjIsStyle decides read-only; the other two properties affect visibility and
			// validity, not editability.
			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", true) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "WEB_COMP", "Master") == 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Example: with WEB_COMP set to "Master", a value of true fails the second check and
		/// returns false, while false passes both checks and returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, true) == 0 && TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", true) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, value, true) == 0 && TypedCompare(propertyBag, "WEB_COMP", "Master") == 0)
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies() { return m_dependencies; }

	}
}
