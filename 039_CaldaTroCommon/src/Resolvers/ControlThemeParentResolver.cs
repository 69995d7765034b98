using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// For the defaults of a form control's look (back color, border, font ...): the theme style of
	/// the control's class ("Class", or "classref" for the form itself) in the theme of the
	/// control's object, searched through every style and the styles nested in them. Null when the
	/// object has no theme or the theme has no such class. The property asked for does not change
	/// the answer.
	/// </summary>
	public class ControlThemeParentResolver : IParentResolver
	{
		static readonly ControlThemeParentResolver s_Instance = new ControlThemeParentResolver();

		public static ControlThemeParentResolver Instance
		{
			get { return s_Instance; }
		}

		public object GetParent(IPropertyBag properties, string propNameFor)
		{
			if (properties == null)
				return null;

			string className = properties.GetPropertyValue("Class") as string;
			if (string.IsNullOrEmpty(className))
				className = properties.GetPropertyValue("classref") as string;
			if (string.IsNullOrEmpty(className))
				return null;

			KBObject obj = KBObjectHelper.GetFromObject(properties);
			KBObjectReference themeRef = obj != null ? obj.GetPropertyValue<KBObjectReference>("Theme") : null;
			Theme theme = themeRef != null ? themeRef.GetKBObject(obj.Model) as Theme : null;
			if (theme == null || theme.ThemeStyles == null)
				return null;

			foreach (ThemeStyle style in theme.ThemeStyles.Styles)
			{
				ThemeStyle found = Find(style, className);
				if (found != null)
					return found;
			}
			return null;
		}

		static ThemeStyle Find(ThemeStyle style, string className)
		{
			if (string.Equals(style.Name, className, StringComparison.OrdinalIgnoreCase))
				return style;
			foreach (ThemeStyle inner in style.GetAllStyles())
			{
				if (inner != style && string.Equals(inner.Name, className, StringComparison.OrdinalIgnoreCase))
					return inner;
			}
			return null;
		}
	}

	/// <summary>
	/// Looks up the object a parent resolver points to (a supertype, a domain) by key in the model
	/// of the property bag. The model keeps its own cache of loaded objects, so nothing is kept
	/// here; the cache name only tells what is looked up.
	/// </summary>
	public static class ParentResolverHelper
	{
		public static T GetCachedValueObject<T>(IPropertyBag properties, Jalnora.Udm.Framework.EntityKey key, string cacheName) where T : KBObject
		{
			if (key == null)
				return null;
			KBModel model = ResolverHelper.GetModel(properties);
			return model != null ? KBObject.Get(model, key) as T : null;
		}
	}
}
