/*
 * Serializable data for a dynamic form declaration: a form identified by GUID, version and name,
 * plus mappings that tie mapped elements, by GUID and version, to relevant data names. A
 * declaration whose GUID is Guid.Empty counts as empty, which is how the default constructor
 * leaves it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Xml;

using Jalnora.Aldanix.Common.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
	[TypeConverter(typeof(DynamicFormDeclarationConverter))]
	[Serializable]
	public class DynamicFormDeclaration
	{
		private List<DynamicFormElementMapping> m_ElementMappings = new List<DynamicFormElementMapping>();

		public DynamicFormDeclaration()
		{
			Guid = Guid.Empty;
		}

		public DynamicFormDeclaration(Guid guid, int version, string name)
		{
			Guid = guid;
			Version = version;
			Name = name;
		}

		public Guid Guid { get; set; }

		public int Version { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// Each list entry is written as an ElementMapping element. The setter copies the given
		/// list, so later changes to the caller's list are not seen.
		/// </summary>
		[XmlArrayItem(ElementName="ElementMapping")]
		public List<DynamicFormElementMapping> ElementMappings
		{
			get { return m_ElementMappings; }
			set { m_ElementMappings = new List<DynamicFormElementMapping>(value); }
		}

		/// <summary>
		/// True for null or for a Guid.Empty GUID; version and name are not checked.
		/// </summary>
		public static bool IsEmpty(DynamicFormDeclaration decl)
		{
			return decl == null ? true : decl.Guid.Equals(Guid.Empty);
		}
	}

	[Serializable]
	public class DynamicFormElementMapping
	{
		public DynamicFormElementMapping()
		{
		}

		public DynamicFormElementMapping(DynamicFormElementMapping mapping)
			: this(mapping.MappedElementGuid, mapping.MappedElementVersion, mapping.RelevantDataName)
		{

		}

		public DynamicFormElementMapping(Guid elementGuid, int elementVersion, string relDataName)
		{
			MappedElementGuid = elementGuid;
			MappedElementVersion = elementVersion;
			RelevantDataName = relDataName;
		}

		public Guid MappedElementGuid { get; set; }

		public int MappedElementVersion { get; set; }

		public string RelevantDataName { get; set; }

		/// <summary>
		/// Names compare case-insensitively, so "Total" and "TOTAL" are equal when GUID and version
		/// match.
		/// </summary>
		public override bool Equals(object obj)
		{
			DynamicFormElementMapping mapping = obj as DynamicFormElementMapping;
			if (mapping == null)
			{
				return false;
			}

			return this.MappedElementGuid == mapping.MappedElementGuid
				   && this.MappedElementVersion == mapping.MappedElementVersion
				   && String.Equals(this.RelevantDataName, mapping.RelevantDataName, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// The name is left out of the hash, so equal mappings whose names differ only in case
		/// still hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return this.MappedElementGuid.GetHashCode() ^ this.MappedElementVersion.GetHashCode();
		}
	}

	[Serializable]
	[CustomPropertyFeel]
    public class DynamicFormDeclarationText : TextProperty
    {
		public DynamicFormDeclarationText ()
		{
        }

        public DynamicFormDeclarationText(string value) : base (value)
		{
        }
    }
}
