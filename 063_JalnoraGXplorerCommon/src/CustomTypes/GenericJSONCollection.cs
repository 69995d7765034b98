/*
 * Wraps a GeneXus simple collection together with the GeneXus type of its elements, so that a list
 * of values can be edited as one property and written as JSON text. Its type converter builds it
 * from text and back, and editors can exchange it with a plain list of objects. Both the
 * collection and the type are held by reference and can be replaced through the properties.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Types;
using GeneXus.Utils;
using System.Collections.Generic;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Objects;
using System.ComponentModel;

namespace Jalnora.GXplorer.Common.CustomTypes
{
   [TypeConverter(typeof(GenericJSONCollectionConverter))]
   [KmwElement(Name = "GenericJSONCollection")]
   [CustomPropertyFeel(Suggest = true)]
   [Serializable]
   public class GenericJSONCollection
   {
	  GxSimpleCollection my_col;
	  GeneXusType my_gxType;

	  public GenericJSONCollection(GxSimpleCollection col, GeneXusType type)
	  {
		 my_gxType = type;
		 my_col = col;
	  }

	  public GxSimpleCollection Collection
	  {
		 get { return my_col; }
		 set { my_col = value; }
	  }

	  public GeneXusType Type
	  {
		 get { return my_gxType; }
		 set { my_gxType = value; }
	  }

	  /// <summary>
	  /// Copies the collection by writing it to JSON and reading it into a new collection, so that
	  /// changes to the copy do not reach this instance. The element type is shared.
	  /// </summary>
	  public GenericJSONCollection Clone()
	  {
		 string jsonStr = my_col.ToJSonString();
		 GxSimpleCollection newcol = new GxSimpleCollection();
		 newcol.FromJSonString(jsonStr);
		 return new GenericJSONCollection(newcol, my_gxType);
	  }

	  public string ConvertToString()
	  {
		 string str = "";
		 // Date and DateTime elements are formatted by hand as a JSON array of quoted strings,
		 // with zero-padded fields. For example, year 5 becomes "0005", and a DateTime adds "
		 // HH:mm:ss". An empty collection gives "[]". Each element is read back with
		 // DateTime.Parse, which throws when the text cannot be parsed.
		 if (my_gxType == GeneXusType.Date || my_gxType == GeneXusType.DateTime)
		 {
			foreach (object o in my_col)
			{
			   str += str == "" ? "" : ",";
			   if (my_gxType == GeneXusType.Date)
			   {
				  DateTime dt = DateTime.Parse(o.ToString());
				  str += "\"" + dt.Year.ToString().PadLeft(4, '0') + "-" + dt.Month.ToString().PadLeft(2, '0') + "-" + dt.Day.ToString().PadLeft(2, '0') + "\"";
			   }
			   else
			   {
				  DateTime dt = DateTime.Parse(o.ToString());
				  str += "\"" + dt.Year.ToString().PadLeft(4, '0') + "-" + dt.Month.ToString().PadLeft(2, '0') + "-" + dt.Day.ToString().PadLeft(2, '0') + " " +
														   dt.Hour.ToString().PadLeft(2, '0') + ":" + dt.Minute.ToString().PadLeft(2, '0') + ":" + dt.Second.ToString().PadLeft(2, '0') + "\"";
			   }
			}
			str = "[" + str + "]";
		 }
		 else
		 {
			// All other types use the collection's own JSON output.
			str = my_col.ToJSonString();
		 }
		 return str;
	  }

	  public List<object> ToList()
	  {
		 List<object> lst = new List<object>();
		 // The collection is indexed from 1 to Count, not from 0.
		 for (int i = 1; i <= my_col.Count; i++)
		 {
			lst.Add(my_col.Item(i));
		 }
		 return lst;
	  }

	  public void FromList(List<object> lst)
	  {
		 // Replaces the whole contents in list order, so an empty list leaves the collection
		 // empty.
		 my_col.Clear();
		 foreach (object o in lst)
		 {
			my_col.Add(o);
		 }
	  }
   }
}
