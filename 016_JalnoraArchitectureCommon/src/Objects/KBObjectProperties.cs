/*
 * Names the core properties of knowledge-base objects and tells which of them count as known.
 */
using System.ComponentModel;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Source;
using Jalnora.Common.Helpers.Validation;
using Jalnora.Common.Properties;
using Jalnora.Common.Util;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Dependencies;


namespace Jalnora.Architecture.Common.Objects
{
	public static class KBObjectProperties
	{
		public static bool IsKnown(string propertyName)
		{
			// Known names are Name, Description, IsGeneratedObject, IsObjectComponent, the literal
			// "IsDefault" and Folder. FullyQualifiedName and ObjectVisibility are not known.
			return
				propertyName == Name ||
				propertyName == Description ||
				propertyName == IsGeneratedObject ||
				propertyName == IsObjectComponent ||
				propertyName == "IsDefault" ||
				propertyName == ParentReference;
		}

		public const string Name = "Name";
		public const string Description = "Description";
		public const string IsGeneratedObject = "IsGeneratedObject";
		public const string FullyQualifiedName = "FullyQualifiedName";
		/// <summary>
		/// The parent reference lives under the property name Folder.
		/// </summary>
		public const string ParentReference = "Folder";
		public const string IsObjectComponent = "IsObjectComponent";
		public const string ObjectVisibility = "ObjectVisibility";
		/// <summary>
		/// Lists the properties treated as cache properties, which here is IsObjectComponent alone.
		/// </summary>
		public static readonly string[] CacheProperties = new[] { IsObjectComponent };
	}
}
