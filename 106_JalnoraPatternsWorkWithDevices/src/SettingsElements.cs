/*
 * Names the pattern settings elements as PascalCase constants; SettingsChildren reuses the same
 * strings as child keys, unlike the lowercase keys on the instance side.
 */
using System;

using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
     public static partial class SettingsElements
    {
        public const String Config = "Config";

        public const String Template = "Template";
        public const String Platforms = "Platforms";
        public const String Platform = "Platform";
        public const String Labels = "Labels";
        public const String StandardActions = "StandardActions";
        public const String Action = "Action";
    }
}
