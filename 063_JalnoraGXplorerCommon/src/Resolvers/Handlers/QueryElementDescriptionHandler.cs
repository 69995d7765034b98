/*
 * Keeps a query element's description flags and complete description in step when its Description
 * is set or reset. A reset replaces Description and CompleteDescription with the validated default
 * name and marks the value as default.
 */
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.Common.Properties;
using System;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers.Handlers
{
    public class QueryElementDescriptionHandler : IAfterSetValueHandler
    {
        #region IAfterSetValueHandler Members

        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            bool Executed = properties.GetPropertyValue<Boolean>("QueryElementDscSetDscWasExecuted");
            // Because the ToString forms are compared, setting the same text again skips
            // validation; both e.Value and e.OldValue must be non-null here.
            if (e.Value.ToString() != e.OldValue.ToString())
            {
                String defalutName = properties.GetPropertyValue<String>("QueryElementDscDefault");
                (e.Sender as QueryElement).ValidateDescription(defalutName);
            }
            // If the one-shot flag is on, this set leaves QueryElementDscIsValueDefault as it was
            // and only clears the flag; otherwise the description stops counting as default.
            if (!Executed)
            {
                properties.SetPropertyValue("QueryElementDscIsValueDefault", false);
            }
            else //Set Description Default used but we don't need doit again
            { 
                properties.SetPropertyValue("QueryElementDscSetDscWasExecuted", false);
            }
            // CompleteDescription always receives the new text, whether or not validation ran.
            properties.SetPropertyValue("CompleteDescription",e.Value.ToString());
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            QueryStructurePart qsp = (e.Sender as QueryElement).QueryStructurePart;
            String defaultName = properties.GetPropertyValue<String>("QueryElementDscDefault");
            String valid = (e.Sender as QueryElement).ValidateDescription(defaultName);
            properties.SetPropertyValue("CompleteDescription", valid);
            properties.SetPropertyValue("Description", valid);
            properties.SetPropertyValue("QueryElementDscIsValueDefault", true);
        }

        #endregion
    }
}
