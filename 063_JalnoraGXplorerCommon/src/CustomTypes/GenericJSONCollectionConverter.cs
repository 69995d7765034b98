/*
 * Converts GenericJSONCollection values to and from plain strings, KMString and StringStorage, for
 * the property grid and for storage. The element type comes from the object being edited: a
 * QueryParameter or QueryElement, either directly or as the owner of a PropertyManager. Otherwise
 * it falls back to Integer. Text is parsed as a JSON array, and every item must parse as that type
 * or no collection is produced.
 */
using System;
using Jalnora.Common.Helpers;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Types;
using Jalnora.Architecture.Common.Converters;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Types;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Objects;
using GeneXus.Utils;

namespace Jalnora.GXplorer.Common.CustomTypes
{
   public class GenericJSONCollectionConverter : TypeConverter
   {
	  public GenericJSONCollectionConverter()
	  {
	  }
	  
	  /// <summary>
	  /// There is no drop-down list, so the value is always typed as free text.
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

		 // A null value is shown as an empty collection, typed from the edited object, so the grid
		 // still has text to display.
		 GenericJSONCollection col = value as GenericJSONCollection;
		 if (col == null)
		 {
            GeneXusType type;
			if (context.Instance is QueryParameter)
			{
			   QueryParameter param = (context.Instance as QueryParameter);
			   type = param.DataType();
			}
			else if (context.Instance is QueryElement)
			{
			   QueryElement qel = (context.Instance as QueryElement);
			   type = qel.DataType();
			}
			else
			{
               // Any other instance is treated as Integer.
               type = GeneXusType.Integer;				
			}
			col = new GenericJSONCollection(new GxSimpleCollection(), type);
		 }

		 if (destinationType == typeof(string))
		 {
			return col.ConvertToString();
		 }
		 if (destinationType == typeof(KMString))
		 {
			return new KMString(col.ConvertToString());
		 }
		 if (destinationType == typeof(StringStorage))
		 {
			return new StringStorage(col.ConvertToString());
		 }
		 return null;
	  }
		  
	  public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	  {
         GeneXusType type;
		 // QueryElement is checked before QueryParameter here, while ConvertTo checks them in the
		 // opposite order. A PropertyManager is resolved through its Owner.
		 if (context.Instance is QueryElement)
		 {
			QueryElement param = (context.Instance as QueryElement);
			type = param.DataType();
		 }
		 else if (context.Instance is QueryParameter)
		 {
            type = (context.Instance as QueryParameter).DataType();
		 }
		 else if (context.Instance is PropertyManager)
		 {
            if ((context.Instance as PropertyManager).Owner is QueryParameter)
			{
			   QueryParameter param = ((context.Instance as PropertyManager).Owner as QueryParameter);
			   type = param.DataType();
			}
			else if ((context.Instance as PropertyManager).Owner is QueryElement)
			{
			   QueryElement param = ((context.Instance as PropertyManager).Owner as QueryElement);
			   type = param.DataType();
			}
			else
			{
			   type = GeneXusType.Integer;
			}
		 }
		 else
		 {
            type = GeneXusType.Integer;
		 }

		 // Blank or whitespace-only text gives an empty collection, not null.
		 if (value == null || value.ToString().Trim().Length == 0)
		 {
			return new GenericJSONCollection(new GxSimpleCollection(), type);
		 }
		 else
		 {
			GxSimpleCollection col = new GxSimpleCollection();
			col.FromJSonString(value.ToString());
			// Items are validated one by one, and the loop stops at the first failure. For
			// example, with Integer and ["1","x"], "x" fails long.TryParse and the method returns
			// null. Character accepts any text. A type with no case keeps ret true, because ret is
			// only ever true when an iteration begins.
			bool ret = true;
			for (int i = 1; i <= col.Count; i++)
			{
			   string str = col.Item(i).ToString();
			   switch (type)
			   {
				  case GeneXusType.Integer:
					 long l;
					 ret = long.TryParse(str, out l);
					 break;
				  case GeneXusType.Real:
					 decimal d;
					 // decimal.TryParse and DateTime.TryParse use the current culture here.
					 ret = decimal.TryParse(str, out d);
					 break;
				  case GeneXusType.Date:
				  case GeneXusType.DateTime:
					 DateTime dt;
					 ret = DateTime.TryParse(str, out dt);
					 break;
				  case GeneXusType.Boolean:
					 bool b;
					 ret = bool.TryParse(str, out b);
					 break;
				  case GeneXusType.Character:
					 ret = true;
					 break;
			   }
			   if (!ret)
			   {
				  break;
			   }
			}
			if (ret)
			{
			   return new GenericJSONCollection(col, type);
			}
		 }
		 // Reached only when some item failed to parse as the element type.
		 return null;
	  }
   }
}
