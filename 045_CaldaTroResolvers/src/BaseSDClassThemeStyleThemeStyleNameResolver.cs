/*
 * Validates ThemeStyleName for the class theme style. A value is rejected when Compare finds it
 * equal to null or TypedCompare finds it equal to the empty string, and accepted otherwise. The
 * comparison helpers come from ResolverBase. The resolver lists ThemeStyleCanRename as its
 * dependency.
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
	/// Instance "BaseSDClassThemeStyleThemeStyleNameResolver" of Resolver "ValidResolver".
	/// </summary>
	internal sealed class BaseSDClassThemeStyleThemeStyleNameResolver : BaseSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// A shared static array naming the one property this validity check depends on; callers
		/// must not modify it.
		/// </summary>
		private static string[] m_dependencies = new string[]{@"ThemeStyleCanRename"};
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			#region UserCode
			// A value that Compare finds equal to null is rejected here, before TypedCompare runs.
			if (Compare(propertyBag, value, null) == 0)
			return false;
			// Catches an empty name that passed the null check. Only a value that differs from
			// both null and the empty string reaches the final true.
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
