/*
 * Stores data mappings as a compact delimited string: entries end with semicolons and fields
 * within an entry are separated by commas. ConvertFrom splits that text back into DataMapping
 * objects, and ConvertTo rebuilds it, wrapping the result in KMString or StringStorage when asked.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Common.Properties;
using System.Text;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
	/// <summary>
	/// The attribute makes the component model use DataMappingListConverter for this list type.
	/// </summary>
	[TypeConverter(typeof(DataMappingListConverter))]
	public class DataMappingList : System.Collections.Generic.List<DataMapping> 
	{
        public DataMappingList() : base()
		{
		}

        public DataMappingList(IEnumerable<DataMapping> collection) : base(collection)
        {
        }
    }

	public class DataMappingListConverter : TypeConverter 
	{
		#region Overrided methods

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			return (sourceType == typeof(string) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value == null)
				return null;

            // Empty entries are dropped, so "A,B;;C,D,E;" yields two mappings, (A,B) and (C,D,E).
            string[] dataMappings = value.ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            string[] members;
			DataMappingList dataMappingList = new DataMappingList();

			foreach (string dataMappingString in dataMappings)
			{
				// Empty fields are dropped too, so "A,,B" counts as two fields; no trimming is
				// done.
				members = dataMappingString.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
                // Entries with one field or more than three fields are skipped without error.
                if (members.Length == 2)
                {
                    dataMappingList.Add(new DataMapping(members[0], members[1]));
                }
                if (members.Length == 3)
                {
                    dataMappingList.Add(new DataMapping(members[0], members[1], members[2]));                 
                }
			}
			return dataMappingList;
		}
		
		/// <summary>
		/// Returns null for a null or non-list value; each mapping is written as "object,data" or
		/// "object,data,event" followed by a semicolon.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			DataMappingList list = value as DataMappingList;
			if (list == null)
				return null;

			StringBuilder strBuilder = new StringBuilder();

			foreach (DataMapping mapping in list)
			{
				strBuilder.Append(mapping.MappedObjectName);
				strBuilder.Append(",");
				strBuilder.Append(mapping.RelevantDataName);
				// A null or blank event name writes no third field, matching the two-field form
				// ConvertFrom accepts.
				if (mapping.EventName != null && mapping.EventName.Trim() != string.Empty)
				{
                    strBuilder.Append(",");
                    strBuilder.Append(mapping.EventName);
				}
				strBuilder.Append(";");
			}

			if (destinationType == typeof(KMString))
				return new KMString(strBuilder.ToString());
			if (destinationType == typeof(StringStorage))
				return new StringStorage(strBuilder.ToString());

			return strBuilder.ToString();
		}
		#endregion
	}
}
