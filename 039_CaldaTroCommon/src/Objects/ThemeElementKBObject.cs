/*
 * Base class for theme elements such as ThemeColor. It registers two hidden properties, a list of
 * theme types and a predefined flag, and makes Name read-only through a resolver. The theme type
 * list is never changed in place: each change builds a copy and assigns it back through the
 * property setter. Every property change marks the object dirty. The class also provides typed
 * lookup helpers for subclasses, a name-based comparison, and a routine that removes all Theme
 * objects from the model caches.
 */
using System.Runtime.InteropServices;
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Common.Objects
{
	public abstract class ThemeElementKBObject : KBObject
	{
		#region Privates and class overrides

		private const string PROP_IS_PREDEFINED = "ThemeElementIsPredefined";
		internal const string PROP_THEME_TYPES = "ThemeElementThemeTypes";
		
		protected ThemeElementKBObject(KBModel model, Guid type)
			: base(model, type)
		{

		}

		/// <summary>
		/// The setter wraps the given list in a new ThemeTypeList, so the stored list is not the
		/// caller's instance.
		/// </summary>
		private ThemeTypeList InternalThemeTypes
		{
			get { return GetPropertyValue<ThemeTypeList>(PROP_THEME_TYPES); }
			set { SetPropertyValue(PROP_THEME_TYPES, new ThemeTypeList(value)); }
		}

		/// <summary>
		/// Always reports read-only and declares no dependent properties, so Name stays read-only
		/// whatever the other property values are.
		/// </summary>
		private class NameReadonlyResolver : IReadOnlyResolver
		{
			public bool IsReadOnly(IPropertyBag properties)
			{
				return true;
			}

			private static string[] s_Dependencies = new string[] { };

			public string[] GetDependencies()
			{
				return s_Dependencies;
			}
		}
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			var nameProp = propDefinition.GetPropDefinition("Name");

			nameProp.Resolvers.Add(new NameReadonlyResolver());

			// BrowsableAttribute.No hides both added properties from property browsing. The theme
			// type list defaults to an empty list.
			var themeTypesProp = new PropDefinition(PROP_THEME_TYPES, typeof(ThemeTypeList));
			themeTypesProp.DisplayName = "Theme types";
			themeTypesProp.Attributes = new System.Attribute[] { System.ComponentModel.BrowsableAttribute.No };
			themeTypesProp.DefaultValue = new ThemeTypeList();
			propDefinition.Add(themeTypesProp);

			var isPredefinedProp = new PropDefinition(PROP_IS_PREDEFINED, typeof(bool));
			isPredefinedProp.DisplayName = "Is predefined";
			isPredefinedProp.Attributes = new System.Attribute[] { System.ComponentModel.BrowsableAttribute.No };
			isPredefinedProp.DefaultValue = false;
			propDefinition.Add(isPredefinedProp);
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);
			Dirty = true;
		}
		#endregion
		public bool IsPredefined
		{
			get
			{
				return GetPropertyValue<bool>(PROP_IS_PREDEFINED);
			}
			internal set
			{
				SetPropertyValue(PROP_IS_PREDEFINED, value);
			}
		}

		public IEnumerable<string> ThemeTypes
		{
			get
			{
				return InternalThemeTypes;
			}
		}

		public bool HasThemeType(string themeType)
		{
			return InternalThemeTypes != null && InternalThemeTypes.Contains(themeType);
		}

		/// <summary>
		/// Copy-on-write: the copy is changed and assigned back so the change goes through
		/// SetPropertyValue and OnPropertyValueChanged, which sets Dirty. Changing the stored list
		/// in place would skip both. Adding a type that is already present does nothing.
		/// </summary>
		public void AddThemeType(string themeType)
		{
			var themeTypes = InternalThemeTypes;
			if (!themeTypes.Contains(themeType))
			{
				themeTypes = new ThemeTypeList(themeTypes);
				themeTypes.Add(themeType);
				InternalThemeTypes = themeTypes;
			}
		}

		/// <summary>
		/// Does nothing when the type is absent. Otherwise it follows the same copy-and-assign path
		/// as AddThemeType.
		/// </summary>
		public void RemoveThemeType(string themeType)
		{
			var themeTypes = InternalThemeTypes;
			if (themeTypes.Contains(themeType))
			{
				themeTypes = new ThemeTypeList(themeTypes);
				themeTypes.Remove(themeType);
				InternalThemeTypes = themeTypes;
			}
		}

		internal void ClearThemeTypes()
		{
			InternalThemeTypes = new ThemeTypeList();
		}

		protected override Regex RegexValidateName
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Each Theme in the model is removed from the caches, but only when the model's object
		/// collection implements IKBModelObjectsConfiguration. A null model does nothing.
		/// </summary>
		protected void RemoveThemesFromCaches(KBModel model)
		{
			if (model != null)
			{
				IKBModelObjectsConfiguration configuration = model.Objects as IKBModelObjectsConfiguration;
				if (configuration != null)
				{
					foreach (Theme theme in Theme.GetAll(model))
					{
						configuration.RemoveFromCaches(theme);
					}
				}
			}
		}

		protected static IEnumerable<T> GetAll<T>(KBModel model) where T: ThemeElementKBObject
		{
			return model.GetObjects<T>();
		}

		protected static T GetByName<T>(KBModel model, string name) where T:ThemeElementKBObject
		{
			// Returns the first object with the name, or null when none matches.
			return model.GetObjects<T>().GetByName(name).FirstOrDefault();
		}

		/// <summary>
		/// A null own Name always sorts first (-1), even against a null other. A null other sorts
		/// after. Otherwise names use string.CompareTo, which is culture-sensitive, so "Accent"
		/// comes before "Base".
		/// </summary>
		public int CompareTo(ThemeElementKBObject other)
		{
			if (Name == null)
				return -1;

			if (other == null)
				return 1;

			return Name.CompareTo(other.Name);
		}
	}
}
