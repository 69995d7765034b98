/*
 * Exposes one ParameterData entry as a parameter description and adds a numeric value parsed from
 * hexadecimal text plus per-type value ranges. Both derived values are computed on first use and
 * kept in fields.
 */
namespace Jalnora.Common.Language.Datatypes
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using Jalnora.Architecture.Datatypes; 
	using Jalnora.Architecture.Language.Datatypes;
	using Jalnora.Common.Exceptions;
	using Jalnora.Common.Language.Datatypes.Serialization;

	internal class ParameterDefinitionInfo : IParameterInfo, IGxTypedObjectInfo
	{
		ParameterData m_Data;
		UInt64 m_DataValue;
		private Dictionary<int, ParameterValueRangeInfo> m_ValueRange;

		public ParameterDefinitionInfo(ParameterData data)
		{
			m_Data = data;
		}

		private Dictionary<int, ParameterValueRangeInfo> ValueRange
		{
			get
			{
				// Built once and keyed by ApplyToType, so two ranges with the same ApplyToType
				// make Dictionary.Add throw ArgumentException. The result stays null when the data
				// has no ranges.
				if (m_ValueRange == null && m_Data.ValueRange != null)
				{
					m_ValueRange = new Dictionary<int, ParameterValueRangeInfo>();
					for (int i = 0; i < m_Data.ValueRange.Length; i++)
					{
						m_ValueRange.Add(m_Data.ValueRange[i].ApplyToType, new ParameterValueRangeInfo(m_Data.ValueRange[i]));
					}
				}
				return m_ValueRange;
			}
		}

		#region IParameterInfo Interface Members

		public string Name { get { return m_Data.Name; } }
		public string Namespace { get { return null; } }
		public string FullName { get { return BaseInfo.FullName(this); } }

		ITypedObjectInfo IParameterInfo.Type { get { return null; } }
		public bool IsCollection { get { return false; } }

		public bool IsOptional
		{
			// The comparison ignores case, so "Optional" or "OPTIONAL" also count; a null data
			// object gives false.
			get { return (m_Data != null) && (string.Compare(m_Data.Modifier, "optional", true) == 0); }
		}

		#endregion

		string		IGxTypedObjectInfo.Type { get { return m_Data.Type; } }
		public UInt64	Value
		{
			get
			{
				// Zero also means "not parsed yet", so text that parses to 0, or fails to parse,
				// is parsed again on each read. XValue is read as hexadecimal digits without a
				// prefix, so "1F" gives 31.
				if ((m_DataValue == 0) && (m_Data.XValue != null))
				{
					try
					{
						m_DataValue = UInt64.Parse(m_Data.XValue, System.Globalization.NumberStyles.HexNumber);
					}
					catch (Exception e)
					{
						ExceptionManager.LogException(e);
						Trace.WriteLine(string.Format("ParameterDefinitionInfo.Value can not convert '{0}' value. Exception: {1}", m_Data.XValue, e));
					}
				}
				return m_DataValue;
			}
		}

		public IParameterValueRangeInfo GetRangeForValue(int type)
		{
			IParameterValueRangeInfo range = null;

			// Returns null both when no ranges exist and when none applies to the given type.
			if (ValueRange != null && ValueRange.ContainsKey(type))
			{
				range = ValueRange[type];
			}

			return range;
		}
	}
}
