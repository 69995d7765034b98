using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Packages;
namespace Jalnora.Architecture.Common.Objects
{
	public static class PropertiesObjectExtensibility
	{
		/// <summary>
		/// Extends the definitions that were added dynamically
		/// </summary>
		internal static void ExtendPropertyDefinition(string objectClass, PropertiesDefinition propDefinition)
		{
			// The object class is required because extended properties are looked up per class.
			if (string.IsNullOrEmpty(objectClass))
                throw new System.ArgumentNullException("objectClass");
			
            // Every installed package that reports extended properties for the class adds its
            // definitions, in package order.
            foreach (IGxPackage package in PackageManager.Manager.Packages)
			{
				IPropertiesProvider provider = package.GetPropertiesProvider();
				if (provider != null && provider.HasExtendedProperties(objectClass))
				{
					propDefinition.AddDefinition(provider.GetDefinition(objectClass));
				}
			}

		}

		/// <summary>
		/// Extends the definitions that were added dynamically
		/// </summary>
		/// <param name="propDefinition"></param>
		public static void ExtendPropertyDefinition(this PropertiesDefinition propDefinition)
		{
			ExtendPropertyDefinition(propDefinition, null);
		}

		/// <summary>
		/// Extends the definitions that were added dynamically
		/// </summary>
		/// <param name="propDefinition"></param>
		/// <param name="type"></param>
		public static void ExtendPropertyDefinition(this PropertiesDefinition propDefinition, System.Type type)
		{
			// An explicit type takes precedence over the definition's own object class; with
			// neither, nothing is added.
			if (type != null)
				ExtendPropertyDefinition(DefinitionsHelper.GetPropertiesDefinitionKey(type), propDefinition);
			else if (!string.IsNullOrEmpty(propDefinition.ObjectClass))
				ExtendPropertyDefinition(propDefinition.ObjectClass, propDefinition);
		}
    }
}
