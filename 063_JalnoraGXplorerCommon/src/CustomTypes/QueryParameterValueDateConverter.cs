/*
 * Converts QueryParameterValueDate values to and from plain strings, KMString and StringStorage,
 * with the same text for all three. A value is date-only when there is no QueryParameter context
 * or when the parameter's database type is DATE. Missing values become the current date, and text
 * is parsed by the runtime date helper.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using CaldaTro.Common.Parts;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Runtime.Helpers;

namespace Jalnora.GXplorer.Common.CustomTypes
{
   public class QueryParameterValueDateConverter : TypeConverter
   {
	  public QueryParameterValueDateConverter()
	  {
	  }
		  
	  /// <summary>
	  /// No fixed list of dates is offered, so the value is entered as text.
	  /// </summary>
	  public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
	  {
		 return false;
	  }
		  
	  public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
	  {
		 return false;
	  }
		  
	  public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
	  {
		 return (sourceType == typeof(string) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage));
	  }
		  
	  public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
	  {
		 return (destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage));
	  }
		  
	  public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
	  {
		 QueryParameterValueDate qValueDate = value as QueryParameterValueDate;
		 // Defaults to date-only when there is no context or the instance is not a QueryParameter.
		 bool onlydate = context == null || !(context.Instance is QueryParameter) || (context.Instance as QueryParameter).Type == CaldaTro.Common.eDBType.DATE;
		 if (qValueDate == null)
		 {
			// A null value is shown as today's date at midnight, so the grid always has text.
			qValueDate = new QueryParameterValueDate(DateTime.Today, onlydate);
		 }

		 if (destinationType == typeof(string))
		 {
			return qValueDate.ConvertToString();
		 }
		 if (destinationType == typeof(KMString))
		 {
			return new KMString(qValueDate.ConvertToString());
		 }
		 if (destinationType == typeof(StringStorage))
		 {
			return new StringStorage(qValueDate.ConvertToString());
		 }
		 return null;
	  }
		  
	  public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	  {
		 bool onlydate = true; 		 
		 if (context != null && context.Instance is QueryParameter)
		 {
			onlydate = (context.Instance as QueryParameter).Type == CaldaTro.Common.eDBType.DATE; 		 
		 }
		 // Blank text gives the current date and time with the seconds set to zero. The same value
		 // is used whether or not the parameter is date-only.
		 if (value == null || value.ToString().Trim().Length == 0)
		 {
			DateTime dt = DateTime.Now;
			return new QueryParameterValueDate(new DateTime(dt.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0), onlydate);
		 }
		 else
		 {
			DateTime dt;
			bool hourIgnored;
			// The result is returned only when the helper parses the text; otherwise the
			// method gives null.
			if (DateTimeHelper.ParseDateTime(value.ToString().Trim(), out dt, out hourIgnored))
			{
			   return new QueryParameterValueDate(dt, onlydate);
			}
		 }
		 // Reached only when the helper could not parse the text, so the caller gets null and no
		 // value.
		 return null;
	  }
   }
}
