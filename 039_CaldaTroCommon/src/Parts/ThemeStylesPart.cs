/*
 * Holds a theme's styles, transforms, responsive rules and predefined style mappings as one part
 * of a theme object, and marks the part as data-modified whenever any of those collections raises
 * DataChanged. Loading goes through InitializeStyles: Initialize replaces the four collections and
 * rewires their handlers, two helpers load the part and its predefined styles, and the entity-id
 * lookups are rebuilt last from what was loaded. DeserializeData passes older byte formats through
 * upgrade steps before FromByteArray applies them, and SerializeData stamps the version it writes.
 * Reference collection, CSS and JSON output, image saving and CSS import all hand the same style
 * tree to helper classes.
 */
namespace CaldaTro.Common.Parts
{
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Kmw;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Objects.Themes;
	using CaldaTro.Common.Objects.Themes.Helpers;
	using CaldaTro.Common.Objects.Themes.Serialization;
	using Jalnora.Udm.Framework;
	using Jalnora.Udm.Framework.References;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text;

	[KBObjectPartDescriptor("ThemeStyles", "CaldaTro.Common.Resources.Images, ThemeStylesPart", Description="Styles")]
	[Guid("C31007A6-01D3-4788-95B3-425921D47758")]
	public class ThemeStylesPart : KBObjectPart, IStylesContainer
	{
		internal const int KMW_SCHEMA_VERSION_1 = 1;
		internal const int KMW_SCHEMA_VERSION_2 = 2;
		internal const int KMW_SCHEMA_VERSION_3 = 3;
		/// <summary>
		/// Version 3 is the default value of m_KmwSchemaVersion, and so of the KmwSchemaVersion
		/// element.
		/// </summary>
		internal const int CURRENT_KMW_SCHEMA_VERSION = KMW_SCHEMA_VERSION_3;
		/// <summary>
		/// SerializeData writes this plus one, so 5, and DeserializeData runs the 4-to-5 upgrade
		/// for stored data at version 4 or below.
		/// </summary>
		internal const int THEME_CLASSES_TYPE_VERSION_ID = 4;

		private ThemeStyleCollection m_styles;
		private ThemeTransformCollection m_transforms;
		private ThemeResponsiveRuleCollection m_responsiveRules;
		private PredefinedStylesDictionary m_predefined;
		/// <summary>
		/// Filled only by LoadThemeElementEntitiesDictionaries; until then this and the transform
		/// lookup are null, and LoadedThemeStyles and the lookup properties return null or throw.
		/// </summary>
		private Dictionary<int, ThemeStyle> m_ThemeStylesByEntityId;
		private Dictionary<int, ThemeTransform> m_ThemeTransformsByEntityId;

		public ThemeStylesPart(KBObject kbObject ) : this(typeof (ThemeStylesPart).GUID, kbObject) { }

		private int m_KmwSchemaVersion = CURRENT_KMW_SCHEMA_VERSION;

		protected ThemeStylesPart(Guid partGuid, KBObject kbObject) : base(partGuid, kbObject)
		{
			// Initialize builds a PredefinedStylesDictionary, which reads GeneralInfo, so the
			// owning KBObject must already be a Theme when the part is constructed.
			Initialize();
		}

		[KmwElement(CustomSerializerType=typeof(KmwSchemaVersionKmwSerializer))]
		public int KmwSchemaVersion
		{
			get { return m_KmwSchemaVersion; }
			internal set { m_KmwSchemaVersion = value; }
		}

		[KmwElement(CustomSerializerType=typeof(PredefinedStylesSerializer))]
		public PredefinedStylesDictionary PredefinedStyles
		{
			get { return m_predefined; }
		}

		internal ThemeTypeInfo GeneralInfo
		{
			// The direct cast throws InvalidCastException if the owning object is not a Theme.
			get { return ((Theme) KBObject).TypeInfo; }
		}

		internal IEnumerable<ThemeStyle> LoadedThemeStyles
		{
			get
			{
				return m_ThemeStylesByEntityId.Values;
			}
		}

		internal IEnumerable<ThemeTransform> LoadedThemeTransforms
		{
			get
			{
				return m_ThemeTransformsByEntityId.Values;
			}
		}

		public override bool ValidateData(OutputMessages output)
		{
			bool valid = base.ValidateData(output);

			List<string> rulesNames = new List<string>();
			foreach (ThemeResponsiveRule rule in ResponsiveRules)
			{
				// All three checks run for every named rule, so one rule can add several errors to
				// output before the method returns.
				if (String.IsNullOrEmpty(rule.RuleContent))
				{
					// An empty-content rule is reported with its name, which may itself be empty
					// and then also gets the empty-name error below.
					output.Add(new OutputError(String.Format(Resources.Messages.EmptyRulesError, rule.RuleName)));
					valid = false;
				}
				if (String.IsNullOrEmpty(rule.RuleName))
				{
					output.Add(new OutputError(Resources.Messages.EmptyRuleName));
					valid = false;
					continue;
				}
				// A rule without a name skips the duplicate check below.
				// Names are compared in lower case, so "Small" and "small" count as duplicates,
				// and each duplicate after the first is reported.
				if (rulesNames.Contains(rule.RuleName.ToLower()))
				{
					output.Add(new OutputError(String.Format(Resources.Messages.DuplicateRuleName, rule.RuleName)));
					valid = false;
				}
				else
				{
					rulesNames.Add(rule.RuleName.ToLower());
				}
			}
			return valid;				
		}

		/// <summary>
		/// This is an iterator, so no reference is computed until the caller enumerates the result.
		/// </summary>
		public override IEnumerable<EntityReference> GetPartReferences()
		{		
			foreach (ThemeStyle style in GetAllStyles())
			{
				//If it is a new style and does not exist style.Entity
				if (!style.IsReferenceable() || style.Entity != null)
				{
					// A Use reference to the style's own entity is emitted only when at least one
					// of its properties differs from its default.
					if (style.IsReferenceable() && !style.HasAllPropertiesDefault())
						yield return new EntityReference(Model, KBObject.Key, style.Entity.Key, 20, ReferenceType.Use);
					
					foreach (EntityReference reference in KBObject.GetPropertiesReferences(Model, KBObject.Key, style))
						yield return reference;

					foreach (ThemeStyle responsiveStyle in style.ResponsiveStyles)
					{
						foreach (EntityReference reference in KBObject.GetPropertiesReferences(Model, KBObject.Key, responsiveStyle))
							yield return reference;
					}
				}
			}

			foreach (ThemeTransform transform in Transforms)
			{
				//If it is a new transform and does not exist transform.Entity
				if (transform.Entity != null && !transform.HasAllPropertiesDefault())
				{
					yield return new EntityReference(Model, KBObject.Key, transform.Entity.Key, 20, ReferenceType.Set);
					foreach (EntityReference reference in KBObject.GetPropertiesReferences(Model, KBObject.Key, transform))
						yield return reference;
				}
			}
		}




		internal void InternalReload()
		{
			// Reload is skipped while the part is in Current mode.
			if (Mode != Jalnora.Common.Mode.Current)
			{
				Reload();
			}
		}

		internal void Initialize()
		{
			// Handlers are detached from the old collections before they are replaced, so
			// discarded collections can no longer mark this part as modified.
			if (Styles != null)
				Styles.DataChanged -= OnDataChanged;
			if (m_predefined != null)
				m_predefined.DataChanged -= OnDataChanged;
			if (m_transforms != null)
				Transforms.DataChanged -= OnDataChanged;
			if (m_responsiveRules != null)
				ResponsiveRules.DataChanged -= OnDataChanged;

			Styles = new ThemeStyleCollection();
			Styles.DataChanged += OnDataChanged;
			Transforms = new ThemeTransformCollection();
			Transforms.DataChanged += OnDataChanged;
			ResponsiveRules = new ThemeResponsiveRuleCollection();
			ResponsiveRules.DataChanged += OnDataChanged;
			// The predefined dictionary is created last; its constructor seeds one entry per
			// predefined class name from the theme's type info.
			m_predefined = new PredefinedStylesDictionary(this);
			m_predefined.DataChanged += OnDataChanged;

		}

		internal void LoadThemeElementEntitiesDictionaries()
		{
			// Both lookups are recreated, not cleared; Add throws ArgumentException if two styles
			// or two transforms share an entity Id.
			m_ThemeStylesByEntityId = new Dictionary<int, ThemeStyle>();
			m_ThemeTransformsByEntityId = new Dictionary<int, ThemeTransform>();

			foreach (ThemeStyle style in GetAllStyles())
			{
				if (style.IsReferenceable() && style.Entity != null)
				{
					m_ThemeStylesByEntityId.Add(style.Entity.Id, style);
				}
			}
			foreach (ThemeTransform transform in Transforms)
			{
				if (transform.Entity != null)
				{
					m_ThemeTransformsByEntityId.Add(transform.Entity.Id, transform);
				}
			}
		}

		internal IDictionary<int, ThemeStyle> ThemeStylesByEntityId
		{
			get { return m_ThemeStylesByEntityId; }
		}

		internal IDictionary<int, ThemeTransform> ThemeTransformsByEntityId
		{
			get
			{
				return m_ThemeTransformsByEntityId;
			}
		}

		protected override void OnAfterSaveEntity(EntityEventArgs args)
		{
			base.OnAfterSaveEntity(args);
			// The lookups are rebuilt after every save so they reflect the Entity values the
			// styles and transforms hold after it.
			LoadThemeElementEntitiesDictionaries();
		}

		private void OnDataChanged(object sender, EventArgs args)
		{
			SetModeModified(Jalnora.Udm.Framework.Entity.Modification.Data);
		}

		[KmwCollection(CollectionName="Styles", CustomEnumeratorType=typeof(ThemeStylesPartStylesKmwCollection))]
		public ThemeStyleCollection Styles
		{
			get 
			{
				return m_styles;
			}
			private set 
			{ 
				m_styles = value; 
			}
		}
		[KmwCollection(CollectionName = "Transformations", CustomEnumeratorType = typeof(ThemeTransformationsKmwCollection))]
		public ThemeTransformCollection Transforms
		{
			get
			{
				return m_transforms;
			}
			private set
			{
				m_transforms = value;
			}
		}
		
		[KmwCollection(CollectionName = "ResponsiveRules")]
		public ThemeResponsiveRuleCollection ResponsiveRules
		{
			get
			{
				return m_responsiveRules;
			}
			private set
			{
				m_responsiveRules = value;
			}
		}

		public class PredefinedStylesSerializer : KmwElementSerializer
		{
			public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
			{
					ThemeStylesPart part = container as ThemeStylesPart;
					// Returning false tells the caller this serializer did not handle a container
					// of another type.
					if (part == null)
						return false;					
					
					TypeDescriptorContext tdc = new TypeDescriptorContext(null, part);
					TypeConverter customTypeConverter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(ThemeClassReferenceList));
					
					writer.WriteStartElement("PredefinedTypes");
					foreach(string key in part.PredefinedStyles.Keys)
					{
						// Each key's reference list is converted to KMString with the
						// ThemeClassReferenceList type converter in invariant culture.
						KMString customTypeValue = customTypeConverter.ConvertTo(tdc, CultureInfo.InvariantCulture,part.PredefinedStyles[key], typeof(KMString)) as KMString;
						// When conversion gives no KMString, the key itself is written as the
						// default, e.g. key Button becomes <Type
						// ID='Button'><Default>Button</Default></Type>.
						writer.WriteRaw(String.Format("<Type ID='{0}'><Default>{1}</Default></Type>",key,customTypeValue != null ? customTypeValue.Data : key ));
					}
					writer.WriteEndElement();
				
				return true;
			}
		}
		public class PredefinedStylesDictionary
		{
			private ThemeStylesPart m_Part;
			private readonly Dictionary<string, ThemeClassReferenceList> m_data = new Dictionary<string, ThemeClassReferenceList>();

			public event EventHandler DataChanged = null;

			internal PredefinedStylesDictionary(ThemeStylesPart part)
			{
				m_Part = part;
				// Each predefined class starts mapped to a list holding a reference by that same
				// name.
				foreach (string key in m_Part.GeneralInfo.GetPredefinedClasses())
				{
					m_data[key] = new ThemeClassReferenceList(new ThemeClassReference(key));
				}
			}

			public ThemeStylesPart Part
			{
				get { return m_Part; }
			}

			private void OnDataChanged()
			{
				if (DataChanged != null)
				{
					// The event always carries null event args.
					DataChanged(this, null);
				}
			}

			public bool ContainsKey(string key)
			{
				return m_data.ContainsKey(key);
			}

			public ICollection<string> Keys
			{
				get { return m_data.Keys; }
			}

			public bool Remove(string key)
			{
				// DataChanged fires only when a key was actually removed.
				bool res = m_data.Remove(key);
				if (res)
				{
					OnDataChanged();
				}
				return res;
			}

			public bool TryGetValue(string key, out ThemeClassReferenceList value)
			{
				return m_data.TryGetValue(key, out value);
			}

			public ICollection<ThemeClassReferenceList> Values
			{
				get { return m_data.Values; }
			}

			public ThemeClassReferenceList this[string key]
			{
				get
				{
					// A missing key yields a fresh default list that is not stored, so edits to it
					// are lost and raise no event.
					if (!m_data.ContainsKey(key))
						return new ThemeClassReferenceList(new ThemeClassReference(key));
					return m_data[key];
				}
				private set
				{
					// Every assignment raises DataChanged, even when the same list is assigned
					// again.
					m_data[key] = value;
					OnDataChanged();
				}
			}

			public void Add(ThemeStyle style)
			{
				// Keyed by the style's base class name; the reference uses the entity key when the
				// style has an entity, otherwise the style name.
				this[style.BaseClassName] = style.Entity != null ? new ThemeClassReferenceList(new ThemeClassReference(style.Entity.Key)) : new ThemeClassReferenceList(new ThemeClassReference(style.Name));
			}

			internal void Add(string key, ThemeClassReferenceList value)
			{
				this[key] = value;
			}

			public string GetName(string key)
			{
				ThemeClassReferenceList list;
				if (TryGetValue(key, out list))
				{
					// The first theme class resolved in the model supplies the name; if none
					// resolves, or the key is absent, the key itself is returned.
					ThemeClass theme = list.GetThemeClasses(Part.Model).FirstOrDefault();
					if (theme != null)
					{
						return theme.Name;
					}
				}
				return key;
			}

			public void Clear()
			{
				// The event fires before the data is cleared and only when there were entries, so
				// listeners still see the old contents.
				if (m_data.Count > 0)
				{
					OnDataChanged();
				}
				m_data.Clear();
			}

			public int Count
			{
				get { return m_data.Count; }
			}
		}	

		public IEnumerable<ThemeStyle> GetAllStyles()
		{
			// Both reference collection and the entity-id lookups walk the style tree through this
			// method.
			return StylesContainerHelper.GetAllStyles(this.Styles);
		}

		public string GetCssSource()
		{
			return GetCssSource(false);
		}

		public string GetCssSource(bool forDesigner)
		{
			StringBuilder sb = new StringBuilder();
			// The writer is disposed before reading, and the StringWriter writes straight into sb,
			// so the result is complete.
			using (TextWriter tw = new StringWriter(sb))
			{
				WriteCssSource(tw,forDesigner);
			}
			return sb.ToString();
		}

    public void WriteCssSource(TextWriter writer, bool forDesigner = false)
    {
        // The cast gives null when the owning object is not a Theme, and that null is passed on to
        // the helper.
        StylesContainerHelper.WriteCssSource(writer, this.KBObject as Theme, forDesigner);
    }

		internal void WriteJsonSource(TextWriter writer)
		{
			StylesContainerHelper.WriteJsonSource(writer, this);
		}
		
		public bool SaveImagesTo(string path)
		{
			return StylesContainerHelper.SaveImagesTo(this.KBObject, this.GetAllStyles(), path);
		}

		public void ImportCss(string cssCode)
		{
			// Imported CSS goes only into the first top-level style.
			StylesContainerHelper.ImportCSS(this.Styles[0], cssCode);
		}

		public void ImportCss(CssParser.StyleClass cssClass)
		{
			StylesContainerHelper.ImportCSS(this.Styles[0], cssClass);
		}

		#region ISStylesPartData
		protected override byte[] SerializeData()
		{
			// TypeVersionId is set before the helper writes, so saved data is always tagged 5 (4 +
			// 1).
			TypeVersionId = THEME_CLASSES_TYPE_VERSION_ID + 1;

			byte[] data;
			ThemeStylesPartHelper.ToByteArray(this, out data);
			return data;
		}

		protected override void InitializeData()
		{
			InitializeStyles();
		}

		protected override void DeserializeData(byte[] data)
		{
			// Collections are rebuilt before applying the bytes, so loaded data never merges with
			// previous contents.
			InitializeStyles();

			var themeType = this.KBObject.GetPropertyValue<string>("ThemeType");

			// Upgrades run only for this theme type and chain on the original version, each step
			// taking the previous output: version 0 runs all four steps, versions 3 and 4 only the
			// last, version 5 none.
			if (themeType == "idSD")
			{
				if (this.TypeVersionId == 0)
				{
					data = ThemeStylesPartHelper.DeserializeFromVersion0To1(this, data);
				}

				if (this.TypeVersionId <= 1)
				{
					data = ThemeStylesPartHelper.DeserializeFromVersion1To2(this, data);
				}

				if (this.TypeVersionId <= 2)
				{
					data = ThemeStylesPartHelper.DeserializeFromVersion2To3(this, data);
				}

				if (this.TypeVersionId <= THEME_CLASSES_TYPE_VERSION_ID)
				{
					data = ThemeStylesPartHelper.DeserializeFromVersion4To5(this, data);
				}
			}

			ThemeStylesPartHelper.FromByteArray(this, data);
		}

		/// <summary>
		/// The lookups are built last because they scan the styles and transforms the earlier steps
		/// load.
		/// </summary>
		internal void InitializeStyles()
		{
			this.Initialize();
			ThemeEntitiesHelper.LoadThemeStylesPart(this);
			ThemeStylesPartHelper.LoadPredefinedThemeStyles(this);
			this.LoadThemeElementEntitiesDictionaries();
		}
		#endregion
	}

}
