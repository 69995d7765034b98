using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// An attribute or variable printed by a report layout, with the member of a structured type
	/// and the row and column indexes of an array it prints.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_ATT", DefinitionLoader = "CaldaTro.Resolvers.RPT_ATTDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportAttribute : ReportBindableElement
	{
		public ReportAttribute()
		{
		}

		public ReportAttribute(IReportComponent other)
			: base(other)
		{
		}

		public ReportAttribute(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_ATTOVAR; }
		}

		public AttributeVariableReference AttributeReference
		{
			get { return GetPropertyValue<AttributeVariableReference>("AttID"); }
			set { SetPropertyValue("AttID", value); }
		}

		public SDTItemType SdtFieldSpecifier
		{
			get { return GetPropertyValue<SDTItemType>("FieldSpecifier"); }
			set { SetPropertyValue("FieldSpecifier", value); }
		}

		public object RowExpression
		{
			get { return GetPropertyValue("RowIndex"); }
		}

		public object ColExpression
		{
			get { return GetPropertyValue("ColIndex"); }
		}

		/// <summary>
		/// The id of the attribute or variable printed; 0 when none is chosen.
		/// </summary>
		public override int AttributeId
		{
			get
			{
				AttributeVariableReference reference = AttributeReference;
				return reference == null ? 0 : reference.Identifier;
			}
		}
	}
}
