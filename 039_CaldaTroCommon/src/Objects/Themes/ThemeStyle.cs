/*
 * Models one CSS-like style inside a theme. Its values live in a property bag whose definitions
 * are built once per style kind and cached. It reaches its part and parent through weak
 * references, and it nests child styles and per-rule responsive variants. CSS text comes from
 * converting each property flagged for CSS and writing it under a selector that each subclass
 * supplies. XML serialization covers only properties that are set, and a bitmask makes the six
 * box-shadow properties count as set together. The constructor must assign part and parent before
 * Initialize, because loading the definitions reads Part.KBObject.
 */
namespace CaldaTro.Common.Objects.Themes
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Xml;
	using System.Globalization;
	using System.ComponentModel;
	using System.Collections.Generic;

	using Jayrock.Json;

	using CaldaTro.Common.Parts;
	using CaldaTro.Common.CustomTypes;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Helpers.Kmw;
	using Jalnora.Common.Helpers.Guids;
	using CaldaTro.Common.Objects.Themes.Serialization;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Collections;
	using Jalnora.Common.Helpers;
	using CaldaTro.Common.Resolvers;
	using CaldaTro.Common.Resources;
    using CaldaTro.Common.Services;

    public abstract class ThemeStyle : PropertiesObject, IStylesContainer
	{
		#region Public Types

		/// <summary>
		/// Keys of the flags attached to property definitions; GetStyleRuleContent uses SEND_TO_CSS
		/// and SEND_DEFAULT_TO_CSS.
		/// </summary>
		public static class PropertyFlags
		{
			public const string SEND_DEFAULT_TO_CSS = "SendDefaultToCss";
			public const string SEND_TO_CSS = "SendToCss";
			public const string SEND_NON_DEFAULT = "SendNonDefault";
			public const string DEFAULT_LENGTH_UNIT = "DefaultLengthUnit";
			public const string NO_PARENT = "NoParent";
			public const string FORCE_PARENT = "ForceParent";
			public const string JSON_NAME = "JsonName";
			public const string SERIALIZE_DEFAULT_TO_METADATA = "SerializeDefaultToMetadata";
			public const string CSS_NAME = "CssName";
		}

		/// <summary>
		/// Property bag keys; these string values, not the member names, are what the bag stores
		/// (RuleId maps to "ResponsiveRuleId").
		/// </summary>
		public static class PropertyNames
		{
			public const string Name = "ThemeStyleName";
			public const string Description = "ThemeStyleDescription";
			public const string CanRename = "ThemeStyleCanRename";
			public const string RuleId = "ResponsiveRuleId";
			public const string ExternalClass = "ThemeStyleExternalClass";
		}

		/// <summary>
		/// Serializer filter that keeps only properties the style has set, optionally also counting
		/// those set on any ancestor.
		/// </summary>
		internal class SettedPropertiesSerializerFilter : ISerializerFilter
		{
			private readonly bool m_IncludeAncestors;

			public SettedPropertiesSerializerFilter(bool includeAncestors)
			{
				m_IncludeAncestors = includeAncestors;
			}

			/// <summary>
			/// Theme styles go through IsPropertySet, so a box-shadow component counts as set
			/// whenever any component of the group is set; any other bag falls back to a plain
			/// non-default check.
			/// </summary>
			public bool ShouldSerialize(PropertyDescriptor pd, IPropertyBag bag)
			{
				var propertyStore = bag as PropertyManager;
				if (propertyStore != null)
				{
					var style = propertyStore.PropertiesObject as ThemeStyle;
					if (style != null)
					{
						if (m_IncludeAncestors)
						{
							return IsPropertySetInAncestors(style, pd.Name);
						}
						return style.IsPropertySet(pd.Name);
					}
				}

				return !bag.IsPropertyDefault(pd.Name);
			}

			/// <summary>
			/// Walks from the style up through Parent until the chain ends, returning true at the
			/// first style that has the property set.
			/// </summary>
			private static bool IsPropertySetInAncestors(ThemeStyle style, string propName)
			{
				for (ThemeStyle item = style; item != null; item = item.Parent)
				{
					if (item.IsPropertySet(propName))
					{
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// One bit per box-shadow property, so m_BoxShadowSetted can record which of the six differ
		/// from their defaults.
		/// </summary>
		[Flags]
		private enum BoxShadowComponent : byte
		{
			None = 0,
			Inset = 1 << 0,
			Color = 1 << 1,
			Spread = 1 << 2,
			Boxblur = 1 << 3,
			Vertical = 1 << 4,
			Horizontal = 1 << 5
		}

		#endregion //Public Types

		#region Constants
		public const string ELDEREN_TYPE = "GxClass";
		public const string UC_CLASS_TYPE = "UcClass";
		public const string HTML_CLASS_TYPE = "Class";
		public const string HTML_ID_TYPE = "Id";
		public const string HTML_ELEMENT_TYPE = "Element";

		#endregion // Constants
		#region Fields

		/// <summary>
		/// Shared by all instances and guarded by a lock in GetPropDefinitionCollection; keyed by
		/// GetObjectClassName() plus "ThemeStyle", for example "GenericThemeStyle".
		/// </summary>
		private static readonly Dictionary<string, PropDefinitionCollection> m_PropDefinitionCollectionByObjectClassName = new Dictionary<string, PropDefinitionCollection>();
		private static readonly IVisibleResolver m_ExternalNotVisibleResolver = new NotVisibleInExternalThemeStyleVisibleResolver();
		private static readonly String[] s_ThemeStyleExternalProps = new String[] { PropertyNames.Name, PropertyNames.Description, PropertyNames.ExternalClass };

		/// <summary>
		/// Bits of the box-shadow properties that currently hold non-default values; kept current
		/// by UpdateBoxShadowComponent.
		/// </summary>
		private BoxShadowComponent m_BoxShadowSetted;
		/// <summary>
		/// Weak references, so a style does not keep its part or its parent alive.
		/// </summary>
		private WeakReference m_Part;
		private WeakReference m_Parent;

        private ThemeClass m_Entity; 
        #region Constructors

        protected ThemeStyle(ThemeStylesPart part, ThemeStyle parent, String baseClassName = null)
		{
			this.Part = part;
			this.Parent = parent;
			this.Styles = new ThemeStyleCollection();
			ResponsiveStyles = new ThemeStyleCollection();
			ResponsiveStyles.BeforeItemAdd += ResponsiveStyles_BeforeItemAdd;
			BaseClassName = baseClassName;
			// Uses the part argument directly rather than the Part property, which becomes
			// parent-derived once a non-null parent is assigned.
			PropertyContextHelper.SetKBObjectProperty(this, part.KBObject);
			CanRename = true;
			// Must come last: Initialize loads the property definitions, and building them reads
			// Part.KBObject and the virtual GetInternalType.
			this.Initialize();
		}

		/// <summary>
		/// Each responsive variant added here shares this style's entity, gets this style as
		/// parent, and is marked responsive and non-renamable; the Entity setter ignores the
		/// assignment for non-referenceable types.
		/// </summary>
		private void ResponsiveStyles_BeforeItemAdd(object sender, CollectionItemCancellableEventArgs<ThemeStyle> e)
		{
			e.Data.Entity = Entity;
			e.Data.CanRename = false;
			e.Data.Parent = this;
			e.Data.IsResponsive = true;
		}

		#endregion // Constructors

		#region Properties
		/// <summary>
		/// Uses the stored part reference when present; otherwise, for example after a parent was
		/// assigned, resolves the part through the parent chain.
		/// </summary>
		public ThemeStylesPart Part
		{
			get
			{
				if (m_Part != null)
				{
					return m_Part.Target as ThemeStylesPart;
				}

				return Parent != null ? Parent.Part : null;
			}
			private set { m_Part = new WeakReference(value); }
		}

		public ThemeStyle Parent
		{
			get
			{
				if (m_Parent != null && m_Parent.IsAlive)
				{
					return m_Parent.Target as ThemeStyle;
				}
				return null;
			}
            internal set
			{
				if (value == null)
				{
					m_Parent = null;
				}
				else
				{
					// Clearing the part here makes a child always resolve Part through its parent.
					m_Parent = new WeakReference(value);
					m_Part = null;
				}
			}
		}

		[KmwElement(Type = KmwElementType.Attribute)]
		public string Name
		{
			get { return GetPropertyValue<string>(PropertyNames.Name); }
			set { SetPropertyValue(PropertyNames.Name, value); }
		}

		[KmwElement(Type = KmwElementType.Attribute)]
		public string Description
		{
			get { return GetPropertyValue<string>(PropertyNames.Description); }
			set { SetPropertyValue(PropertyNames.Description, value); }
		}

		[KmwElement(Type = KmwElementType.Attribute, Name = "Guid")]
		public Guid? EntityGuid
		{
			// Prefers the linked entity's guid; a referenceable style with no entity gets a guid
			// from GuidHelper based on ObjClass.ThemeClass and the style name.
			get
			{
				ThemeClass entity = this.Entity;
#pragma warning disable 0252, 0253
				if (entity != null)
				{
					return entity.Guid;
				}
#pragma warning restore 0252, 0253
				// Non-referenceable kinds (Class, Id, Element) have no guid.
				if (this.IsReferenceable())
				{
					return GuidHelper.Create(ObjClass.ThemeClass, Name, false);
				}
				return null;
			}
		}

		public ThemeClass Entity
		{
			get
			{
#pragma warning disable 0252, 0253
				if (this.m_Entity != null && this.m_Entity.Mode == Jalnora.Common.Mode.INSERT)
				{
					// be sure that the entity was not deleted...
					m_Entity = null;
				}
#pragma warning restore 0252, 0253
				return m_Entity;
			}
			// Ignored for non-referenceable kinds; otherwise the entity is pushed down to every
			// responsive variant, and then name, external flag and rename permission are copied
			// from it.
			internal set
			{
				if (!this.IsReferenceable())
				{
					return;
				}
				m_Entity = value;
				foreach (ThemeStyle rstyle in ResponsiveStyles)
				{
					rstyle.Entity = value;
				}
				UpdatePropertiesFromEntity();
			}
		}

		/// <summary>
		/// Exposes the style itself so KMW serialization writes its property bag through the custom
		/// serializer.
		/// </summary>
		[KmwElement(Name = "Properties", CustomSerializerType = typeof(ThemeStylePropertiesKmwSerializer))]
		public PropertiesObject Data
		{
			get { return this; }
		}
		#endregion // Properties

		// These are only for easy integration with the Dynamic CSS json structure.
		public String BaseClass
		{
			get { return GetPropertyValue<String>(PropertyNames.Description); }
			set { SetPropertyValue(PropertyNames.Description, value); }
		}
		public string BaseClassName { get; private set; }
		public bool IsPredefined {  get { return !CanRename; } }
		protected bool CanRename { get { return GetPropertyValue<bool>(PropertyNames.CanRename); } set { SetPropertyValue(PropertyNames.CanRename, value); } }

		/// <summary>
		/// Yields each image-reference value from properties of type LocalizableImageReference,
		/// skipping null values and references marked as none.
		/// </summary>
		internal IEnumerable<KBObjectReference> References
		{
			get
			{
				var ptyMgr = (PropertyManager)GetPropertyOwner(null);
				return ptyMgr.GetPropertiesDefinitions()
					.Where(propDefinition => propDefinition.PropertyType == typeof(LocalizableImageReference))
					.Select(propDefinition => new { propDefinition = propDefinition, imgRef = this.GetPropertyValue(propDefinition.Name) as KBObjectReference })
					.Where(a => a.imgRef != null && !((LocalizableImageReference)a.imgRef).IsNoneRef)
					.Select(a => a.imgRef);
			}
		}

		#region Public Methods
		public bool IsReferenceable()
		{
			return IsReferenceable(GetInternalType());
		}
		
		/// <summary>
		/// True only for "GxClass" and "UcClass"; only these kinds take an entity and a guid.
		/// </summary>
		public static bool IsReferenceable(string internalType)
		{
			return internalType == ELDEREN_TYPE || internalType == UC_CLASS_TYPE;
		}

		/// <summary>
		/// Joins names from the root down with dots; a root "Form" with child "Title" gives
		/// "Form.Title".
		/// </summary>
		public string GetFullName()
		{
			if (Parent == null)
			{
				return Name;
			}
			return String.Format("{0}.{1}", Parent.GetFullName(), Name);
		}

		public abstract string GetInternalType();

		public void WriteJsonSource(JsonTextWriter writer)
		{
			StylesContainerHelper.WriteJsonSource(this, writer);
		}

		/// <summary>
		/// Resets only exported properties that are currently set; other properties keep their
		/// values.
		/// </summary>
		public void ResetProperties()
		{
			foreach (PropDefinition propDef in GetSerializableProperties())
			{
				if (IsPropertySet(propDef.Name))
				{
					propDef.ResetValue(this);
				}
			}
		}

		/// <summary>
		/// With includeAncestors, a property is written when it is set anywhere up the parent
		/// chain, though the value written is this style's own.
		/// </summary>
		internal string SerializeSettedPropertiesToXml(bool includeAncestors)
		{
			StringBuilder sb = new StringBuilder();
			using (StringWriter stringWriter = new StringWriter(sb))
			{
				SerializerVisitor visitor = new SerializerVisitor(new SettedPropertiesSerializerFilter(includeAncestors));
				OnBeforePropertyAccess();

				using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
				{
					SerializeToXml<StringStorage>(xmlWriter, visitor);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// After loading, the box-shadow mask is recomputed for every defined box-shadow property
		/// so it matches the loaded values.
		/// </summary>
		internal void DeserializeAndSetPropertiesFromXml(string xml)
		{
			this.DeserializeFromXml(xml);

			var boxShadowProperties = from p in this.PropertyDefinitions
									  where IsBoxShadowComponent(p.Name)
									  select p;
			foreach (PropDefinition p in boxShadowProperties)
			{
				UpdateBoxShadowComponent(p.Name);
			}
		}

		internal object GetPropertyOwner(PropertyDescriptor pd)
		{
			return ((ICustomTypeDescriptor)this).GetPropertyOwner(pd);
		}

		#region internal (imp)
		/// <summary>
		/// Silent setters update the bag from the entity; the external flag is written only when it
		/// differs from the entity's.
		/// </summary>
		internal void UpdatePropertiesFromEntity()
		{
			ThemeClass entity = Entity;
			if (entity != null)
			{
				SilentSetPropertyValue(PropertyNames.Name, entity.Name);
				if (GetPropertyValue<bool>(PropertyNames.ExternalClass) != entity.ExternalClass)
					SilentSetPropertyValue(PropertyNames.ExternalClass, entity.ExternalClass);
				SilentSetPropertyValue(PropertyNames.CanRename, !entity.IsPredefined);
			}
		}

		/// <summary>
		/// Recurses into ResponsiveStyles but not into Styles; one set exported property anywhere
		/// in that tree makes the result false.
		/// </summary>
		internal bool HasAllPropertiesDefault()
		{
			if (GetSerializableProperties().All(pd => !IsPropertySet(pd.Name)))
			{
				return this.ResponsiveStyles.All(rs => rs.HasAllPropertiesDefault());
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// A definition is exported only when its "FlagExport" flag parses as true; a missing or
		/// unparseable flag excludes it.
		/// </summary>
		internal IEnumerable<PropDefinition> GetSerializableProperties()
		{
			foreach (PropDefinition propDef in this.PropDefinitionCollection)
			{
				bool serialize = false;
                string flag;
                if (propDef.HasFlag("FlagExport", out flag))
                {
                    Boolean.TryParse(flag, out serialize);
                }
				if (serialize)
				{
					yield return propDef;
				}
			}
		}

		/// <summary>
		/// Maps an internal type name to its concrete style; only the two referenceable kinds
		/// receive baseClassName, and an unknown name yields null.
		/// </summary>
		internal static ThemeStyle GetFromInternalType(string internalType, ThemeStylesPart part, ThemeStyle parent, String baseClassName)
		{
			switch (internalType)
			{
				case ELDEREN_TYPE:
					return new GxClassThemeStyle(part, parent, baseClassName);
				case UC_CLASS_TYPE:
					return new UcClassThemeStyle(part, parent, baseClassName);
				case HTML_CLASS_TYPE:
					return new ClassThemeStyle(part, parent);
				case HTML_ELEMENT_TYPE:
					return new ElementThemeStyle(part, parent);
				case HTML_ID_TYPE:
					return new IdThemeStyle(part, parent);
				default:
					return null;
			}
		}

		#endregion // internal (imp)
		#region protected
		protected virtual void Initialize()
		{
			SetDefinition(GetPropDefinitionCollection());
		}
		protected virtual string GetObjectClassName() { return "Generic"; }

		private PropDefinitionCollection GetPropDefinitionCollection()
		{
			String objectClassName = GetObjectClassName() + "ThemeStyle";
			PropDefinitionCollection definitionCollection;
			// The lock makes the cache lookup and insertion atomic, so each class name is built
			// once.
			lock (m_PropDefinitionCollectionByObjectClassName)
			{
				if (!m_PropDefinitionCollectionByObjectClassName.TryGetValue(objectClassName, out definitionCollection))
				{
                    // UcClass definitions come from the user controls manager; other kinds load a
                    // definition collection through a loader named after the class, for example
                    // "CaldaTro.Resolvers.GenericThemeStyleDefinitionLoader, CaldaTro.Resolvers".
                    if (this.GetInternalType() == UC_CLASS_TYPE)
                    {
                        definitionCollection = CalroRaServices.UserControlsManager.DefinitionExtensionForThemeClassName(objectClassName);
                    }
                    else
                    {
                        definitionCollection = new PropertiesDefinition(null, objectClassName, "CaldaTro.Resolvers." + objectClassName + "DefinitionLoader, CaldaTro.Resolvers");
                    }
					// Runs only when a collection is first built, so the resolvers cached for a
					// class name follow the theme type of the part that built it.
					if (this.Part.KBObject.GetPropertyValue<string>("ThemeType") == "idWeb")
					{
						//Only in External Themes
						foreach (PropDefinition propDefinition in definitionCollection)
						{
							if (!s_ThemeStyleExternalProps.Contains(propDefinition.Name))
							{
								//Not visible in External Themes
								propDefinition.Resolvers.Insert(m_ExternalNotVisibleResolver, 0);
							}
						}
					}
					// Stored after the resolver changes, so every later style of this kind shares
					// the same modified definitions.
					m_PropDefinitionCollectionByObjectClassName.Add(objectClassName, definitionCollection);
				}
			}
			return definitionCollection;
		}

		public string GetStylePropertyValue(string ptyName)
		{
			return GetStylePropertyValue(ptyName, typeof(CaldaTro.Common.CustomTypes.CssString));
		}

		/// <summary>
		/// Converts the bag value with the property's own converter, using the invariant culture so
		/// numbers do not pick up local separators.
		/// </summary>
		public string GetStylePropertyValue(string ptyName, Type typeString)
		{

			var propertyDescriptor = GetPropertyDescriptor(ptyName);
			TypeConverter converter = propertyDescriptor.Converter;
			var context = new TypeDescriptorContext(propertyDescriptor, this);
			object obj = GetPropertyValue(ptyName);
			String propertyValue = null;
			
			// When the converter supports the target type, a null conversion result is returned as
			// null.
			if (converter.CanConvertTo(typeString))
			{
				object value = converter.ConvertTo(context, CultureInfo.InvariantCulture, obj, typeString);
				if (value != null)
				{
					propertyValue = value.ToString();
				}
			}
			else
			{
				// Fallback through ConvertToString; a null value gives an empty string instead.
				propertyValue = obj != null ? converter.ConvertToString(context, obj) : "";
			}
			return propertyValue;
		}

		public string GetStyleRule(bool forDesigner = false, System.Collections.Generic.List<string> labelClassReferences = null)
		{
			var sb = new StringBuilder();
			using (TextWriter writer = new StringWriter(sb))
			{
				WriteStyleRule(writer, forDesigner, labelClassReferences);
			}
			return sb.ToString();
		}

	    /// <summary>
	    /// Writes nothing at all, selector included, when no property produces CSS.
	    /// </summary>
	    public virtual void WriteStyleRule(TextWriter writer, bool forDesigner, System.Collections.Generic.List<string> labelClassReferences, int indentLevel = 0)
		{
			string style = GetStyleRuleContent(forDesigner, indentLevel);
			if (style.Length > 0)
			{
				WriteIndent(writer, indentLevel);
				writer.WriteLine(GetStyleRuleName(labelClassReferences));
				WriteIndent(writer, indentLevel);
				writer.WriteLine("{");
				writer.Write(style);
				WriteIndent(writer, indentLevel);
				writer.WriteLine("}");
			}
		}

		protected static void WriteIndent(TextWriter writer, int indentLevel)
		{
			while (indentLevel-- > 0)
			{
				writer.Write('\t');
			}
		}

		protected static void WriteIndent(StringBuilder builder, int indentLevel)
		{
			builder.Append('\t', indentLevel);
		}

		public abstract string GetStyleRuleName(System.Collections.Generic.List<string> labelClassReferences);

		/// <summary>
		/// Builds the declaration lines, each indented by indentLevel tabs plus one, in the form
		/// "name: value;".
		/// </summary>
		private string GetStyleRuleContent(bool forDesigner, int indentLevel)
		{
			var sb = new StringBuilder();
			var ptyMgr = (PropertyManager)GetPropertyOwner(null);
			foreach (PropDefinition propDefinition in ptyMgr.GetPropertiesDefinitions())
			{
				// Only definitions carrying the SEND_TO_CSS flag are considered.
				if (!propDefinition.HasFlag(PropertyFlags.SEND_TO_CSS))
				{
					continue;
				}

				String propDefName = propDefinition.Name.Replace('_', '-');
				bool shouldAddToCss = true;
				// A SEND_TO_CSS flag whose comma list names "Pseudo" keeps the property out of
				// this rule's body.
				foreach (var flag in propDefinition.Flags)
				{
					if (flag.Key == PropertyFlags.SEND_TO_CSS && Apply(flag.Value, "Pseudo"))
					{
						shouldAddToCss = false;
						break;
					}
				}

				if (shouldAddToCss)
				{
					var context = new TypeDescriptorContext(ptyMgr.GetPropertyDescriptor(propDefinition.Name), this);
					Type destinationType = typeof(string);
					if (forDesigner && propDefinition.PropertyConverter.CanConvertTo(typeof(CssStringDesigner)))
					{
						destinationType = typeof(CssStringDesigner);
					}
					else if (propDefinition.PropertyConverter.CanConvertTo(typeof(CaldaTro.Common.CustomTypes.CssString)))
					{
						destinationType = typeof(CaldaTro.Common.CustomTypes.CssString);
					}
					object propertyValue = propDefinition.PropertyConverter.ConvertTo(context, CultureInfo.InvariantCulture, this.GetPropertyValue(propDefinition.Name), destinationType);
					ThemeStyle parent = this.Parent;
					// Blank values are never written.
					if ((propertyValue != null) && (propertyValue.ToString().Trim().Length > 0))
					{
						object defaultValue = propDefinition.PropertyConverter.ConvertTo(context, CultureInfo.InvariantCulture, propDefinition.GetDefaultValue(ptyMgr), destinationType);
						// A root style writes every non-blank value; a nested style writes a value
						// only when there is no default, it differs from the default as text, or
						// SEND_DEFAULT_TO_CSS is set.
						if ((parent == null) || (defaultValue == null) || (propertyValue.ToString() != defaultValue.ToString()) || (propDefinition.HasFlag(PropertyFlags.SEND_DEFAULT_TO_CSS)))
						{
							// Drops the first six characters: "lines_border_width" became
							// "lines-border-width" above and is written as "border-width".
							if (propDefName.StartsWith("lines"))
								propDefName = propDefName.Substring(6);
							
							// Free-form CSS: each semicolon-separated piece is written as a
							// declaration of its own.
							if (propDefinition.Name == "customCssProperties")
							{
								foreach (var p in SplitSemicolonSeparatedValue(propertyValue.ToString()))
								{
									WriteIndent(sb, indentLevel);
									sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "\t{0};", p));
								}
							}
							else
							{
								WriteIndent(sb, indentLevel);
								sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "\t{0}: {1};", propDefName, propertyValue));
							}
						}
					}
				}
			}
			return sb.ToString();
		}

		public static IEnumerable<String> SplitSemicolonSeparatedValue(String input)
		{
			List<String> splitArray = new List<string>();
			// Splits on semicolons followed by an even number of double quotes, so quoted
			// semicolons survive: a:1;b:"x;y"; gives "a:1" and b:"x;y", and the empty trailing
			// piece is dropped.
			Regex r = new Regex(";(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)", RegexOptions.Compiled);
			string[] split = r.Split(input);

			foreach (String adding in split)
			{
				if (!String.IsNullOrEmpty(adding))
				{
					splitArray.Add(adding);
				}
			}

			return splitArray;
		}
		
		/// <summary>
		/// True when subClass appears in the comma list p as a whole item, ignoring case:
		/// "Normal,Pseudo" matches "Pseudo", "PseudoX" does not, and "Normal, Pseudo" does not
		/// because of the space.
		/// </summary>
		protected static bool Apply(string p, string subClass)
		{
			int idx = 0;
			while ((idx = p.IndexOf(subClass, idx, StringComparison.InvariantCultureIgnoreCase)) >= 0 && idx < p.Length)
			{
				// The match must begin the string or follow a comma, and it must end the string or
				// precede a comma; otherwise the search resumes after it.
				if (idx == 0 || p[idx - 1] == ',')
				{
					if (idx == p.Length - subClass.Length || p[idx + subClass.Length] == ',')
					{
						return true;
					}
				}

				idx += subClass.Length;
			}

			return false;
		}

		#endregion // protected
		#region Box-shadow properties

		internal static bool IsBoxShadowComponent(string propName)
		{
			switch (propName)
			{
				case "boxshadow_inset":
				case "boxshadow_color":
				case "boxspread":
				case "boxblur":
				case "v_boxshadow":
				case "h_boxshadow":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Throws for any name outside the six box-shadow properties, so callers check
		/// IsBoxShadowComponent first.
		/// </summary>
		private static BoxShadowComponent GetBoxShadowComponent(string propName)
		{
			switch (propName)
			{
				case "boxshadow_inset":
					return BoxShadowComponent.Inset;
				case "boxshadow_color":
					return BoxShadowComponent.Color;
				case "boxspread":
					return BoxShadowComponent.Spread;
				case "boxblur":
					return BoxShadowComponent.Boxblur;
				case "v_boxshadow":
					return BoxShadowComponent.Vertical;
				case "h_boxshadow":
					return BoxShadowComponent.Horizontal;
				default:
					throw new ArgumentOutOfRangeException("propName");
			}
		}

		/// <summary>
		/// Updates the mask before the base raises the change, so handlers already see the new set
		/// state.
		/// </summary>
		protected override void OnPropertyValueChanged(PropertyValueChangedArgs e)
		{
			if (IsBoxShadowComponent(e.Name))
			{
				UpdateBoxShadowComponent(e.Name);
			}
			base.OnPropertyValueChanged(e);
		}

		/// <summary>
		/// Sets the property's bit when it is non-default and clears it when it is back at default.
		/// </summary>
		internal void UpdateBoxShadowComponent(string propName)
		{
			BoxShadowComponent component = GetBoxShadowComponent(propName);
			bool def = this.IsPropertyDefault(propName);
			if (!def)
			{
				m_BoxShadowSetted |= component;
			}
			else
			{
				m_BoxShadowSetted &= ~component;
			}
		}

		#endregion

		/// <summary>
		/// Box-shadow properties count as set together: if only "boxblur" changed, the mask is
		/// Boxblur (8), and "boxshadow_color" reports set even though it is still default.
		/// </summary>
		internal bool IsPropertySet(string propertyName)
		{
			return !this.IsPropertyDefault(propertyName) ||
				(ThemeStyle.IsBoxShadowComponent(propertyName) && (m_BoxShadowSetted != BoxShadowComponent.None));
		}

		internal void ClearDirtyProperties()
		{
			base.ClearDirtyProperties();
		}

		#endregion // Public Methods

		/// <summary>
		/// Set on variants added to ResponsiveStyles.
		/// </summary>
		internal bool IsResponsive { get; private set; }

		protected string RuleId
		{
			get { return GetPropertyValue<String>(PropertyNames.RuleId); }
			private set { SetPropertyValue(PropertyNames.RuleId, value); }
		}

		[KmwCollection(CollectionName = "Styles", CustomEnumeratorType = typeof(ThemeStyleStylesKmwCollection))]
		public ThemeStyleCollection Styles { get; private set; }

		[KmwCollection(CollectionName = "ResponsiveStyles")]
		public ThemeStyleCollection ResponsiveStyles { get; private set; }

		/// <summary>
		/// The base kind creates no variants, so GetStyleForRuleId returns null for it when no
		/// match exists.
		/// </summary>
		protected virtual ThemeStyle CreateStyleForRule(string ruleId)
		{
			return null;
		}

		public bool HasStyleForRule(string ruleId)
		{
			return ResponsiveStyles.Any(style => style.RuleId == ruleId);
		}

		/// <summary>
		/// Returns the first responsive variant whose RuleId matches; failing that, it creates one,
		/// stamps the rule and adds it, and the add handler then links it to this style.
		/// </summary>
		public ThemeStyle GetStyleForRuleId(string ruleId)
		{
			ThemeStyle item = null;
			foreach (ThemeStyle style in ResponsiveStyles)
			{
				if (style.RuleId == ruleId)
				{
					item = style;
					break;
				}
			}

			if (item == null)
			{
				item = CreateStyleForRule(ruleId);
                if(item != null)
                {
				    item.RuleId = ruleId;
                    item.CanRename = false;
                    ResponsiveStyles.Add(item);
                }
			}
			return item;
		}
		
		/// <summary>
		/// These members delegate to StylesContainerHelper, passing the child Styles collection or
		/// this style.
		/// </summary>
		public IEnumerable<ThemeStyle> GetAllStyles()
		{
			return StylesContainerHelper.GetAllStyles(Styles);
		}

		public string GetCssSource()
		{
			StringBuilder sb = new StringBuilder();
			using (TextWriter writer = new StringWriter(sb))
			{
				StylesContainerHelper.WriteCssSource(writer, Styles);
			}
			return sb.ToString();
		}

		public bool SaveImagesTo(String path)
		{
			return StylesContainerHelper.SaveImagesTo(Part.KBObject, Styles, path);
		}

		public void ImportCss(String cssCode)
		{
			StylesContainerHelper.ImportCSS(this, cssCode);
		}

		public void ImportCss(Helpers.CssParser.StyleClass cssClass)
		{
			StylesContainerHelper.ImportCSS(this, cssClass);
		}


		#endregion // Public Methods
	}
	[KmwElement(Name = "Class", SerializeProperties = false)]
	public class ClassThemeStyle : ThemeStyle, IDescriptive
	{
		#region Constructors

	    public ClassThemeStyle(ThemeStylesPart part, ThemeStyle parent) : base(part, parent) { }

		#endregion // Constructors

		#region Public Methods
		public override string GetInternalType()
		{
			return ThemeStyle.HTML_CLASS_TYPE;
		}

		/// <summary>
		/// A responsive variant reuses its parent's selector; any other class appends "." plus its
		/// name to its parent's selector: ".Form " and "Title" give ".Form  .Title " (two inner
		/// spaces), ending with a space.
		/// </summary>
		public override string GetStyleRuleName(System.Collections.Generic.List<string> labelClassReferences)
		{
			if (Parent != null && !string.IsNullOrEmpty(this.RuleId))
			{
				return Parent.GetStyleRuleName(labelClassReferences);
			}
			string styleRuleName = "." + Name;
			if (Parent != null)
			{
				styleRuleName = Parent.GetStyleRuleName(labelClassReferences) + " " + styleRuleName;
			}

			return styleRuleName.Trim() + " ";
		}

		/// <summary>
		/// The variant copies this style's name, so it renders under the same selector.
		/// </summary>
		protected override ThemeStyle CreateStyleForRule(string ruleId)
		{
			ClassThemeStyle item = new ClassThemeStyle(this.Part, this);
			item.Name = this.Name;
			return item;
		}

		#endregion // Public Methods

		#region IDescriptive

		string IDescriptive.Type
		{
			get { return Messages.ClassThemeStyleDescriptiveType; }
		}

		string IDescriptive.Description
		{
			get { return Name; }
		}

		/// <summary>
		/// Read-only whenever the owning part's KB object is read-only.
		/// </summary>
		bool IDescriptive.IsReadOnly
		{
			get { return Part.KBObject.IsReadOnly; }
		}

		#endregion // IDescriptive
	}
}
