using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;
using CaldaTro.Common.Resolvers;

namespace Jalnora.Patterns.WorkWithDevices.Custom {
	/// <summary>
	/// Resolver that triggers configuring user control resources based on control type
	/// </summary>
	public class ControlTypeResolvers : IResolver, IAfterSetValueHandler {

		/// <summary>
		/// Called after the modifications were done to the property.
		/// </summary>
		/// <param name="properties">The property bag.</param>
		/// <param name="e">Event arguments.</param>
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e) {
			// This acts only on string values. A null or empty control name, or one with no
			// registered definition, leaves resources untouched.
			if (e.Value is StringValue) {
				PropertiesObject element = PropertiesObject.GetFrom(properties);
				if (element != null) {
					string controlName = e.Value.ToString();
					if (!string.IsNullOrEmpty(controlName)) {
						ControlDefinition def = CaldaTro.Common.Services.CalroRaServices.UserControlsManager.GetDefinition(controlName);
						if (def != null) {
							KBObject obj = CaldaTro.Common.Resolvers.ResolverHelper.GetObject(properties);
							// This makes sure the resources the chosen control definition needs
							// are set up for the owning object and this element.
							CaldaTro.Common.Services.CalroRaServices.UserControlsManager.EnsureResources(def, obj, element);
						}
					}
				}

			}
		}

		/// <summary>
		/// Called after the property was reset.
		/// </summary>
		/// <param name="properties">The property bag.</param>
		/// <param name="e">Event arguments.</param>
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e) {
		}
	
		/// <summary>
		/// The resolver depends on no other property.
		/// </summary>
		public string[] GetDependencies()
		{
			return new string[0];
		}
	}
}
