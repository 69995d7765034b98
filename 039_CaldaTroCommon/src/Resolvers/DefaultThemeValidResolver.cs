/*
 * Accepts null or KBObjectReference.None. Any other reference must pass
 * ThemeWebReferenceConverter.IsApplicable in the bag's model, which is switched to the design
 * model when the Theme settings request it.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class DefaultThemeValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			KBObjectReference reference = value as KBObjectReference;
			if (value == null || reference == KBObjectReference.None)
				return true;

			KBModel environmentModel = ResolverHelper.GetModel(propertyBag);
			if (environmentModel != null)
			{
				KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(propertyBag, "Theme");
				if (settings != null && settings.UseDesignModel)
				    environmentModel = environmentModel.GetDesignModel();

				// A value that is not a KBObjectReference, or a bag with no model, falls through
				// to false.
				if (reference != null)
					return ThemeWebReferenceConverter.IsApplicable(environmentModel, reference.EntityKey);
			}
			return false;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
