/*
 * Extends PropertiesObject so its properties serialize as a single XML string, with parsing put
 * off until needed. The deserialization constructor only keeps the text in m_PropertiesCache, and
 * EnsureDeserialization later parses it and clears the cache. While the text is still cached, Copy
 * and GetObjectData reuse it instead of writing the properties again. Copy records each copy in a
 * CopyDictionary, so an object reached twice is copied once.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

using Jalnora.Common.Framework.Storage;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework.References;


namespace Jalnora.Aldanix.Diagram
{
	[Serializable()]
	public class PropertiesObjectEx : PropertiesObject, ISerializable
	{
		/// <summary>
		/// GetObjectData writes the XML under this key and the deserialization constructor reads it
		/// back.
		/// </summary>
		const string KEY_PROPERTIES = "Properties";

		/// <summary>
		/// This holds XML not yet parsed into the properties. It is null once parsed, or when
		/// another constructor built the object.
		/// </summary>
		string m_PropertiesCache;

		public PropertiesObjectEx()
			: base()
		{
			// An element type's properties are those its ObjectPropertyDefinition's loader declares.
			ObjectPropertyDefinitionAttribute definition = (ObjectPropertyDefinitionAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ObjectPropertyDefinitionAttribute));
			// No definition is set here when the attribute or its loader is absent.
			if (definition != null && definition.DefinitionLoader != null)
				SetDefinition(PropertiesDefinition.GetDefinition(definition.ObjectClass, definition.DefinitionLoader));
		}

		public PropertiesObjectEx(PropDefinitionCollection propDefinitionCollection)
			: base(propDefinitionCollection) { }

		public PropertiesObjectEx(object owner, PropDefinitionCollection propDefinitionCollection)
			: base(owner, propDefinitionCollection) { }

		public PropertiesObjectEx(Type extendedType)
			: base(extendedType) { }

		/// <summary>
		/// Only the text is kept here, and the attribute-driven definition of the parameterless
		/// constructor is not applied on this path.
		/// </summary>
		public PropertiesObjectEx(SerializationInfo information, StreamingContext context)
		{
			m_PropertiesCache = information.GetString(KEY_PROPERTIES);
		}

		public virtual IEnumerable<EntityReferenceTo> GetReferences()
		{
			foreach (Property prop in this.Properties)
			{
				// Only values implementing IHasEntityReferences add references, each asked with
				// its property's Context.
				IHasEntityReferences entRefsHolder = prop.Value as IHasEntityReferences;
				if (entRefsHolder != null)
				{
					foreach (EntityReferenceTo entRef in entRefsHolder.GetReferences(prop.Context))
					{
						yield return entRef;
					}
				}
			}
		}

		public virtual PropertiesObjectEx Copy(CopyDictionary env)
		{
			// Returning the earlier copy makes shared or repeated references end up at one copy.
			if (env.ContainsKey(this))
				return env[this];

			// The runtime type needs a parameterless constructor, which also gives the copy its
			// attribute-driven definition.
			PropertiesObjectEx result = (PropertiesObjectEx)Activator.CreateInstance(this.GetType());

			// Unparsed text passes to the copy as is, and the copy parses it on its own
			// EnsureDeserialization.
			if (m_PropertiesCache != null)
				result.m_PropertiesCache = m_PropertiesCache;
			else
			{
				StringBuilder sb = new StringBuilder();

				using (XmlWriter writer = new XmlTextWriter(new StringWriter(sb)))
				{
					this.SerializeToXml<KMString>(writer);
				}

				// "Model" is set on the copy before the XML is read into it.
				if (this["Model"] != null)
					result["Model"] = this["Model"];

				result.DeserializeFromXml<KMString>(sb.ToString());
			}

			// Because the mapping is recorded here, subclass overrides that keep copying after
			// base.Copy find this object already mapped.
			env[this] = result;

			return result;
		}

		public virtual void CopyDelayed(CopyDictionary env, PropertiesObjectEx newObj)
		{ }

		public virtual void EnsureDeserialization()
		{
			if (m_PropertiesCache != null)
			{
				// Clearing the cache after parsing makes later calls do nothing and makes
				// GetObjectData write the live properties.
				this.DeserializeFromXml<KMString>(m_PropertiesCache);
				m_PropertiesCache = null;
			}
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Text that was never parsed is written back unchanged, so an object serialized again
			// without EnsureDeserialization keeps its stored XML.
			string propCache = m_PropertiesCache;

			if (propCache == null)
			{
				StringBuilder sb = new StringBuilder();

				using (XmlWriter writer = new XmlTextWriter(new StringWriter(sb)))
				{
					this.SerializeToXml<KMString>(writer);
				}

				propCache = sb.ToString();
			}

			info.AddValue(KEY_PROPERTIES, propCache);
		}
	}
}
