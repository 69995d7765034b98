/*
 * Maps each pattern object of a pattern instance element to a KB object. It stores a
 * KBObjectReference per PatternObject and resolves the reference against the instance's model
 * whenever it is read. Add, Remove, Clear and the indexer setter mark the owning instance part
 * dirty; the setter does so only when the stored reference actually changes. ToXml and FromXml
 * store the map as an ElderenPatterns_Objects block of Object elements with Id and Key attributes,
 * and only for PatternInstance owners. Reading a reference whose entity id is 0 throws, because
 * that object has not been saved yet.
 */
using System;
using System.Linq;
using System.Xml;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Common.Diagnostics;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Objects
{
	internal class PatternInstanceElementObjects : IEnumerable<KeyValuePair<PatternObject, KBObject>>
	{
		private const string k_TagObjects = "ElderenPatterns_Objects";
		private const string k_TagObject = "Object";
		private const string k_AttributeId = "Id";
		private const string k_AttributeKey = "Key";

		private readonly Dictionary<PatternObject, KBObjectReference> m_Dictionary;
		private readonly PatternInstanceElement m_Element;

		internal PatternInstanceElementObjects(PatternInstanceElement element)
		{
			m_Element = element;
			m_Dictionary = new Dictionary<PatternObject, KBObjectReference>();
		}
		public KBObject this[PatternObject key]
		{
			get
			{
				// An absent key throws the dictionary's KeyNotFoundException before the
				// saved-object check.
				KBObjectReference objRef = m_Dictionary[key];
				if (objRef.EntityKey.Id == 0)
					throw new InvalidOperationException(Resources.Messages.TryingToAcquireObjectBeforeBeingSaved);
				return objRef.GetKBObject(Instance.Model);
			}
			set
			{
				// Only the object's key is kept; Dirty is raised for a new key or for a reference
				// that differs from the stored one, so setting the same object again leaves the
				// part clean.
				KBObjectReference objRef = new KBObjectReference(value.Key);
				if (!m_Dictionary.ContainsKey(key) || !m_Dictionary[key].Equals(objRef))
					InstancePart.Dirty = true;
				m_Dictionary[key] = objRef;
			}
		}

		public void Add(PatternObject key, KBObject value)
		{
			// Dictionary.Add throws on a duplicate key, and that happens before Dirty is set.
			m_Dictionary.Add(key, new KBObjectReference(value.Key));
			InstancePart.Dirty = true;
		}
		public bool ContainsKey(PatternObject key)
		{
			return m_Dictionary.ContainsKey(key);
		}

		public bool Remove(PatternObject key)
		{
			// Dirty is set even when the key was absent and nothing is removed.
			InstancePart.Dirty = true;
			return m_Dictionary.Remove(key);
		}

		public void Clear()
		{
			m_Dictionary.Clear();
			InstancePart.Dirty = true;
		}

		internal bool Contains(EntityKey objectKey)
		{
			// Linear scan over all stored references.
			return m_Dictionary.Values.Any(objRef => objRef.EntityKey == objectKey);
		}
		/// <summary>
		/// Resolves against the caller's model rather than the instance's. Unlike the indexer it
		/// does not reject id 0; a reference that resolves to null gives false.
		/// </summary>
		public bool TryGetValue(KBModel model, PatternObject key, out KBObject value)
		{
			KBObjectReference objRef;
			if (m_Dictionary.TryGetValue(key, out objRef))
			{
				value = objRef.GetKBObject(model);
				return value != null;
			}
			value = null;
			return false;
		}
		private PatternBase Instance { get { return m_Element.Instance; } }
		private PatternBasePart InstancePart { get { return m_Element.InstancePart; } }
		private PatternDefinition Definition { get { return Instance.Definition; } }

		internal void ToXml(XmlElement element, SerializationFormat format)
		{
			// Legacy output is skipped here too, while FromXml rejects Legacy with an exception.
			if (format == SerializationFormat.Clipboard || format == SerializationFormat.Legacy) // clipboard data cannot preserve objects
				return;

			if (format != SerializationFormat.ImportExport && format != SerializationFormat.Internal)
				throw new GxException(Messages.FormatMustBeSpecified);

			if (Instance is PatternInstance) // Write objects only for instances
			{
				XmlElement objectsElement = element.OwnerDocument.CreateElement(k_TagObjects);

				foreach (var pair in m_Dictionary)
				{
					XmlElement objectElement = element.OwnerDocument.CreateElement(k_TagObject);
					objectElement.SetAttribute(k_AttributeId, pair.Key.Id);

					KBObjectReferenceConverter converter = new KBObjectReferenceConverter();
					var typeDescriptorContext = new TypeDescriptorContext(null, Instance);
					// ImportExport keys go through KMString and Internal keys through
					// StringStorage; FromXml must pick the same type for the same format to read
					// them back.
					Type strgType = (format == SerializationFormat.ImportExport) ? typeof(KMString) : typeof(StringStorage);

					KBObjectReference reference = pair.Value;
					// Throwing here leaves the target element unchanged, because the objects block
					// is attached only after the loop.
					if (reference.EntityKey.Id == 0)
						throw new InvalidOperationException(Messages.TryingToAcquireObjectBeforeBeingSaved);

					string reply = converter.ConvertTo(typeDescriptorContext, System.Globalization.CultureInfo.InvariantCulture, reference, strgType).ToString();
					objectElement.SetAttribute(k_AttributeKey, reply);

					objectsElement.AppendChild(objectElement);
				}

				// An empty map writes nothing; otherwise the block becomes the element's first
				// child.
				if (objectsElement.HasChildNodes)
					element.InsertBefore(objectsElement, element.FirstChild);
			}
		}

		internal void FromXml(XmlElement element, SerializationFormat format)
		{
			// Cleared before the format checks, so clipboard data or a rejected format leaves the
			// map empty.
			m_Dictionary.Clear();

			if (format == SerializationFormat.Clipboard)															// clipboard data cannot preserve objects
				return;

			if (format != SerializationFormat.ImportExport && format != SerializationFormat.Internal)
				throw new GxException(Messages.FormatMustBeSpecified);

			if (Instance is PatternInstance)
			{
				KBObjectReferenceConverter converter = new KBObjectReferenceConverter();
				var typeDescriptorContext = new TypeDescriptorContext(null, Instance);

				// This literal path must match k_TagObjects and k_TagObject.
				var nodeList = element.SelectNodes("ElderenPatterns_Objects/Object");
				foreach (XmlElement objectElement in nodeList)
				{
					string id = objectElement.GetAttribute(k_AttributeId);
					string key = objectElement.GetAttribute(k_AttributeKey);
					// Entries missing Id or Key, or naming an unknown pattern object, are dropped
					// silently. A later entry with the same Id overwrites an earlier one.
					if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(key))
					{
						PatternObject patternObject = Definition.GetPatternObject(id);
						if (patternObject != null)
						{
							StringStorage strg = (format == SerializationFormat.ImportExport) ? new KMString(key) : new StringStorage(key);
							KBObjectReference objRef = (KBObjectReference)converter.ConvertFrom(typeDescriptorContext, System.Globalization.CultureInfo.InvariantCulture, strg);
							if (objRef != null)
								m_Dictionary[patternObject] = objRef;
						}
					}
				}
			}
		}

		internal bool IsElement(XmlElement element)
		{
			return element.Name == k_TagObjects;
		}

		public IEnumerator<KeyValuePair<PatternObject, KBObject>> GetEnumerator()
		{
			return GetObjectsEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetObjectsEnumerator();
		}

		/// <summary>
		/// Resolves lazily while iterating. An unsaved reference throws partway through, and
		/// references that resolve to null are skipped rather than yielded.
		/// </summary>
		private IEnumerator<KeyValuePair<PatternObject, KBObject>> GetObjectsEnumerator()
		{
			foreach (KeyValuePair<PatternObject, KBObjectReference> objReference in m_Dictionary)
			{
				if (objReference.Value.EntityKey.Id == 0)
					throw new InvalidOperationException(Messages.TryingToAcquireObjectBeforeBeingSaved);
				KBObject kbObject = objReference.Value.GetKBObject(Instance.Model);
				if (kbObject != null)
					yield return new KeyValuePair<PatternObject, KBObject>(objReference.Key, kbObject);
			}
		}
	}
}
