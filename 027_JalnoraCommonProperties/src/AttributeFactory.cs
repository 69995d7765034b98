/*
 * Returns shared attribute instances for each kind, keyed by the string each is built from, so
 * repeated requests with the same string get the same object. Every public method feeds one
 * generic helper, which locks that kind's dictionary, builds an attribute only on a miss and
 * stores it. The generic overloads turn a type argument into its assembly-qualified name and reuse
 * the string path.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Drawing.Design;

namespace Jalnora.Common.Properties
{
	public static class AttributeFactory
	{
		public static CategoryAttribute CreateCategoryAttribute(string category)
		{
			return CreateAttribute(m_CategoryAttributes, category, (data)=>new CategoryAttribute(data));
		}

		public static DescriptionAttribute CreateDescriptionAttribute(string description)
		{
			return CreateAttribute(m_DescriptionAttributes, description, (data)=>new DescriptionAttribute(data));
		}

		public static EditorAttribute CreateEditorAttribute(string editor)
		{
			// The editor's base type is always UITypeEditor, so one cache entry per editor name is
			// enough.
			return CreateAttribute(m_EditorAttributes, editor, (data)=>new EditorAttribute(data, typeof(UITypeEditor)));
		}

		public static EditorAttribute CreateEditorAttribute<TEditor>()
			where TEditor : UITypeEditor
		{
			// An assembly-qualified name is used, so the generic and string overloads share a
			// cache entry only when the caller passes this same full name.
			return CreateEditorAttribute(GetFullTypeName<TEditor>());
		}

		public static FlagedAttribute CreateFlaggedAttribute(string flag)
		{
			return CreateAttribute(m_FlaggedAttributes, flag, (data)=>new FlagedAttribute(data));
		}

		public static TypeConverterAttribute CreateTypeConverterAttribute(string converter)
		{
			return CreateAttribute(m_TypeConverterAttributes, converter, (data)=>new TypeConverterAttribute(data));
		}

		public static TypeConverterAttribute CreateTypeConverterAttribute<TConverter>()
			where TConverter : TypeConverter
		{
			return CreateTypeConverterAttribute(GetFullTypeName<TConverter>());
		}

		#region Private members

		/// <summary>
		/// Locking the dictionary itself serialises each kind separately; a null string throws from
		/// the lookup.
		/// </summary>
		static TAtt CreateAttribute<TAtt>(IDictionary<string, TAtt> cache, string data, Func <string, TAtt> constructor)
			where TAtt : Attribute
		{
			lock (cache)
			{
				TAtt att;
				if (!cache.TryGetValue(data, out att))
				{
					// If an interned copy exists, it becomes both the key and the constructor
					// argument instead of the caller's instance.
					data = string.IsInterned(data) ?? data;

					att = constructor(data);

					// Only reached on a miss, so an entry is created at most once per distinct
					// string.
					cache[data] = att;
				}

				return att;
			}
		}

		static string GetFullTypeName <TType>()
		{
			return typeof(TType).AssemblyQualifiedName;
		}

		/// <summary>
		/// These dictionaries live for the whole process and are never pruned.
		/// </summary>
		static readonly Dictionary<string, CategoryAttribute> m_CategoryAttributes = new Dictionary<string, CategoryAttribute>();
		static readonly Dictionary<string, DescriptionAttribute> m_DescriptionAttributes = new Dictionary<string, DescriptionAttribute>();
		static readonly Dictionary<string, EditorAttribute> m_EditorAttributes = new Dictionary<string, EditorAttribute>();
		static readonly Dictionary<string, FlagedAttribute> m_FlaggedAttributes = new Dictionary<string, FlagedAttribute>();
		static readonly Dictionary<string, TypeConverterAttribute> m_TypeConverterAttributes = new Dictionary<string, TypeConverterAttribute>();

		#endregion
	}
}
