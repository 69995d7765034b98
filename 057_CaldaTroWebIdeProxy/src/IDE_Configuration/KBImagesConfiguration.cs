/*
 * Holds process-wide static values: a completion flag and one string for each of several editor
 * actions, such as new, delete, move up and down, indent, close, add and save. This class assigns
 * none of them, so the flag starts false and the strings start null until something sets them.
 */
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Explorer;
using CaldaTro.Common;
using CaldaTro.Common.CommandsDispatcherClasses.Tracker;
using CaldaTro.Common.Objects.Documentation;
using CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.IDE_Configuration
{
    public class KBImagesConfiguration
    {
        public static bool ConfigurationCompleted { get; set; }
        public static string New { get; set; }
        public static string Delete { get; set; }
        public static string MoveUp { get; set; }
        public static string MoveDown { get; set; }
        public static string Indent { get; set; }
        public static string Unindent { get; set; }
        public static string Close { get; set; }
        public static string Add { get; set; }
        public static string Save { get; set; }
        public static string Edito { get; set; }

    }
}
