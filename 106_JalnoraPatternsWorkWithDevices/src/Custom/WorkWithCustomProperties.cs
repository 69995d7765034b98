/*
 * Supplies property definitions and resolvers for work-with-devices pattern elements, chosen by
 * the exact specification type name. GetElementProperties adds two support properties to every
 * element. It then adds a type-specific set: attribute-based control properties for data items, or
 * cloned user-control properties for grids, actions and user-control items. Last, it adds
 * web-layout properties for the types listed in s_webProps. AddCustomResolvers then decorates a
 * definition collection with BaseControlResolver and with visibility resolvers picked from each
 * specification attribute's Tag, and it narrows the webObject reference. The visibility resolvers
 * all rest on IsRuntime, which reads the bag's UserMode setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using CaldaTro.Common.Services;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Patterns.WorkWithDevices.Resolvers;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class WorkWithCustomProperties : PatternCustomProperties
	{
		/// <summary>
		/// Maps a specification type name to the key passed to
		/// PropDefinitionFactory.GetControlPropDefinition; types absent here get no web-layout
		/// properties, and LayoutTable and LayoutNamedTable share one key.
		/// </summary>
		private static IDictionary<string, string> s_webProps = new Dictionary<string, string>
		{
			{ "Detail", "HTMLBODY" }
			, {"LayoutDataItem", "HTMLATT"}
			, {"LayoutGrid", "HTMLSFLFS"}
			, {"LayoutSimpleGrid", "HTMLSFL"}
			, {"LayoutSimpleGridItem", "HTMLSFLCOL"}
			, {"LayoutEmbeddedPage", "HTMLEMBPAGE"}
			, {"LayoutHyperLink", "HTMLLINK"}
			, {"LayoutTextblock", "HTMLSPAN"}
			, {"LayoutActionItem", "HTMLBTN"}
			, {"LayoutGroup", "HTMLFIELDSET"}
			, {"LayoutImage", "HTMLIMG"}
			, {"LayoutTable", "HTMLTBL"}
			, {"LayoutNamedTable", "HTMLTBL"}
			, { "LayoutContentPlaceHolder", "HTMLCONTHOLDER"}
			, { "LayoutComponent", "HTMLWEBCOMP"}
			, {"LayoutTableCell", "HTMLTBLRCELL"}
			, {"LayoutErrorViewer", "HTMLERRVW"}
			, {"LayoutSection", "HTMLDIV"}
		};

		/// <summary>
		/// Property names that never receive a BaseControlResolver in AddCustomResolvers.
		/// </summary>
		private static string[] s_excludeCustomResolvers = { "controlName", "id", "columnsStyle", "rowsStyle", "attribute", "fieldSpecifier" };
		private static DesignOnlyVisibleResolver s_DesignOnly = new DesignOnlyVisibleResolver();
		private static DesignOnlyInSdVisibleResolver s_DesignOnlyInSd = new DesignOnlyInSdVisibleResolver();
		private static RuntimeOnlyForWebVisibleResolver s_RuntimeOnlyForWeb = new RuntimeOnlyForWebVisibleResolver();

		/// <summary>
		/// Attribute property names copied into SupportProperties for data items and simple grid
		/// items.
		/// </summary>
		internal static readonly List<string> INHERITED_PROPERTIES = new List<string> { "IsEnumerated", "AttType", "ATTCUSTOMTYPE", "IDEnumDefinedValues", "ColCount", "RowCount", "AttID", "ColAttId", "isVariable", "IsStandardVariable" };
		private const int RUNTIME = 0;
		private const string CONTROL_INFO_CATEGORY = "Control Info";
		private const string BEHAVIOR_CATEGORY = "Behavior";
		internal const string CONTROL_TYPE_LIST = "list";
		internal const string CONTROL_TYPE_ACTION = "action";

		public override IDefinitionLoader GetInstanceProperties()
		{
			return new PATTERNDefinitionLoader();
		}

		/// <summary>
		/// Type checks are exact, case-sensitive matches on type.Name and at most one type-specific
		/// branch runs; web-layout properties are appended afterwards, so a LayoutDataItem gets
		/// both its attribute properties and its web properties.
		/// </summary>
		public override void GetElementProperties(PatternBaseData patternObject, SpecificationType type, PatternElementCustomProperties properties)
		{
			properties.SupportProperties.Add(ControlInfoBaseProperties.IsSDControl());
			properties.SupportProperties.Add(ControlInfoBaseProperties.IsAbstractLayoutControl());

			if (type.Name == "LayoutDataItem")
			{
				GetLayoutDataItemProperties(patternObject, properties);
			}
			else if (type.Name == "LayoutSimpleGridItem")
			{
				GetLayoutDataItemProperties(patternObject, properties);
			}
			else if (type.Name == "LayoutGrid")
			{
				GetLayoutGridProperties(properties);
			}
			else if (type.Name == "LayoutActionItem")
			{
				GetLayoutActionItemProperties(properties);
			}
			else if (type.Name == "LayoutUCItem")
			{
				GetLayoutUserControlItemProperties(properties);
			}

			if (s_webProps.ContainsKey(type.Name))
				GetLayoutWebProperties(patternObject, properties, s_webProps[type.Name]);
		}

		/// <summary>
		/// False for any bag that is not a PropertyManager, so design-only resolvers keep such
		/// properties visible.
		/// </summary>
		private static bool IsRuntime(IPropertyBag properties)
		{
			return properties is PropertyManager && ((PropertyManager)properties).Context.Compare(properties, "UserMode", RUNTIME) == 0;
		}

		public override void AddCustomResolvers(PatternBaseData patternObject, SpecificationType type, PropDefinitionCollection props)
		{
			// Only collections that describe a control, recognised by one of these three names,
			// get the control resolvers and tag-based visibility; the webObject step below runs
			// either way.
			if (props.Contains("controlName") || props.Contains("itemClass") || props.Contains("cellControlName"))
			{
				foreach (PropDefinition prop in props)
				{
					if (!s_excludeCustomResolvers.Contains(prop.Name))
					{
						// Inserted at index 0 so it sits ahead of any resolvers already on the
						// property.
						prop.Resolvers.Insert((IResolver)new BaseControlResolver(prop.Name), 0);
					}
				}
				foreach (SpecificationAttribute attribute in type.Attributes)
				{
					PropDefinition prop = props.GetPropDefinition(attribute.PropertyDescriptorName);
					if (prop != null)
					{
						if (attribute.Tag != null && attribute.Tag.StartsWith("runtime"))
						{
							// runtimeweb+ must be tested before runtimeweb, because every
							// runtimeweb+ tag also starts with runtimeweb; a tag that is plain
							// runtime gets no visibility resolver here.
							if (attribute.Tag.StartsWith("runtimeweb+"))
							{
								prop.Resolvers.Add(s_RuntimeOnlyForWeb);
							}
							else if (attribute.Tag.StartsWith("runtimeweb"))
							{
								prop.Resolvers.Add(s_DesignOnlyInSd);
							}
							// Text between the first '(' and the first ')' becomes the RuntimeName
							// flag, e.g. tag runtime(Foo) gives start 7, end 11 and Substring(8,
							// 3) = Foo.
							int parameterNameStart = attribute.Tag.IndexOf('(');
							int parameterNameEnd = attribute.Tag.IndexOf(')');
							if (parameterNameEnd != -1 && parameterNameStart != -1)
							{
								prop.AddFlag("RuntimeName", attribute.Tag.Substring(parameterNameStart + 1, parameterNameEnd - parameterNameStart - 1));
							}
						}
						else
						{
							// Null tags and tags not starting with runtime hide the property in
							// runtime mode.
							prop.Resolvers.Add(s_DesignOnly);
						}
					}
				}
			}
			{
				{
					{
						if (props.Contains("webObject"))
						{
							PropDefinition webObject = props.GetPropDefinition("webObject");
							// The attribute array is copied, extended with a reference setting
							// that allows only web panels and transactions and excludes the object
							// itself, then assigned back.
							List<System.Attribute> attributes = new List<System.Attribute>(webObject.Attributes);
							Guid[] allowedObjClasses = { ObjClass.WebPanel, ObjClass.Transaction };
							attributes.Add(new KBObjectReferenceSettingsAttribute(allowedObjClasses) { SelfExclude = true });
							webObject.Attributes = attributes.ToArray();
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies a web-layout property only when the bag is a web layout; no dependencies are
		/// declared.
		/// </summary>
		private class WebPropertiesResolvers : IApplyResolver
		{
			public bool IsApplicable(IPropertyBag properties)
			{
				return WebLayoutHandler.IsWebLayout(properties);
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		/// <summary>
		/// Hides the property whenever IsRuntime holds.
		/// </summary>
		private class DesignOnlyVisibleResolver : IVisibleResolver
		{
			public bool IsVisible(IPropertyBag properties)
			{
				return !IsRuntime(properties);
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		/// <summary>
		/// Shows the property in web layouts in any mode, and elsewhere only outside runtime.
		/// </summary>
		private class DesignOnlyInSdVisibleResolver : IVisibleResolver
		{
			private const int RUNTIME = 0;
			public bool IsVisible(IPropertyBag properties)
			{
				return WebLayoutHandler.IsWebLayout(properties) || !IsRuntime(properties);
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		private class RuntimeOnlyForWebVisibleResolver : IVisibleResolver
		{
			private const int RUNTIME = 0;
			public bool IsVisible(IPropertyBag properties)
			{
				// The XOR gives: runtime in a web layout visible, runtime outside web hidden,
				// design in a web layout hidden, design outside web visible.
				return IsRuntime(properties) ^ !WebLayoutHandler.IsWebLayout(properties);
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		private void GetLayoutWebProperties(PatternBaseData patternObject, PatternElementCustomProperties properties, string sPropObj)
		{
			List<PropDefinition> webProperties = PropDefinitionFactory.GetControlPropDefinition(sPropObj).ToList();

			foreach (PropDefinition property in webProperties)
			{
				string value;
				// Only definitions flagged WebLayoutProperty are used; the value Override sends
				// them to OverrideProperties untouched, any other value adds them with a leading
				// WebPropertiesResolvers so they apply only in web layouts.
				if (property.HasFlag("WebLayoutProperty", out value))
				{
					if (value == "Override")
					{
						properties.OverrideProperties.Add(property);
					}
					else
					{
						property.Resolvers.Insert(new WebPropertiesResolvers(), 0);
						properties.Properties.Add(property);
					}
				}
			}
		}

		private void GetLayoutDataItemProperties(PatternBaseData patternObject, PatternElementCustomProperties properties)
		{
			// Attribute property definitions come from the pattern's model; below, only those
			// whose category contains Control Info or Behavior as a substring are offered.
			List<PropDefinition> attributeProps = AttributePropertyDefinition(patternObject.Model).ToList();

			foreach (string prop in INHERITED_PROPERTIES)
			{
				properties.SupportProperties.Add(ControlInfoBaseProperties.Definition(prop));
			}

			properties.SupportProperties.Add(ControlInfoBaseProperties.SdtItemObject());

			properties.SupportProperties.Add(ControlInfoBaseProperties.BasedOnType());

			foreach (PropDefinition prop in attributeProps.Where(p => p.Category != null && (p.Category.Contains(CONTROL_INFO_CATEGORY) || p.Category.Contains(BEHAVIOR_CATEGORY))))
			{
				if (prop.Name == "ControlType")
				{
					// ControlType gets its own resolver at the head of the list and is immediately
					// followed by an AutoGrow property in the same category.
					prop.Resolvers.Insert((IResolver)new ControlInfoBaseProperties.DataItemControlTypeResolvers(), 0);
					properties.Properties.Add(prop);
					AddAutoGrowProperty(properties.Properties, prop.Category);
				}
				else
				{
					// A name such as Foo_Bar is read as user control Foo's property Bar and is
					// dropped when that control supports web; names without an underscore are
					// always kept.
					int separator = prop.Name.IndexOf('_');
					if (separator != -1)
					{
						string userControlName = prop.Name.Substring(0, separator);
						ControlDefinition controlDefinition = CalroRaServices.UserControlsManager.GetDefinition(userControlName);
						if (GxControlHelper.UserControlSupportsWeb(controlDefinition))
						{
							continue;
						}
					}
					properties.Properties.Add(prop);
				}
			}
		}

		private static void AddAutoGrowProperty(PropDefinitionCollection properties, string category)
		{
			PropDefinition autoGrow = new PropDefinition("AutoGrow", typeof(bool), category);
			autoGrow.Resolvers.Add((IResolver)new AutoGrowApplyResolver());
			properties.Add(autoGrow);
		}

		private static IEnumerable<PropDefinition> AttributePropertyDefinition(KBModel model)
		{
			CaldaTro.Common.Objects.Attribute att = new CaldaTro.Common.Objects.Attribute(model);
			return att.GetPropertiesDefinition();
		}

		private void GetLayoutGridProperties(PatternElementCustomProperties properties)
		{
			AddUserControlProperties(properties, CONTROL_TYPE_LIST);
		}

		private void AddUserControlProperties(PatternElementCustomProperties properties, string userControlType)
		{
			foreach (ControlDefinition control in CalroRaServices.UserControlsManager.ControlDefinitionCollection)
			{
				// Only smart-device user controls whose ControlType equals the requested value are
				// used: list for grids, action for action items, and the empty string for
				// user-control items.
				if (GxControlHelper.UserControlSupportsSmartDevices(control) && control.ControlType == userControlType)
				{
					// One resolver per control is shared by all of that control's cloned
					// properties.
					IResolver resolver = new UserControlLayoutListApplyResolver(control.Name);
					foreach (var prop in control.GetPropertiesDefinition())
					{
						// The clone, not the control's own definition, is renamed and
						// recategorised; a control Map with property Zoom yields Map_Zoom.
						PropDefinition nprop = prop.Clone();
						nprop.Name = string.Format("{0}_{1}", control.Name, nprop.Name);
						nprop.Category = ControlDefinition.GetControlInfoCategory(prop);
						nprop.Resolvers.Add(resolver);
						properties.Properties.Add(nprop);
					}
				}
			}
		}

		private void GetLayoutActionItemProperties(PatternElementCustomProperties properties)
		{
			AddUserControlProperties(properties, CONTROL_TYPE_ACTION);
		}

		private void GetLayoutUserControlItemProperties(PatternElementCustomProperties properties)
		{
			AddUserControlProperties(properties, "");
		}

		public override PropDefinitionCollection GetPropertyDefinition(SpecificationType type, string attFrom)
		{
			int actionGroupId;
			// A numeric attFrom is read as a user control info id; a non-numeric value, or an id
			// with no definition, falls back to the base lookup.
			if (Int32.TryParse(attFrom, out actionGroupId))
			{
				ControlDefinition definition = CalroRaServices.UserControlsManager.GetControlInfoById(actionGroupId);
				if (definition != null)
				{
					return definition.GetPropertiesDefinition();
				}
			}
			return base.GetPropertyDefinition(type, attFrom);
		}
	}
}
