/*
 * Describes one custom data type of a pattern, read from a CustomTypes XML file. Load creates one
 * instance per CustomType node and registers it by Id. The other members are resolved on first
 * access and then cached: the .NET Type named by DataType, the standard TypeConverter for that
 * type, and the converter and editor for the Id. The converter and editor come from the pattern
 * implementation's custom type support.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Definition
{
	public class PatternCustomTypeDefinition
	{
		public string Id { get; private set; }
		public string TypeName { get; private set; }

		private PatternDefinition Pattern { get; set; }

		#region Load

		/// <summary>
		/// Reads every /CustomTypes/CustomType node of the file, taking its Id and DataType, and
		/// adds the result to types keyed by Id. Under the IDictionary contract a repeated Id makes
		/// Add throw, which stops the load part way through the file.
		/// </summary>
		public static void Load(PatternDefinition pattern, string file, IDictionary<string, PatternCustomTypeDefinition> types)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			foreach(XmlNode node in doc.SelectNodes("/CustomTypes/CustomType"))
			{
				string id = null;
				string typeName = null;
				PatternDefinition.ReadString(node, null, "Id", ref id);
				PatternDefinition.ReadString(node, null, "DataType", ref typeName);
				PatternCustomTypeDefinition type = new PatternCustomTypeDefinition{Pattern = pattern, Id = id, TypeName = typeName};
				types.Add(type.Id, type);
			}
		}

		#endregion

		#region Implementation

		private Type m_Type;
		public Type Type
		{
			get
			{
				if(m_Type == null)
				{
					// Type.GetType returns null when the name cannot be resolved, so in that case
					// the lookup is repeated on each access.
					m_Type = Type.GetType(TypeName);
				}
				return m_Type;
			}
		}
		
		public bool IsBasicType
		{
			get { return Type == typeof (string) || Type == typeof (int); }
		}

		private IPatternCustomTypeConverter m_CustomTypeConverter;
		private IPatternCustomTypeEditor m_CustomTypeEditor;
		/// <summary>
		/// These flags record that a lookup was done, so a null converter or editor is cached too
		/// and the support object is asked at most once for each.
		/// </summary>
		private bool m_CustomTypeConverterResolved;
		private bool m_CustomTypeEditorResolved;

		public IPatternCustomTypeConverter TypeConverter
		{ 
			get
			{
				if(!m_CustomTypeConverterResolved)
				{
					m_CustomTypeConverter = CustomTypeSupport.GetTypeConverter(Id);
					m_CustomTypeConverterResolved = true;
				}
				return m_CustomTypeConverter;
			}
		}

		public IPatternCustomTypeEditor TypeEditor
		{
			get
			{
				if(!m_CustomTypeEditorResolved)
				{
					m_CustomTypeEditor = CustomTypeSupport.GetTypeEditor(Id);
					m_CustomTypeEditorResolved = true;
				}
				return m_CustomTypeEditor;
			}
		}

		private IPatternCustomTypeSupport CustomTypeSupport
		{
			get
			{
				// A pattern implementation without custom type support cannot serve any custom
				// type, so a PatternDefinitionException naming the pattern and the Id is thrown
				// instead of returning null.
				IPatternCustomTypeSupport support = Pattern.PatternImplementation.GetCustomTypeSupport();
				if(support == null)
					throw new PatternDefinitionException(Messages.FormatMissingCustomTypeSupport(Pattern.Description, Id));
				return support;
			}
		}
		
		private TypeConverter m_BaseConverter;
		internal TypeConverter BaseConverter
		{
			get
			{
				if(m_BaseConverter == null)
				{
					m_BaseConverter = TypeDescriptor.GetConverter(Type);
				}
				return m_BaseConverter;
			}
		}

		#endregion
	}
}
