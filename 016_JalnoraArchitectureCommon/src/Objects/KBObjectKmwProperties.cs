/*
 * Holds string constants for property names so callers share one spelling. Each one is a
 * compile-time const, so C# embeds its value into calling assemblies when they are compiled.
 * Changing a value here therefore needs those callers rebuilt before they see the change.
 */
using System;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public static class KBObjectKmwProperties
	{
		public const string Guid = "guid";
		public const string Type = "type";
		public const string Name = "name";
		public const string User = "user";
		public const string Parent = "parent";
		public const string ParentType = "parentType";
		public const string ParentGuid = "parentGuid";
		public const string Checksum = "checksum";
		public const string ServerChecksum = "server_checksum";
		public const string LastUpdate = "lastUpdate";
		public const string ObjectVersionDate = "versionDate";
		public const string FullyQualifiedName = "fullyQualifiedName";
		public const string ObjectDescription = "description";
	}
}
