/*
 * Both a set and a reset of this property reset the translation cache, passing null as the
 * argument.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Translations;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class TranslationTypeAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			TranslationCache.Reset(null);
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			TranslationCache.Reset(null);
		}
	}
}
