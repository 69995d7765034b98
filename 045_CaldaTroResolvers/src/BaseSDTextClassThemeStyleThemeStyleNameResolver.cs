/*
 * Validates ThemeStyleName for the text-class theme style. A value is rejected when Compare finds
 * it equal to null or TypedCompare finds it equal to the empty string, and accepted otherwise.
 * Both helpers come from ResolverBase, and ThemeStyleCanRename is listed as the single dependency.
 */
using System.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Common.Framework.Multitargeting;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Diagnostics;
using SDClasses=CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
using RestrictionType=CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
using GxTypes = CaldaTro.Common.Types;
using ResolversInternal = Resolvers.Internal;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	using SDClasses = CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
	using RestrictionType = CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
	using GxTypes = CaldaTro.Common.Types;
	using ResolversInternal = Resolvers.Internal;
	using Jalnora.Common.Properties;
	/// <summary>
	/// Instance "BaseSDTextClassThemeStyleThemeStyleNameResolver" of Resolver "ValidResolver".
	/// </summary>
	internal sealed class BaseSDTextClassThemeStyleThemeStyleNameResolver : BaseSDTextClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// A static array returned by reference from GetDependencies, so it must not be modified.
		/// </summary>
		private static string[] m_dependencies = new string[]{@"ThemeStyleCanRename"};
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			#region UserCode
			// Rejects a null-equal value before the typed comparison is reached.
			if (Compare(propertyBag, value, null) == 0)
			return false;
			// An empty name fails here even though it passed the null check. Only values that
			// differ from both checks reach the final return true.
			if (TypedCompare(propertyBag, value, "") == 0)
			return false;
			return true;
			#endregion
		}
		public string [] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
