/*
 * Declares a property type that selects one user interface definition, edited through
 * UserInterfaceTypeConverter.
 */
namespace CaldaTro.Common.CustomTypes 
{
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

    /// <summary>
    /// The attribute ties this type to its converter, which supplies the choices and parses names.
    /// </summary>
    [TypeConverter(typeof(UserInterfaceTypeConverter))]
    public class UserInterfaceType : ModelSelector<UserInterfaceDefinition>
    {
    }
}
