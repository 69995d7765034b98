using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts.WebForm
{
	public class PropDefinitionFactory
	{
		private static readonly Hashtable m_allPropDefinition = new Hashtable();
		
		/// <summary>
		/// The definitions folder is located next to this assembly, and the path ends with a
		/// separator so that file names can be appended directly.
		/// </summary>
		private static readonly string m_definitionsPath = 
			Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Definitions" + Path.DirectorySeparatorChar);

		#region Public Methods
		public static PropDefinitionCollection GetPropDefinition(string defFile, string defObject, Type baseType)
		{
			// The cache key joins the file and the object with "+". Different file and object
			// pairs can produce the same key when either part contains "+".
			string index = defFile + "+" + defObject;
			object properties;
			// The lock covers both the lookup and the load, so each key is built only once, even
			// when several threads ask for it at the same time.
			lock (m_allPropDefinition)
			{
				properties = m_allPropDefinition[index];
				if (properties == null)
				{
					try
					{
						// The baseType parameter is passed on here, but the key does not include
						// it. The first caller's baseType decides what is cached for every later
						// caller.
						properties = new PropertiesDefinition(baseType, defObject, "CaldaTro.Resolvers." + defObject + "DefinitionLoader, CaldaTro.Resolvers"); 

						PropertiesObjectExtensibility.ExtendPropertyDefinition((PropertiesDefinition)properties);
					}
                    catch (Exception ex)
					{
                        ExceptionManager.LogException(ex);
						properties = new PropertiesDefinition(defObject);
					}
					m_allPropDefinition[index] = properties;
				}
			}
			// The result is null if the cached object is not a PropDefinitionCollection.
			return properties as PropDefinitionCollection;
		}

		/// <summary>
		/// Obtiene la estructura de propiedades WinControl correspondiente a un tipo de objeto.
		/// </summary>
		/// <param name="defObject">Tipo de objeto XSD (ejemplo: 'RadioItem', 'Group', etc.)</param>
		/// <returns>Retorna la estructura de propiedades como un objeto de tipo PropertiesObject definido jerarquicamente.</returns>
		public static PropDefinitionCollection GetWinControlPropDefinition(string defObject)
		{
			return GetPropDefinition(m_definitionsPath + "FormObjDefinition.xml", defObject, null);
		}

		/// <summary>
		/// Obtiene la estructura de propiedades WinControl correspondiente a un tipo de objeto.
		/// </summary>
		/// <param name="defObject">Tipo de objeto XSD (ejemplo: 'RadioItem', 'Group', etc.)</param>
		/// <returns>Retorna la estructura de propiedades como un objeto de tipo PropertiesObject definido jerarquicamente.</returns>
		public static PropDefinitionCollection GetControlPropDefinition(string defObject)
		{
			return GetPropDefinition(m_definitionsPath + "ControlDefinition.xml", defObject, null);
		}
		#endregion
	}
}
