/*
 * Wraps either an Attribute or a Variable as a parameter of a data selector and keeps the
 * structure part it belongs to. The runtime type of the wrapped object is captured once, at
 * construction. Name and Description check that type and read or write the matching property of
 * the wrapped object, so any edit goes straight to that object. The Kmw element marks decide what
 * is serialized: the type name, the name and the description.
 */
using System;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common;
	

namespace CaldaTro.Common.Parts
{
	[KmwElement("Parameter")]
	public class DataSelectorParameter
	{		
		private readonly DataSelectorStructurePart m_Structure;
		protected object m_Content;
		protected Type m_ContentType;
		
		/// <summary>
		/// Both public constructors go through here. The content must not be null, since GetType is
		/// called on it. Because the exact runtime type is stored, a subclass of Attribute or
		/// Variable matches neither branch in Name or Description.
		/// </summary>
		private DataSelectorParameter(object content)
		{
			m_ContentType = content.GetType();
			m_Content = content;
		}
		
		public DataSelectorParameter(DataSelectorStructurePart structure, CaldaTro.Common.Objects.Attribute attribute) : this(attribute as object)
		{
			m_Structure = structure;
		}
		
		public DataSelectorParameter(DataSelectorStructurePart structure, Variable variable) : this(variable as object)
		{
			m_Structure = structure;
		}
		
		public DataSelectorStructurePart Structure
		{
			get
			{
				return m_Structure;
			}
		}
		public object Content
		{
			get
			{
				return m_Content;
			}
		}
		
		public Type ContentType
		{
			get
			{
				return m_ContentType;
			}
		}
		
		[KmwElement("Type")]
		public string ContentTypeName
		{
			get
			{
				return m_ContentType.Name;
			}
		}
		
		[KmwElement]
		public string Name
		{
			get
			{
				string value = string.Empty;
				// The type is compared for exact equality. When neither type matches, the getter
				// returns an empty string and the setter does nothing.
				if (m_ContentType == typeof(CaldaTro.Common.Objects.Attribute))
				{
					CaldaTro.Common.Objects.Attribute parameter = m_Content as CaldaTro.Common.Objects.Attribute;
					value = parameter.Name;
				}
				else if (m_ContentType == typeof(Variable))
				{
					Variable parameter = m_Content as Variable;
					value = parameter.Name;
				}
				return value;
			}
			set
			{
				if (m_ContentType == typeof(CaldaTro.Common.Objects.Attribute))
				{
					CaldaTro.Common.Objects.Attribute parameter = m_Content as CaldaTro.Common.Objects.Attribute;
					parameter.Name = value;
				}
				else if (m_ContentType == typeof(Variable))
				{
					Variable parameter = m_Content as Variable;
					parameter.Name = value;
				}
			}
		}
		
		[KmwElement]
		public string Description
		{
			get
			{
				string value = string.Empty;
				if (m_ContentType == typeof(CaldaTro.Common.Objects.Attribute))
				{
					CaldaTro.Common.Objects.Attribute parameter = m_Content as CaldaTro.Common.Objects.Attribute;
					value = parameter.Description;
				}
				else if (m_ContentType == typeof(Variable))
				{
					Variable parameter = m_Content as Variable;
					value = parameter.Description;
				}
				return value;
			}
			set
			{
				if (m_ContentType == typeof(CaldaTro.Common.Objects.Attribute))
				{
					CaldaTro.Common.Objects.Attribute parameter = m_Content as CaldaTro.Common.Objects.Attribute;
					parameter.Description = value;
				}
				else if (m_ContentType == typeof(Variable))
				{
					Variable parameter = m_Content as Variable;
					parameter.Description = value;
				}
			}
		}
		
		/// <summary>
		/// Shows the parameter by the wrapped object's name. This is empty when the content type
		/// matched neither known type.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}
		
		
	}
}
