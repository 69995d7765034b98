/*
 * Wraps a piece of pattern code text in CodeString and converts it between the UI string, the
 * stored StringStorage and the KMString import/export form. CodeStringConverter finds the element
 * being edited from the type descriptor context. It asks that element for parser information,
 * using the ParserType from the property's CodeStringSettingsAttribute. When parser information is
 * available, the converter validates code on entry, turns stored source into display text and
 * back, and extracts entity references; without it, text passes through unchanged.
 * CodeStringWrapper exposes a CodeString property as a plain string.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Helpers.PropertyEditors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Parser.Dataview;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Packages.Patterns.Specification
{
	[TypeConverter(typeof(CodeStringConverter))]
	[CustomPropertyFeel(Suggest=true)]
	public class CodeString : IHasEntityReferences, IIndexable
	{
		public CodeString(string data)
		{
			m_Data = data;
		}

		public string Data 
		{ 
			get { return m_Data; }
		}

		#region Overrides

		/// <summary>
		/// Two CodeStrings are equal when their Data strings are equal under ordinal comparison,
		/// and GetHashCode hashes the same Data so the pair stays consistent.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(!(obj is CodeString))
				return false;
			
			return Data.Equals(((CodeString)obj).Data);
		}

		public override int GetHashCode()
		{
			return Data.GetHashCode();
		}

		#endregion

		#region IHasEntityReferences Members

		public System.Collections.Generic.IEnumerable<Jalnora.Udm.Framework.References.EntityReferenceTo> GetReferences(System.ComponentModel.ITypeDescriptorContext context)
		{
			return CodeStringConverter.GetReferences(this, context);
		}

		#endregion

		#region IIndexable Members

		IndexableContent IIndexable.Content
		{
			get {return new IndexableContent(Data, ContentType.Code); }
		}

		IContentAnalyzer IIndexable.Analyzer
		{
			get {return null; }
		}

		#endregion

		private readonly string m_Data;
	}

	/// <summary>
	/// Attached to a property descriptor to tell the converter which kind of code the property
	/// holds, as described by the wrapped specification attribute.
	/// </summary>
	public class CodeStringSettingsAttribute : Attribute
	{
		public CodeStringSettingsAttribute(SpecificationAttribute att)
		{
			m_Attribute = att;
		}

		public SpecificationAttribute Attribute 
		{ 
			get { return m_Attribute; }
		}

		public ParserType ParserType
		{
			get
			{
				return Attribute.IsCodeType()? Attribute.GetCodeInfo().Type : ParserType.Any;
			}
		}

		public Guid ObjectType
		{
			get { return ObjClass.WebPanel; }
		}

		public Guid SourceType
		{
			get 
			{ 
				// Rules map to the rules part and conditions to the conditions part. Every other
				// parser type, Any included, maps to the events part.
				switch(ParserType)
				{
					case ParserType.Rule:
						return PartType.Rules;
					case ParserType.Condition:
						return PartType.Conditions;
					default:
						return PartType.Events;
				}
			}
		}

		/// <summary>
		/// Returns the first CodeStringSettingsAttribute on the context's property. It returns null
		/// when the context, its descriptor or the attribute is absent.
		/// </summary>
		public static CodeStringSettingsAttribute GetFrom(ITypeDescriptorContext context)
		{
			if(context != null && context.PropertyDescriptor != null)
			{
				foreach(Attribute att in context.PropertyDescriptor.Attributes)
				{
					if(att is CodeStringSettingsAttribute)
						return (CodeStringSettingsAttribute)att;
				}
			}
			return null;
		}

		private readonly SpecificationAttribute m_Attribute;
	}

	class CodeStringWrapper : PropertyWrapper<CodeString, string>
	{
		public CodeStringWrapper(string name, string basePropName)
			: base(name,basePropName)
		{}

		#region Overrides

		protected override string ConvertFromBase(IPropertyBag properties, CodeString baseValue)
		{
			// A missing CodeString shows as an empty string, while a null string maps back to
			// null. An empty string therefore becomes a CodeString with empty Data.
			return baseValue == null? string.Empty : baseValue.Data;
		}
		
		protected override CodeString ConvertToBase(IPropertyBag properties, string value)
		{
			return value == null? null : new CodeString(value);
		}

		#endregion
	}

	public class CodeStringConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || 
					sourceType == typeof(StringStorage) || 
					sourceType == typeof(KMString);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof (string) || 
				destinationType == typeof(StringStorage) || 
				destinationType == typeof(KMString);
		}

		/// <summary>
		/// Without a context there is no element to parse against, so null is returned. Empty code
		/// in any form also yields null rather than an empty CodeString. The parser engine is
		/// created only when parser information exists, and each later use of it is guarded by the
		/// same non-null check.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if(value == null || context == null)
				return null;

			ParserInfo parserInfo = GetParserInfo(context);
			IParserEngine parser = null;
			if (parserInfo != null)
			{
				parser = CalroRaServices.Language.CreateEngine();
			}

			if(value is string)
			{
				string code = (string)value;
				if(string.IsNullOrEmpty(code))
					return null;

				if (parserInfo != null && parserInfo.Model != null)
				{
					// Skip validation while the knowledge base is being imported.
					IKnowledgeManagerService mgr = Services.TryGetService<IKnowledgeManagerService>();
					if (mgr != null && mgr.GetIsImporting(parserInfo.Model.KB))
						parserInfo = null;
				}

				// Typed text is validated, and a failure throws ValidationException carrying the
				// parser's output messages. During an import parserInfo was cleared above, so this
				// check is skipped.
				if (UseParser(parserInfo) && !parser.Validate(parserInfo, code))
					throw new ValidationException(Jalnora.Packages.Patterns.Resources.Messages.FormatInvalidExpression(code), parser.Output);
				return new CodeString(code);
			}
			// KMString is tested before StringStorage, so import/export text never goes through
			// source conversion.
			if(value is KMString)
			{
				string code = ((StringStorage)(KMString)value).Data;
				if(string.IsNullOrEmpty(code))
					return null;
				return new CodeString(code); 
			}
			if(value is StringStorage)
			{
				string code = ((StringStorage)value).Data;
				if(string.IsNullOrEmpty(code))
					return null;
				// Stored text whose trimmed form begins with '<' is taken as parser source and
				// converted to display text. Any other stored text is used as is.
				if (UseParser(parserInfo) && code.Trim().StartsWith("<"))
				{
					return new CodeString(parser.ConvertSourceToString(parserInfo, code));
				}
				return new CodeString(code); 
			}
			throw new NotSupportedException();
		}

		private static bool UseParser(ParserInfo parserInfo)
		{
			return parserInfo != null;
		}

		/// <summary>
		/// Any value that is not a CodeString, null included, converts to null for every
		/// destination type.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			CodeString codeString = value as CodeString;
			if(codeString == null)
				return null;

			if(destinationType == typeof(string))
				return codeString.Data;

			if(destinationType == typeof(KMString))
				return new KMString(codeString.Data);

			if(destinationType == typeof(StringStorage))
			{
				ParserInfo parserInfo = GetParserInfo(context);
				if(UseParser(parserInfo))
				{
					IParserEngine parser = CalroRaServices.Language.CreateEngine();
					string source = parser.ConvertStringToSource(parserInfo, codeString.Data);
					// If the parser yields no source, the plain text is stored instead, so the
					// code is not lost.
					return new StringStorage(string.IsNullOrEmpty(source) ? codeString.Data : source);
				}
				return new StringStorage(codeString.Data);
			}

			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns null when the context holds no pattern element attributes or the element's
		/// instance does not implement IMultiSourceObject, which turns parsing off. A property
		/// without CodeStringSettingsAttribute throws InvalidOperationException, because no parser
		/// type can be chosen.
		/// </summary>
		private static ParserInfo GetParserInfo(ITypeDescriptorContext context)
		{
			PatternInstanceElementAttributes attributes = GetElementAttributes(context);
			if(attributes == null)
				return null;

			PatternInstanceElement element = attributes.Element;
			IMultiSourceObject instance = element.Instance as IMultiSourceObject;
			if(instance == null)
				return null;
				
			CodeStringSettingsAttribute att = context.PropertyDescriptor.Attributes[typeof (CodeStringSettingsAttribute)] as CodeStringSettingsAttribute;
			if (att == null)
				throw new InvalidOperationException();

			return instance.GetParserInfo(element, att.ParserType);
		}

		/// <summary>
		/// Accepts the attributes object itself as the context instance or, failing that, the
		/// extender returned by an IExtendsProperties instance. A null context or descriptor throws
		/// InvalidOperationException.
		/// </summary>
		protected static PatternInstanceElementAttributes GetElementAttributes(ITypeDescriptorContext context)
		{
			if (context == null || context.PropertyDescriptor == null)
				throw new InvalidOperationException();

			PatternInstanceElementAttributes attributes = context.Instance as PatternInstanceElementAttributes;
			if (attributes == null)
			{
				IExtendsProperties instanceExtender = context.Instance as IExtendsProperties;
				if (instanceExtender != null)
				{
					attributes = instanceExtender.GetPropertiesExtender() as PatternInstanceElementAttributes;
				}
			}
			return attributes;
		}

		/// <summary>
		/// A ValidationException raised anywhere in the try is reported as a failed validation with
		/// its output. When no parser applies, the code counts as valid with no messages.
		/// </summary>
		public static bool Validate(CodeString codeString, ITypeDescriptorContext context, out IOutputMessages msg)
		{
			try
			{
				ParserInfo parserInfo = GetParserInfo(context);
				if(UseParser(parserInfo))
				{
					IParserEngine parser = CalroRaServices.Language.CreateEngine();
					bool ret = parser.Validate(parserInfo, codeString.Data);
					msg = parser.Output;
					return ret;
				}
				msg = null;
				return true;
			}
			catch(ValidationException e)
			{
				msg = e.Output;
				return false;
			}
		}

		/// <summary>
		/// Lazily yields the references the parser finds in Data, each wrapped as
		/// EntityReferenceTo. Unlike GetParserInfo, it only accepts attributes set directly as the
		/// context instance, so attributes supplied through an extender yield nothing.
		/// </summary>
		public static IEnumerable<EntityReferenceTo> GetReferences(CodeString codeString, ITypeDescriptorContext context)
		{
			PatternInstanceElementAttributes attributes = context.Instance as PatternInstanceElementAttributes;
			if(attributes != null)
			{
				ParserInfo parserInfo = GetParserInfo(context);
				if(UseParser(parserInfo))
				{
					KBObject instance = attributes.Element.Instance;
					IParserEngine parser = CalroRaServices.Language.CreateEngine();
					foreach(EntityReference reference in SourceHelper.GetReferences(parser, codeString.Data, parserInfo, instance.Model, instance.Key))
					{
						yield return new EntityReferenceTo(reference);
					}
				}
			}
		}
	}
}
