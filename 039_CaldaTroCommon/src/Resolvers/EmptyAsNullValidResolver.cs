/*
 * Allows "Compatibility" only when the design model's idEMPTY_BEHAVIOR is "idNB_Ver8AndPrior";
 * every other value passes, as does "Compatibility" when no model is found.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
    public class EmptyAsNullValidResolver : IValidResolver
    {
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value != null && value.ToString() == "Compatibility")
            {
                var model = ResolverHelper.GetModel(propertyBag);
                if (model != null)
                {
                    // The setting is read from the design model, not the current one.
                    return model.GetDesignModel().GetPropertyValue<string>("idEMPTY_BEHAVIOR") == "idNB_Ver8AndPrior";
                }
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
