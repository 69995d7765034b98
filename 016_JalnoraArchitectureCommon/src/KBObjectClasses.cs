/*
 * Exposes object-type Guids as static properties. Module, Folder and MissingKBObject are read once
 * from their classes' GUID into static fields, while Category is forwarded from
 * EntityType.BuiltInType on each access.
 */
using System;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common
{
    public class KBObjectClasses
    {
        static readonly Guid s_Module = typeof(Objects.Module).GUID;
        static readonly Guid s_Folder = typeof(Objects.Folder).GUID;
        static readonly Guid s_MissingKBObject = typeof(Objects.MissingKBObject).GUID;

        public static Guid Category { get { return EntityType.BuiltInType.Category; } }
        public static Guid Module { get { return s_Module; } }
        public static Guid Folder { get { return s_Folder; } }
        public static Guid MissingKBObject { get { return s_MissingKBObject; } }
    }
}
