/*
 * Describes one named property for the language layer as an IPropertyInfo. It keeps only the last
 * space-separated word of the supplied name, and a property descriptor may replace that name and
 * supply a type Guid. The type Guid is resolved lazily into a class through the model's data type
 * provider whenever Type is read. Namespace is always null, Signature equals Name, and PEMType is
 * always Property.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Types;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Location;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using static Jalnora.Common.Properties.PropertyManager;

namespace CaldaTro.Common.Parser.PEMDefinitions
{
	public class ObjectPropertyDefinition : IPropertyInfo
	{
		private readonly KBModel m_Model;
		private readonly string m_Name;
		private readonly Guid m_Type;
		private string m_TypeName;

		/// <summary>
		/// Keeps only the text after the last space, so "Customer Name" becomes "Name"; a name with
		/// no space is kept whole.
		/// </summary>
		public ObjectPropertyDefinition(KBModel model, string name)
		{
			m_Model = model;
			m_Name = name;
			int index = m_Name.LastIndexOf(' ');
			if (index >= 0)
			{
				m_Name = m_Name.Substring(index + 1);
			}
		}

		/// <summary>
		/// Only PropertySpecDescriptor instances add more information; any other descriptor
		/// contributes just its display name through the chained constructor.
		/// </summary>
		public ObjectPropertyDefinition(KBModel model, PropertyDescriptor property)
			: this(model, property.DisplayName)
		{
			if (property is PropertySpecDescriptor)
			{
				PropertySpecDescriptor spec = (PropertySpecDescriptor)property;
				string value;
				// The PropertyInfotip flag must hold text that new Guid can parse, otherwise the
				// constructor throws; the RuntimeName flag replaces the shortened display name
				// entirely.
				if (spec.HasFlag("PropertyInfotip", out value))
					m_Type = new Guid(value);
				if (spec.HasFlag("RuntimeName", out value))
					m_Name = value;
			}
		}

		#region IPropertyInfo Members

		public string Name
		{
			get { return m_Name; }
		}

		public string Namespace
		{
			get
			{
				return null;
			}
		}

		public string FullName
		{
			get { return BaseInfo.FullName(this); }
		}

		public PEMType PEMType
		{
			get { return PEMType.Property; }
		}


		/// <summary>
		/// Returns null when no type Guid was set; otherwise the class is looked up again on every
		/// read, with no caching.
		/// </summary>
		public ITypedObjectInfo Type
		{
			get
			{
				if (m_Type != default(Guid))
				{
					var provider = DataTypeProvider.GetProvider(m_Model);
					return provider.LanguageManager.GetClass(m_Model, m_Type);
				}
				return null;
			}
		}

		/// <summary>
		/// Stored independently of Type; nothing here keeps the two consistent.
		/// </summary>
		public string TypeName
		{
			get
			{
				return m_TypeName;
			}
			set
			{
				m_TypeName = value;
			}
		}
		#endregion

		#region ILanguageElementInfo Members

		public string Signature
		{
			get { return this.Name; }
		}

		public MemberStatus Status
		{
			get { return MemberStatus.Default; }
		}

		#endregion
	}
}
