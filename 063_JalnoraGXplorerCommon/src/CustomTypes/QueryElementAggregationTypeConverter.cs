/*
 * Limits the aggregation choices offered for a query element to what suits its data type. Integer,
 * decimal and undefined types get Sum, Average and Count, and every other type gets only Count.
 * The type is taken from the element's attribute or, when the element aggregates another element,
 * from that inner element's attribute.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.CustomTypes
{
   public class QueryElementAggregationTypeConverter : EnumConverter
   {
	  public QueryElementAggregationTypeConverter(Type type) : base(type)
	  {
	  }
		  
	  /// <summary>
	  /// Returns the context's descriptor only when it is a PropertyManager.PropertySpecDescriptor,
	  /// and otherwise null, including when the context is null.
	  /// </summary>
	  private PropertyManager.PropertySpecDescriptor GetSpecDescriptor(ITypeDescriptorContext context)
	  {
		 if ((context != null) && (context.PropertyDescriptor is PropertyManager.PropertySpecDescriptor))
		 {
			return context.PropertyDescriptor as PropertyManager.PropertySpecDescriptor;
		 }
			  
		 return null;
	  }

	  private bool ShowAllAggregationTypeValues(eDBType type)
	  {
		 return (type == eDBType.INT32) || (type == eDBType.DECIMAL) ||
		        (type == eDBType.UNDEFINED);
	  }
		  
	  /// <summary>
	  /// The list is built in a fixed order, Sum, Average, Count, and that is the order shown to
	  /// the user.
	  /// </summary>
	  private StandardValuesCollection GetStandardValues(eDBType type)
	  {
		 System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			  
		 if (ShowAllAggregationTypeValues(type))
		 {
			arrayList.Add(QueryElementAggregationType.Sum);
			arrayList.Add(QueryElementAggregationType.Average);
			arrayList.Add(QueryElementAggregationType.Count);
		 }
		 else
		 {
			arrayList.Add(QueryElementAggregationType.Count);
		 }
		 return new StandardValuesCollection(arrayList);
	  }
		  	  	  
	  public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
	  {
		 // The context instance is cast to QueryElement and used without a null check.
		 QueryElement element = (context.Instance as QueryElement);
		 if (element.AggregatedQueryElement == null)
		 {
			if (element.Attribute == null)
			{
			   return this.GetStandardValues(CaldaTro.Common.eDBType.UNDEFINED);
			}
			else
			{
			   return this.GetStandardValues(element.Attribute.Type);
			}
		 }
		 else
		 {
			// Only one level of nesting is followed. When the aggregated element itself aggregates
			// another element, the type is UNDEFINED, so all three choices are offered.
			if (element.AggregatedQueryElement.AggregatedQueryElement == null)
			{
			   if (element.AggregatedQueryElement.Attribute == null)
			   {
				  return this.GetStandardValues(CaldaTro.Common.eDBType.UNDEFINED);
			   }
			   else
			   {
				  return this.GetStandardValues(element.AggregatedQueryElement.Attribute.Type);
			   }
			}
			else
			{
			   return this.GetStandardValues(CaldaTro.Common.eDBType.UNDEFINED);
			}
		 }
	  }
   }
}
