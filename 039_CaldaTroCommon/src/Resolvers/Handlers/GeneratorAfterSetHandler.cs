/*
 * On both set and reset, tells the EnvironmentsPart of the owning model that the generator
 * changed. Owners that are not a KBModel are ignored.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.ModelParts;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class GeneratorAfterSetHandler : IAfterSetValueHandler
	{
		#region IAfterSetValueHandler Members
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			SetPropertyPart(properties);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			SetPropertyPart(properties);
		}

		#endregion

		private static void SetPropertyPart(IPropertyBag properties)
		{
			// The direct cast requires the bag to be a PropertyManager.
			KBModel kbModel = ((PropertyManager)properties).Owner as KBModel;
			if (kbModel != null)
			{
				kbModel.Parts.Get<EnvironmentsPart>().GeneratorChanged();
			}
		}
	}
}
