/*
 * Registers two read-only DateTime properties on KB objects, and default resolvers compute their
 * values when they are read. Initialize builds one visible "Date Specified" definition that is
 * shared by six object types. It also builds one hidden "Date Imported" definition registered
 * under the "KBObject" key and adds the import date to each object descriptor's cached properties.
 * Both resolvers reach the owning KBObject through the bag's PropertyManager and load a stored
 * date. They return false with a null value when the owner or the date is not available.
 */
using System;

using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;
using Attribute = System.Attribute;

namespace Jalnora.Packages.CalroRa
{
	/// <summary>
	/// Se encarga de definir las propiedades Date specified y Date imported en el KBObject y disponibles
	/// para reporteria.
	/// </summary>
	internal static class SpecialDates
	{
		private const string DATE_SPECIFIED = "Date Specified";
		private const string DATE_IMPORTED = "Date Imported";

		/// <summary>
		/// EntryPoint.
		/// </summary>
		public static void Initialize()
		{
			// The same definition instance is registered for all six object types below.
			PropertiesDefinition specDatesDef = CreateDateProperty(DATE_SPECIFIED, true, new SpecificationDateDefaultResolver());
			Package.My.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey<CaldaTro.Common.Objects.Report>(), specDatesDef);
			Package.My.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey<CaldaTro.Common.Objects.Procedure>(), specDatesDef);
			Package.My.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey<CaldaTro.Common.Objects.Transaction>(), specDatesDef);
			Package.My.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey<CaldaTro.Common.Objects.WebPanel>(), specDatesDef);
			Package.My.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey<CaldaTro.Common.Objects.WorkPanel>(), specDatesDef);
			Package.My.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey<CaldaTro.Common.Objects.Language>(), specDatesDef);

			PropertiesDefinition importDatesDef = CreateDateProperty(DATE_IMPORTED, false, new ImportDateDefaultResolver());
			Package.My.AddPropertiesDefinition("KBObject", importDatesDef);

			// Adds the import date to the cached properties of every descriptor the package
			// manager returns when Initialize runs.
			foreach ( KBObjectDescriptor descriptor in PackageManager.Manager.GetKBObjectDescriptors() )
				descriptor.CacheProperties.Add(DATE_IMPORTED);
		}

		private static PropertiesDefinition CreateDateProperty(string name, bool isVisible, IDefaultResolver defaultResolver)
		{
			// Both date properties get the same type, category, ReadOnly attribute and flags; only
			// the Browsable attribute differs, and it follows isVisible.
			PropDefinition def = new PropDefinition(name, typeof(DateTime), "General\\Miscellaneous");
			def.Attributes = new Attribute[] {	isVisible ? System.ComponentModel.BrowsableAttribute.Yes : System.ComponentModel.BrowsableAttribute.No, 
												System.ComponentModel.ReadOnlyAttribute.Yes};
			def.AddFlag("FlagExport", "false");
			def.AddFlag("NoSpecify", string.Empty);
			def.Resolvers.Add(defaultResolver);
			PropertiesDefinition definitions = new PropertiesDefinition("");
			definitions.Add(def);
			return definitions;
		}
	}

	internal abstract class SpecialDateDefaultResolver
	{
		/// <summary>
		/// Returns the KBObject that owns the bag when the bag is a PropertyManager. Any other kind
		/// of bag or owner gives null.
		/// </summary>
		protected KBObject GetObject(IPropertyBag properties)
		{
			PropertyManager pm = properties as PropertyManager;
			if (pm != null)
			{
				KBObject obj = pm.Owner as KBObject;
				if (obj != null)
					return obj;
			}

			return null;
		}

		/// <summary>
		/// Returns null rather than an array; the wrapper's GetDependencies skips a null list when
		/// it merges dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Resolvers usados para completar las propiedades.
	/// </summary>
	internal class SpecificationDateDefaultResolver : SpecialDateDefaultResolver, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBObject obj = GetObject(properties);
			if (obj != null)
			{
				// The date is looked up in the environment's target model by the object's key and
				// the output type id for the environment's generator. Without a target model, no
				// value is produced.
				KBModel kbModel = obj.Model.Environment.TargetModel;
				if (kbModel != null)
				{
					GxModel model = kbModel.GetAs<GxModel>();
					GxEnvironment env = model.Environment;
					int specifierOutputTypeId = KBObjectHelper.GetSpecifierOutputTypeId(env.Generator);

					DateTime date;
					if (obj.Model.Environment.TargetModel.LoadEntityDate(obj.Key, specifierOutputTypeId, 0, out date))
					{
						value = date;
						return true;
					}
				}
			}

			value = null;
			return false;
		}

		#endregion
	}

	internal class ImportDateDefaultResolver : SpecialDateDefaultResolver, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBObject obj = GetObject(properties);
			DateTime date;
			// A null owner stops the check before any load is attempted. A failed load also leaves
			// value null and returns false.
			if (obj != null && obj.LoadVersionIndependentDate(310, 0, out date))
			{
				value = date;
				return true;
			}

			value = null;
			return false;
		}

		#endregion
	}
}
