/*
 * Tracks whether a query element's Name still holds its default. A set clears
 * QueryElementNameIsValueDefault unless QueryElementNameSetNameWasExecuted is on, in which case
 * only that flag is cleared. A reset writes QueryElementNameDefault back to Name and marks it as
 * default.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using System;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers.Handlers
{
    public class QueryElementNameHandler : IAfterSetValueHandler
    {
        #region IAfterSetValueHandler Members

        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            // The flag is consumed by a single set: once it has been cleared, the next set marks
            // the name as non-default.
            Boolean Executed = properties.GetPropertyValue<Boolean>("QueryElementNameSetNameWasExecuted");
            if (!Executed)
            {
                properties.SetPropertyValue("QueryElementNameIsValueDefault", false);
            }
            else //Set Name Default used but we don't need doit again
            {
                properties.SetPropertyValue("QueryElementNameSetNameWasExecuted", false);
            }
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            String defaultName = properties.GetPropertyValue<String>("QueryElementNameDefault");
            properties.SetPropertyValue("Name",defaultName);
            properties.SetPropertyValue("QueryElementNameIsValueDefault", true);
        }

        #endregion
    }
}
