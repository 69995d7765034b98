/*
 * Reads an object's "idBasedOn" reference and, when it points at an attribute, follows that
 * attribute's own reference until it reaches something that is not an attribute. The overloads
 * without a model resolve the model through PropertyContextHelper.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.Helpers
{
	public class BasedOnHelper
	{
		/// <summary>
		/// Returns 0 when there is no resolved reference or the reference has no object key.
		/// </summary>
		public static int GetBasedOnDomainId(PropertiesObject propertiesObject)
		{
			BasedOnReference basedOnReference = GetBasedOnDomain(propertiesObject);

			if (basedOnReference != null && basedOnReference.ObjKey != null)
				return basedOnReference.ObjKey.Id;

			return 0;
		}

		public static BasedOnReference GetBasedOnDomain(PropertiesObject propertiesObject)
		{
			KBModel model = PropertyContextHelper.GetModel(propertiesObject);
			return GetBasedOnDomain(model, propertiesObject);
		}

		/// <summary>
		/// Recurses through attributes. Example: if attribute A is based on attribute B and B is
		/// based on domain D, the result is the reference to D. It returns null when the model is
		/// null or a referenced attribute cannot be loaded.
		/// </summary>
		public static BasedOnReference GetBasedOnDomain(KBModel model, PropertiesObject propertiesObject)
		{
			BasedOnReference ret = GetBasedOn(model, propertiesObject);
			if (ret != null)
			{
				if (ret.BasedOn == BasedOnType.Attribute)
				{
					if (model == null)
						ret = null;
					else
					{
						CaldaTro.Common.Objects.Attribute attribute = KBObject.Get(model, ret.ObjKey) as CaldaTro.Common.Objects.Attribute;

						if (attribute == null)
							ret = null;
						else
						{
							ret = GetBasedOnDomain(model, attribute);
						}
					}
				}
			}
			return ret;
		}

		public static BasedOnReference GetBasedOn(PropertiesObject propertiesObject)
		{
			KBModel model = PropertyContextHelper.GetModel(propertiesObject);
			return GetBasedOn(model, propertiesObject);
		}

		public static BasedOnReference GetBasedOn(KBModel model, PropertiesObject propertiesObject)
		{
			if (propertiesObject == null)
				return null;

			// A null properties object yields null, so callers further up the chain also get null
			// or 0.
			return propertiesObject.GetPropertyValue<BasedOnReference>("idBasedOn");
		}
	}
}
