/*
 * Reacts to changes of the Object property by writing the resolved object's qualified name into
 * ObjectName, and clears that name on reset. The property is visible only in UserMode "1" with a
 * non-external query. In every other mode it is hidden, unlike most resolvers here, which show
 * their property outside UserMode "1".
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common;


namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
	public class ObjectResolver : ResolverBase, IAfterSetValueHandler, IVisibleResolver
	{
        /// <summary>
        /// Returned as the same instance on every call.
        /// </summary>
        private string[] mdependencies = new string[] { "IsExternalQuery"};
        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            // The bag must be a PropertyManager here, because Model is read from it to resolve the
            // object reference.
            KBModel model = ((properties as PropertyManager).GetPropertyValue<KBModel>("Model"));
            KBObjectReference objRef = properties.GetPropertyValue<KBObjectReference>("Object");
            // An unset or unresolved object reference clears ObjectName.
            KBObject Query = objRef != null ? objRef.GetKBObject(model) : null;
            // ObjectName receives the object's GetSignificantQualifiedNameString, or "" when
            // nothing resolves.
            properties.SetPropertyValue("ObjectName", Query != null ? Query.GetSignificantQualifiedNameString() : "");
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            // After a reset no object remains, so the name is cleared without resolving anything.
            properties.SetPropertyValue("ObjectName", "");
        }

        public bool IsVisible(IPropertyBag properties)
		{
            if(CompareFromContext(properties,"UserMode","1")==0)
			{
                // external query return.
                bool isexternalquery = properties.GetPropertyValue<bool>("IsExternalQuery");
                if (isexternalquery)
                {
                    return false;
                }
                return true;
			}
			// Outside UserMode "1" this property is hidden, the opposite of the default used by
			// the other resolvers.
			return false;
		}

        public string[] GetDependencies()
        {
            return mdependencies;
        }
    }
}
