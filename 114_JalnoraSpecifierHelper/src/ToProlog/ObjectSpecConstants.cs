/*
 * Translates an object permission definition into the type and category strings used for the
 * permission and permission_category properties.
 */
using System;

using Jalnora.Architecture.Common.Services;

namespace Jalnora.Specifier.Helper.ToProlog
{
	public class ObjectSpecConstants
	{
		/// <summary>
		/// Contiene los valores que puede tener la Propiedad permission
		/// </summary>
		public const string PERMISSION_TYPE_EXECUTE = "execute";
		public const string PERMISSION_TYPE_DELETE = "delete";
        public const string PERMISSION_TYPE_INSERT = "insert";
        public const string PERMISSION_TYPE_UPDATE = "update";

        /// <summary>
		/// Contiene los valores que puede tener la Propiedad permission_category
		/// </summary>
		public const string PERMISSION_CATEGORY_DEFAULT = "";
		public const string PERMISSION_CATEGORY_SERVICE = "service";

		/// <summary>
		/// Delete, Insert and Update map to their own strings; every other basic type becomes
		/// execute.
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
		/// Only the Service category has its own string; every other category gives the default,
		/// empty value.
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
