/*
 * Translates an object permission definition's type and category into fixed lowercase strings,
 * with fallbacks for every value that has no string of its own.
 */
using Jalnora.Architecture.Common.Services;
using System;

namespace Jalnora.Specifier.Helper.ToProlog
{
    internal class ObjectSpecConstants
    {
        public const string PERMISSION_TYPE_EXECUTE = "execute";
        public const string PERMISSION_TYPE_DELETE = "delete";
        public const string PERMISSION_TYPE_INSERT = "insert";
        public const string PERMISSION_TYPE_UPDATE = "update";

        /// <summary>
        /// The default category is represented by the empty string.
        /// </summary>
        public const string PERMISSION_CATEGORY_DEFAULT = "";
        public const string PERMISSION_CATEGORY_SERVICE = "service";


        /// <summary>
        /// Delete, Insert and Update map to their own strings; every other type falls back to
        /// "execute".
        /// </summary>
        public static string GetPermissionType(ObjectPermissionDefinition prm)
        {
            switch (prm.Type)
            {
                case ObjectPermissionDefinition.BasicType.Delete:
                    return PERMISSION_TYPE_DELETE;
                case ObjectPermissionDefinition.BasicType.Insert:
                    return PERMISSION_TYPE_INSERT;
                case ObjectPermissionDefinition.BasicType.Update:
                    return PERMISSION_TYPE_UPDATE;
                default:
                    return PERMISSION_TYPE_EXECUTE;
            }
        }
        /// <summary>
        /// Only the Service category has its own string; any other category maps to the empty
        /// default.
        /// </summary>
        public static string GetCategory(ObjectPermissionDefinition prm)
        {
            switch (prm.Category)
            {
                case ObjectPermissionDefinition.CategoryType.Service:
                    return PERMISSION_CATEGORY_SERVICE;
                default:
                    return PERMISSION_CATEGORY_DEFAULT;
            }
        }
    }
}
