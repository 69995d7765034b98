/*
 * Supplies a fixed default of false for one theme style setting, adding IDefaultResolver on top of
 * the shared resource resolver base.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WinForms;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class FreeStyleGridClassThemeStyleThemeStyleExternalClassResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue( IPropertyBag propertyBag, out object value )
		{

			// Boolean.Parse on the literal text yields false; the method then returns true
			// alongside that value.
			value = Boolean.Parse("False");
			return true;

		}

		#region IResolver

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
