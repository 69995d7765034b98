/*
 * Turns knowledge-base objects into text for a full-text index. An instance is either bulk or
 * per-object. A bulk instance holds a model and a cutoff time, and BulkContent yields one
 * per-object instance for each object keyed since that time. A per-object instance holds a weak
 * reference to one object. It lazily builds and caches lowercase "name=value" property tokens, the
 * raw values of properties flagged "Indexable", and category names. It also exposes the object's
 * indexable parts and, when asked, Update instances for the objects that refer to it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using System.Runtime.CompilerServices;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Parts;
using Jalnora.Packages.FullTextSearch.Workers;

namespace Jalnora.Packages.FullTextSearch
{
	public class KBIndexableContent
	{
		private KBObjectWeakReference m_kbObject;
		private DateTime m_objTimeStamp;
		private Mode m_mode;
		private string m_properties;
		private string m_contentProperties;
		private string m_categories;
		private bool m_indexReferences;
		private string m_objTypeProp;
		private IndexType m_indexType;
		private DateTime m_lastIndexed;
		private KBModel m_model;

		private static readonly Attribute[] m_browsable = new Attribute[] { BrowsableAttribute.Yes };
		
		/// <summary>
		/// Bulk constructor: no object reference is stored, so the object-based members (KBObject,
		/// Properties, Categories and the rest) only work on per-object instances.
		/// </summary>
		public KBIndexableContent(KBModel model, DateTime lastIndexed)
		{
			m_model = model;
			m_indexType = Packages.FullTextSearch.IndexType.Bulk;
			m_lastIndexed = lastIndexed;
		}

		public KBIndexableContent(KBObject kbObject, Mode mode)
			: this(kbObject, mode, false)
		{

		}

		public KBIndexableContent(KBObject kbObject, Mode mode, bool references)
			: this(kbObject, mode, references, kbObject.Timestamp)
		{
		}

		public KBIndexableContent(KBObject kbObject, Mode mode, bool references, DateTime objTimeStamp)
		{
			// Must be set before the next lines, because the KBObject property used for the model
			// reads this reference.
			m_kbObject = new KBObjectWeakReference(kbObject);
			m_objTimeStamp = objTimeStamp;
			m_mode = mode;
			m_model = KBObject.Model;
			m_indexReferences = references;
			// For example, a type description "Web Panel" becomes "object_type=web_panel";
			// ExtractProperties appends this token.
			m_objTypeProp = string.Format("object_type={0}", kbObject.TypeDescriptor.Description).ToLower().Replace(" ", "_");
		}

		/// <summary>
		/// Yields nothing unless references were requested; otherwise yields an Update instance for
		/// each object that points at this one, skipping any that can no longer be loaded.
		/// </summary>
		public IEnumerable<KBIndexableContent> References
		{
			get
			{
				if (m_indexReferences)
				{
					foreach (Udm.Framework.References.EntityReference r in KBObject.GetReferencesTo())
					{
						KBObject kbObject = KBObject.Get(this.KBObject.Model, r.From);
						if (kbObject != null)
							yield return new KBIndexableContent(kbObject, Packages.FullTextSearch.Mode.Update);
					}
				}
			}
		}

		/// <summary>
		/// Loads each object whose key the model reports since m_lastIndexed, dropping keys that no
		/// longer resolve to an object.
		/// </summary>
		private IEnumerable<KBObject> EnumerateKBObjects
		{
			get
			{
				if (m_indexType == Packages.FullTextSearch.IndexType.Bulk)
				{
					foreach (EntityKey key in m_model.Objects.GetKeys(m_lastIndexed))
					{
						KBObject kbObject = KBObject.Get(m_model, key);
						if (kbObject != null)
							yield return kbObject;
					}
				}
			}
		}

		public IEnumerable<KBIndexableContent> BulkContent
		{
			get
			{
				if (m_indexType == Packages.FullTextSearch.IndexType.Bulk)
				{
					// Reads one item ahead so that the final object can be recognised before it is
					// yielded.
					using (IEnumerator<KBObject> enumerator = EnumerateKBObjects.GetEnumerator())
					{
						bool moveNext = enumerator.MoveNext();
						// Taken once, after the first fetch, and used only for the last object's
						// check.
						DateTime currentTime = DateTime.UtcNow;

						while (moveNext)
						{
							KBObject obj = enumerator.Current;
							moveNext = enumerator.MoveNext();
							DateTime objTimestamp = obj.Timestamp;

							if(!moveNext)
							{
								// Only the last object's timestamp is raised by 10 ms, and only if
								// that stays before the captured time. For example, 12:00:00.000
								// becomes 12:00:00.010 when the captured time is 12:05.
								DateTime higher = objTimestamp.AddMilliseconds(10);
								
								if(currentTime > higher)
									objTimestamp = higher;
							}

							yield return new KBIndexableContent(obj, Packages.FullTextSearch.Mode.Update, false, objTimestamp);
						}
					}
				}
			}

		}

		public KBModel Model
		{
			get{return m_model;}
		}

		public KBObject KBObject
		{
			get
			{
				return m_kbObject.Instance;
			}
		}

		public DateTime ObjTimeStamp
		{
			get
			{
				return m_objTimeStamp;
			}
		}

		public Mode Mode
		{
			get
			{
				return m_mode;
			}
		}

		public string Properties
		{
			get
			{
				// Built once and cached; later changes to the object are not reflected.
				if (m_properties == null)
				{
					m_properties = ExtractProperties(KBObject.GetProperties(m_browsable));

					foreach (KBObjectPart part in KBObject.Parts)
					{
						if (part is CaldaTro.Common.Parts.VariablesPart)
						{
							VariablesPart variablesPart = part as VariablesPart;

							// Each variable adds its own searchable tokens. Because
							// ExtractProperties always appends the object-type token, that token
							// repeats once per variable.
							foreach (CaldaTro.Common.Variable variable in variablesPart.Variables)
								m_properties += " " + ExtractProperties(variable.GetProperties(m_browsable), variable);
						}
					}
				}

				return m_properties;
			}

		}

		public string ContentProperties
		{
			get
			{
				if (m_contentProperties == null)
				{
					// Unlike Properties, this keeps bare values without names or lowercasing, and
					// it skips variables.
					PropertyDescriptorCollection properties = KBObject.GetProperties(m_browsable);
					m_contentProperties = ExtractContentProperties(properties);
				}

				return m_contentProperties;
			}
		}

		public KnowledgeBase KB
		{
			get
			{
				return m_model.KB;
			}
		}

		private DateTime LastIndexed
		{
			get
			{
				return m_lastIndexed;
			}
		}

		public IndexType IndexType
		{
			get
			{
				return m_indexType;
			}
		}

		public string Categories
		{
			get
			{
				if (m_categories == null)
				{
					// Cached like Properties; each category name is followed by a space.
					m_categories = ExtractCategories(KBObject);
				}

				return m_categories;
			}
		}

		public IEnumerable<IIndexable> Indexables
		{
			get
			{
				// Filters the parts by type only; their order is the order of KBObject.Parts.
				foreach (KBObjectPart part in KBObject.Parts)
				{
					if (part is IIndexable)
					{
						yield return part as IIndexable;
					}
				}
			}
		}

		private string ExtractCategories(KBObject kbObject)
		{
			StringBuilder sb = new StringBuilder();

			foreach (KBCategory c in kbObject.Categories)
			{
				sb.Append(string.Format("{0}", c.Name) + " ");
			}

			return sb.ToString();
		}

		private string ExtractContentProperties(PropertyDescriptorCollection properties)
		{
			StringBuilder sb = new StringBuilder();

			foreach (PropertyDescriptor prop in properties)
			{
				// Only property specs carrying the "Indexable" flag contribute.
				if (prop is PropertyManager.PropertySpecDescriptor && ((PropertyManager.PropertySpecDescriptor)prop).HasFlag("Indexable"))
				{
					object value = prop.GetValue(KBObject);
					string s = string.Empty;
					TypeConverter converter = prop.Converter;
					ITypeDescriptorContext context = new TypeDescriptorContext(prop, KBObject);

					// String values are kept untrimmed, while converted values are trimmed. Null
					// values, or values with no string converter, produce an empty result and are
					// skipped.
					if (value is string)
						s = (string)value;
					else if (value != null && converter.CanConvertTo(typeof(string)))
						s = converter.ConvertToInvariantString(context, value).Trim();

					if (s.Length > 0)
						sb.Append(" " + s);
				}
			}

			return sb.ToString();
		}

		private string ExtractProperties(PropertyDescriptorCollection properties)
		{
			return ExtractProperties(properties, KBObject);
		}

		private string ExtractProperties(PropertyDescriptorCollection properties, object component)
		{
			StringBuilder sb = new StringBuilder();

			foreach (PropertyDescriptor prop in properties)
			{
				string name = prop.DisplayName;
				// Filters by display name, not by the property's code name.
				if (SearchableProperties.Instance.Contains(name))
				{
					object value = prop.GetValue(component);
					string s = String.Empty;
					TypeConverter converter = prop.Converter;
					ITypeDescriptorContext context = new TypeDescriptorContext(prop, component);

					if (value is string)
						s = (string)value;
					else if (value != null && converter.CanConvertTo(typeof(string)))
						s = converter.ConvertToInvariantString(context, value).Trim();

					if (s.Length > 0)
						sb.Append(" " + string.Format("{0}={1}", name, s).ToLower().Replace(" ", "_") + " ");
				}
			}

			// Added even when no property matched, so the result is never empty.
			sb.Append(string.Format(" {0} ", m_objTypeProp));

			return sb.ToString();
		}
	}
}
