using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Shown on the design model only (the settings NotDesignModelReadonlyResolver locks elsewhere).
	/// </summary>
	public class OnlyDesignModelVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			PropertyManager propertyManager = properties as PropertyManager;
			KBModel model = propertyManager != null ? propertyManager.PropertiesObject as KBModel : null;
			return model != null && object.ReferenceEquals(model, model.GetDesignModel());
		}

		public string[] GetDependencies()
		{
			return new string[] { "ModelType" };
		}
	}
}
