/*
 * Validates a based-on reference set on a KB object. Domain references are checked against the
 * data type provider, other references need enum compatibility, and a reference that would form a
 * cycle is rejected.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Architecture.BL.Framework.Services;

namespace CaldaTro.Common.Resolvers
{
	public class BasedOnValidResolver : IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			KBModel model = ResolverHelper.GetModel(propertyBag);
			BasedOnReference basedOn = value as BasedOnReference;
			PropertyManager properties = propertyBag as PropertyManager;
			if (properties != null && basedOn != null)
			{
				KBObject owner = properties.Owner as KBObject;
				if(owner!=null)
				{
					if (basedOn.BasedOn == BasedOnType.Domain)
					{
						return properties.Owner is Domain || 
							DataTypeProvider.GetProvider(model).IsValidDomain(properties.Owner.GetType(), model.Objects.Get(basedOn.ObjKey) as Domain);
					}
					// Outside the conversion mode, a non-domain reference requires
					// EnumCompatibility. During a KB import the flag is switched on silently so
					// the value passes; otherwise the value is rejected.
					if (!ConvertingInvalidBasedOn && !properties.GetPropertyValue<bool>("EnumCompatibility"))
					{
						if (BLServices.KnowledgeManager.GetIsImporting(owner.KB))
							properties.SilentSetPropertyValue("EnumCompatibility", true);
						else
							return false;
					}
					// Validar que la referencia no sea ciclica. 
					if (Handlers.BasedOnReferenceAfterSetValueHandler.IsCyclicDefinition(owner, basedOn.ObjKey))
						return false;
				}
			}
			// Values that are not BasedOnReference, bags that are not PropertyManager, and owners
			// that are not KBObject are accepted without checks.
			return true;
		}

		#region IResolver Members
		public string[] GetDependencies()
		{
			return new string[] { "IS_SUBTYPE"};
		}
		#endregion

		#region Internals
		internal static bool ConvertingInvalidBasedOn
		{
			get;
			set;
		}
		#endregion
	}
}
