/*
 * Converts a list of theme class references to and from three text forms (String, StringStorage
 * and KMString) for property editing and storage, and offers the grid a list of selectable
 * classes. ConvertFrom handles "(none)" and "(default)" first. It then picks a parser by the
 * value's runtime type; each parser splits the text with ParseClassNames and turns each token into
 * a reference holding either a resolved entity key or the raw name. ConvertTo goes the other way:
 * StringStorage gets keys, while String and KMString get class names, with single spaces between
 * tokens. Base class names come from the overridable GetBaseClassNames, and lists are built
 * through the overridable CreateInstance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Entities;
using System.Text.RegularExpressions;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.CustomTypes
{
	public class ThemeClassReferenceListConverter : TypeConverter
	{
		/// <summary>
		/// NONE is the text for an empty list, and DEFAULT is the text for a list flagged
		/// IsDefault.
		/// </summary>
		internal const string NONE = "(none)";
		internal const string DEFAULT = "(default)";
		/// <summary>
		/// Captures the text inside the parentheses as "name", so "internal(Foo Bar)" gives "Foo
		/// Bar". The pattern is not anchored, so IsInternal is true if the form appears anywhere in
		/// the string.
		/// </summary>
		private const string INTERNAL_CLASS_REGEX_STR = @"internal\((?<name>[^\)]+)\)";
		private static readonly Regex s_InternalClassRegex = new Regex(INTERNAL_CLASS_REGEX_STR, RegexOptions.IgnoreCase);
		/// <summary>
		/// The internal form comes first in the alternation, so an internal name containing spaces
		/// stays one token: "a internal(b c) d" gives "a", "internal(b c)" and "d".
		/// </summary>
		private static readonly Regex s_ClassRegex = new Regex(INTERNAL_CLASS_REGEX_STR + @"|[^\s]+", RegexOptions.IgnoreCase); //Matches a compact internal class name with spaces or any string without spaces

		public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Not exclusive, so the grid also accepts typed text that is not in the standard list.
			return false;
		}

		public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			BaseCollection<ThemeClassReferenceList> values = new BaseCollection<ThemeClassReferenceList>();
			CalculateStandardValues(context, values);
			return new StandardValuesCollection(values);
		}

		public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(String) ||
				sourceType == typeof(StringStorage) ||
				sourceType == typeof(KMString);
		}

		public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(String) ||
				destinationType == typeof(StringStorage) ||
				destinationType == typeof(KMString);
		}

		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value == null)
				return null;

			//none Value.
			if (value.ToString().Equals(NONE, StringComparison.InvariantCultureIgnoreCase))
			{
				return new ThemeClassReferenceList();
			}

			ThemeClassReferenceList themeClassReferences = CreateInstance();

			// The value equals DEFAULT here, so IsDefault is set only when a base class name is
			// itself "(default)". Otherwise an empty list comes back.
			if (IsDefaultValue(value.ToString()))
			{
				List<string> baseClassNames = new List<string>(GetBaseClassNames(context));

				if (baseClassNames.Contains(value.ToString(), StringComparer.InvariantCultureIgnoreCase))
				{
					themeClassReferences.IsDefault = true;
				}

				return themeClassReferences;
			}

			// The two wrapper types are matched by exact runtime type, and their ToString text is
			// what gets parsed.
			if (value.GetType() == typeof(StringStorage))
			{
				return ConvertFromStringStorage(context, value.ToString());
			}
			else if (value.GetType() == typeof(KMString))
			{
				return ConvertFromKMString(context, value.ToString());
			}
			else if (value is String)
			{
				return ConvertFromString(context, value.ToString());
			}

			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Parses the stored form, where tokens are either serialized entity keys (as ConvertTo
		/// writes them) or names. Returns null when the context has no model.
		/// </summary>
		private ThemeClassReferenceList ConvertFromStringStorage(ITypeDescriptorContext context, String value)
		{
			KBModel model = PropertyContextHelper.GetModel(context);

			if (model == null)
				return null;

			ThemeClassReferenceList themeClassReferences = CreateInstance();

			KBObject editedObject = PropertyContextHelper.GetObject(context);

			List<string> baseClassNames = new List<string>(GetBaseClassNames(context));

			foreach (string classReferenceName in ParseClassNames(context, value))
			{
				//check if string is Key:
				EntityKey parsedKey;
				// A token that parses as a key is kept without checking that the entity exists.
				if (EntityKey.TryParse(classReferenceName, out parsedKey))
				{
					themeClassReferences.Add(new ThemeClassReference(parsedKey));
					continue;
				}

				if (!IsInternal(classReferenceName))
				{
					// A name that resolves is stored as its key. An unresolved name is kept as a
					// missing-entity reference so it survives a round trip.
					EntityKey themeClassResultKey = ResolveThemeClassKeyFromName<StringStorage>(model, editedObject, baseClassNames, classReferenceName) ;
					if (!EntityKey.IsNullOrEmpty(themeClassResultKey))
					{
						themeClassReferences.Add(new ThemeClassReference(themeClassResultKey));
					}
					else
					{
						//add as is, undefined.
						themeClassReferences.Add(new ThemeClassReference(classReferenceName));
					}
				}
				else		//is internal, always persist as is.
				{
					themeClassReferences.Add(new ThemeClassReference(classReferenceName));
				}
			}
			
			return themeClassReferences;
			
		}

		/// <summary>
		/// Follows the same steps as ConvertFromStringStorage, except tokens are never tried as
		/// entity keys.
		/// </summary>
		private ThemeClassReferenceList ConvertFromKMString(ITypeDescriptorContext context, String value)
		{
			KBModel model = PropertyContextHelper.GetModel(context);

			if (model == null)
				return null;

			if (BLServices.IsKnowledgeManagerAvailable)
				BLServices.KnowledgeManager.GetCurrentImport(model.KB);

			ThemeClassReferenceList themeClassReferences = CreateInstance();

			KBObject editedObject = PropertyContextHelper.GetObject(context);

			List<string> baseClassNames = new List<string>(GetBaseClassNames(context));

			foreach (string classReferenceName in ParseClassNames(context, value))
			{
				if (!IsInternal(classReferenceName))
				{
					EntityKey themeClassResultKey = ResolveThemeClassKeyFromName<StringStorage>(model, editedObject, baseClassNames, classReferenceName);
					if (!EntityKey.IsNullOrEmpty(themeClassResultKey))
					{
						themeClassReferences.Add(new ThemeClassReference(themeClassResultKey));
					}
					else
					{
						//add as is, undefined.
						themeClassReferences.Add(new ThemeClassReference(classReferenceName));
					}
				}
				else		//is internal, always persist as is.
				{
					themeClassReferences.Add(new ThemeClassReference(classReferenceName));
				}
			}

			return themeClassReferences;
		}

		/// <summary>
		/// Parses text typed by a user. Internal tokens are dropped, and names are looked up with
		/// ThemeClass.Get only, with no base class or theme type check. Unknown names are kept as
		/// missing-entity references.
		/// </summary>
		private ThemeClassReferenceList ConvertFromString(ITypeDescriptorContext context, String value)
		{
			KBModel model = PropertyContextHelper.GetModel(context);

			if (model == null)
				return null;

			List<String> validThemeClassNames = new List<String>();
			Theme theme = PropertyContextHelper.GetObject(context) as Theme;
			if (theme != null)
				validThemeClassNames.AddRange(GetValidThemeClassNames(theme, GetBaseClassNames(context)));

			ThemeClassReferenceList themeClassReferences = CreateInstance();
			
			foreach (String classReferenceName in ParseClassNames(context, value))
			{
				if (!IsInternal(classReferenceName))
				{
					ThemeClass themeClass = ThemeClass.Get(model, classReferenceName);
					if (themeClass != null)
						themeClassReferences.Add(new ThemeClassReference(themeClass.Key));
					else
						themeClassReferences.Add(new ThemeClassReference(classReferenceName));
				}
			}

			return themeClassReferences;
		}

		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			ThemeClassReferenceList themeClassReferences = value as ThemeClassReferenceList;

			//Condition, without this conversion, the value is null.
			if (themeClassReferences == null)
				return null;
			// A list flagged IsDefault skips this branch and is written as "(default)" below.
			if (!themeClassReferences.IsDefault)
			{
				KBModel model = PropertyContextHelper.GetModel(context);
				KBObject editedObject = PropertyContextHelper.GetObject(context);

				if (destinationType == typeof(StringStorage))
				{
					List<string> baseClassNames = new List<string>(GetBaseClassNames(context));

					StringBuilder classReferences = new StringBuilder();

					for (int i = 0; i < themeClassReferences.Count; i++)
					{
						// Missing names are resolved again when saving, so a name that now matches
						// a class is stored as its key.
						if (themeClassReferences[i].IsMissingEntity)
						{
							if (!IsInternal(themeClassReferences[i].MissingEntityName))
							{
								EntityKey themeClassResultKey = ResolveThemeClassKeyFromName<StringStorage>(model, editedObject, baseClassNames, themeClassReferences[i].MissingEntityName);
								if (!EntityKey.IsNullOrEmpty(themeClassResultKey))
								{
									classReferences.Append(themeClassResultKey);
								}
								else
								{
									//add as is, undefined.
									classReferences.Append(themeClassReferences[i].MissingEntityName);
								}
							}
							else		//is internal, always persist as is.
							{
								classReferences.Append(themeClassReferences[i].MissingEntityName);
							}
						}
						else
						{
							// Appending the EntityKey writes its ToString text, which is the form
							// EntityKey.TryParse reads back in ConvertFromStringStorage.
							classReferences.Append(themeClassReferences[i].EntityKey);
						}
						// Adds a space between tokens but none after the last one.
						if (i < themeClassReferences.Count - 1)
							classReferences.Append(' ');
					}
					return new StringStorage(classReferences.ToString());
				}
				else if (destinationType == typeof(KMString) || destinationType == typeof(String))
				{
					StringBuilder classReferences = new StringBuilder();

					for (int i = 0; i < themeClassReferences.Count; i++)
					{
						if (!themeClassReferences[i].IsMissingEntity)
						{
							// If the key no longer loads as a ThemeClass, nothing is appended, but
							// the following separator is still added.
							ThemeClass themeClass = KBObject.Get(model, themeClassReferences[i].EntityKey) as ThemeClass;
							if (themeClass != null)
								classReferences.Append(themeClass.Name);
						}
						else if (destinationType == typeof(String) && TryGetInternalName(themeClassReferences[i].MissingEntityName, out string name))
						{
							classReferences.Append(name);
						}
						else
						{
							classReferences.Append(themeClassReferences[i].MissingEntityName);
						}
						if (i < themeClassReferences.Count - 1)
							classReferences.Append(' ');
					}

					if (destinationType == typeof(KMString))
						return new KMString(classReferences.ToString());
					return classReferences.ToString();
				}
			}
			else
			{
				//if value is default, return default.

				if (GetBaseClassNames(context).Contains(DEFAULT, StringComparer.InvariantCultureIgnoreCase))
				{
					if (destinationType == typeof(StringStorage))
					{
						return new StringStorage(DEFAULT);
					}
					else if (destinationType == typeof(KMString))
					{
						return new KMString(DEFAULT);
					}
					else if (destinationType == typeof(String))
					{
						return DEFAULT;
					}
				}
			}			
			
			// Reached for a default list whose base classes lack "(default)", and for destination
			// types not handled above.
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Gives code in the same assembly access to the protected, overridable lookup.
		/// </summary>
		internal IEnumerable<string> InternalGetBaseClassNames(ITypeDescriptorContext context)
		{
			return GetBaseClassNames(context);
		}

		/// <summary>
		/// Yields at most one name, chosen in this order: the BaseClass property; then the
		/// BaseThemeClass of a user control type, which replaces it when ControlType is one; then
		/// AttBaseClass; then GxClassThemeStyle.BaseClassName. Nothing is yielded when the instance
		/// has no PropertiesObject or every source is empty. Because the method is an iterator,
		/// callers copy the result into a List.
		/// </summary>
		protected virtual IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
		{
			PropertiesObject propObj = PropertiesObject.GetFrom(context.Instance);
			if (propObj != null)
			{
				string baseClass = propObj.GetPropertyValueString("BaseClass");

				var ctType = propObj.GetPropertyValue<int>("ControlType");
				if (CalroRaServices.IsUserControlsManagerAvailable && CalroRaServices.UserControlsManager.IsUserControlType(ctType))
				{
					baseClass = CalroRaServices.UserControlsManager.GetControlInfoById(ctType).BaseThemeClass;
				}

				if (String.IsNullOrEmpty(baseClass))
				{
					baseClass = propObj.GetPropertyValueString("AttBaseClass");
				}

				if (String.IsNullOrEmpty(baseClass) && propObj is GxClassThemeStyle)
				{
					baseClass = ((GxClassThemeStyle)propObj).BaseClassName;
				}

				if (!String.IsNullOrEmpty(baseClass))
					yield return baseClass;
			}
		}

		/// <summary>
		/// Most conversion paths build their result here, so subclasses can return a derived list
		/// type.
		/// </summary>
		protected virtual ThemeClassReferenceList CreateInstance()
		{
			return new ThemeClassReferenceList();
		}

		/// <summary>
		/// Fills values with single-reference lists. Nothing is added when the instance has no
		/// PropertiesObject or the context has no model.
		/// </summary>
		private void CalculateStandardValues(ITypeDescriptorContext context, BaseCollection<ThemeClassReferenceList> values)
		{
			PropertiesObject propertiesObject = PropertiesObject.GetFrom(context.Instance);
			KBModel model = PropertyContextHelper.GetModel(context);
			KBObject object_ = PropertyContextHelper.GetObject(context);

			if (propertiesObject != null && model != null)
			{
				List<string> baseClassNames = new List<string>(GetBaseClassNames(context));
				// With no base class, the roots that match the object's theme types are used
				// instead.
				if (baseClassNames.Count == 0)
					baseClassNames.AddRange(GetValidBaseClasses(model, object_).Select(baseThemeClass => baseThemeClass.Name));

				// Keying by name removes duplicates and sorts the entries with the default string
				// comparer.
				SortedDictionary<string, ThemeClass> themeClasses = new SortedDictionary<string, ThemeClass>();

				// For a theme, only style names are gathered, with null values, so these entries
				// become name references rather than key references.
				Theme theme = object_ as Theme;
				if (theme != null)
				{
					foreach (string themeClassName in GetValidThemeClassNames(theme, baseClassNames))
					{
						if (!themeClasses.ContainsKey(themeClassName))
							themeClasses[themeClassName] = null;
					}
				}
				else	//object is not a theme, consult entity.
				{
					foreach (string baseClassName in baseClassNames)
					{
						if (!IsDefaultValue(baseClassName))
						{
							foreach (ThemeClass themeClass in GetThemeClasses(model, baseClassName))
								themeClasses[themeClass.Name] = themeClass;
						}
						else	//add default value.
						{
							// Each "(default)" base name adds a default-flagged list. These are
							// added before the sorted class entries.
							values.Add(new ThemeClassReferenceList(true));
						}
					}
				}

				foreach (KeyValuePair<string, ThemeClass> classPair in themeClasses)
				{
					ThemeClassReferenceList themeClassReferences = CreateInstance();
					if (classPair.Value != null)
						themeClassReferences.Add(new ThemeClassReference(classPair.Value.Key));
					else
						themeClassReferences.Add(new ThemeClassReference(classPair.Key));

					values.Add(themeClassReferences);
				}
			}
		}

		/// <summary>
		/// Key references are loaded by key and missing ones by name. References that find no class
		/// are skipped.
		/// </summary>
		internal static IEnumerable<ThemeClass> GetThemeClasses(KBModel model, ThemeClassReferenceList clsRefs)
		{
			foreach (ThemeClassReference clsRef in clsRefs)
			{
				ThemeClass themeClass;
				if (!clsRef.IsMissingEntity)
					themeClass = (ThemeClass)KBObject.Get(model, clsRef.EntityKey);
				else
					themeClass = ThemeClass.Get(model, clsRef.MissingEntityName);
				if (themeClass != null)
					yield return themeClass;
			}
		}

		internal static bool IsInternal(string value)
		{
			return s_InternalClassRegex.IsMatch(value);
		}

		/// <summary>
		/// Trims before matching and returns the captured inner name, or null with false when the
		/// string is empty or not internal.
		/// </summary>
		internal static bool TryGetInternalName(string value, out string name)
		{
			if (!string.IsNullOrEmpty(value))
			{
				Match m = s_InternalClassRegex.Match(value.Trim());
				if (m.Success)
				{
					name = m.Groups["name"].Value; return true;
				}
			}
			name = null;
			return false;
		}

		/// <summary>
		/// Resolves a name to a key in three steps. First, a class with that name is accepted when
		/// its root's name matches a base class and it shares a theme type with the object; a
		/// predefined class is tested on its own types, any other class on its root's types.
		/// Second, each base class is asked for a renamed class, and the first existing one wins.
		/// Finally, the plain name match is used, except that for a Theme a StringStorage lookup
		/// returns null when TypeVersionId is below 4 (3 gives null, 4 gives the key), and a
		/// KMString lookup returns null when KmwSchemaVersion is below 3.
		/// </summary>
		private static EntityKey ResolveThemeClassKeyFromName<TStorage>(KBModel model, KBObject kbObject, IEnumerable<string> baseClassNames, string name) where TStorage : IStringInitialize
		{
			ThemeClassesInfo themeClassesInfo = ThemeClassesInfo.GetInstance(model);
			IEnumerable<string> themeTypes = Theme.GetThemeTypes(kbObject);

			//Obtains by name, check if a base class is its root class and if it applies to the object's theme types.
			ThemeClass themeClass = ThemeClass.Get(model, name);
			if (themeClass != null)
			{
				string rootClassName = themeClass.Root.Name;
				if (baseClassNames.Any(b => b.Equals(rootClassName, StringComparison.InvariantCultureIgnoreCase) && 
					((themeClass.IsPredefined && themeClass.ThemeTypes.Intersect(themeTypes).Any()) || (!themeClass.IsPredefined && themeClass.Root.ThemeTypes.Intersect(themeTypes).Any()))))
				{
					return themeClass.Key;
				}
			}

			foreach (string baseClassName in baseClassNames)
			{
				string themeClassResultName = themeClassesInfo.GetNewClassName(baseClassName, name);
				if (themeClassResultName != null)
				{
					//Gets the class by its new name.
					ThemeClass endClass = ThemeClass.Get(model, themeClassResultName);
					if (endClass != null)
					{
						return endClass.Key;
					}
				}
			}

			if (themeClass != null && kbObject is Theme)
			{
				//Check if store and KMW acceptance verification:
				Theme theme = (Theme)kbObject;
				if (typeof(TStorage) == typeof(StringStorage) && theme.ThemeStyles.TypeVersionId < 4 ||
					typeof(TStorage) == typeof(KMString) && theme.ThemeStyles.KmwSchemaVersion < 3)
					return null;
			}

			return themeClass == null ? null : themeClass.Key;
		}

		/// <summary>
		/// Keeps referenceable styles whose BaseClassName is in the list. This Contains uses
		/// default case-sensitive equality, unlike the case-insensitive checks elsewhere.
		/// </summary>
		private static IEnumerable<String> GetValidThemeClassNames(Theme theme, IEnumerable<String> baseClassNames)
		{
			return theme.ThemeStyles.GetAllStyles().
				Where(style => style.IsReferenceable() && baseClassNames.Contains(style.BaseClassName)).
				Select(style => style.Name);
		}

		/// <summary>
		/// Pairs every root with every theme type, so a root that has two of the object's types is
		/// returned twice. The caller's dictionary overwrites the repeated names.
		/// </summary>
		private static IEnumerable<ThemeClass> GetValidBaseClasses(KBModel model, KBObject kbObject)
		{
			IEnumerable<String> themeTypes = Theme.GetThemeTypes(kbObject).ToList();
			return ThemeClass.GetRoots(model).
				SelectMany(baseClass => themeTypes, 
					(baseClass, themeType) => new { baseClass, themeType }).
				Where(a => a.baseClass.HasThemeType(a.themeType)).Select(a => a.baseClass);
		}

		/// <summary>
		/// A null name yields every root, and an unknown name yields nothing. Otherwise the class
		/// is yielded first, followed by all of its descendants.
		/// </summary>
		public static IEnumerable<ThemeClass> GetThemeClasses(KBModel model, string baseClassName)
		{
			if (baseClassName == null)
			{
				foreach (ThemeClass baseThemeClass in ThemeClass.GetRoots(model))
					yield return baseThemeClass;
			}
			else
			{
				ThemeClass baseThemeClass = ThemeClass.Get(model, baseClassName);
				if (baseThemeClass != null)
				{
					yield return baseThemeClass;
					foreach (var decendantsThemeClasses in baseThemeClass.GetAllDecendants())
					{
						yield return (ThemeClass)decendantsThemeClasses;
					}
				}
			}
		}

		/// <summary>
		/// Matches case-insensitively, so "(DEFAULT)" also counts. The value must not be null.
		/// </summary>
		private static Boolean IsDefaultValue(String value)
		{
			return value.Equals(DEFAULT, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// A null edited object counts as non-web, so only the first token is returned; web objects
		/// get every token.
		/// </summary>
		private static IEnumerable<String> ParseClassNames(ITypeDescriptorContext context, String classNames)
		{
			var editedObject = PropertyContextHelper.GetObject(context);
			bool isWeb = (editedObject != null) && ObjClass.IsWebType(editedObject.Type);
			foreach (Match match in s_ClassRegex.Matches(classNames))
			{
				string clsName = match.Value.Replace(".", ""); //For classes named with dots like Grid.Pager we perform this replace. A class must be allowed to contain dots.
				yield return clsName;
				if (!isWeb) //only web objects accept several classes.
					yield break;
			}
		}
	}
}
