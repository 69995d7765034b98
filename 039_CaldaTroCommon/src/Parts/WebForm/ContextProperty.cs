/*
 * Finds the KBModel behind a property-editing context by wrapping the context's instance as a
 * property bag and passing that bag to the resolver helper.
 */
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Parts.WebForm
{
	public class ContextProperty
	{
		public static KBModel GetModel(ITypeDescriptorContext context)
		{
			return GetModel(PropertiesObject.GetFrom(context.Instance));
		}

        public static KBModel GetModel(IPropertyBag propBag)
        {
            return ResolverHelper.GetModel(propBag);
        }		
	}
}
