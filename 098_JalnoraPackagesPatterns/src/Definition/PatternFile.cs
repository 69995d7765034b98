using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Cache;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Definition
{
	/// <summary>
	/// Describes a file that the pattern should copy to the directory where the pattern
	/// is being generated. The file is copied (using <see cref="Template"/>) to a file 
	/// name (as specified by <see cref="Output"/>) every time a pattern is generated.
	/// 
	/// This is a reader-only class and represents the definition of a file, not an actual
	/// file instance.
	/// </summary>
	public class PatternFile : PatternDefinitionItem
	{
		/// <summary>
		/// A placeholder to substitute a value with a real value of an instance parent-object property, where 
		/// reference is: {Parent.[Name of the Object Property]}.
		/// </summary>
		private const string k_ParentProperty = "{Parent.";
		/// <summary>
		/// A placeholder to substitute a value with a real value of a pattern element attribute, where 
		/// reference is: {Element.[Name of the pattern element]}.
		/// </summary>
		private const string k_ElementProperty = "{Element.";
		/// <summary>
		/// A placeholder to substitute a value with a real value of an instance attribute, where 
		/// reference is: {Instance.[Name of the instance attribute]}.
		/// </summary>
		private const string k_InstanceProperty = "{Instance.";
		/// <summary>
		/// A placeholder end character.
		/// </summary>
		private const string k_PropertyEnd = "}";

		/// <summary>
		/// Shared by both public-facing constructors so the definition check in the base class
		/// always runs.
		/// </summary>
		private PatternFile(PatternDefinition definition)
			: base(definition)
		{
		}

		public PatternFile(PatternDefinition definition, string name, string description,
			string template, string output)
			: this(definition)
		{
			Name = StringCache.Get(name);
			Description = StringCache.Get(description);
			Template = StringCache.Get(template);
			Output = StringCache.Get(output);
		}

		internal PatternFile(PatternDefinition definition, XmlElement objectElement)
			: this(definition)
		{
			Name = StringCache.Get(objectElement.GetAttribute("Name"));
			Description = StringCache.Get(objectElement.GetAttribute("Description"));
			Template = StringCache.Get(objectElement.GetAttribute("Template"));
			Output = StringCache.Get(objectElement.GetAttribute("Output"));
			// Comparison ignores case, so "True" and "TRUE" also set Global; a missing attribute
			// is an empty string and gives false.
			Global = (objectElement.GetAttribute("Global").ToLower() == "true");
			// Only the exact value "*" makes the file Multiple; any other count, including a
			// number, gives false.
			Multiple = (objectElement.GetAttribute("Count") == "*");
			QueryExpression = StringCache.Get(objectElement.GetAttribute("Element"));
			Encoding = StringCache.Get(objectElement.GetAttribute("Encoding"));
		}

		/// <summary>
		/// The name of this file element.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// The description of this file element.
		/// </summary>
		public string Description { get; private set; }

		/// <summary>
		/// The template, registered with the design-time, that fills this file element.
		/// </summary>
		public string Template { get; private set; }

		/// <summary>
		/// The file name that this definition element is created as.
		/// </summary>
		public string Output { get; private set; }

		/// <summary>
		/// Whether this file is specific to a pattern part instance (and thus has one
		/// per root element part instance), or global.
		/// </summary>
		public bool Global { get; private set; }

		/// <summary>
		/// Whether there can be multiple instances of this file, or if only one instance
		/// can be created.
		/// </summary>
		public bool Multiple { get; private set; }

		/// <summary>
		/// For multiple-instance file patterns, the element query expression.
		/// </summary>
		public string QueryExpression { get; private set; }

		/// <summary>
		/// An optional character encoding (UTF8, UNICODE, etc.). Default is UTF8.
		/// </summary>
		public string Encoding { get; private set; }

		internal string ResolvedName(PatternInstance instance, PatternInstanceElement element)
		{
			return ResolveString(instance, element, Name);
		}

		internal string ResolvedDescription(PatternInstance instance, PatternInstanceElement element)
		{
			return ResolveString(instance, element, Description);
		}

		internal string ResolvedOutput(PatternInstance instance, PatternInstanceElement element)
		{
			return ResolveString(instance, element, Output);
		}

		internal string ResolvedEncoding(PatternInstance instance, PatternInstanceElement element)
		{
			return ResolveString(instance, element, Encoding);
		}

		/// <summary>
		/// A null or empty template returns null, not an empty string. Placeholders are resolved in
		/// a fixed order: instance, then parent, then element, and a null instance or element
		/// leaves its placeholders as they are.
		/// </summary>
		private static string ResolveString(PatternInstance instance, PatternInstanceElement element, string strTemplate)
		{
			if (!string.IsNullOrEmpty(strTemplate))
			{
				string res = strTemplate;
				if (instance != null)
				{
					res = ReplaceInstanceProperties(res, instance);
					res = ReplaceParentProperties(res, instance);
				}
				if (element != null)
				{
					res = ReplaceElementProperties(res, element);
				}
				return res;
			}
			return null;
		}

		private static string ReplaceInstanceProperties(string str, PatternInstance instance)
		{
			return ReplaceObjectProperties(str, k_InstanceProperty, instance);
		}

		private static string ReplaceParentProperties(string str, PatternInstance instance)
		{
			if (str.Contains(k_ParentProperty))
			{
				// Parent placeholders need a stored parent object, so a missing key or missing
				// object throws an error that names the instance.
				if (instance.KBObjectKey == null)
				{
					throw new PatternApplicationException(Jalnora.Packages.Patterns.Resources.Messages.FormatInstanceParentNotFound(instance.GetFullName()));
				}
				KBObject parent = instance.KBObject;
				if (parent == null)
				{
					throw new PatternApplicationException(Jalnora.Packages.Patterns.Resources.Messages.FormatInstanceParentNotFound(instance.GetFullName()));
				}
				str = ReplaceObjectProperties(str, k_ParentProperty, parent);
			}
			return str;
		}

		private static string ReplaceElementProperties(string str, PatternInstanceElement element)
		{
			return ReplaceObjectProperties(str, k_ElementProperty, element.Attributes);
		}

		/// <summary>
		/// Each "{Header.Name}" is replaced by that property's string value. For example
		/// "{Instance.Name}.js" with Name "Orders" becomes "Orders.js"; text outside placeholders
		/// is copied unchanged.
		/// </summary>
		private static string ReplaceObjectProperties(string str, string header, PropertiesObject obj)
		{
			StringBuilder sb = new StringBuilder(str.Length);
			int currentPos = 0;
			int start = str.IndexOf(header, currentPos);
			while (start != -1)
			{
				// An opening placeholder with no closing brace anywhere later in the string is
				// reported as an invalid format.
				int end = str.IndexOf(k_PropertyEnd, start + 1);
				if (start == -1 || end == -1)
				{
					throw new PatternApplicationException(Jalnora.Packages.Patterns.Resources.Messages.FormatInvalidFormatString(str));
				}
				sb.Append(str, currentPos, start - currentPos);

				string propertyName = str.Substring(start + header.Length, end - (start + header.Length));
				sb.Append(obj.GetPropertyValueString(propertyName));

				// Scanning resumes after the closing brace, so replacement values are never
				// rescanned for further placeholders.
				currentPos = end + k_PropertyEnd.Length;
				start = str.IndexOf(header, currentPos);
			}
			// Copies the remaining tail; when no placeholder is found this copies the whole input.
			sb.Append(str, currentPos, str.Length - currentPos);

			return sb.ToString();
		}
	}
}
