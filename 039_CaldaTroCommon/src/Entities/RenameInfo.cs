/*
 * Keeps a per-model table of renamed theme classes and persists it as XML inside an entity.
 * Renames are keyed by base class name and original name joined with a dot, and the keys compare
 * case-insensitively. GetInstance returns one instance per model: it reuses the one cached on the
 * model, loads it from the stored entity, or creates and saves a new one. SerializeData writes
 * only the mapping values, and DeserializeData rebuilds the keys from them. The entity also
 * carries a pending-conversion flag and a conversion timestamp as ordinary entity properties.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Descriptors;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.InteropServices;


namespace CaldaTro.Common.Entities
{
	[Serializable]
	public class RenameMapping
	{
		public RenameMapping()
		{}

		/// <summary>
		/// Note the argument order (original, base, new), which differs from AddClassRename (base,
		/// original, new).
		/// </summary>
		public RenameMapping(string originalName, string baseClassName, string newName)
		{
			OriginalName = originalName;
			BaseClassName = baseClassName;
			NewName = newName;
		}
		
		public string OriginalName { get; set; }
		public string BaseClassName { get; set; }
		public string NewName { get; set; }
	}

	[Serializable]
	[XmlRoot("RenameMappings")]
	public class RenameMapList : List <RenameMapping>
	{
		public RenameMapList()
		{}

		public RenameMapList(IEnumerable<RenameMapping> mappings)
			:base(mappings)
		{}
	}

	[KBEntityDescriptor("ThemeClassesInfo")]
	[Guid("2DD7A733-A0B2-4ec2-A29D-2D0FCA1BE1EC")]
	public sealed class ThemeClassesInfo : Entity
	{
		/// <summary>
		/// Private, so instances come only from GetInstance. The name is fixed, and the map ignores
		/// case, so "Button.Btn1" and "BUTTON.btn1" are the same key.
		/// </summary>
		private ThemeClassesInfo(Model owner)
			: base(owner, typeof(ThemeClassesInfo).GUID)
		{
			Name = "ThemeClassesRenameMapping";
			m_RenameMap = new Dictionary<string, RenameMapping>(StringComparer.InvariantCultureIgnoreCase);
		}
		private const string PROP_PENDING_THEME_CLASSES_REFS_CONVERSION = "PendingThemeClassesRefsConversion";
		private const string PROP_THEME_CLASSES_REFS_CONVERSION_TIMESTAMP = "ThemeClassesRefsConversionTimestamp";
		internal bool PendingConversion
		{
			get { return GetPropertyValue<bool>(PROP_PENDING_THEME_CLASSES_REFS_CONVERSION); }
			set { SetPropertyValue(PROP_PENDING_THEME_CLASSES_REFS_CONVERSION, value); }
		}
		internal DateTime ConversionTimestamp
		{
			// Falls back to the entity Timestamp while the property still holds its registered
			// default, DateTime.MinValue. The setter stores UTC.
			get
			{
				DateTime ret = GetPropertyValue<DateTime>(PROP_THEME_CLASSES_REFS_CONVERSION_TIMESTAMP);
				if (ret == DateTime.MinValue)
					return Timestamp;
				return ret;
			}

			set
			{
				SetPropertyValue(PROP_THEME_CLASSES_REFS_CONVERSION_TIMESTAMP, value.ToUniversalTime());
			}
		}

		#region ThemeClasses renaming stuff

		private const string THEME_CLASSES_INFO_GUID = "0EE79DE5-EB3C-4f7a-9467-C3DED44A2EAF";
		private static XmlSerializer		s_XmlSerializer;
		private static XmlSerializerNamespaces s_Namespaces;
		private static readonly object s_Lock = new object();
		private readonly Dictionary<string, RenameMapping> m_RenameMap;

		/// <summary>
		/// The first rename for a key wins: a later call with the same base and original name, in
		/// any casing, is ignored. Dirty is set only when an entry is actually added, so the entity
		/// is saved only on a real change.
		/// </summary>
		public void AddClassRename(string baseClassName, string originalName, string newName)
		{
			string wKey = GetKey(baseClassName, originalName);
			if (!m_RenameMap.ContainsKey(wKey))
			{
				m_RenameMap[GetKey(baseClassName, originalName)] = new RenameMapping(originalName, baseClassName, newName);
				Dirty = true;
			}
		}

		/// <summary>
		/// Tries the "base.original" key first, then the bare original name. The bare name matches
		/// entries loaded with an empty BaseClassName, which DeserializeData keys without the dot.
		/// It returns null when neither key is present.
		/// </summary>
		public string GetNewClassName(string baseClassName, string originalName)
		{
			RenameMapping wMapping;
			if (m_RenameMap.TryGetValue(GetKey(baseClassName, originalName), out wMapping))
			{
				return wMapping.NewName;
			}
			else
			{
				if (m_RenameMap.TryGetValue(originalName, out wMapping))
				{
					return wMapping.NewName;
				}
			}
			return null;
		}
		
		public bool PendingThemeClassesReferencesConversion
		{
			get { return GetPropertyValue<bool>(PROP_PENDING_THEME_CLASSES_REFS_CONVERSION); }
			set { SetPropertyValue(PROP_PENDING_THEME_CLASSES_REFS_CONVERSION, value); }
		}


		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

			propDefinition.AddDefinition(PROP_PENDING_THEME_CLASSES_REFS_CONVERSION, typeof(bool), false);
			propDefinition.AddDefinition(PROP_THEME_CLASSES_REFS_CONVERSION_TIMESTAMP, typeof(DateTime), DateTime.MinValue);
		}

		/// <summary>
		/// Marks the entity dirty on every property change, for example the flag or timestamp, so
		/// those changes are saved too.
		/// </summary>
		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);
			Dirty = true;
		}

		private static string GetKey(string baseClassName, string className)
		{
			return baseClassName + "." + className;
		}

		/// <summary>
		/// Writes indented XML without a declaration, using the empty-namespace mapping, and
		/// encodes it as UTF-8. Dictionary keys are not stored.
		/// </summary>
		protected override byte[] SerializeData()
		{
			XmlSerializer serializer = GetXmlSerializer();

			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.NewLineChars = Environment.NewLine;
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
			{
				RenameMapList data = new RenameMapList(m_RenameMap.Values);
				serializer.Serialize(writer, data, s_Namespaces);
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}

		/// <summary>
		/// Adds loaded entries on top of the current map, and later entries overwrite earlier ones
		/// with the same key. A null string from the conversion leaves the map untouched.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			string str = Jalnora.Common.Helpers.Convert.ToString(data, this);

			if (str == null)
				return;

			XmlSerializer serializer = GetXmlSerializer();
			RenameMapList mappings = serializer.Deserialize(new StringReader(str)) as RenameMapList;
			foreach (RenameMapping mapping in mappings)
			{
				// Rebuilds the key that AddClassRename would use. Example: base "Button", original
				// "Btn1" gives "Button.Btn1", and an empty base gives just "Btn1".
				string key = String.IsNullOrEmpty(mapping.BaseClassName) ? mapping.OriginalName : mapping.BaseClassName + "." + mapping.OriginalName;
				m_RenameMap[key] = mapping;
			}
		}

		/// <summary>
		/// Double-checked lookup: the cached model property is read once without the lock and again
		/// inside it, so concurrent callers share one instance. If the model already holds an
		/// entity with the fixed Guid, it is loaded and deserialized. Otherwise a new entity is
		/// given that Guid, saved and switched to Reorg mode. The result is cached on the model
		/// with SilentSetPropertyValue.
		/// </summary>
		public static ThemeClassesInfo GetInstance(KBModel model)
		{
			ThemeClassesInfo info = model.GetPropertyValue<ThemeClassesInfo>(THEME_CLASSES_INFO_GUID);
			if (info == null)
			{
				lock (s_Lock)
				{
					info = model.GetPropertyValue<ThemeClassesInfo>(THEME_CLASSES_INFO_GUID);
					if (info != null)
					{
						return info;
					}
					Guid wGuid = new Guid(THEME_CLASSES_INFO_GUID);
					Entity wEntity = model.Objects.GetEntity(wGuid);
					
					if (wEntity != null)
					{
						info = new ThemeClassesInfo(model);
						Entity.LoadFrom(info, wEntity);
						info.EnsureDeserialization();
					}
					else
					{
						info = new ThemeClassesInfo(model);
						info.Guid = wGuid;
						info.Save();
						info.Mode = Jalnora.Common.Mode.Reorg;
					}
					model.SilentSetPropertyValue(THEME_CLASSES_INFO_GUID, info);

				}
			}
			return info;
		}
		#endregion
		/// <summary>
		/// Creates the shared serializer on first use. The ("", "") namespace entry keeps
		/// XmlSerializer from adding its default xsi/xsd namespace declarations to the root.
		/// </summary>
		private static XmlSerializer GetXmlSerializer()
		{
			if (s_XmlSerializer == null)
			{
				s_Namespaces = new XmlSerializerNamespaces();
				s_Namespaces.Add("", "");
				s_XmlSerializer = new XmlSerializer(typeof(RenameMapList), new Type[] { typeof(RenameMapping) });
			}
			return s_XmlSerializer;
		}
	}
}
