/*
 * Wraps table attribute data and a WinForm part in plain read-only objects. TableStructItem copies
 * name, key flag, data type text, description, formula text and formula flag from a table
 * attribute when it is built. GxWinFormPart keeps the wrapped part together with its owning
 * object. Both types have public parameterless constructors that leave every field unset.
 */
using System;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class TableStructItem
	{
		private string m_name;
		private string m_dataType;
		private string m_description;
		private string m_formula;
		private bool m_isKey;
		private bool m_isFormula;

		public TableStructItem()
		{
		}

		internal TableStructItem(CaldaTro.Common.Parts.TableAttribute att)
		{
			m_name = att.Name;
			m_isKey = att.IsKey;
			m_dataType = att.Attribute.GetPropertyValue<string>("DataTypeString");
			m_description = att.Attribute.Description;
			CaldaTro.Common.Objects.Formula f = att.Attribute.Formula;
			// A missing formula becomes an empty string, so Formula is never null for items built
			// from an attribute.
			if (f == null)
				m_formula = string.Empty;
			else
				m_formula = f.ToString();
			m_isFormula = att.IsFormula;
		}

		public string Name
		{
			get
			{
				return m_name;
			}
		}

		public string DataType
		{
			get
			{
				return m_dataType;
			}
		}

		public string Description
		{
			get
			{
				return m_description;
			}
		}

		public string Formula
		{
			get
			{
				return m_formula;
			}
		}

		public bool IsKey
		{
			get
			{
				return m_isKey;
			}
		}

		public bool IsFormula
		{
			get
			{
				return m_isFormula;
			}
		}

	}

    public class GxWinFormPart : GxKBObjectPart
    {
        WinFormPart m_part;
        GxKBObject m_owner;

        /// <summary>
        /// The owner is stored but not exposed by any member of this class.
        /// </summary>
        internal GxWinFormPart(WinFormPart part, GxKBObject owner)
            : base(part)
        {
            m_part = part;
            m_owner = owner;
        }

        /// <summary>
        /// Only for serialization. We need this constructor.
        /// </summary>
        public GxWinFormPart()
            : base(null)
        {
        }

        internal WinFormPart InnerPart
        {
            get { return m_part; }
        }
    }

}
