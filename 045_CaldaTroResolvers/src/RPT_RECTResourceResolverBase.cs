/*
 * Supplies property resolvers for a rectangle report element, most of them keyed to the boolean
 * RPT_TEXT_MODE read from the property bag. All of them derive from RPT_RECTResourceResolverBase,
 * which lazily creates one ResourceManager shared by every subclass. When TypedCompare of text
 * mode against true returns 0, the foreground, background, border width and border colour
 * resolvers report read-only. In that case background, borders, border width and border colour are
 * also reported not visible, and width and height switch to smaller defaults. The side-style
 * resolvers expose a six-entry table of line styles in which code 1 is None. The border width and
 * border colour resolvers hide themselves when all four side styles hold code 1.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Resources;
	using Jalnora.Architecture.Common.Attributes;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;
	using System.Drawing;
	using System.Drawing.Design;
	using System.ComponentModel.Design;
	#region Resource Manager
	/// <summary>
	/// Base for every rectangle resolver here. It keeps its own static ResourceManager, separate
	/// from the print block base, though both load the same base name.
	/// </summary>
	internal class RPT_RECTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;
		#region IResourceManagerResolver Members

		/// <summary>
		/// The first call creates the manager from the runtime type's assembly; later calls return
		/// the cached one.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if(m_ResourceManager==null)
				m_ResourceManager=new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
		#endregion

	}
	#endregion


    #region Resolver Classes
	#region RPT_TEXT_MODE
		#region Resolver
		/// <summary>
		/// Hidden flag that defaults to false. The resolvers below that depend on text mode read
		/// this key through TypedCompare.
		/// </summary>
		sealed class RPT_RECTRPT_TEXT_MODEResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=false;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_INTERNAL_NAME
		#region Resolver
		/// <summary>
		/// The name resolver carries only a null dependency list.
		/// </summary>
		sealed class RPT_RECTRPT_INTERNAL_NAMEResolver : RPT_RECTResourceResolverBase
		{
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_ID
		#region Resolver
		/// <summary>
		/// Fixed default of 1, always reported not visible.
		/// </summary>
		sealed class RPT_RECTRPT_IDResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=1;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_VISIBLE
		#region Resolver
		/// <summary>
		/// Defaults to true and is always reported not visible.
		/// </summary>
		sealed class RPT_RECTRPT_VISIBLEResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=true;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_X
		#region Resolver
		/// <summary>
		/// Unlike the print block X, this resolver implements no IVisibleResolver; its default is
		/// 0, and the Y resolver below follows the same pattern.
		/// </summary>
		sealed class RPT_RECTRPT_XResolver : RPT_RECTResourceResolverBase, IDefaultResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=0;
				return true;
			}
			#endregion

			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_Y
		#region Resolver
		sealed class RPT_RECTRPT_YResolver : RPT_RECTResourceResolverBase, IDefaultResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=0;
				return true;
			}
			#endregion

			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_WIDTH
		#region Resolver
		/// <summary>
		/// Follows the same rule as the print block width. Text mode on gives 10 and returns true;
		/// otherwise it sets 100 and returns false.
		/// </summary>
		sealed class RPT_RECTRPT_WIDTHResolver : RPT_RECTResourceResolverBase, IDefaultResolver
		{

			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE"};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0){
					value=10; 
					return true;
				}
				else{
					value = 100; 
					return false;
				}
			}
			#endregion

			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_HEIGHT
		#region Resolver
		/// <summary>
		/// Unlike width, height sets a default in both text mode states.
		/// </summary>
		sealed class RPT_RECTRPT_HEIGHTResolver : RPT_RECTResourceResolverBase, IDefaultResolver
		{

			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE"};
			#region IDefaultResolver Members
			/// <summary>
			/// Checks false first. Text mode off gives 30 and text mode on gives 4, each returning
			/// true. If neither comparison returns 0, the value is null and the method returns
			/// false.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", false)==0){
					value=30; 
					return true;
				}
				else if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0){
					value=4; 
					return true;
				}
				else{
					value = null; 
					return false;
				}
			}
			#endregion

			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_FORECOLOR
		#region Resolver
		/// <summary>
		/// Defaults to the colour Black and is read-only in text mode.
		/// </summary>
		sealed class RPT_RECTRPT_FORECOLORResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
		{

			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE"};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				// ColorConverter parses the invariant colour name into a boxed
				// System.Drawing.Color, so the default is a Color rather than a string. A new
				// converter is built on every call.
				value=new ColorConverter().ConvertFromInvariantString("Black"); 
				return true;
			}
			#endregion

			#region IReadOnlyResolver Members
			/// <summary>
			/// True only when TypedCompare of RPT_TEXT_MODE against true returns 0.
			/// </summary>
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0)
				{
					return true;
				}
				return false; 
			}

			#endregion
			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0)
				{
					return false;
				}
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_BACKCOLOR
		#region Resolver
		/// <summary>
		/// Defaults to Transparent. In text mode the background is both read-only and not visible.
		/// </summary>
		sealed class RPT_RECTRPT_BACKCOLORResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
		{

			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE"};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=new ColorConverter().ConvertFromInvariantString("Transparent"); 
				return true;
			}
			#endregion

			#region IReadOnlyResolver Members
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0)
				{
					return true;
				}
				return false; 
			}

			#endregion
			#region IVisibleResolver Members
			/// <summary>
			/// Not visible in text mode and visible otherwise. IsReadOnly uses the same test, so
			/// the read-only and visibility states change together.
			/// </summary>
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0)
				{
					return false;
				}
				return true; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_BORDERS
		#region Resolver
		/// <summary>
		/// The default is the string All, not a number or an enum value.
		/// </summary>
		sealed class RPT_RECTRPT_BORDERSResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
		{

			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE"};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value="All"; 
				return true;
			}
			#endregion

			#region IReadOnlyResolver Members
			/// <summary>
			/// Returns true regardless of the bag, so borders are always read-only; text mode
			/// affects only their visibility.
			/// </summary>
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				return true; 
			}

			#endregion
			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0)
				{
					return false;
				}
				return true; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_BORDERWIDTH
		#region Resolver
		/// <summary>
		/// Defaults to a width of 1 and is read-only in text mode.
		/// </summary>
		sealed class RPT_RECTRPT_BORDERWIDTHResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
		{

			/// <summary>
			/// Includes the four side styles because IsVisible reads them as well as text mode.
			/// </summary>
			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE","RPT_STYLE_TOP","RPT_STYLE_RIGHT","RPT_STYLE_BOTTOM","RPT_STYLE_LEFT"};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=1; 
				return true;
			}
			#endregion

			#region IReadOnlyResolver Members
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0)
				{
					return true;
				}
				return false; 
			}

			#endregion
			#region IVisibleResolver Members
			/// <summary>
			/// Not visible if text mode is on, or if all four side styles equal 1, the code the
			/// style tables name None. Example: top, right, bottom and left all set to 1 gives not
			/// visible. Top set to 0 (Solid) with the rest at 1 gives visible, unless text mode is
			/// on. The comparisons use the Int32 value 1, the same type as the integer codes in the
			/// tables.
			/// </summary>
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0||(TypedCompare(propertyBag, "RPT_STYLE_TOP", 1)==0&&TypedCompare(propertyBag, "RPT_STYLE_RIGHT", 1)==0&&TypedCompare(propertyBag, "RPT_STYLE_BOTTOM", 1)==0&&TypedCompare(propertyBag, "RPT_STYLE_LEFT", 1)==0))
				{
					return false;
				}
				return true; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_BORDERCOLOR
		#region Resolver
		/// <summary>
		/// Same read-only and visibility rules as border width, with Black as the default colour.
		/// </summary>
		sealed class RPT_RECTRPT_BORDERCOLORResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
		{

			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE","RPT_STYLE_TOP","RPT_STYLE_RIGHT","RPT_STYLE_BOTTOM","RPT_STYLE_LEFT"};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=new ColorConverter().ConvertFromInvariantString("Black"); 
				return true;
			}
			#endregion

			#region IReadOnlyResolver Members
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0)
				{
					return true;
				}
				return false; 
			}

			#endregion
			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0||(TypedCompare(propertyBag, "RPT_STYLE_TOP", 1)==0&&TypedCompare(propertyBag, "RPT_STYLE_RIGHT", 1)==0&&TypedCompare(propertyBag, "RPT_STYLE_BOTTOM", 1)==0&&TypedCompare(propertyBag, "RPT_STYLE_LEFT", 1)==0))
				{
					return false;
				}
				return true; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_STYLE
		#region Resolver
		/// <summary>
		/// Only declares dependencies on the four side styles; it has no default, value list or
		/// visibility logic.
		/// </summary>
		sealed class RPT_RECTRPT_STYLEResolver : RPT_RECTResourceResolverBase
		{

			private static string[] m_dependencies = new string[]{"RPT_STYLE_TOP","RPT_STYLE_RIGHT","RPT_STYLE_BOTTOM","RPT_STYLE_LEFT"};
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_STYLE_TOP
		#region Resolver
		/// <summary>
		/// The top side-style resolver: a fixed six-entry list with codes 0 to 5 and a default of 0
		/// (Solid).
		/// </summary>
		sealed class RPT_RECTRPT_STYLE_TOPResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IValuesResolver
		{

			/// <summary>
			/// Static table shared by every instance. Codes run from 0 to 5, and code 1 is the None
			/// that the border width and border colour resolvers test for.
			/// </summary>
			private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem(0,"Solid")
																,new ValuesItem(1,"None")
																,new ValuesItem(2,"Dotted")
																,new ValuesItem(3,"Dashed")
																,new ValuesItem(4,"Long Dashed")
																,new ValuesItem(5,"LongDotDashed")
																};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=0; 
				return true;
			}
			#endregion

			#region IValuesResolver Members
			/// <summary>
			/// Returns the table itself regardless of the bag, so the list of choices never varies.
			/// </summary>
			public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
			{
				return m_values;
			}
			/// <summary>
			/// Both the name and value conversions delegate to base helpers over this same table,
			/// so they see only these six entries.
			/// </summary>
			public object GetValueFromName(string name)
			{
				return base.GetValue(m_values,name); 
			}
			public string GetNameFromValue(object value)
			{
				return base.GetName(m_values,value); 
			}
			/// <summary>
			/// Reports false for non-exclusive values.
			/// </summary>
			public bool GetNonExclusiveValuesSupported ()
			{
				return false; 
			}
			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_STYLE_RIGHT
		#region Resolver
		/// <summary>
		/// The right side uses the same codes, default and behaviour as the top side.
		/// </summary>
		sealed class RPT_RECTRPT_STYLE_RIGHTResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IValuesResolver
		{

			private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem(0,"Solid")
																,new ValuesItem(1,"None")
																,new ValuesItem(2,"Dotted")
																,new ValuesItem(3,"Dashed")
																,new ValuesItem(4,"LongDashed")
																,new ValuesItem(5,"LongDotDashed")
																};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=0; 
				return true;
			}
			#endregion

			#region IValuesResolver Members
			public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
			{
				return m_values;
			}
			public object GetValueFromName(string name)
			{
				return base.GetValue(m_values,name); 
			}
			public string GetNameFromValue(object value)
			{
				return base.GetName(m_values,value); 
			}
			public bool GetNonExclusiveValuesSupported ()
			{
				return false; 
			}
			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_STYLE_BOTTOM
		#region Resolver
		/// <summary>
		/// The bottom side counterpart of the top and right resolvers, also defaulting to 0.
		/// </summary>
		sealed class RPT_RECTRPT_STYLE_BOTTOMResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IValuesResolver
		{

			private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem(0,"Solid")
																,new ValuesItem(1,"None")
																,new ValuesItem(2,"Dotted")
																,new ValuesItem(3,"Dashed")
																,new ValuesItem(4,"LongDashed")
																,new ValuesItem(5,"LongDotDashed")
																};
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=0; 
				return true;
			}
			#endregion

			#region IValuesResolver Members
			public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
			{
				return m_values;
			}
			public object GetValueFromName(string name)
			{
				return base.GetValue(m_values,name); 
			}
			public string GetNameFromValue(object value)
			{
				return base.GetName(m_values,value); 
			}
			public bool GetNonExclusiveValuesSupported ()
			{
				return false; 
			}
			#endregion
			#region IVariableDependant Members
			/// <summary>
			/// Returns null; the side-style resolver reads no other property from the bag.
			/// </summary>
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
#endregion
}
