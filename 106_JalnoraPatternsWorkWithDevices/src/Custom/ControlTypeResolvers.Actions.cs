using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Resolvers;

namespace Jalnora.Patterns.WorkWithDevices.Custom {

	/// <summary>
	/// ControlType resolver for the layout action element
	/// </summary>
	public class ActionControlTypeResolvers : ControlTypeResolvers, IVisibleResolver {

		/// <summary>
		/// Determine if the property should be shown.
		/// </summary>
		/// <param name="properties">IPropertyBag containing the property.</param>
		/// <returns>True, if the property is visible. False otherwise.</returns>
		public bool IsVisible(IPropertyBag properties) {
			PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
			// When no element can be found, the property stays visible. Otherwise it is visible
			// only if the editor has control types to offer for this element.
			return element == null || LayoutControlTypeEditor.HasValues(element);
		}

		/// <summary>
		/// Method that retrieves the dependencies of the resolver.
		/// </summary>
		/// <returns>The dependencies names. Null otherwise.</returns>
		public string[] GetDependencies() {
			return null;
		}
	}

	/// <summary>
	/// Action ClickEvent Resolver
	/// </summary>
	public class ActionClickEventResolver : IDefaultResolver {

		/// <summary>
		/// Gets the default value of the property
		/// </summary>
		/// <param name="properties">IPropertyBag of the value.</param>
		/// <param name="value">The value obtained.</param>
		public bool GetDefaultValue(IPropertyBag properties, out object value) {
			// The click event default is derived from the caption, so it is listed as a dependency
			// and recomputed when the caption changes.
			return BtnEventDefaultResolver.GetEventFromCaption(properties, "caption", "onClickEvent", out value);
		}

		/// <summary>
		/// Gets the dependency properties of this element
		/// </summary>
		/// <returns>The property names</returns>
		public string[] GetDependencies() {
			return new string[] { "caption" };
		}
	}

	/// <summary>
	/// Action Action Caption Resolver
	/// </summary>
	public class ActionCaptionResolver : IDefaultResolver {

		/// <summary>
		/// Gets the default value of the property
		/// </summary>
		/// <param name="properties">IPropertyBag of the value.</param>
		/// <param name="value">The value obtained.</param>
		public bool GetDefaultValue(IPropertyBag properties, out object value) {
			// The caption default is derived from the click event, which is the reverse direction
			// of ActionClickEventResolver. No dependency is declared, which avoids a cycle between
			// the two.
			value = CaptionExpressionDefaultResolver.GetDefaultCaption(properties, "onClickEvent");
			return value != null;
		}

		/// <summary>
		/// Gets the dependency properties of this element
		/// </summary>
		/// <returns>The property names</returns>
		public string[] GetDependencies() {
			return null;
		}
	}

	/// <summary>
	/// Resolver for ActionGroup Caption
	/// </summary>
	public class ActionGroupCaptionResolver : IDefaultResolver {

		/// <summary>
		/// Gets the default value of the property
		/// </summary>
		/// <param name="properties">IPropertyBag of the value.</param>
		/// <param name="value">The value obtained.</param>
		public bool GetDefaultValue(IPropertyBag properties, out object value) {
			// The group caption defaults to the control name. If that is null, no default is
			// given.
			value = properties.GetPropertyValue("controlName");
			return value != null;
		}

		/// <summary>
		/// Gets the dependency properties of this element
		/// </summary>
		/// <returns>The property names</returns>
		public string[] GetDependencies() {
			return null;
		}
	}
}
