/*
 * Holds an ordered list of theme class references that a property value is stored as, and keeps
 * the knowledge base in step with it. The constructors turn ThemeClass objects, or space-separated
 * names, into references; a name that does not resolve in the model is kept as a name.
 * EnsureThemeClassReferencesConsistency walks each property of this type on an object. It creates
 * a theme class for each missing, non-internal name when the property's converter names an
 * existing base class. It then spreads the object's single theme type along the parent chains of
 * the classes in use. Text conversion and class lookup are delegated to
 * ThemeClassReferenceListConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using System.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Location;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Udm.Framework.UDMMetadata;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.BL.Framework.Commands;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.AppServices;
using Jalnora.Architecture.Language.Diagnostics;
using Jalnora.Architecture.Common.Constants;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.UIException;
using Microsoft.Win32;
using System.IO;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Feature;
using Jalnora.Architecture.Common.Descriptors.CodeModel;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Architecture.BL.Framework.Helpers;
using System.Reflection;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Objects.Conditions;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Architecture.UI.Framework;
using System.Management;
using Jalnora.Architecture.BL.Framework.Import;
using Jalnora.Architecture.BL.Framework.Import.Core;
using Jalnora.Architecture.Common.UI;
using System.Drawing.Design;
using Jalnora.Architecture.BL.Framework.Import.Workflow;
using Jayrock.Json;
using Jalnora.Architecture.UI.Framework.Services.UResources;
using CaldaTro.Common;
using Jalnora.Architecture.UI.Framework.Explorer;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects.Collections;
using System.Globalization;
namespace CaldaTro.Common.CustomTypes
{
	[UIValidator(typeof(ThemeClassReferenceListUIValidator))]
	[CustomPropertyFeel(Suggest = true, AutoCompleteSource = AutoCompleteSource.CustomSource)]
	[TypeConverter(typeof(ThemeClassReferenceListConverter))]
	public partial class ThemeClassReferenceList : List<ThemeClassReference>, IHasEntityReferences
	{
		/// <summary>
		/// Separator between class names in the text form of the list.
		/// </summary>
		internal const char SEPARATOR = ' ';
		public ThemeClassReferenceList()
		{
		}

		public ThemeClassReferenceList(ThemeClass themeClass) : this(new ThemeClass[]
		{
			themeClass
		})
		{
		}

		/// <summary>
		/// Stores only the Key of each class and skips null entries; a null sequence throws. The
		/// single-class constructor also comes here, so passing one null class yields an empty
		/// list.
		/// </summary>
		public ThemeClassReferenceList(IEnumerable<ThemeClass> themeClasses)
		{
			if (themeClasses == null)
			{
				throw new ArgumentNullException("themeClasses");
			}
			foreach (ThemeClass current in from themeClass in themeClasses
			where themeClass != null
			select themeClass)
			{
				base.Add(new ThemeClassReference(current.Key));
			}
		}

		/// <summary>
		/// Splits on spaces and drops empty entries, so "a  b " gives two names and an all-space
		/// string gives an empty list. A name that resolves in the model becomes a key reference;
		/// any other name is stored as text.
		/// </summary>
		public ThemeClassReferenceList(KBModel model, string themeClassNames)
		{
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}
			if (themeClassNames == null)
			{
				throw new ArgumentNullException("themeClassNames");
			}
			string[] array = themeClassNames.Split(new char[]
			{
				' '
			}, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				ThemeClass themeClass = ThemeClass.Get(model, text);
				if (themeClass != null)
				{
					base.Add(new ThemeClassReference(themeClass.Key));
				}
				else
				{
					base.Add(new ThemeClassReference(text));
				}
			}
		}

		/// <summary>
		/// Copies the other list's elements; IsDefault is not carried over and stays false.
		/// </summary>
		public ThemeClassReferenceList(ThemeClassReferenceList themeClassRef)
		{
			if (themeClassRef == null)
			{
				throw new ArgumentNullException("themeClassRef");
			}
			base.AddRange(themeClassRef);
		}

		/// <summary>
		/// Creates an empty list flagged as the default value; the setter is internal, so outside
		/// code can set the flag only here.
		/// </summary>
		public ThemeClassReferenceList(bool isDefault)
		{
			this.IsDefault = isDefault;
		}

		internal ThemeClassReferenceList(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal ThemeClassReferenceList(IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}

		public bool IsDefault
		{
			get;
			internal set;
		}

		public IEnumerable<ThemeClass> GetThemeClasses(KBModel model)
		{
			return ThemeClassReferenceListConverter.GetThemeClasses(model, this);
		}

		/// <summary>
		/// Runs the base converter to string with the invariant culture and a context that carries
		/// only the model; it returns null if the converter yields anything other than a string.
		/// </summary>
		public string ToString(KBModel model)
		{
			ThemeClassReferenceListConverter themeClassReferenceListConverter = new ThemeClassReferenceListConverter();
			return themeClassReferenceListConverter.ConvertTo(new TypeDescriptorContext(null, model), CultureInfo.InvariantCulture, this, typeof(string)) as string;
		}

		public static bool EnsureThemeClassReferencesConsistency(PropertiesObject props)
		{
			return ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(props, null, null);
		}

		public static bool EnsureThemeClassReferencesConsistency(PropertiesObject props, OutputMessages output, IPosition position)
		{
			return ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(props, output, null, position);
		}

		/// <summary>
		/// Checks every property whose declared type is this list or a subclass. The recursive call
		/// comes before "|| result" so that it runs for each property even after an earlier one
		/// returned true. The result is true if any property created a class; a null object returns
		/// false.
		/// </summary>
		public static bool EnsureThemeClassReferencesConsistency(PropertiesObject props, OutputMessages output, string propObjDescription, IPosition position)
		{
			bool result = false;
			if (props == null)
			{
				return result;
			}
			foreach (Property current in ThemeClassReferenceList.GetThemeClassReferenceProperties(props))
			{
				result = (ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(current, output, propObjDescription, position) || result);
			}
			return result;
		}

		public static bool EnsureThemeClassReferencesConsistency(Property prop, OutputMessages output, IPosition position)
		{
			return ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(prop, output, null, position);
		}

		/// <summary>
		/// Acts only on a non-default value in the design model of a KB that is not hosted;
		/// otherwise it returns false and changes nothing. It returns true only when it created a
		/// missing class; theme-type additions made later are saved but do not set the result.
		/// </summary>
		public static bool EnsureThemeClassReferencesConsistency(Property prop, OutputMessages output, string propObjDescription, IPosition position)
		{
			bool result = false;
			if (prop == null || prop.IsDefault)
			{
				return result;
			}
			KBModel model = PropertyContextHelper.GetModel(prop.Context);
			if (model == null || model != model.GetDesignModel())
			{
				return result;
			}
			if (model.KB.Properties.GetPropertyValue<bool>("HostedKB"))
			{
				return result;
			}
			KBObject @object = PropertyContextHelper.GetObject(prop.Context);
			// Theme types of the owning object: used as the types of any class created below and,
			// when there is exactly one, as the type to spread.
			List<string> list = Theme.GetThemeTypes(@object).ToList<string>();
			ThemeClassReferenceList themeClassReferenceList = prop.Value as ThemeClassReferenceList;
			if (themeClassReferenceList != null)
			{
				IEnumerable<string> source = from r in themeClassReferenceList
				where r.IsMissingEntity
				select r.MissingEntityName;
				foreach (string current in source)
				{
					if (!ThemeClassReferenceListConverter.IsInternal(current))
					{
						ThemeClass themeClass = ThemeClass.Get(model, current);
						if (themeClass == null)
						{
							// A missing class is created only when the property's converter names
							// a base class that exists; otherwise the name stays unresolved.
							ThemeClass firstBaseClass = ThemeClassReferenceList.GetFirstBaseClass(model, prop);
							if (firstBaseClass != null)
							{
								themeClass = ThemeClass.Create(model, list, "GxClass", current);
								themeClass.Parent = firstBaseClass;
								themeClass.ExternalClass = true;
								// The Guid comes from the import's identity map or from the name
								// where possible, so the same name tends to get the same identity.
								themeClass.Guid = ThemeClassReferenceList.GetMissingClassGuid(model, current);
								themeClass.Save();
								result = true;
							}
						}
					}
				}
				// With exactly one theme type T, each referenced class whose root already has T
				// gets T added to itself and to each ancestor that lacks it and is not predefined,
				// and each changed class is saved. Example chain C → B → Root(T): C and B receive
				// T if they lack it.
				if (list.Count == 1)
				{
					foreach (ThemeClass themeClass2 in themeClassReferenceList.GetThemeClasses(model))
					{
						ThemeClass themeClass3 = themeClass2.Root as ThemeClass;
						if (themeClass3 != null && themeClass3.HasThemeType(list[0]))
						{
							for (ThemeClass themeClass4 = themeClass2; themeClass4 != null; themeClass4 = themeClass4.Parent)
							{
								if (!themeClass4.IsPredefined && !themeClass4.HasThemeType(list[0]))
								{
									themeClass4.AddThemeType(list[0]);
									themeClass4.Save();
								}
							}
						}
					}
				}
			}
			return result;
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Appends each reference's string form followed by a space, and Trim drops the last
			// space; an empty list gives an empty string.
			foreach (ThemeClassReference current in this)
			{
				stringBuilder.Append(current);
				stringBuilder.Append(' ');
			}
			return stringBuilder.ToString().Trim();
		}

		public override bool Equals(object obj)
		{
			// Order matters, so [A, B] does not equal [B, A]. Any subclass instance compares by
			// elements only, so two different subclass types with the same references are equal.
			ThemeClassReferenceList themeClassReferenceList = obj as ThemeClassReferenceList;
			return themeClassReferenceList != null && this.SequenceEqual(themeClassReferenceList);
		}

		public override int GetHashCode()
		{
			// XOR of the element hashes does not depend on order, so it stays consistent with the
			// order-sensitive Equals. An empty list hashes to 0, and two equal references cancel
			// each other out.
			return this.Aggregate(0, (int acc, ThemeClassReference c2) => acc ^ c2.GetHashCode());
		}

		private static ThemeClass GetFirstBaseClass(KBModel model, Property prop)
		{
			// Asks for the converter of the property's declared type, so a subclass's own
			// converter attribute decides which base class names apply. Names are tried in order
			// and the first that resolves in the model wins; null is returned if none resolves or
			// the converter is of another kind.
			ThemeClassReferenceListConverter themeClassReferenceListConverter = TypeDescriptor.GetConverter(prop.Context.PropertyDescriptor.PropertyType) as ThemeClassReferenceListConverter;
			if (themeClassReferenceListConverter != null)
			{
				return (from baseClassName in themeClassReferenceListConverter.InternalGetBaseClassNames(prop.Context)
				select new
				{
					baseClassName,
					themeClass = ThemeClass.Get(model, baseClassName)
				} into a
				where !a.themeClass.IsNull()
				select a.themeClass).FirstOrDefault<ThemeClass>();
			}
			return null;
		}

		private static IEnumerable<Property> GetThemeClassReferenceProperties(PropertiesObject props)
		{
			// Matches the exact type or any subclass by each definition's declared PropertyType,
			// then fetches the live Property by name.
			return from propDesc in props.PropDefinitionCollection
			where propDesc.PropertyType == typeof(ThemeClassReferenceList) || propDesc.PropertyType.IsSubclassOf(typeof(ThemeClassReferenceList))
			select props.GetProperty(propDesc.Name);
		}

		private static Guid GetMissingClassGuid(KBModel model, string className)
		{
			// During an import whose file version is 3.2 or later (3.1 no, 3.2 yes, 4.0 yes), a
			// ThemeClass identity map entry whose name matches case-insensitively supplies the
			// Guid, so the imported identity is kept.
			if (BLServices.KnowledgeManager.GetIsImporting(model.KB))
			{
				IKnowledgeManagerImport currentImport = BLServices.KnowledgeManager.GetCurrentImport(model.KB);
				if (currentImport != null)
				{
					if (currentImport.ImportFileInfo.MajorVersion >= 3)
					{
						if (currentImport.ImportFileInfo.MinorVersion >= 2 || currentImport.ImportFileInfo.MajorVersion != 3)
						{
							foreach (IdentityMapItem current in currentImport.IdentityMaps)
							{
								if (current.Type == ObjClass.ThemeClass && string.Equals(current.Name, className, StringComparison.InvariantCultureIgnoreCase))
								{
									return current.Guid;
								}
							}
						}
					}
				}
			}
			// Otherwise a Guid is derived from the class kind and name. It is used only if no
			// object in the model already has that key; else a fresh random Guid avoids the clash.
			Guid result = GuidHelper.Create(ObjClass.ThemeClass, className, false);
			if (EntityKey.IsNullOrEmpty(model.Objects.GetKey(result)))
			{
				return result;
			}
			return Guid.NewGuid();
		}
	}
}
