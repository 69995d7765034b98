/*
 * Holds a date or date-time value for a query parameter, together with a flag that says whether
 * only the date part matters. The flag is passed to the runtime helper when the value is turned
 * into text. Clone copies both fields into a new instance.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Runtime.Helpers;

namespace Jalnora.GXplorer.Common.CustomTypes
{
   [TypeConverter(typeof(QueryParameterValueDateConverter))]
   [KmwElement(Name = "ValueDate")]
   [CustomPropertyFeel(Suggest = true)]
   [Serializable]
   public class QueryParameterValueDate
   {
	  private DateTime my_datetime;
	  private bool my_onlydate;

	  public QueryParameterValueDate(DateTime datetime, bool onlydate)
	  {
		 my_datetime = datetime;
		 my_onlydate = onlydate;
	  }

	  public DateTime DateTime
	  {
		 get { return my_datetime; }
		 set { my_datetime = value; }
	  }

	  public bool OnlyDate
	  {
		 get { return my_onlydate; }
		 set { my_onlydate = value; }
	  }

	  public QueryParameterValueDate Clone()
	  {
		 return new QueryParameterValueDate(my_datetime, my_onlydate);
	  }

	  public string ConvertToString()
	  {
		 return DateTimeHelper.ConvertToString(my_datetime, my_onlydate);
	  }
   }
}
