using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Converts between KBObjectReference and string, KMString or StringStorage, falling back to
	/// the registered custom converters for any other type.
	/// </summary>
	[CacheTypeConverterResult]
	public class KBObjectReferenceConverter : TypeConverter
	{
		/// <summary>
		/// Shared by every instance of this converter; AddConverter ignores a converter already
		/// present, so no duplicates are held.
		/// </summary>
		static readonly List<TypeConverter> m_Converters = new List<TypeConverter>();
		internal static readonly Guid UnknownType = Guid.Empty;

		public static void AddConverter(TypeConverter converter)
		{
			if (!m_Converters.Contains(converter))
				m_Converters.Add(converter);
		}

		/// <summary>
		/// Blank or whitespace-only text becomes null. When the built-in parse yields null, the
		/// first custom converter that accepts the source type gets a try, and its result is
		/// returned even if null.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value != null && CanConvertFromSupportedTypes(value.GetType()))
			{
				if (value.ToString().Trim().Length == 0)
					return null;

				object objReference = ConvertFromValidValue(value, context);
				if (objReference != null)
					return objReference;
			}

			//search in custom converters
			if (value != null)
				return m_Converters.Where(converter => converter.CanConvertFrom(context, value.GetType()))
  					.Select(converter => converter.ConvertFrom(context, culture, value))
					.FirstOrDefault();

			return null;
		}

		/// <summary>
		/// KMString and StringStorage are always read as composite keys; a plain string is read as
		/// a composite key only when it starts with a parseable GUID, otherwise as an object name.
		/// </summary>
		protected virtual object ConvertFromValidValue(object value, ITypeDescriptorContext context)
		{
			if (value is Jalnora.Common.Properties.KMString || value is Jalnora.Common.Properties.StringStorage)
				return ConvertFromCompositeKey(context, value.ToString());
			else if (value is string)
			{
				string valueString = value.ToString();

				if (valueString.Length > 0 && IsCompositeKey(valueString))
					return ConvertFromCompositeKey(context, valueString);
					
				return ConvertFromName(context, value.ToString());
			}

			return null;
		}

		/// <summary>
		/// A composite key is a 36-character GUID, one separator and then a name or numeric key, so
		/// anything of 36 characters or fewer can never be one.
		/// </summary>
		private static bool IsCompositeKey(string compositeKey)
		{
			//Content with composite key format
			if (compositeKey.Length > 36)
			{
				//As GUID is longer than module name try to parse the first characters as GUID
				Guid tmpGuid;
				return GuidString.TryParseGuid(compositeKey.Substring(0, 36), out tmpGuid);
			}

			return false;
		}

		/// <summary>
		/// Tries every allowed type in settings order and returns the first match. When none
		/// matches, it falls back to a name key if missing objects are allowed, and otherwise to a
		/// MissingKBObject placeholder if that class is an allowed type.
		/// </summary>
		private KBObjectReference ConvertFromName(ITypeDescriptorContext context, string name)
		{
			Module localModule = KBObjectReferenceHelper.GetModule(context, KBObjectReferenceHelper.UseDesignModel.ReadFromSettings);
			// GetModule throws rather than returning null, so this check only guards against a
			// helper change.
			if (localModule == null)
				throw new ArgumentNullException("localModule");

			KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(context);
			if (settings == null)
				throw new ArgumentNullException("settings");

			bool isMissingObjectType = settings.Types.Contains(KBObjectClasses.MissingKBObject);

			foreach (Guid type in settings.Types)
			{
				ResolveKeyResult result;
				if (localModule.Model.Objects.ResolveName(localModule, type, name, out result))
					return new KBObjectReference(result.Match);
			}

			//We cant resolve the object using its name, probably because it dont exists in KB, let's try some stuff here:
			if (settings.AllowMissingObject)
			{
				//In a valid references situation we could have no types specified or the "UnknownType" in the settings.Types:
				//In this case we try to solve the reference as a KBObjectNameKey using UnknownType as objectType
				Guid objectType = (settings.Types.Count == 1) ? settings.Types[0] : UnknownType;
				// With exactly one allowed type the name key carries that type; with none or
				// several it carries UnknownType.
				return new KBObjectReference(new KBObjectNameKey(localModule.Model, objectType, new QualifiedName(name)));
			}

			if (isMissingObjectType)
			{
				//Not allow missing object, but missing object allowed, try to fetch from db, if not exits, create it.
				MissingKBObject missingKBObject = MissingKBObject.GetFor(localModule.Model, settings.MissingObjectNamespace, name);
				// The placeholder is created and saved only when CreateMissingObject is set;
				// otherwise the reference may wrap a null object.
				if (missingKBObject == null && settings.CreateMissingObject)
				{
					missingKBObject = MissingKBObject.CreateFrom(localModule.Model, settings.MissingObjectNamespace, name);
					missingKBObject.Save();
				}

				return new KBObjectReference(missingKBObject);
			}

			return null;
		}

		/// <summary>
		/// Extracts the type and name from a composite key
		/// </summary>
		/// <param name="compositeKey"></param>
		/// <param name="objectType"></param>
		/// <param name="objectName"></param>
		/// <returns></returns>
		public static bool GetObjectInfoFromCompositeKey(string compositeKey, out Guid objectType, out string objectName)
		{
			objectType = Guid.Empty;
			objectName = null;

			//Content with composite key format
			if (compositeKey.Length > 36)
			{
				//Object type is always present as the first part of the key
				if (GuidString.TryParseGuid(compositeKey.Substring(0, 36), out objectType))
				{
					// Skips the separator at index 36, so "<guid>-Customer" gives the name
					// "Customer".
					objectName = compositeKey.Substring(37);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The name part is read as an integer key first and must exist in the model. A non-numeric
		/// name is resolved by name, and an unresolved name may end as a created MissingKBObject or
		/// a name key.
		/// </summary>
		protected KBObjectReference ConvertFromCompositeKey(ITypeDescriptorContext context, string compositeKey)
		{
			if (string.IsNullOrEmpty(compositeKey))
				throw new ArgumentNullException("compositeKey");

			Guid objectType;
			string objectName;

			KBModel model = KBObjectReferenceHelper.GetModel(context);
			if (model == null)
				return null;
			
			if (!GetObjectInfoFromCompositeKey(compositeKey, out objectType, out objectName))
				return null;

			KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(context);
			// Settings restrict the type only when present, non-empty and the key's type is known.
			// Otherwise any type in the key is accepted.
			if (settings == null || objectType == UnknownType || settings.Types.Count == 0 || settings.Types.Contains(objectType))
			{
				int key;
				if (int.TryParse(objectName, out key))
				{
					if (model.Objects.Exists(objectType, key))
					{
						return new KBObjectReference(new EntityKey(objectType, key));
					}
				}
				else
				{
					// The literal "(none)" that ConvertTo writes for an empty reference reads back
					// as null.
					if (objectName == KBObjectReferenceHelper.NONE_DESCRIPTION)
						return null;

					if (objectType != UnknownType)
					{
						ResolveKeyResult result;
						if (model.Objects.ResolveName(KBObjectReferenceHelper.GetModule(context, KBObjectReferenceHelper.UseDesignModel.ReadFromSettings), objectType, objectName, out result))
							return new KBObjectReference(result.Match);
					}
					else if (settings != null)
					{
						// objectType is Guid.Empty and there is filter...
						// this happens some times because of cross references between tasks and procedure difference. 
						// In this situation objectType is Guid.Empty and filter tell us the real type.
						Module module = null;

						// UnknownType can only reach here when settings exist and list at least
						// one type, so this loop is where the real type comes from.
						foreach (Guid type in settings.Types)
						{
							// Get module when needed
							if (module == null)
								module = KBObjectReferenceHelper.GetModule(context, KBObjectReferenceHelper.UseDesignModel.ReadFromSettings);

							ResolveKeyResult result;
							if (model.Objects.ResolveName(module, type, objectName, out result))
								return new KBObjectReference(result.Match);
						}
					}

					//We are not able to resolve the name.
					if (settings != null)
					{
						// A missing-object key with CreateMissingObject set always returns here
						// and never falls through to the name-key fallback.
						if (objectType == typeof(MissingKBObject).GUID)
						{
							if (settings.CreateMissingObject)
							{
								//Missing object cant identify a module, so is impossible to resolve names such as "OBJECTHERE_MODULEMISSING"
								//We will split the name in two, module and object:

								int pos = objectName.IndexOf('_');

								string moduleName;
								string name;

								if (pos < 0)
								{
									moduleName = settings.MissingObjectNamespace;
									name = objectName;
								}
								else
								{
									moduleName = objectName.Substring(0, pos);
									name = objectName.Substring(pos + 1);
								}

								//If settings tell us to create the missing object, we will do it before returning the reference
								MissingKBObject missingObject = MissingKBObject.GetFor(model, moduleName, name);
								if (missingObject == null)
								{
									missingObject = MissingKBObject.CreateFrom(model, moduleName, name);
									missingObject.Save();
								}

								return new KBObjectReference(missingObject);
							}
						}

						//If we are here we are unable to solve the key as a KBObject nor as a KBObjectName, so we will try to solve the key
						//as a KBObjectKey, if this is enabled.
						if (settings.AllowMissingObject)
						{
							return new KBObjectReference(new KBObjectNameKey(model, objectType, new QualifiedName(objectName)));
						}

					}
				}
			}

			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (CanConvertToSupportedTypes(destinationType))
			{
				KBObjectReference objRef = value as KBObjectReference;

				// The empty value for KMString and StringStorage is their Null value. For text it
				// is the settings' NoneText when set, else "(none)".
				if (objRef == null || objRef.EntityKey == EntityKey.Empty)
				{
					if (destinationType == typeof(Jalnora.Common.Properties.StringStorage))
						return Jalnora.Common.Properties.StringStorage.Null;

					if (destinationType == typeof(Jalnora.Common.Properties.KMString))
						return Jalnora.Common.Properties.KMString.Null;

					// Get visual representation for null objects
					KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(context);
					if (settings != null && !string.IsNullOrEmpty(settings.NoneText))
						return settings.NoneText;

					return KBObjectReferenceHelper.NONE_DESCRIPTION;
				}

				//If requested object reference is a MissingKBObject and the discovered object is a MissingKBObject with innerReference !null, 
				//then stop here and use the inner reference.
				if (objRef.Type == typeof(MissingKBObject).GUID && context != null)
				{
					MissingKBObject missingObj = objRef.GetKBObject(KBObjectReferenceHelper.GetModel(context)) as MissingKBObject;
					if (missingObj != null && missingObj.InnerReference != null && missingObj.InnerReference.EntityKey != EntityKey.Empty)
						objRef = missingObj.InnerReference;
				}
				
				object validConvResult = ConvertToValidObjReference(context, culture, destinationType, objRef);
				if (validConvResult != null)
					return validConvResult;
			}

			foreach (TypeConverter converter in m_Converters)
			{
				object result = null;
				if (converter.CanConvertTo(context, destinationType))
					result = converter.ConvertTo(context, culture, value, destinationType);
				if (result != null)
					return result;
			}

			return null;
		}

		/// <summary>
		/// Invariant culture gives the key string for storage, and other cultures give the display
		/// name. Without a context only StringStorage can be produced.
		/// </summary>
		protected virtual object ConvertToValidObjReference(ITypeDescriptorContext context, CultureInfo culture, Type destinationType, KBObjectReference objRef)
		{
			if (destinationType == typeof(string))
			{
				if (culture == CultureInfo.InvariantCulture)
					return objRef.KeyString;

				if (context != null)
				{
					KBModel model = KBObjectReferenceHelper.GetModel(context);
					return objRef.GetName(model);
				}
			}
			
			else if (destinationType == typeof(Jalnora.Common.Properties.KMString))
			{
				if (context != null)
				{
					KBModel model = KBObjectReferenceHelper.GetModel(context);
					// Written as "<type guid>-<qualified name>", the form that
					// GetObjectInfoFromCompositeKey splits again.
					return new Jalnora.Common.Properties.KMString(objRef.Type.ToString() + "-" + objRef.GetFullQualifiedName(model));
				}
			}
			
			else if (destinationType == typeof(Jalnora.Common.Properties.StringStorage))
			{
				return new Jalnora.Common.Properties.StringStorage(objRef.KeyString);
			}

			return null;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList arrayList = new ArrayList();

			KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(context);
			if (context != null && settings != null)
			{
				KBModel model = KBObjectReferenceHelper.GetModel(context);
				// With SelfExclude the object being edited is left out of the list, so it cannot
				// be chosen to reference itself.
				EntityKey exclude = settings.SelfExclude ? KBObjectReferenceHelper.GetExclude(context) : null;

				if (model != null)
				{
					foreach (Guid type in settings.Types)
						foreach (EntityKey key in model.Objects.GetKeys(type))
						{
							if (key != exclude)
								arrayList.Add(new KBObjectReference(key));
						}
				}
			}
			return new StandardValuesCollection(arrayList);
		}

		private static bool CanConvertFromSupportedTypes(Type sourceType)
		{
			return sourceType == typeof(string)
				|| sourceType == typeof(Jalnora.Common.Properties.KMString)
				|| sourceType == typeof(Jalnora.Common.Properties.StringStorage);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return CanConvertFromSupportedTypes(sourceType)
				|| m_Converters.Any(converter => converter.CanConvertFrom(context, sourceType));
		}

		private static bool CanConvertToSupportedTypes(Type destinationType)
		{
			return destinationType == typeof(string)
				|| destinationType == typeof(Jalnora.Common.Properties.KMString)
				|| destinationType == typeof(Jalnora.Common.Properties.StringStorage);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return CanConvertToSupportedTypes(destinationType)
				|| m_Converters.Any(converter => converter.CanConvertTo(context, destinationType));
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Only listed values are accepted from the dropdown.
			return true;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// The list is turned off for the Windows Forms property grid's own entry context,
			// which is matched by type name.
			return context == null || context.GetType().FullName != "System.Windows.Forms.PropertyGridInternal.PropertyDescriptorGridEntry";
		}

	}
}
