using System.Collections.Generic;
using System.ComponentModel;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.BL.Framework.Services;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Specifies the combo editor for theme classes. Provides the list of theme classes based
	/// on the theme class base classes that you provide. Since it is a combo editor, the
	/// value that is stored is (none) or the selected class.
	///
	/// If your pattern specifies a base class that is not a concrete theme class (a theme class
	/// stored in the THM file), the (none) value is shown and no value is serialized.
	/// </summary>
	[System.Obsolete("Use the built-in theme-class type for element attributes that reference a theme class")]
	public abstract class ThemeClassTypeEditor : PatternCustomTypeEditor
	{
		/// <summary>
		/// Returns a string array with the base class names. If the pattern has a base class, it should 
		/// return at least one, otherwise return null. Derived classes can return one or optionally more
		/// classes per element.
		/// </summary>
		/// <param name="element">The pattern instance element holding the attribute.</param>
		/// <param name="attribute">The specification attribute to get the base class for.</param>
		/// <returns></returns>
		public abstract IEnumerable<string> GetBaseClasses(PatternInstanceElement element, SpecificationAttribute attribute);

		/// <summary>
		/// Returns the Theme bound to this pattern instance.
		/// </summary>
		public abstract Theme GetTheme(PatternInstanceElement element);

		/// <summary>
		/// Returns the kind of editor, which must be "ComboBox".
		/// </summary>
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.ComboBox; }
		}

		/// <summary>
		/// Collects the available theme classes for this pattern, based on the pattern
		/// base class.
		/// </summary>
		public override void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
			// Always add an empty value
			values.Add("(none)");

			// Now, add all the theme classes that inherit or implement any of the defined
			// base classes.
			Theme theme = GetTheme(element);
			// The theme from GetTheme is used without a null check, so it must not be null.
			foreach (string baseClass in GetBaseClasses(element, attribute) ?? Enumerable.Empty<string>())
			{
				foreach (ThemeClass cls in ThemeClassReferenceListConverter.GetThemeClasses(theme.Model, baseClass))
				{
					// A class reachable from several base classes is listed only once.
					if (!values.Contains(cls.Name))
					{
						values.Add(cls.Name);
					}
				}
			}

			// Because "(none)" is always added first, Count is at least 1 here unless the list
			// passed in was modified elsewhere, so the list is sorted and the default-value branch
			// below is not reached; sorting can also move "(none)" away from the top.
			if (values.Count > 0)
			{
				values.Sort();
			}
			else
			{
				PropDefinition propDef = element.Attributes.GetPropertyDefinition(attribute.Name);
				if (propDef != null)
				{
					PropertyManager.PropertySpecDescriptor descr = element.Attributes.GetPropertyDescriptor(attribute.Name);
					object owner = ((ICustomTypeDescriptor)element.Attributes).GetPropertyOwner(descr);
					object defaultVal = propDef.GetDefaultValue(owner);
					if (defaultVal != null)
						values.Add(defaultVal.ToString());
				}
			}
		}
	}
}
