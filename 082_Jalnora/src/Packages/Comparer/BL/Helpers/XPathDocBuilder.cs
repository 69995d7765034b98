/*
 * Turns knowledge-base entities, parts and property sets into XPathDocument instances by
 * serializing them to XML text and parsing that text. Serialized text for objects and for parts
 * that are not dirty is kept in a process-wide cache of at most 64 strings. The cache key is a
 * GUID stored in the entity's ComparerCacheKey property plus its VersionId, with suffixes for the
 * even-default and in-memory variants. When the cache is full, the earliest insertion is evicted.
 * RemoveFromCache clears the stored GUID and drops every suffix variant for the entity's current
 * version.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using Mvp.Xml.Common.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services.Comparer;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using System.Reflection;
using System.Xml.Serialization;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	internal static class XPathDocBuilder
	{
		private const int c_CacheLimit = 64;
		private const string c_ComparerCacheKey = "ComparerCacheKey";
		private const string c_InMemory = "InMemory";
		/// <summary>
		/// s_CachedKeys records insertion order for eviction; cache hits never move a key, so
		/// eviction is first-in first-out rather than least-recently-used.
		/// </summary>
		private static readonly IDictionary<string, string> s_SerializedCache;
		private static readonly LinkedList<string> s_CachedKeys;

		static XPathDocBuilder()
		{
			s_SerializedCache = new Dictionary<string, string>();
			s_CachedKeys = new LinkedList<string>();
		}

		public static void ClearCache()
		{
			s_SerializedCache.Clear();
			s_CachedKeys.Clear();
		}

		public static XPathDocument BuildObject(KBObject obj)
		{
			string key = GetKey(obj);
			// Any non-null InMemory property gets its own cache entry, separate from the one used
			// when the property is absent.
			if (obj[c_InMemory] != null)
				key += "::inMemory";
			string value;
			if (!GetFromCache(key, out value))
			{
				value = GetCachedString(obj);
				AddToCache(key, value);
			}
			// Only the string is cached; every call parses it into a new XPathDocument.
			return new XPathDocument(new StringReader(value));
		}

		public static XPathDocument BuildPart(KBObjectPart part)
		{
			return BuildPart(part, true);
		}

		public static XPathDocument BuildPart(KBObjectPart part, bool serializeEvenIsDefault)
		{
			return BuildPart(part, part.KBObject, serializeEvenIsDefault);
		}

		public static XPathDocument BuildPart(KBModelPart part, bool serializeEvenIsDefault)
		{
			return BuildPart(part, part.Model, serializeEvenIsDefault);
		}
		private static XPathDocument BuildPart<TParent>(KBPart<TParent> part, TParent parent, bool serializeEvenIsDefault)
			where TParent : Entity
		{
			string value;
			// Dirty parts skip the cache: they are serialized on every call and the result is not
			// stored.
			if (part.Dirty)
				value = GetCachedString(part, serializeEvenIsDefault);
			else
			{
				string key = GetKey(part);
				if (serializeEvenIsDefault)
					key += "::evenDefault";
				// The in-memory suffix applies when either the part or its parent carries the
				// property; the evenDefault suffix comes first, matching GetPossibleKeys.
				if (part.GetProperty(c_InMemory) != null || parent.GetProperty(c_InMemory) != null)
					key += "::inMemory";
				if (!GetFromCache(key, out value))
				{
					value = GetCachedString(part, serializeEvenIsDefault);
					AddToCache(key, value);
				}
			}
			return new XPathDocument(new StringReader(value));
		}

		public static XPathDocument BuildProperties(PropertiesObject propObj)
		{
			StringBuilder propStr = new StringBuilder();
			using (XmlWriter propWriter = XmlWriter.Create(new StringWriter(propStr)))
			{
				// Property sets are not cached and are serialized on every call.
				IPropertiesVisitor visitor = new SerializerVisitor(new PropertySerializerFilter());
				propObj.SerializeToXml<StringStorage>(propWriter, visitor);
			}
			return new XPathDocument(new StringReader(propStr.ToString()));
		}

		private static string GetCachedString(ISerializableToTextWriter entity)
		{
			StringBuilder serializedString = new StringBuilder();
			// Object serializations are wrapped in an <Objects> root so the text parses as one
			// document; parts use <Object>.
			serializedString.Append("<Objects>");

			using (StringWriter serializedWriter = new StringWriter(serializedString))
			{
				entity.Serialize(serializedWriter, SerializationMode.Definition | SerializationMode.Reorg);

			}
			serializedString.Append("</Objects>");

			return (serializedString.ToString());

		}
		private static string GetCachedString(ISerializableToTextWriter part, bool serializeEvenIsDefault)
		{
			StringBuilder serializedString = new StringBuilder();
			serializedString.Append("<Object>");

			using (StringWriter serializedWriter = new StringWriter(serializedString))
			{
				// With serializeEvenIsDefault, EvenIsDefaultNotReduced is used instead of Reduced;
				// Definition, Reorg and DecodeJava are always added.
				part.Serialize
					(serializedWriter,
					(serializeEvenIsDefault ? SerializationMode.EvenIsDefaultNotReduced : SerializationMode.Reduced)
					| SerializationMode.Definition
					| SerializationMode.Reorg
					| SerializationMode.DecodeJava);
			}
			serializedString.Append("</Object>");

			return serializedString.ToString();
		}

		private static string GetKey(Entity entity)
		{
			// The GUID is created on first use and stored on the entity, so later calls reuse it;
			// e.g. GUID g at VersionId 3 gives "g::3", or "g::3::evenDefault::inMemory" for an
			// even-default in-memory part.
			string compCacheKey = entity.GetPropertyValue<string>(c_ComparerCacheKey);
			if (string.IsNullOrEmpty(compCacheKey))
			{
				compCacheKey = Guid.NewGuid().ToString();
				entity.SilentSetPropertyValue(c_ComparerCacheKey, compCacheKey);
			}
			return string.Format("{0}::{1}", compCacheKey, entity.VersionId);
		}

		private static void AddToCache(string key, string value)
		{
			// Locking on the type object serializes eviction and insertion across threads.
			lock (typeof(XPathDocBuilder))
			{
				// At 64 entries, the oldest key and any of its suffix variants are removed before
				// the new key is added.
				if (s_SerializedCache.Count == c_CacheLimit)
				{
					string first = s_CachedKeys.First.Value;
					RemoveKey(first);
				}

				s_SerializedCache.Add(key, value);
				s_CachedKeys.AddLast(key);
			}

		}

		private static bool GetFromCache(string key, out string value)
		{
			lock (typeof(XPathDocBuilder))
			{
				return s_SerializedCache.TryGetValue(key, out value);
			}

		}

		public static void RemoveFromCache(Entity entity)
		{
			string compCacheKey = entity.GetPropertyValue<string>(c_ComparerCacheKey);
			if (string.IsNullOrEmpty(compCacheKey))
				return;

			// Clearing the stored GUID makes the next GetKey create a new one. Entries stored
			// under earlier VersionId values of the old GUID are not removed here and stay until
			// eviction.
			entity.SilentSetPropertyValue(c_ComparerCacheKey, null);
			
			string key = string.Format("{0}::{1}", compCacheKey, entity.VersionId);
			RemoveKey(key);
		}

		private static void RemoveKey(string key)
		{
			foreach (string keyToRemove in GetPossibleKeys(key))
			{
				s_CachedKeys.Remove(keyToRemove);
				s_SerializedCache.Remove(keyToRemove);
			}
		}

		/// <summary>
		/// Yields the base key and its three suffix variants, in the same order BuildObject and
		/// BuildPart append them.
		/// </summary>
		private static IEnumerable<string> GetPossibleKeys(string key)
		{
			yield return key;

			yield return key + "::inMemory";
			yield return key + "::evenDefault";
			yield return key + "::evenDefault::inMemory";
		}

	}
}
