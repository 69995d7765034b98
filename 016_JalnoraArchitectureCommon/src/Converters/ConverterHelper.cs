using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework;
using Jalnora.Common.Properties;
using System.ComponentModel;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Udm.Framework;
using Jalnora.Common.Framework.Organization;

using Jalnora.Common.Helpers;

namespace Jalnora.Architecture.Common.Converters
{
	/// <summary>
	/// Static helpers that find the KBModel behind a designer context or object, and move values to
	/// and from StringStorage or KMString text through the type's registered converter.
	/// </summary>
	public class ConverterHelper
	{
		public const string ModelProperty = "Model";
		public const string KBObjectProperty = "GeneXusObject";
		/// <summary>
		/// Property bag key that, when set to a non-null model, wins over every other way of
		/// finding the model.
		/// </summary>
		public const string OverrideModel = "TEMP_OVERRIDE_MODEL";

        public static KBModel GetModelFromContext(ITypeDescriptorContext context)
        {
            KBModel model = null;
            if (context != null)
            {
                model = GetModelFromObject(context.Instance);
            }
            return model;
        }

        /// <summary>
        /// Checks run in a fixed order and the first hit wins: override model, KB properties, the
        /// model itself, the structure item's content, IModelable, Entity, the properties object or
        /// extender, then the Model and GeneXusObject bag keys. Returns null for null input or when
        /// nothing matches.
        /// </summary>
        public static KBModel GetModelFromObject(object instance)
        {
            if (instance == null)
            {
                return null;
            }

            // This comes first so a caller can force a model even on an instance that would
            // otherwise resolve to its own.
            if (instance is IPropertyBag)
            {
                KBModel m = (instance as IPropertyBag).GetPropertyValue<KBModel>(OverrideModel);
                if (m != null)
                {
                    return m;
                }
            }

            if (instance is KBProperties)
            {
                return (instance as KBProperties).KB.DesignModel;
            }

            if (instance is KBModel)
            {
                return (instance as KBModel);
            }

            // A structure item is swapped for its content, and every later check applies to that
            // content, not to the item.
            if (instance is IStructureItem)
            {
                instance = (instance as IStructureItem).Content;
            }

            if (instance is IModelable)
            {
                return (instance as IModelable).Model;
            }

            if (instance is Entity)
            {
                return (instance as Entity).Model as KBModel;
            }

            // An object that exposes a properties object or extender is replaced by it. The
            // properties-object interface is tried first, and the extender is only asked when that
            // interface is absent.
            IExtendsPropertiesObject propsObj = instance as IExtendsPropertiesObject;

            if (propsObj != null)
            {
                instance = propsObj.GetPropertiesObject();
            }
            else
            {
                IExtendsProperties exProps = instance as IExtendsProperties;
                if (exProps != null)
                {
                    instance = exProps.GetPropertiesExtender();
                }
            }

            if (instance is KBModel)
            {
                return instance as KBModel;
            }

            if (instance is KBObjectPart)
            {
                return (instance as KBObjectPart).Model;
            }


            if (instance is IPropertyBag)
            {
                KBModel m = (instance as IPropertyBag).GetPropertyValue<KBModel>(ModelProperty);
                if (m != null)
                {
                    return m;
                }

                KBObject o = (instance as IPropertyBag).GetPropertyValue<KBObject>(KBObjectProperty);
                if (o != null)
                {
                    return o.Model;
                }
            }
            // Recurses into the owner, so a manager nested inside another manager's owner resolves
            // through each level in turn.
            if (instance is PropertyManager)
            {
                return GetModelFromObject((instance as PropertyManager).Owner);
            }
            return null;
        }

		/// <summary>
		/// True for the three bag keys this class uses to carry context, so callers can tell them
		/// apart from the object's own properties.
		/// </summary>
		public static bool IsInternalProperty(string propertyName)
		{
			return (propertyName == ModelProperty || propertyName == OverrideModel || propertyName == KBObjectProperty);
		}

        /// <summary>
        /// Convierte un objeto a una cadena, de forma tal que la cadena resultante se pueda usar como entrada en la función ConvertFromStringStorage.
        /// </summary>
        /// <remarks>Si no se puede convertir, devuelve false y una cadena nula. El objeto debe tener un convertidor adecuado registrado que soporte la conversión hacia StringStorage.</remarks>
        /// <typeparam name="T">Tipo del objeto a convertir.</typeparam>
        /// <param name="objectValue">Objeto a convertir.</param>
        /// <param name="stringValue">Cadena de salida.</param>
        public static bool ConvertToStringStorage<T>(T objectValue, out string stringValue)
            where T : class
        {
            if (objectValue != null)
            {
                TypeConverter cv = TypeDescriptor.GetConverter(objectValue);
                if (cv != null)
                {
                    if (cv.CanConvertTo(typeof(StringStorage)))
                    {
                        StringStorage ss = (cv.ConvertTo(objectValue, typeof(StringStorage)) as StringStorage);
                        if (ss != null)
                        {
                            stringValue = ss.Data;
                            return true;
                        }
                    }
                }
            }
            stringValue = null;
            return false;
        }

        /// <summary>
        /// Convierte una cadena (generada por la función ConvertToStringStorage) en los objetos que ella representa.
        /// </summary>
        /// <remarks>Si no puede convertir la cadena, deja el valor por defecto en el objeto de salida y devuelve false. El tipo del objeto debe tener un convertidor adecuado registrado que soporte la conversión desde StringStorage.</remarks>
        /// <typeparam name="T">Tipo del objeto deseado como salida.</typeparam>
        /// <param name="stringValue">Cadena conteniendo los objectos.</param>
        /// <param name="objectValue">Objecto de salida.</param>
        public static bool ConvertFromStringStorage<T>(string stringValue, out T objectValue)
            where T : class
        {
            // A null string gives false and a null output. A converter that accepts StringStorage
            // returns true even when its result is not a T and so comes back as null.
            if (stringValue != null)
            {
                TypeConverter cv = TypeDescriptor.GetConverter(typeof(T));

                if (cv != null)
                {
                    if (cv.CanConvertFrom(typeof(StringStorage)))
                    {
                        objectValue = (cv.ConvertFrom(new StringStorage(stringValue)) as T);
						return true;
                    }
                } 
            }
            objectValue = default(T);
            return false;
        }

		/// <summary>
		/// Convierte una cadena KMString en los objetos que ella representa.
		/// </summary>
		/// <remarks>Si no puede convertir la cadena, deja el valor por defecto en el objeto de salida y devuelve false. El tipo del objeto debe tener un convertidor adecuado registrado que soporte la conversión desde KMString.</remarks>
		/// <typeparam name="T">Tipo del objeto deseado como salida.</typeparam>
		/// <param name="stringValue">Cadena conteniendo los objectos.</param>
		/// <param name="objectValue">Objecto de salida.</param>
		public static bool ConvertFromKMString<T>(string stringValue, out T objectValue)
			where T : class
		{
			// Same contract as ConvertFromStringStorage, but the text is wrapped as a KMString.
			if (stringValue != null)
			{
				TypeConverter cv = TypeDescriptor.GetConverter(typeof(T));

				if (cv != null)
				{
					if (cv.CanConvertFrom(typeof(KMString)))
					{
						objectValue = (cv.ConvertFrom(new KMString(stringValue)) as T);
						return true;
					}
				}
			}
			objectValue = default(T);
			return false;
		}

        /// <summary>
        /// Pone la propiedad del modelo.
        /// </summary>
        /// <param name="bag">Propiedades.</param>
        /// <param name="model">Modelo origen.</param>
        public static void SetModelProperty(IPropertyBag bag, KBModel model)
        {
            bag.SetPropertyValue(ModelProperty, model);
        }

        /// <summary>
        /// Pone la propiedad del KBObject.
        /// </summary>
        /// <param name="bag">Propiedades.</param>
        /// <param name="kbobj">KBObject origen.</param>
        public static void SetKBObjectProperty(IPropertyBag bag, KBObject kbobj)
        {
            bag.SetPropertyValue(KBObjectProperty, kbobj);
            // Passing null clears the object key but leaves any model already in the bag in place.
            if (kbobj != null)
            {
                SetModelProperty(bag, kbobj.Model);
            }
        }

    }
}
