/*
 * Builds tooltip text for a typed object. It starts with the object's data type and adds, in
 * parentheses, the type of the attribute it is based on when that attribute has a domain. Last
 * comes the base domain at the end of the domain chain.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Helpers
{
    public class TooltipHelper
    {
        public static String GetTooltipText(ITypedObject typedObj)
        {
            String toolTipText = new DataType(typedObj).ToString();
            IAttributeTypedObject attBasedObj = typedObj as IAttributeTypedObject;

            Domain domain = null;

            if ((attBasedObj != null) && (attBasedObj.AttributeBasedOn != null))
            {
                domain = attBasedObj.AttributeBasedOn.DomainBasedOn;
                if (domain != null)
                    toolTipText = String.Format("{0} ({1})", toolTipText, new DataType(attBasedObj.AttributeBasedOn));
            }
            else
            {
                IDomainTypedObject typedDomain = typedObj as IDomainTypedObject;
                if ((typedDomain != null) && (typedDomain.DomainBasedOn != null))
                    domain = typedDomain.DomainBasedOn;
            }

            // Follows idBasedOn links while they point to another domain. With domain D1 based on
            // D2, and D2 based on no domain, the text ends with D2's type. If a lookup returns
            // null, no domain suffix is added.
            while (domain != null)
            {
                BasedOnReference baseObjInfo = domain.GetPropertyValue<BasedOnReference>("idBasedOn");
                if (baseObjInfo != null && baseObjInfo.BasedOn == BasedOnType.Domain)
                    domain = Domain.Get(domain.Model, baseObjInfo.ObjKey.Id);
                else
                    break;
            }

            if (domain != null)
                toolTipText = String.Format("{0} ({1})", toolTipText, new DataType(domain));

            return toolTipText;
        }      
    }
}
