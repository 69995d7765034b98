/*
 * Aligns a report attribute top-right when the described attribute has a numeric, date, packed,
 * zoned, integer, datetime or boolean type. It uses top-left for any other type or when
 * COL_COUNTDefaultResolver finds no attribute. Success is always reported.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common.Objects;
using System;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Common.Resolvers
{
	public class RptAttAlignmentDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Declares the properties this default depends on, namely those that decide which
		/// attribute is described.
		/// </summary>
		private readonly string[] m_dependencies = new string[] { "RPT_TEXT_MODE", "AttID", "ControlType", 
																	"InputType", "ControlItemDescription", 
																	"FieldSpecifier" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = Alignment.TopLeft;
			ITypedObject att = COL_COUNTDefaultResolver.GetDescriptionAttribute(properties);
			if (att != null)
			{
				switch (att.Type)
				{
					case eDBType.NUMERIC:
					case eDBType.DATE:
					case eDBType.PACKED:
					case eDBType.ZONED:
					case eDBType.INT:
					case eDBType.DATETIME:
					case eDBType.Boolean:
						value = Alignment.TopRight;
						break;
					default:
						break;
				}
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
