using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Framework;
using Jalnora.Architecture.Common.Helpers;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Generic serializer for KBModelPart.
	/// </summary>
	/// <remarks>
	/// Serialized properties: 
	/// KBModelPart::Type is serialized as XML attribute.
	/// All serialiable properties of <see cref="BaseObject"/> are serialized as XML attribute.
	/// Is serialized the KBModelPart::Name property as XML element.
	/// </remarks>
	public class KmwPartSerializer : KmwPropertyFilter
	{
		/// <summary>
		/// These members are never written by part serializers, whatever the options.
		/// </summary>
		private static readonly string[] m_IgnoredMembers = new string[] { "guid", "name", "description", "user", };
		
		public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
		{
			return Array.IndexOf(m_IgnoredMembers, property) == -1;
		}
	}

	/// <summary>
	/// Adds nothing to KmwPartSerializer; model parts use the same ignored members.
	/// </summary>
	public class KmwModelPartSerializer : KmwPartSerializer
	{
	}

	/// <summary>
	/// KBObjectPart serializer for SerializatorKmw.
	/// </summary>
	/// <remarks>
	/// Serialized properties: 
	/// KBObjectPart::Type is serialized as XML attribute if has a no default value.
	/// All serialiable properties of <see cref="BaseObject"/> are serialized as XML attribute.
	/// Is serialized the KBObjectPart::Name property as XML element.
	/// </remarks>
	internal class KmwObjectPartSerializer : KmwPartSerializer
	{
		public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
		{
			if ( ! base.ShouldSerialize(container, property, value, context) )
				return false;

			KBObjectPart part = container as KBObjectPart;
			// A default part writes only its type, unless ExpandDefault asks for all properties; a
			// non-default part writes everything the base filter allows.
			return (!part.IsDefault || property == "type") || // Only serialize type if other property is serializable.
				KmwObjectSerialization.HasOption(context, SerializationMode.ExpandDefault);
		}
	}
}
