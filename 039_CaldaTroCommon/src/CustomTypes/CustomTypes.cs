/*
 * Defines property values and their TypeConverters for a simulator choice, file paths and
 * parseable source text. Known simulators are kept as JSON in a user setting, and
 * ExecSimulatorConverter reads them back to turn a display name into a device id. Stored simulator
 * values take the form "id,name". FileTypeConverter builds values through an overridable
 * CreateType, which ExeFileTypeConverter overrides. ParseableString parses its Data with the
 * parser picked by its virtual ParserType to list referenced entities, and ObjectParametersType
 * picks the procedure parser.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Properties;
using CaldaTro.Common.Converters;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Helpers;
using System.Windows.Forms;


namespace CaldaTro.Common.CustomTypes
{ 
	public class ExecSimulatorConverter : TypeConverter
	{
		public const string SIMULATOR_LIST = "SimulatorList";

		/// <summary>
		/// Serializes the whole array and overwrites the Data value of the SimulatorList setting,
		/// the same key LoadSimulators reads.
		/// </summary>
		public static void SaveSimulators(AppleSimulatorInfo[] list)
		{
			StringBuilder sb = new StringBuilder();
			using (TextWriter writer = new StringWriter(sb))
			{
				JsonSerializer serializer = new JsonSerializer();		
				serializer.Serialize(writer, list);
			}
			ConfigurationHelper.SetUserSetting(SIMULATOR_LIST, "Data", sb.ToString());
		}

		/// <summary>
		/// Returns an empty array when the setting is absent; otherwise the stored JSON decides the
		/// result.
		/// </summary>
		public static AppleSimulatorInfo[] LoadSimulators()
		{
			if (ConfigurationHelper.TryGetUserSetting(SIMULATOR_LIST, "Data", out string json))
			{
				using (TextReader reader = new StringReader(json))
				{
					using (var jsonReader = new JsonTextReader(reader))
					{
						JsonSerializer serializer = new JsonSerializer();
						return serializer.Deserialize<AppleSimulatorInfo[]>(jsonReader);
					}
				}

			}
		
			return new AppleSimulatorInfo[0];
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(StringStorage) || sourceType == typeof(KMString);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(StringStorage) || destinationType == typeof(KMString);
		}

		/// <summary>
		/// Reloads the setting on each call and returns the Guid of the first entry whose ToString
		/// text equals the name, or an empty string if none matches.
		/// </summary>
		private static string GetDeviceId(string name)
		{	
			foreach (AppleSimulatorInfo info in LoadSimulators())
			{
				if (info.ToString() == name)
					return info.Guid;
			}
			return "";
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value == null)
				return null;

			if (value is string)
			{
				string name = value.ToString();
				string id = GetDeviceId(name);
			
				// An unmatched name yields an empty string rather than null, so it still produces
				// an ExecSimulator with an empty id.
				if (id != null)
					return new ExecSimulator(id, name);
			}
			
			if (value is StringStorage || value is KMString)
			{
				string simulator = value.ToString();
				// Only the first comma splits the text, so "A1,Phone, Pro" gives id "A1" and name
				// "Phone, Pro"; text without a comma falls through to null.
				int p = simulator.IndexOf(',');

				if (p != -1)
				{
					return new ExecSimulator(simulator.Substring(0, p), simulator.Substring(p + 1));
				}
			}

			return null;
		}

		/// <summary>
		/// The string form carries only the name, while both stored forms carry "id,name" so that
		/// ConvertFrom can recover the id.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			ExecSimulator es = value as ExecSimulator;
			if (es == null)
				return null;
			
			if (destinationType == typeof(string))
			{
				return es.SimulatorName;
			}
			else if (destinationType == typeof(StringStorage))
			{
				return new StringStorage(es.SimulatorId + "," + es.SimulatorName);
			}
			else if (destinationType == typeof(KMString))
			{
				return new KMString(es.SimulatorId + "," + es.SimulatorName);
			}

			// Any other destination type gets the ExecSimulator back unchanged.
			return value;
		}
	}

	[Serializable]
	[TypeConverter(typeof(FileTypeConverter))]
	[CustomPropertyFeel(Suggest = true, AutoCompleteSource = AutoCompleteSource.FileSystem)]
	public class FileType
	{
		public FileType()
		{
		}
		public FileType(string location)
		{
			Location = location;
		}

		/// <summary>
		/// Starts empty so that a default-constructed instance reports an empty location instead of
		/// null.
		/// </summary>
		private string m_location = string.Empty;

		public string Location
		{
			get { return m_location; }
			set { m_location = value;}
		}

		public override string ToString()
		{
			return m_location;
		}
	}

	[TypeConverter(typeof(ExeFileTypeConverter))]
	public class ExeFileType : FileType
	{
		public ExeFileType() { }

		public ExeFileType(string location)
			: base(location)
		{
		}
	}
	
	public class FileTypeConverter : StringConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}

		/// <summary>
		/// A null value or a non-string destination yields null rather than an empty string.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object result = null;

			if (value != null && destinationType == typeof(string))
			{
				result = value.ToString();
			}

			return result;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			object result = null;
			
			// Requires the exact string type, then defers to CreateType so subclasses choose the
			// concrete FileType.
			if (value != null && value.GetType() == typeof(string))
			{
				result = CreateType(value.ToString());
			}

			return result;
		}

		/// <summary>
		/// Override point; ExeFileTypeConverter returns ExeFileType here, so parsing logic stays
		/// shared.
		/// </summary>
		protected virtual object CreateType(string location)
		{
			return new FileType(location);
		}
	}

	public class ExeFileTypeConverter : FileTypeConverter
	{
		protected override object CreateType(string location)
		{
			return new ExeFileType(location);
		}
	}

	[Serializable]
	public class ParseableString : IHasEntityReferences
	{
		public ParseableString() { }

		public ParseableString(KBObject parent, string data)
		{
			Parent = parent;
			Data = data;
		}

		private KBObject m_Parent;
		public KBObject Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		private string m_Data;
		public string Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		public virtual ParserType ParserType
		{
			get { return ParserType.Default; }
		}

		/// <summary>
		/// Parsing runs lazily, only when the result is enumerated, and needs Parent set because
		/// its Model is read; each entity found becomes a direct reference.
		/// </summary>
		public virtual IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{					
			ParserInfo info = new ParserInfo(Parent, ParserType);
			foreach (EntityKey eref in SourceHelper.GetReferencedEntities(Data, info, Parent.Model))
			{
				yield return new EntityReferenceTo(eref, 1, ReferenceType.Direct);
			}
		}
	}

	[Serializable]
	[CustomPropertyFeel(Suggest = true)]
	[TypeConverter(typeof(ParameterListConverter))]
	public class ObjectParametersType : ParseableString
	{
		/// <summary>
		/// Kept as a constant so that the ParserType override and any outside callers share one
		/// value.
		/// </summary>
		public const ParserType Parser = ParserType.Procedure;

		public ObjectParametersType() { }

		/// <summary>
		/// Copies Parent and Data from an existing ParseableString, so the same text is then parsed
		/// as procedure parameters; data must not be null.
		/// </summary>
		public ObjectParametersType(ParseableString data) :
			base(data.Parent, data.Data)
		{ }

		public override ParserType ParserType
		{
			get { return Parser; }
		}
	}
}
