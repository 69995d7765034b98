/*
 * Wraps a GeneXus object collection of value styles or conditional styles, with the element type
 * needed to rebuild it from JSON. GetTypeFromString picks that type from the member names found in
 * the JSON text. NewCollection creates an empty collection of a chosen type. Editors take the
 * items out as a BindingList of the matching style type and write the edited list back, replacing
 * the contents. The QueryStructurePart reference is held only for callers and is not used by these
 * methods.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Kmw;
using GeneXus.Utils;
using CaldaTro.Common.CustomTypes;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.UserTypes;

namespace Jalnora.GXplorer.Common.CustomTypes
{
   [TypeConverter(typeof(StylesCollectionConverter))]
   [KmwElement(Name = "StylesCollection")]
   [CustomPropertyFeel(Suggest = true)]
   [Serializable]
   public class StylesCollection
   {
	  GxObjectCollectionBase my_col;
	  Type my_type;
	  QueryStructurePart m_structure;

	  public static StylesCollection NewCollection(Type type)
	  {
		 return new StylesCollection(NewBaseCollection(type), type);
	  }

	  public static GxObjectCollectionBase NewBaseCollection(Type type)
	  {
		 return new GxObjectCollectionBase(null, type.Name, "", type.Name, type.Namespace);
	  }

	  /// <summary>
	  /// Checks the JSON member names in order. "Value" or "Propagate" means ValueStyle, and
	  /// "Operator", "Value1" or "Value2" means ConditionalStyle. Anything else falls back to
	  /// GenericGxUserType. "Value1" does not match the "Value" test, because the test includes the
	  /// closing quote and the colon.
	  /// </summary>
	  public static Type GetTypeFromString(string s)
	  {
		 if (s.IndexOf("\"Value\":") >= 0 || s.IndexOf("\"Propagate\":") >= 0)
		 {
			return typeof(ValueStyle);
		 }
		 if (s.IndexOf("\"Operator\":") >= 0 || s.IndexOf("\"Value1\":") >= 0 || s.IndexOf("\"Value2\":") >= 0)
		 {
			return typeof(ConditionalStyle);
		 }
		 return typeof(GenericGxUserType);
	  }

	  public StylesCollection(GxObjectCollectionBase col, Type type)
	  {
		 my_col = col;
		 my_type = type;
	  }

	  public GxObjectCollectionBase Collection
	  {
		 get { return my_col; }
	  }

	  public QueryStructurePart QueryStructurePart
	  {
		 get { return m_structure; }
		 set { m_structure = value; }
	  }

	  public Type Type
	  {
		 get { return my_type; }
	  }

	  /// <summary>
	  /// Copies through JSON into a new collection of the same element type. The copy's
	  /// QueryStructurePart is left unset.
	  /// </summary>
	  public StylesCollection Clone()
	  {
		 string jsonStr = my_col.ToJSonString();
		 GxObjectCollectionBase newcol = NewBaseCollection(my_type);
		 newcol.FromJSonString(jsonStr);
		 return new StylesCollection(newcol, my_type);
	  }

	  public string ConvertToString()
	  {
		 return my_col.ToJSonString();
	  }

	  public BindingList<ValueStyle> ToBindingList_VS()
	  {
		 BindingList<ValueStyle> lst = new BindingList<ValueStyle>();
		 for (int i = 1; i <= my_col.Count; i++)
		 {
			// Items that are not ValueStyle become null entries because of the as cast, so the
			// list always has Count items.
			ValueStyle type = my_col.Item(i) as ValueStyle;
			lst.Add(type);
		 }
		 return lst;
	  }

	  public void FromBindingList_VS(BindingList<ValueStyle> list)
	  {
		 // Clears the collection before adding, so the list fully replaces the contents in its own
		 // order.
		 my_col.Clear();
		 foreach (object o in list)
		 {
			my_col.Add(o);
		 }
	  }

	  public BindingList<ConditionalStyle> ToBindingList_CS()
	  {
		 BindingList<ConditionalStyle> lst = new BindingList<ConditionalStyle>();
		 for (int i = 1; i <= my_col.Count; i++)
		 {
			// Items that are not ConditionalStyle become null entries in the list.
			ConditionalStyle type = my_col.Item(i) as ConditionalStyle;
			lst.Add(type);
		 }
		 return lst;
	  }

	  public void FromBindingList_CS(BindingList<ConditionalStyle> list)
	  {
		 my_col.Clear();
		 foreach (object o in list)
		 {
			my_col.Add(o);
		 }
	  }
   }
}
