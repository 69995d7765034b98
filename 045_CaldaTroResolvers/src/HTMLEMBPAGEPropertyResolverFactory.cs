/*
 * Defines the properties of the HTMLEMBPAGE control. A set of small sealed resolver classes each
 * decide, for one property, its default, visibility, read-only state, applicability, validity or
 * list of allowed values. They mostly read UserMode, AttType or ControlType from the property
 * bag's context, or a sibling property's value. HTMLEMBPAGEPropertyResolverFactory registers one
 * resolver instance per property name, plus a context resolver that lists the keys involved.
 * HTMLEMBPAGEDefinitionLoader.Accept then builds one PropDefinition per property and passes the
 * same name and the factory to SetResolvers, so a loader name and a factory key must match.
 * Resolvers that read a sibling property name it in GetDependencies.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using CaldaTro.Common.Parts;

namespace CaldaTro.Resolvers
{
	#region idIsSDControl
	/// <summary>
	/// The flag defaults to false, is read-only and is hidden, so unless a stored value says
	/// otherwise, the Specific-mode branch of HTMLEMBPAGEvisibleResolver.IsApplicable, which tests
	/// this flag for true, does not match.
	/// </summary>
	internal sealed class HTMLEMBPAGEidIsSDControlResolver : HTMLEMBPAGEResourceResolverBase, IDefaultResolver,IReadOnlyResolver,IVisibleResolver
	{
		#region IDefaultResolver Members
		/// <summary>
		/// The true result reports that value holds a default; false here equals the DefaultValue
		/// the loader sets for idIsSDControl.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		#endregion
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		/// <summary>
		/// Null means no sibling property is named as affecting this resolver's answers.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region IsAbstractLayoutControl
	/// <summary>
	/// Same fixed pattern: default false, read-only, hidden. The BorderStyle and align resolvers
	/// read this flag and list it in their dependencies.
	/// </summary>
	internal sealed class HTMLEMBPAGEIsAbstractLayoutControlResolver : HTMLEMBPAGEResourceResolverBase, IDefaultResolver,IReadOnlyResolver,IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		#endregion
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region ControlName
	/// <summary>
	/// Only applicability is decided here; validity and default for ControlName come from the
	/// custom resolvers the factory registers under the same name.
	/// </summary>
	internal sealed class HTMLEMBPAGEControlNameResolver : HTMLEMBPAGEResourceResolverBase,IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A zero result from TypedCompareFromContext is taken as the context's UserMode
			// matching Specific; any other mode makes ControlName not applicable.
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Specific) == 0)
				return true;
 
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region BorderStyle
	/// <summary>
	/// An integer property offered as a choice list. The table holds three values, IsValid removes
	/// one of them, and applicability depends on UserMode and IsAbstractLayoutControl.
	/// </summary>
	internal sealed class HTMLEMBPAGEBorderStyleResolver : HTMLEMBPAGEResourceResolverBase, IDefaultResolver, IValidResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Stored integers paired with display names; value 1 is rejected by IsValid, so only 0 and
		/// 2 reach the list shown to the user.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0,"None"),
			new ValuesItem(1,"Single"),
			new ValuesItem(2,"3D")
		};
		/// <summary>
		/// Names IsAbstractLayoutControl because IsApplicable reads that property's value.
		/// </summary>
		private static string[] m_dependencies = new string[] {"IsAbstractLayoutControl"};
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// 2 is the "3D" entry, and it equals the DefaultValue the loader assigns to
			// BorderStyle.
			value = 2;
			return true;
		}
		#endregion
		#region IValidResolver Members
		/// <summary>
		/// Rejects exactly the value 1; any other value, inside or outside the table, returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, 1)==0)
				return false;
			return true;
		}
		#endregion
		#region IApplyResolver Members
		/// <summary>
		/// Generic mode is always applicable; outside Generic mode the property applies only when
		/// IsAbstractLayoutControl compares equal to false. For example, Specific mode with the
		/// flag true fails both tests and returns false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Generic)==0 ||
				TypedCompare(propertyBag, "IsAbstractLayoutControl", false)==0)
				return true;
			return false;
		}
		#endregion
		#region IValuesResolver Members
		/// <summary>
		/// Filters the table through IsValid, passing the same bag to each check, so the result is
		/// None (0) and 3D (2) in table order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return ResolverBase.Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
		}
		/// <summary>
		/// Looks up the full table, not the filtered list, so the name "Single" still maps back to
		/// 1 here.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// False means a single value is chosen at a time, not a combination.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region IAbstractLayoutControlResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	#region PROP_EMBPAGE_scrolling
	/// <summary>
	/// String choice list with default "auto", applicable only in Specific user mode. With no
	/// IsValid, GetValues returns all three entries unfiltered.
	/// </summary>
	internal sealed class HTMLEMBPAGEPROP_EMBPAGE_scrollingResolver : HTMLEMBPAGEResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("auto","Automatic"),
			new ValuesItem("yes","Yes"),
			new ValuesItem("no","No")
		};
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "auto";
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Specific)==0)
				return true;
			return false;
		}
		#endregion
		#region IValuesResolver Members
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The static array is returned directly, so callers see the shared table itself.
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region PROP_EMBPAGE_src
	/// <summary>
	/// Adds only an empty dependency list to the base class; no default, validity or visibility
	/// rule is given for this property here.
	/// </summary>
	internal sealed class HTMLEMBPAGEPROP_EMBPAGE_srcResolver : HTMLEMBPAGEResourceResolverBase
	{
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region title
	/// <summary>
	/// No rules of its own; the default for title comes from the TooltipDefaultResolver the factory
	/// registers beside this class.
	/// </summary>
	internal sealed class HTMLEMBPAGEtitleResolver : HTMLEMBPAGEResourceResolverBase
	{
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region GxWidth
	/// <summary>
	/// Visible unless the context's AttType is the blob image or blob video type; no applicability
	/// rule is set here.
	/// </summary>
	internal sealed class HTMLEMBPAGEGxWidthResolver : HTMLEMBPAGEResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// AttType is read from the context; the context resolver lists it among its
			// dependencies.
			if(TypedCompareFromContext(propertyBag, "AttType", AttUpdTypes.Data_BlobImage)==0)
				return false;
			if(TypedCompareFromContext(propertyBag, "AttType", AttUpdTypes.Data_BlobVideo)==0)
				return false;
			return true;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region GxHeight
	/// <summary>
	/// Uses the same AttType visibility rule as GxWidth, and adds an applicability test on the
	/// context's ControlType.
	/// </summary>
	internal sealed class HTMLEMBPAGEGxHeightResolver : HTMLEMBPAGEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "AttType", AttUpdTypes.Data_BlobImage)==0)
				return false;
			if(TypedCompareFromContext(propertyBag, "AttType", AttUpdTypes.Data_BlobVideo)==0)
				return false;
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable unless ControlType equals Phone or Tablet. For example, with Phone the
			// first comparison gives 0, the condition fails and the method returns false.
			if(TypedCompareFromContext(propertyBag, "ControlType", TextType.Phone)!=0 &&
				TypedCompareFromContext(propertyBag, "ControlType", TextType.Tablet)!=0)
				return true;
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region GxWidthUnit
	/// <summary>
	/// Applicable only in Generic user mode; GxHeightUnit below repeats the same rule.
	/// </summary>
	internal sealed class HTMLEMBPAGEGxWidthUnitResolver : HTMLEMBPAGEResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Generic)==0)
				return true;
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region GxHeightUnit
	internal sealed class HTMLEMBPAGEGxHeightUnitResolver : HTMLEMBPAGEResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Generic)==0)
				return true;
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region align
	/// <summary>
	/// String choice list whose table is cut down by IsValid. Visibility depends on
	/// IsAbstractLayoutControl and UserMode, and applicability on UserMode alone.
	/// </summary>
	internal sealed class HTMLEMBPAGEalignResolver : HTMLEMBPAGEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Nine keywords; IsValid rejects the last six, so only center, left and right are offered.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("center","Center"),
			new ValuesItem("left","Left"),
			new ValuesItem("right","Right"),
			new ValuesItem("textTop","TextTop"),
			new ValuesItem("top","Top"),
			new ValuesItem("middle","Middle"),
			new ValuesItem("absMiddle","AbsMiddle"),
			new ValuesItem("bottom","Bottom"),
			new ValuesItem("absBottom","AbsBottom")
		};
		/// <summary>
		/// Names IsAbstractLayoutControl because IsVisible reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] {"IsAbstractLayoutControl"};
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "center" is one of the three values that survive the IsValid filter.
			value="center";
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		/// <summary>
		/// Hidden only when IsAbstractLayoutControl is true and UserMode is Specific. Since
		/// IsApplicable requires Specific mode, within the applicable case the flag alone decides
		/// visibility.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "IsAbstractLayoutControl", true)==0 && TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Specific)==0)
				return false;
			return true;
		}
		#endregion
		#region IValidResolver Members
		/// <summary>
		/// Each rejected keyword is tested in turn. For example, "top" matches the second check and
		/// returns false, while "left" passes all six and returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, "textTop")==0)
				return false;
			if(TypedCompare(propertyBag, value, "top")==0)
				return false;
			if(TypedCompare(propertyBag, value, "middle")==0)
				return false;
			if(TypedCompare(propertyBag, value, "absMiddle")==0)
				return false;
			if(TypedCompare(propertyBag, value, "bottom")==0)
				return false;
			if(TypedCompare(propertyBag, value, "absBottom")==0)
				return false;
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Specific)==0)
				return true;
			return false;
		}
		#endregion
		#region IValuesResolver Members
		/// <summary>
		/// Yields center, left and right in table order, using the same bag for every IsValid call.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return ResolverBase.Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
		}
		/// <summary>
		/// Works on the full nine-entry table, so a rejected keyword's name still resolves to its
		/// value.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region IAbstractLayoutControlResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	#region visible
	/// <summary>
	/// Default true; applicability combines UserMode with the idIsSDControl flag, which it names as
	/// a dependency.
	/// </summary>
	internal sealed class HTMLEMBPAGEvisibleResolver : HTMLEMBPAGEResourceResolverBase,IDefaultResolver,IApplyResolver
	{
		/// <summary>
		/// Lists idIsSDControl because IsApplicable reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] {"idIsSDControl"};
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Generic mode applies regardless of the flag; Specific mode applies only when
			// idIsSDControl compares equal to true. For example, Specific mode with the flag at
			// its default false returns false.
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Generic)==0 ||
				(TypedCompare(propertyBag, "idIsSDControl", true)==0 && TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Specific)==0 ))
				return true;
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	/// <summary>
	/// Holds the per-property resolver map that the loader's SetResolvers calls receive, along with
	/// the context resolver.
	/// </summary>
	public sealed class HTMLEMBPAGEPropertyResolverFactory : ResolverFactoryBase
	{
		#region class TXT_CONTROLContextResolver
		/// <summary>
		/// The dependency list names the context and sibling keys read by the resolvers above
		/// (UserMode, AttType, ControlType and idIsSDControl), along with further keys such as
		/// OBJ_TYPE and FormType.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies =
			{
				"UserMode",
				"OBJ_TYPE",
				"HAS_DOMAIN",
				"OBJ_DATATYPE",
				"VarDimsProtected",
				"AttEditReadonly",
				"ColReadOnly",
				"FormType",
				"idATTISFORMULA",
				"AttType",
				"idIsSDControl",
				"ControlType"
			};
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
		#endregion
		/// <summary>
		/// Each key equals the name the loader passes to SetResolvers with this factory, so
		/// renaming a property means changing both places.
		/// </summary>
		public HTMLEMBPAGEPropertyResolverFactory()
		{
			//Standard resolvers definition
			m_BasicResolvers.Add("HelpKeyword", new HTMLEMBPAGEHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl", new HTMLEMBPAGEidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLEMBPAGEIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("ControlName", new HTMLEMBPAGEControlNameResolver());
			// ControlName is the one property given both a custom valid resolver and a custom
			// default resolver on top of its basic resolver.
			m_CustomValidResolver.Add("ControlName", new ControlNameValidResolver());
			m_CustomDefaultResolver.Add("ControlName", new OBJ_CTRL_NAME_DefaultResolver());
			m_BasicResolvers.Add("BorderStyle", new HTMLEMBPAGEBorderStyleResolver());
			m_BasicResolvers.Add("PROP_EMBPAGE_scrolling", new HTMLEMBPAGEPROP_EMBPAGE_scrollingResolver());
			m_BasicResolvers.Add("PROP_EMBPAGE_src", new HTMLEMBPAGEPROP_EMBPAGE_srcResolver());
			// title gets a custom default resolver only; its basic resolver contributes an empty
			// dependency list.
			m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			m_BasicResolvers.Add("title", new HTMLEMBPAGEtitleResolver());
			m_BasicResolvers.Add("GxWidth", new HTMLEMBPAGEGxWidthResolver());
			m_BasicResolvers.Add("GxHeight", new HTMLEMBPAGEGxHeightResolver());
			m_BasicResolvers.Add("GxWidthUnit", new HTMLEMBPAGEGxWidthUnitResolver());
			m_BasicResolvers.Add("GxHeightUnit", new HTMLEMBPAGEGxHeightUnitResolver());
			m_BasicResolvers.Add("align", new HTMLEMBPAGEalignResolver());
			m_BasicResolvers.Add("visible", new HTMLEMBPAGEvisibleResolver());
			//Context resolver
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}
	}
	/// <summary>
	/// Both fields are static, so every loader instance shares one factory, built once with its
	/// resolver map, and passes the same null parent resolver.
	/// </summary>
	public sealed class HTMLEMBPAGEDefinitionLoader : IDefinitionLoader
	{
		static private IResolverFactory m_factory = new HTMLEMBPAGEPropertyResolverFactory();
		static private IParentResolver m_parentResolver = null;
		/// <summary>
		/// Sets the context resolver first, then adds one definition per property to the collection
		/// in a fixed order.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			//Context resolver definition
			properties.ContextResolver = m_factory.GetContextResolver();
			// Both locals are reused by every block below; each block assigns a new attribute
			// list, so no two definitions share an attribute array.
			PropDefinition propDef;
			List<Attribute> attributes;
			#region HelpKeyword
			// No DefaultValue is assigned to this definition in this method.
			propDef = new PropDefinition("HelpKeyword", "System.Int32");
			propDef.DisplayName = "HelpKeyword";
			propDef.Description = "HelpKeyword";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// In the C# source "\\General" is the string \General; visible below uses the nested
			// path \General\Appearance.
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			// The arguments are the control key, the property name, the shared null parent
			// resolver and the factory; every call in this method passes false as the last
			// argument.
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "HelpKeyword", m_parentResolver, m_factory, false);
			// The list is still empty here, so Attributes becomes a zero-length array; visible is
			// the only definition that adds an attribute.
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region idIsSDControl
			propDef = new PropDefinition("idIsSDControl", "System.Boolean");
			propDef.DisplayName = "IsSmartDeviceControl";
			propDef.Description = "IsSmartDeviceControl";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			// Matches the default that HTMLEMBPAGEidIsSDControlResolver supplies.
			propDef.DefaultValue = false;
			attributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "idIsSDControl", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region IsAbstractLayoutControl
			propDef = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
			propDef.DisplayName = "IsAbstractLayoutControl";
			propDef.Description = "IsAbstractLayoutControl";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			propDef.DefaultValue = false;
			attributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region ControlName
			propDef = new PropDefinition("ControlName", "System.String");
			propDef.DisplayName = "ControlName";
			propDef.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			// The flags are name and value string pairs; ControlName, GxWidth and GxHeight each
			// carry OnlyDefault with the value IfReadonly.
			propDef.AddFlag("SpecificationFormat", "normalizeControlName");
			propDef.AddFlag("Specificable", "");
			propDef.AddFlag("OnlyDefault", "IfReadonly");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "ControlName", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region BorderStyle
			// Uses the standard-values converter so the resolver's filtered list can be offered;
			// scrolling and align use the same converter.
			propDef = new PropDefinition("BorderStyle", "System.Int32");
			propDef.DisplayName = "BorderStyle";
			propDef.Description = "BorderStyle";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\General";
			// Equals the resolver default of 2, the "3D" entry.
			propDef.DefaultValue = 2;
			attributes = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "BorderStyle", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region PROP_EMBPAGE_scrolling
			propDef = new PropDefinition("PROP_EMBPAGE_scrolling", "System.String");
			propDef.DisplayName = "ScrollBars";
			propDef.Description = "ScrollBars";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\General";
			// Equals the default from HTMLEMBPAGEPROP_EMBPAGE_scrollingResolver.
			propDef.DefaultValue = "auto";
			attributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "PROP_EMBPAGE_scrolling", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region PROP_EMBPAGE_src
			propDef = new PropDefinition("PROP_EMBPAGE_src", "System.String");
			propDef.DisplayName = "Source";
			propDef.Description = "Source";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "PROP_EMBPAGE_src", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region title
			propDef = new PropDefinition("title", "System.String");
			propDef.DisplayName = "Tooltiptext";
			propDef.Description = "Advisory information (a ToolTip) for the object";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			// title is the only definition here flagged Indexable, with the value "true", and
			// TranslatableString.
			propDef.AddFlag("Indexable", "true");
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.AddFlag("TranslatableString", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "title", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region GxWidth
			propDef = new PropDefinition("GxWidth", "System.String");
			propDef.DisplayName = "Width";
			propDef.Description = "Calculated width of the element";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			// GxWidth and GxHeight both use the measure specification format and share the AttType
			// visibility rule in their resolvers.
			propDef.AddFlag("SpecificationFormat", "measure");
			propDef.AddFlag("OnlyDefault", "IfReadonly");
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "GxWidth", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region GxHeight
			propDef = new PropDefinition("GxHeight", "System.String");
			propDef.DisplayName = "Height";
			propDef.Description = "Calculated height of the element";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			propDef.AddFlag("SpecificationFormat", "measure");
			propDef.AddFlag("OnlyDefault", "IfReadonly");
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "GxHeight", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region GxWidthUnit
			// No DefaultValue is assigned here; the resolver only limits the property to Generic
			// mode.
			propDef = new PropDefinition("GxWidthUnit", "System.String");
			propDef.DisplayName = "WidthUnit";
			propDef.Description = "Unit used in width of the element";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "GxWidthUnit", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region GxHeightUnit
			propDef = new PropDefinition("GxHeightUnit", "System.String");
			propDef.DisplayName = "HeightUnit";
			propDef.Description = "Unit used in height of the element";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			attributes = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "GxHeightUnit", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region align
			propDef = new PropDefinition("align", "System.String");
			propDef.DisplayName = "Align";
			propDef.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\General";
			propDef.DefaultValue = "left";
			attributes = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.AddFlag("Specificable", "");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "align", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
			#region visible
			propDef = new PropDefinition("visible", "System.Boolean");
			propDef.DisplayName = "visible";
			propDef.Description = "visible";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General\\Appearance";
			propDef.DefaultValue = true;
			attributes = new List<Attribute>();
			// The attribute is built by CustomAttributeFactory from an assembly-qualified type
			// name string, not from a direct type reference.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Here WebLayoutProperty carries the value "Override", while every other definition in
			// this method gives it an empty string.
			propDef.AddFlag("WebLayoutProperty", "Override");
			propDef.AddFlag("DisplayName", "Visible");
			propDef.AddFlag("UserControls_ari_DisplayName", "Visible");
			propDef.Resolvers.SetResolvers("HTMLEMBPAGE", "visible", m_parentResolver, m_factory, false);
			propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
			#endregion
		}
	}
}
