/*
 * Gives the length property a default of 8 and always hides it. No dependencies are declared
 * (null).
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Patterns;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Framework.Context;
using CaldaTro.Common.Parts.ExternalObject.FunctionsAndProcedures;
using CaldaTro.Common.Parts.ExternalObject.Standard;
using CaldaTro.Common.Parts.ExternalObject;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Data;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPExoItemLengthResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// The default 8 is boxed as an int; returning true reports that a default was supplied.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 8;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
