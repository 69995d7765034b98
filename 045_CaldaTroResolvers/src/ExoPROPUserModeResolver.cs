/*
 * Defaults the user mode to Manual and always hides the property. No dependencies are declared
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

namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPUserModeResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The enum is cast to int, so the default is stored as a boxed int rather than as a
			// UserModes value.
			value = (int)UserModes.Manual;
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
