/*
 * Defines settings child keys and attribute keys in two partial static classes, SettingsChildren
 * and SettingsAttributes, nested by element name. Every value here is PascalCase and equal to its
 * identifier, so a child key such as Platform reads the same as its SettingsElements name. Being
 * const, the values are copied into the assemblies that compile against them.
 */
using System;

using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties.Patterns;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Classes;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers.Patterns;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Patterns.SmartDevices.Common.Artifacts;

using Bool = System.Boolean;
using BoolN = System.Nullable<System.Boolean>;
using Byte = System.Byte;
using DateTimeN = System.Nullable<System.DateTime>;
using Decimal = System.Decimal;
using DecimalN = System.Nullable<System.Decimal>;
using Double = System.Double;
using DoubleN = System.Nullable<System.Double>;
using Guid = System.Guid;
using GuidN = System.Nullable<System.Guid>;
using Int16 = System.Int16;
using Int16N = System.Nullable<System.Int16>;
using Int32 = System.Int32;
using Int32N = System.Nullable<System.Int32>;
using Single = System.Single;
using SingleN = System.Nullable<System.Single>;
using Version = System.Version;
using VersionN = System.Version;

namespace Jalnora.Patterns.WorkWithDevices
{
    public static partial class SettingsChildren
    {
        public static partial class Config
        {
            /// <summary>
            /// Config's child keys equal SettingsElements.Template, Platforms, Labels and
            /// StandardActions exactly.
            /// </summary>
            public const String Template = "Template";
            public const String Platforms = "Platforms";
            public const String Labels = "Labels";
            public const String StandardActions = "StandardActions";
        }

        public static partial class StandardActions
        {
            /// <summary>
            /// Standard actions declare four separate child keys, Insert, Update, Delete and
            /// Search; SettingsElements.Action holds the element name for an action.
            /// </summary>
            public const String Insert = "Insert";
            public const String Update = "Update";
            public const String Delete = "Delete";
            public const String Search = "Search";
        }

        public static partial class Platforms
        {
            /// <summary>
            /// Platforms holds Platform children, the same string as SettingsElements.Platform.
            /// </summary>
            public const String Platform = "Platform";
        }
    }

    public static partial class SettingsAttributes
    {
        public static partial class Template
        {
            public const String TabsForParallelTransactions = "TabsForParallelTransactions";
        }

        public static partial class Platform
        {
            /// <summary>
            /// Each platform has identity keys (Name, OS, Version, Size), a theme pair, navigation
            /// and orientation keys, Predefined, and a named set of bounds.
            /// </summary>
            public const String Name = "Name";
            public const String OS = "OS";
            public const String Version = "Version";
            public const String Size = "Size";
            public const String Theme = "Theme";
            /// <summary>
            /// ThemeReference follows the Reference pairing, as do ImageReference and
            /// DisabledImageReference on actions.
            /// </summary>
            public const String ThemeReference = "ThemeReference";
            public const String NavigationStyle = "NavigationStyle";
            public const String DefaultLayoutOrientation = "DefaultLayoutOrientation";
            public const String Predefined = "Predefined";
            public const String BoundsName = "BoundsName";
            /// <summary>
            /// Four bound keys cover the minimum and maximum of the shortest and the longest bound;
            /// these constants do not require a minimum to be below its maximum.
            /// </summary>
            public const String MinimumShortestBound = "MinimumShortestBound";
            public const String MaximumShortestBound = "MaximumShortestBound";
            public const String MinimumLongestBound = "MinimumLongestBound";
            public const String MaximumLongestBound = "MaximumLongestBound";
        }
        public static partial class Labels
        {
            public const String GeneralTab = "GeneralTab";
            public const String WorkWithTitle = "WorkWithTitle";
            public const String DetailDescription = "DetailDescription";
        }

        public static partial class StandardActions
        {
            /// <summary>
            /// DisabledAppearance is set on the StandardActions element, while disabled images are
            /// per-action keys in Action.
            /// </summary>
            public const String DisabledAppearance = "DisabledAppearance";
        }

        public static partial class Action
        {
            /// <summary>
            /// Action keys are PascalCase, so Caption, Image and DisabledImage differ from the
            /// camelCase caption, image and disabledImage in InstanceAttributes.LayoutActionItem.
            /// </summary>
            public const String Caption = "Caption";
            public const String DefaultMode = "DefaultMode";
            public const String Image = "Image";
            public const String ImageReference = "ImageReference";
            public const String DisabledImage = "DisabledImage";
            public const String DisabledImageReference = "DisabledImageReference";
        }
    }
}
