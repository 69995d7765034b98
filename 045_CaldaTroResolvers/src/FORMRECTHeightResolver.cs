/*
 * Decides the default and the read-only state of the FORMRECT Height property from the property
 * bag and the context.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMRECTHeightResolver : FORMRECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		#region Resolver members

		// Implements IDefaultResolver.GetDefaultValue
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Example: FormType comparing equal to "Text" gives a default of 5; any other FormType
			// falls through to 70, and true is returned either way.
			if ((this.TypedCompare(propertyBag, "FormType", "Text") == 0))
			{
				value = 5;
				return true;
			}
			value = 70;
			return true;
		}

		// Implements IReadOnlyResolver.IsReadOnly
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only exactly when the context's AutoResize compares equal to true; AutoResize
			// is also in the factory's list of context dependencies.
			if ((this.TypedCompareFromContext(propertyBag, "AutoResize", true) == 0))
			{
				return true;
			}
			return false;
		}

		#endregion

		#region Resolver contract

		/// <summary>
		/// Static and returned as is, so every caller receives the same array instance.
		/// </summary>
		static string[] m_dependencies = new string[]
			{
				"Font",
				"BorderStyle",
				"BorderWidth",
				"AutoResize",
				"AttID",
				"FormType"
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}
}
