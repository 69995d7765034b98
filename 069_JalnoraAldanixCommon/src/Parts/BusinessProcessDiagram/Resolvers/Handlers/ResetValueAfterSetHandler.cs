using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers
{
	/// <summary>
	/// A description property ("...Txt") shows what its declaration holds: a value set on it is
	/// dropped again, so its default resolver gives the text.
	/// </summary>
	public class ResetValueAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager != null)
				manager.ResetProperty(e.Name, false);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
