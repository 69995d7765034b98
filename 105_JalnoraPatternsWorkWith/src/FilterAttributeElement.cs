/*
 * Holds the settings of one grid filter variable and moves them to and from a pattern instance
 * element. Every setting except the name has a marker that tells whether it still holds its
 * default: setters clear it, LoadFrom reads it back, and SaveTo passes it to SaveAttribute. The
 * domain is stored as a reference and is resolved into a Domain object only when it is first read.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A value a grid is filtered by (element "filterAttribute"): the variable's name (that of an
	/// attribute, or a domain's type), its description, its default and whether it offers "all
	/// values".
	/// </summary>
	public class FilterAttributeElement : WorkWithElement
	{
		private string m_Name;
		private string m_Description = "";
		private bool m_IsDescriptionDefault = true;
		/// <summary>
		/// This is a cache of the object resolved from m_DomainReference; only the reference is
		/// loaded and saved.
		/// </summary>
		private Domain m_Domain;
		private KBObjectReference m_DomainReference;
		private bool m_IsDomainDefault = true;
		private string m_Default = "";
		private bool m_IsDefaultDefault = true;
		private bool m_AllValue;
		private bool m_IsAllValueDefault = true;

		public FilterAttributeElement()
		{
		}

		public FilterAttributeElement(string name)
		{
			m_Name = name;
		}

		protected override string ElementType { get { return "FilterAttribute"; } }

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; m_IsDescriptionDefault = false; }
		}

		public Domain Domain
		{
			get
			{
				// Resolving needs the element's Instance and its Model, and the result stays
				// cached until the next LoadFrom or set.
				if (m_Domain == null && m_DomainReference != null)
				{
					m_Domain = (Domain)m_DomainReference.GetKBObject(Instance.Model);
				}
				return m_Domain;
			}
			set
			{
				m_Domain = value;
				// Setting null clears both the object and its reference, but still marks the
				// domain as not default.
				m_DomainReference = value != null ? new KBObjectReference(value) : null;
				m_IsDomainDefault = false;
			}
		}

		public string Default
		{
			get { return m_Default; }
			set { m_Default = value; m_IsDefaultDefault = false; }
		}

		public bool AllValue
		{
			get { return m_AllValue; }
			set { m_AllValue = value; m_IsAllValueDefault = false; }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			// Clearing the cache first stops a domain resolved during an earlier load from being
			// returned for the new reference.
			m_Domain = null;
			BeginLoad(element);
			m_Name = element.Attributes.GetPropertyValue<string>("name");
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			m_DomainReference = element.Attributes.GetPropertyValue<KBObjectReference>("domainReference");
			m_IsDomainDefault = element.Attributes.IsPropertyDefault("domainReference");
			m_Default = element.Attributes.GetPropertyValue<string>("default");
			m_IsDefaultDefault = element.Attributes.IsPropertyDefault("default");
			m_AllValue = element.Attributes.GetPropertyValue<bool>("allValue");
			m_IsAllValueDefault = element.Attributes.IsPropertyDefault("allValue");
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			// The name is always passed as not default, unlike every other setting.
			SaveAttribute(element, "name", m_Name, false);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "domainReference", m_DomainReference, m_IsDomainDefault);
			SaveAttribute(element, "default", m_Default, m_IsDefaultDefault);
			SaveAttribute(element, "allValue", m_AllValue, m_IsAllValueDefault);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			// The clone starts from the name and receives only non-default settings through the
			// setters; reading Domain here resolves the reference if that has not happened yet.
			FilterAttributeElement result = new FilterAttributeElement(m_Name);
			if (!m_IsDescriptionDefault) result.Description = m_Description;
			if (!m_IsDomainDefault) result.Domain = Domain;
			if (!m_IsDefaultDefault) result.Default = m_Default;
			if (!m_IsAllValueDefault) result.AllValue = m_AllValue;
			return result;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
