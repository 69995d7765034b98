/*
 * Builds on PropertiesObject so that each property definition first gets the inherited extension
 * and is then passed to PropertiesObjectExtensibility for further extension. The constructors add
 * nothing and only forward to the base.
 */
using System;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Objects
{
	public abstract class PropertiesObjectExtensible : PropertiesObject
	{
		public PropertiesObjectExtensible(PropDefinitionCollection propDefinitionCollection)
			: base(propDefinitionCollection)
		{
		}

		public PropertiesObjectExtensible(object owner, PropDefinitionCollection propDefinitionCollection)
			: base(owner, propDefinitionCollection)
		{
		}

		public PropertiesObjectExtensible(Type extendedType)
			: base(extendedType)
		{
		}

		public PropertiesObjectExtensible()
			: base()
		{
		}

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			// The base extension runs first, so the extensibility step sees and can add to the
			// already extended definition.
			base.ExtendObjectPropertyDefinition(propDefinition);
			PropertiesObjectExtensibility.ExtendPropertyDefinition(propDefinition);
		}
	}
}
