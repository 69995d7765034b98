/*
 * Supplies the model-selector converter with user interface definitions from
 * ModelDefinitionsManager, both for the list of choices and for lookups by identifier, name or
 * description.
 */
namespace CaldaTro.Common.CustomTypes 
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;

    using Jalnora.Common.Helpers.Strings;
    using Jalnora.Common.Drawing;
    using Jalnora.Common.Properties;
    using Jalnora.Common.Diagnostics;
    using Jalnora.Architecture.Common;
    using Jalnora.Architecture.Common.Helpers;
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Entities;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Collections;
    using CaldaTro.Common.Objects;
    using CaldaTro.Common.ModelParts;
    using Jalnora.Udm.Framework;
    using CaldaTro.Common.Resources;

    /// <summary>
    /// Each lookup hook reports success through its return value and writes the definition to the
    /// ref argument only when one is found.
    /// </summary>
    public class UserInterfaceTypeConverter : ModelSelectorConverter<UserInterfaceDefinition, UserInterfaceType>
    {
        #region ModelSelectorHelperConverter implementation

        protected override IEnumerable<UserInterfaceDefinition> GetStandardDefinitions(ITypeDescriptorContext context)
        {
            // The definition with identifier 3 is left out of the offered choices.
            return ModelDefinitionsManager.GetUserInterfaces().Where(ui => ui.Identifier != 3);
        }

        protected override bool GetDefinitionFromIdentifier(ITypeDescriptorContext context, int identifier, ref UserInterfaceDefinition definition)
        {
            UserInterfaceDefinition ui = ModelDefinitionsManager.GetUserInterfaceDefinition(identifier);
            // On a miss the ref argument keeps whatever value the caller passed in.
            if (ui != null)
            {
                definition = ui;
                return true;
            }
            return false;
        }

        protected override bool GetDefinitionFromName(ITypeDescriptorContext context, string name, ref UserInterfaceDefinition definition)
        {
            UserInterfaceDefinition ui = ModelDefinitionsManager.GetUserInterfaceFromName(name);
            if (ui != null)
            {
                definition = ui;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Descriptions are resolved exactly like names, so text that is not a definition name
        /// finds nothing.
        /// </summary>
        protected override bool GetDefinitionFromDescription(ITypeDescriptorContext context, string description, ref UserInterfaceDefinition definition)
        {
            return GetDefinitionFromName(context, description, ref definition);
        }

        #endregion
    }
}
