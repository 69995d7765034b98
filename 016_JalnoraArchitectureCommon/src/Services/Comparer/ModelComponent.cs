using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Collections;
using System.Xml.Schema;
using System.Xml.XPath;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;

namespace Jalnora.Architecture.Common.Services.Comparer
{
    /// <summary>
    /// Describes one comparable part of an XML model: how to find it, how to key its nodes, and
    /// which values and attributes to ignore.
    /// </summary>
    [Serializable]
    [XmlRoot(), XmlType(TypeName="Component")]
    public class ModelComponent
    {
        #region Constructors
        public ModelComponent() : this(null, null, null)
        {
        }
        public ModelComponent(string key, string name, string location)
        {
            // A null key becomes an empty query, which means nodes are matched by position
            // (ByPos).
            m_Key = new ComponentKey(key ?? String.Empty);
            Name = name;
            m_Location = location;
            IgnoreAtts = new List<ComponentAttribute>();
            Nodes = new List<SingleNode>();
            Value = new ComponentValue();
            m_IgnoreValues = new HashSet<string>();
        }
        #endregion

		#region Serializable properties
		private ComponentKey m_Key;
		/// <summary>
		/// Component key holder.
		/// </summary>
		[ XmlElement(ElementName="Key", IsNullable=true, Form=XmlSchemaForm.Unqualified, Type=typeof(ComponentKey))]
		public ComponentKey Key
		{ 
			get { return m_Key; } 
			// Setting null substitutes a default key, so Key is never null.
			set { m_Key = value ?? new ComponentKey(); }
		}
		private ComponentValue m_Value;
		/// <summary>
		/// Component value holder.
		/// </summary>
		[XmlElement(ElementName="Value", IsNullable=true, Form=XmlSchemaForm.Unqualified, Type=typeof(ComponentValue))]
		public ComponentValue Value
		{ 
			get { return m_Value; } 
			set 
			{
				m_Value = value;
				// Keeps the back reference from the value to its owning component in step with
				// assignment, including during XML deserialisation.
				if (m_Value != null)
					m_Value.Component = this;
			}
		}
        /// <summary>
        /// List of nodes which are component Root nodes.
        /// </summary>
        [XmlArray(ElementName = "Nodes")]
        [XmlArrayItem(Type = typeof(SingleNode), ElementName = "SingleNode")]
        public List<SingleNode> Nodes { get; set; }
        /// <summary>
        /// List of attributes to ignore when comparing nodes.
        /// </summary>
        [XmlArray(ElementName = "IgnoreAtts")]
        [XmlArrayItem(ElementName = "Att", Type = typeof(ComponentAttribute))]
        public List<ComponentAttribute> IgnoreAtts { get; set; }
		private string m_Location;
		/// <summary>
		/// The summary comment sits below the attribute here, so it is not attached as XML
		/// documentation.
		/// </summary>
		[XmlElement(ElementName="XPath", IsNullable=true, Form=XmlSchemaForm.Unqualified, DataType="string")]
		/// <summary>
		/// Component Location.
		/// </summary>
		public string Location
		{
			// An unset or empty location falls back to Name, so a component named "Rules" with no
			// XPath is located at "Rules".
			get { return !string.IsNullOrEmpty(m_Location) ? m_Location : Name; }
			set { m_Location = value; }
		}
		/// <summary>
		/// Component name.
		/// </summary>
		[XmlAttribute(AttributeName = "Name", Form = XmlSchemaForm.Unqualified, DataType = "string")]
		public string Name { get; set; }
		/// <summary>
		/// Boolean; True if ignore component if empty, else False.
		/// </summary>
		[XmlAttribute(Form = XmlSchemaForm.Unqualified, DataType = "boolean")]
		public bool  IgnoreIfEmpty { get; set; }
        #endregion

        public bool CanProcessAtt(string att)
        {
            // True when no ignore entry has this exact, case-sensitive name; an empty list allows
            // every attribute.
            return IgnoreAtts.All(xmlAtt => xmlAtt.Name != att);
        }

        public ModelComponent Clone()
        {
            // Shallow copy: key, value, node list and ignore list are shared with the original,
            // and only the ignored values set is copied.
            ModelComponent cloned = new ModelComponent()
            {
                IgnoreAtts = IgnoreAtts,
                m_Location = m_Location,
                m_Key = m_Key,
                Name = Name,
                IgnoreIfEmpty = IgnoreIfEmpty,
                Nodes = Nodes,
                Value = Value,
                m_IgnoreValues = new HashSet<string>(m_IgnoreValues)
            };

            return cloned;
        }

		#region Component's key.
		/// <summary>
		/// Component Key definition.
		/// </summary>
		[Serializable]
		[XmlRoot, XmlType(TypeName="Key")]
		public class ComponentKey
		{
			public ComponentKey()
			{
                Query = "";
                IgnoreOrder = true;
			}
			public ComponentKey(string key): this()
			{
                Query = key;
			}
            /// <summary>
            /// String; Holds the xpath Query to the compare key. 
            /// Default Value "" (compare by position).
            /// </summary>
            [XmlText(DataType = "string")]
            public string Query { get; set; }
            /// <summary>
            /// Boolean; Excuting a node compare, considers the 
            /// parent Node ChildNodes Order property. choose True
            /// to ignore order reguarding the node key, Choosing
            /// False will considere the order value. Only apply 
            /// compare in the residence node. Default value: true
            /// </summary>
            [XmlAttribute(Form = XmlSchemaForm.Unqualified, DataType = "boolean")]
            public bool IgnoreOrder { get; set; }
			/// <summary>
			/// Throws NullReferenceException for a null key.
			/// </summary>
			public static implicit operator string(ComponentKey key)
			{
                return key.Query;
			}
			public override string ToString()
			{
				return this;
			}
			public char this[int index]
			{
				get { return Query[index]; }
			}
			public bool ByPos
			{
				// An empty or null query means matching by position instead of by a key
				// expression.
				get { return string.IsNullOrEmpty(this); }
			}

            [XmlAttribute(Form = XmlSchemaForm.Unqualified, DataType = "boolean")]
            public bool IgnoreCase { get; set; }
        }
        #endregion

		#region Component value
		/// <summary>
		/// Component holder.
		/// </summary>
		[Serializable]
		[XmlRoot, XmlType(TypeName="Value")]
        public class ComponentValue
        {
            /// <summary>
            /// Xpath query to the expected result.
            /// "." means the object itself
            /// </summary>
            [XmlText(DataType = "string")]
            public string Query { get; set; }
            /// <summary>
            /// Serialised under the XML name "Mergeable".
            /// </summary>
            [XmlAttribute(AttributeName = "Mergeable", Form = XmlSchemaForm.Unqualified, DataType = "boolean")]
            public bool IsMergeable { get; set; }
            /// <summary>
            /// Boolean; True to ignore Case when comparing,
            /// False otherwise. Default: false
            /// </summary>
            [XmlAttribute(Form = XmlSchemaForm.Unqualified, DataType = "boolean")]
            public bool IgnoreCase { get; set; }
            /// <summary>
            /// Boolean; True to ignore spaces before and after the text,
            /// False otherwise. Default: false
            /// </summary>
            [XmlAttribute(Form = XmlSchemaForm.Unqualified, DataType = "boolean")]
            public bool TrimSpaces { get; set; }
            public static implicit operator string(ComponentValue value)
            {
                return value.Query;
            }
            public override string ToString()
            {
                return this;
            }
            public bool HasValue
            {
                // A null or empty query means the component carries no value to compare.
                get { return !string.IsNullOrEmpty(this); }
            }
            public bool IsLeafValue
            {
                // "." selects the node itself as the value, rather than a child reached by an
                // XPath.
                get { return (Query == "."); }
            }
            public ModelComponent Component { get; set; }
        }
        #endregion
        private HashSet<string> m_IgnoreValues;
        /// <summary>
        /// Ids are kept in a set, so adding one twice has no effect.
        /// </summary>
        public void AddValueToIgnore(string id)
        {
            m_IgnoreValues.Add(id);
        }

        public bool ShouldIgnoreValue(string id)
        {
            return m_IgnoreValues.Contains(id);
        }
	}
}
