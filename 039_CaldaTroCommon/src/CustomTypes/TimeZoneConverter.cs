/*
 * Converts time zone codes for property grids. A code such as "0500" maps to a label such as
 * "(+05:00) Pakistan Time", and text coming back from the grid is matched against both codes and
 * labels. The label table is built on first use of Values and then shared by ConvertFrom and
 * ConvertTo on the same converter instance. Any code or text not in the table falls back to
 * "9999", the entry labelled "Undefined". Conversion accepts and produces plain strings, KMString
 * and StringStorage.
 */
namespace CaldaTro.Common.CustomTypes 
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	using Jalnora.Common.Helpers.Strings;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Architecture.Common;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Entities;
	using Jalnora.Architecture.Common.Objects;
	using CaldaTro.Common.Objects;

	public class TimeZoneConverter : TypeConverter 
	{	
		/// <summary>
		/// Code-to-label table. It stays null until the Values getter first fills it.
		/// </summary>
		private Dictionary<string,string> m_Values = null;

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{ 
			return true; 
		}

		/// <summary>
		/// False lets the grid accept typed values beyond the offered list; ConvertFrom then maps
		/// them, or falls back to the "9999" zone.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{ 
			return false;  
		}
	
		/// <summary>
		/// Only three entries are offered in the dropdown even though Values holds many more; other
		/// zones are reached by typing their code or label.
		/// </summary>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<TimeZone> tzList = new List<TimeZone>()
			{
				new TimeZone("9999"),
				new TimeZone("0000"),
				new TimeZone("9998"),
			};
			return new TypeConverter.StandardValuesCollection(tzList);
		}
	
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			return (sourceType == typeof(string)) || (sourceType == typeof(KMString) || sourceType == typeof(StringStorage));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{			
			return (destinationType == typeof(string)) || (destinationType == typeof(KMString) || destinationType == typeof(StringStorage));
		}

		/// <summary>
		/// Keys are signed offsets written as hours and minutes without a colon, e.g. "-0330" for
		/// (-03:30), after the three special keys.
		/// </summary>
		private Dictionary<string, string> Values
		{
			get
			{
				if (m_Values == null)
				{
					m_Values = new Dictionary<string, string>();

					m_Values["9999"]  = "Undefined";
					m_Values["0000"]  = "(GMT/UTC) Greenwich Mean Time";
					m_Values["9998"]  = "Application server";

					m_Values["0100"]  = "(+01:00) Central Europe Time";
					m_Values["0200"]  = "(+02:00) Eastern Europe Time";
					m_Values["0300"]  = "(+03:00) Moscow Time (Russia)";
					m_Values["0330"]  = "(+03:30) Israel/Iran/India Standard Time";
					m_Values["0400"]  = "(+04:00) Gulf Standard Time";
					m_Values["0500"]  = "(+05:00) Pakistan Time";
					m_Values["0600"]  = "(+06:00) Bangladesh Time";
					m_Values["0630"]  = "(+06:30) Myanmar Time";
					m_Values["0700"]  = "(+07:00) Java Time";
					m_Values["0800"]  = "(+08:00) China Coast Time";
					m_Values["0900"]  = "(+09:00) Japan Standard Time";
					m_Values["0930"]  = "(+09:30) Australian Central Standard Time";
					m_Values["1000"]  = "(+10:00) Guam Standard Time";
					m_Values["1030"]  = "(+10:30) Guam Standard Time";
					m_Values["1100"]  = "(+11:00) Lord Howe Standard Time (Australia)";
					m_Values["1130"]  = "(+11:30) Norfolk Island Time";
					m_Values["1200"]  = "(+12:00) New Zealand Standard Time";

					m_Values["-0100"] = "(-01:00) Azores Time";
					m_Values["-0200"] = "(-02:00) Greenland Eastern Standard Time";
					m_Values["-0300"] = "(-03:00) Eastern Brazil/Argentina Standard Time";
					m_Values["-0330"] = "(-03:30) Newfoundland Time";
					m_Values["-0400"] = "(-04:00) Atlantic Standard Time";
					m_Values["-0430"] = "(-04:30) Venezuela Time";
					m_Values["-0500"] = "(-05:00) Eastern Standard/Colombia Time (USA)";
					m_Values["-0600"] = "(-06:00) Central Standard/Mexico Time (USA)"; 
					m_Values["-0700"] = "(-07:00) Mountain Standard Time (USA)";
					m_Values["-0800"] = "(-08:00) Pacific Standard Time (USA)";
					m_Values["-0900"] = "(-09:00) Alaska Standard Time (USA)";
					m_Values["-0930"] = "(-09:30) Marquesas Time";
					m_Values["-1000"] = "(-10:00) Hawaiian Standard Time (USA)";
					m_Values["-1100"] = "(-11:00) Samoa Standard Time";
					m_Values["-1200"] = "(-12:00) Internation Date Line West";
				}
				return m_Values;
			}
		}		

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			Dictionary<string, string> tzList = Values;
                        
			// Linear scan in which the first entry whose label or key equals the text wins, so
			// "(+05:00) Pakistan Time" and "0500" both give TimeZone("0500").
			foreach (KeyValuePair<string, string> item in tzList)
			{
				if (value.ToString() == item.Value || value.ToString() == item.Key)
                {
                    return new TimeZone(item.Key);
                }
			}
            // Unmatched text such as "0515" yields the "Undefined" zone instead of failing.
            return new TimeZone("9999");
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{            
           if (value != null)
		   {			  
			  string toReturn = string.Empty;
			  
			  if (destinationType == typeof(string))
			  {
				// Unknown codes render as the "Undefined" label, e.g. "1234" becomes "Undefined".
				if (Values.TryGetValue(value.ToString(),out toReturn))
				{
					return toReturn;
				}
				else
				{
					return Values["9999"];
				}
			  }
			  else if (destinationType == typeof(KMString))
			  {
				  // For KMString, the "9999" code is shown as "(Not set)" instead of its table
				  // label.
				  if (value.ToString() == "9999")
				    return new KMString("(Not set)");
				  if (Values.TryGetValue(value.ToString(), out toReturn))
				    return new KMString(toReturn);
				  else
				    return new KMString(Values["9999"]);
			  }
			  else if (destinationType == typeof(StringStorage))
			  {
				 // StringStorage keeps the raw code, not the label, so stored values come back
				 // through ConvertFrom's key match.
				 return new StringStorage(value.ToString());
			  }              
		   }
           // A null value or any other destination type gives null; the base converter is not
           // consulted.
           return null;
		}

		#region Enum

	    /// <summary>
	    /// Nested inside the converter, so callers refer to it as
	    /// TimeZoneConverter.StorageTimeZonePty.
	    /// </summary>
	    public enum StorageTimeZonePty
        {
            Undefined,
            Utc,
            Local
        }

        #endregion
   }
}
