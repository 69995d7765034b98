/*
 * Declares a child element of a specification type: its element type name, whether it repeats or
 * is optional, and XPath conditions that allow adding or deleting it. A condition is evaluated
 * against the instance element and passes when it selects something. An empty condition always
 * passes. A condition that throws is logged, marked disabled on this object, and from then on
 * always passes. Description falls back to Name with its first letter upper-cased.
 */
using System;
using System.Xml.Serialization;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Engine;

namespace Jalnora.Packages.Patterns.Specification
{
	public sealed class SpecificationChildElement : SpecificationTypeMember
	{
		private string m_Description = string.Empty;
		private string m_Type = string.Empty;
		private bool m_Multiple;
		private bool m_Optional;
		private string m_CanAddIf = string.Empty;
		private string m_CanDeleteIf = string.Empty;
		/// <summary>
		/// The disable flags have no properties, so XML never sets them. They last for the life of
		/// this object.
		/// </summary>
		private bool m_CanAddIfDisabled;
		private bool m_CanDeleteIfDisabled;
		private bool m_CanModifyCollection = true;
		private bool m_OrderRelevant = true;

		[XmlAttribute("Description")]
		public string Description
		{
			get
			{
				if (m_Description != string.Empty)
					return m_Description;

				// Upper camel case
				if (Name.Length > 0)
				{
					// For example, Name "items" gives "Items". An empty Name is returned
					// unchanged.
					return Name.Substring(0, 1).ToUpper() + Name.Substring(1);
				}
				return Name;
			} 
			set
			{
				m_Description = value;
			}
		}

		[XmlAttribute("ElementType")]
		public string Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		[XmlAttribute("Multiple")]
		public bool Multiple
		{
			get
			{
				return m_Multiple;
			}
			set
			{
				m_Multiple = value;
			}
		}

		[XmlAttribute("Optional")]
		public bool Optional
		{
			get
			{
				return m_Optional;
			}
			set
			{
				m_Optional = value;
			}
		}

		[XmlAttribute("CanAddIf")]
		public string CanAddIf
		{
			get
			{
				return m_CanAddIf;
			}
			set
			{
				m_CanAddIf = value;
			}
		}

		[XmlAttribute("CanDeleteIf")]
		public string CanDeleteIf
		{
			get
			{
				return m_CanDeleteIf; 
			}
			set
			{
				m_CanDeleteIf = value;
			}
		}

		[XmlAttribute("CanModifyCollection")]
		public bool CanModifyCollection
		{
			get { return m_CanModifyCollection; }
			set { m_CanModifyCollection = value; }
		}

		[XmlAttribute("OrderRelevant")]
		public bool OrderRelevant
		{
			get { return m_OrderRelevant; }
			set { m_OrderRelevant = value; }
		}

		[XmlIgnore]
		public SpecificationType SpecificationType
		{
			get
			{
				// Resolves the element type name in the owning specification and throws
				// PatternDefinitionException if no type has that name.
				return Specification.FindSpecificationType(Type);
			}
		}

		protected internal override SpecificationTypeMember Clone(SpecificationType parent)
		{
			SpecificationChildElement clone = Jalnora.Common.Helpers.Generics.XmlSerializer<SpecificationChildElement>.Clone(this);
			clone.ParentType = parent;
			return clone;
		}

		internal bool CheckConditionCanAddIf(PatternInstanceElement element)
		{
			// The flag is passed by ref so that a failing condition disables itself for later
			// calls.
			return CheckCondition(element, CanAddIf, ref m_CanAddIfDisabled);
		}

		internal bool CheckConditionCanDeleteIf(PatternInstanceElement element)
		{
			return CheckCondition(element, CanDeleteIf, ref m_CanDeleteIfDisabled);
		}

		private bool CheckCondition(PatternInstanceElement element, string condition, ref bool isDisabled)
		{
			if (string.IsNullOrEmpty(condition))
				return true;

			if (isDisabled)
				return true;

			try
			{
				// The condition holds when the XPath expression selects at least one node from the
				// element.
				return XPathHelper.SelectElement(element, condition) != null;
			}
			catch (Exception e)
			{
				DebugOutput.Log(Messages.FormatConditionOrExpressionDisabled(Name, condition), e);
				// After the error is logged, the condition counts as satisfied, so adding or
				// deleting is not blocked.
				isDisabled = true;
				return true;
			}
		}
	}
}
