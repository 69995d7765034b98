/*
 * Describes the objects a pattern creates, each read from a pd:Object element together with its
 * pd:Part children, and builds their names and descriptions for a given instance. ResolveString
 * fills placeholders of the form {Instance.X}, {Parent.X} and {Element.X}. It replaces instance
 * properties first, then properties of the instance's parent object, then attributes of the
 * element. Each replacement goes through ReplaceObjectProperties, which copies the text and swaps
 * each placeholder for the property value. Object and part types are kept as names and resolved to
 * descriptors or part class GUIDs only when they are read.
 */
using System;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Cache;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Definition
{
	public class PatternObject : PatternDefinitionItem
	{
		#region Members

		/// <summary>
		/// Opening markers of the supported placeholders. Each one ends at the next k_PropertyEnd,
		/// and the text between the marker and that end is the property name.
		/// </summary>
		private const string k_ParentProperty = "{Parent.";
		private const string k_ElementProperty = "{Element.";
		private const string k_InstanceProperty = "{Instance.";
		private const string k_PropertyEnd = "}";

		// Loaded
		private readonly String m_Type;
		/// <summary>
		/// Cache filled by TypeDescriptor from m_Type, or set directly by the public constructor.
		/// </summary>
		private KBObjectDescriptor m_TypeDescriptor;

		#endregion Members

		#region Construction and Loading

		private PatternObject(PatternDefinition definition) : base(definition)
		{
			this.Parts = new BaseCollection<PatternObjectPart>();
		}

		/// <summary>
		/// Takes the descriptor directly, so m_Type stays null. Global, Multiple and IsComponent
		/// stay false, and QueryExpression stays null.
		/// </summary>
		public PatternObject(PatternDefinition definition, string id, KBObjectDescriptor typeDescriptor, 
		                     string name, string description, string template) : this(definition)
		{
			this.Id = id;
			this.m_TypeDescriptor = typeDescriptor;
			this.Name = StringCache.Get(name);
			this.Description = StringCache.Get(description);
			this.Template = StringCache.Get(template);
		}

		internal PatternObject(PatternDefinition definition, XmlElement objectElement, XmlNamespaceManager namespaceMgr) : this(definition)
		{
			this.Id =						StringCache.Get(objectElement.GetAttribute("Id"));
			this.m_Type =					StringCache.Get(objectElement.GetAttribute("Type"));
			this.Name =						StringCache.Get(objectElement.GetAttribute("Name"));
			this.Description =				StringCache.Get(objectElement.GetAttribute("Description"));
			this.Template =					StringCache.Get(objectElement.GetAttribute("Template"));
			// Compared after ToLower, so "True" and "TRUE" also count. This differs from the exact
			// match used by PatternDefinition for its own flags.
			this.Global =					(objectElement.GetAttribute("Global").ToLower() == "true");
			// Only the exact value "*" marks the object as multiple, and any numeric Count leaves
			// it false.
			this.Multiple =					(objectElement.GetAttribute("Count") == "*");
			this.QueryExpression =			StringCache.Get(objectElement.GetAttribute("Element"));

			var objectComponent = (XmlElement)objectElement.SelectSingleNode("pd:ObjectComponent", namespaceMgr);
			// Only the presence of the pd:ObjectComponent element matters, and its content is not
			// read.
			if (objectComponent != null)
				this.IsComponent = true;

			foreach (XmlElement partElement in objectElement.SelectNodes("pd:Part", namespaceMgr))
				this.Parts.Add(new PatternObjectPart(partElement));
		}

		#endregion Construction and Loading

		#region Properties

		public string Id { get; private set; }

		[Obsolete("Use TypeDescriptor instead.", false)]
		public Guid Type
		{
			get
			{
				// Returns Guid.Empty when the type name cannot be resolved to a descriptor.
				if (this.TypeDescriptor == null)
					return Guid.Empty;
				else
					return this.TypeDescriptor.Id;
			}
		}

		public KBObjectDescriptor TypeDescriptor
		{
			get
			{
				// Resolved on first access from the Type attribute. A null result is not cached,
				// so resolution is tried again on later accesses.
				if (this.m_TypeDescriptor == null)
					this.m_TypeDescriptor = PatternEngine.GetKBObjectDescriptor(this.m_Type);

				return this.m_TypeDescriptor;
			}
		}

		public string Name { get; private set; }

		public string Description { get; private set; }

		public string Template { get; private set; }

		public bool Global { get; private set; }

		public bool Multiple { get; private set; }

		public string QueryExpression { get; private set; }

		public BaseCollection<PatternObjectPart> Parts { get; private set; }

		public bool IsComponent { get; private set; }

		#endregion Properties

		internal string ResolvedName(PatternInstance instance, PatternInstanceElement element)
		{
			return ResolveString(instance, element, this.Name);
		}

		internal string ResolvedDescription(PatternInstance instance, PatternInstanceElement element)
		{
			return ResolveString(instance, element, this.Description);
		}

		/// <summary>
		/// A null or empty template gives null, not an empty string. A null instance skips both
		/// instance and parent placeholders, and a null element skips element placeholders.
		/// </summary>
		private static string ResolveString(PatternInstance instance, PatternInstanceElement element, string strTemplate)
		{
			if (!string.IsNullOrEmpty(strTemplate))
			{
				string str = strTemplate;

				if (instance != null)
				{
					str = ReplaceInstanceProperties(str, instance);
					str = ReplaceParentProperties(str, instance);
				}

				if (element != null)
				{
					str = ReplaceElementProperties(str, element);
				}

				return str;
			}

			return null;
		}

		private static string ReplaceInstanceProperties(string str, PatternInstance instance)
		{
			return ReplaceObjectProperties(str, k_InstanceProperty, instance);
		}

		private static string ReplaceParentProperties(string str, PatternInstance instance)
		{
			// The parent object is looked up only when the text really contains a {Parent.
			// placeholder. A missing key or an object that cannot be found raises a
			// PatternApplicationException naming the instance.
			if (str.Contains(k_ParentProperty))
			{
				if (instance.KBObjectKey == null)
					throw new PatternApplicationException(Messages.FormatInstanceParentNotFound(instance.GetFullName()));

				KBObject parentObject = instance.KBObject;
				if (parentObject == null)
					throw new PatternApplicationException(Messages.FormatInstanceParentNotFound(instance.GetFullName()));

				str = ReplaceObjectProperties(str, k_ParentProperty, parentObject);
			}

			return str;
		}

		private static string ReplaceElementProperties(string str, PatternInstanceElement element)
		{
			return ReplaceObjectProperties(str, k_ElementProperty, element.Attributes);
		}

		private static string ReplaceObjectProperties(string str, string header, Jalnora.Common.Properties.PropertiesObject obj)
		{
			// Copies text between placeholders and appends each property value. For
			// "{Parent.Name}_List" the marker is found at index 0 and the end brace at 12. The
			// name is the 4 characters from index 8, "Name", its value is appended, scanning
			// resumes at 13, and "_List" is copied at the end.
			StringBuilder stb = new StringBuilder(str.Length);

			int foundIndex = 0;
			while (str.IndexOf(header, foundIndex) != -1)
			{
				int propertyNameIndex = str.IndexOf(header, foundIndex);
				int propertyEndIndex = str.IndexOf(k_PropertyEnd, propertyNameIndex + 1);

				// A marker with no closing brace after it makes the whole string invalid, and it
				// is reported as a format error.
				if ((propertyNameIndex == -1) || (propertyEndIndex == -1))
					throw new PatternApplicationException(Messages.FormatInvalidFormatString(str));

				// Append stuff before name
				stb.Append(str, foundIndex, propertyNameIndex - foundIndex);

				// Get name and append value
				string propertyName = str.Substring(propertyNameIndex + header.Length, propertyEndIndex - (propertyNameIndex + header.Length));
				// Whatever the properties object returns for the name is inserted unchanged, and
				// it is not scanned again for placeholders.
				stb.Append(obj.GetPropertyValueString(propertyName));

				// Prepare for next
				foundIndex = propertyEndIndex + k_PropertyEnd.Length;
			}

			// Copies everything after the last placeholder, or the whole string when no marker was
			// found.
			stb.Append(str, foundIndex, str.Length - foundIndex);

			return stb.ToString();
		}
	}

	/// <summary>
	/// A part of a pattern object, with its type given either as a fixed GUID or as a part class
	/// name resolved on demand, plus an optional template path relative to the definition folder.
	/// </summary>
	public class PatternObjectPart
	{
		#region Members

		// Loaded
		Guid? m_TypeGuid;
		#endregion Members

		#region Construction and Loading

		public PatternObjectPart(PatternObject patternObject, Guid type, string template)
		{
			this.m_TypeGuid = type;
			this.Template = StringCache.Get(template);
		}

		/// <summary>
		/// Reads the Type attribute into Name and leaves m_TypeGuid null, so Type is looked up by
		/// name.
		/// </summary>
		internal PatternObjectPart(XmlElement partElement)
		{
			this.Name = StringCache.Get(partElement.GetAttribute("Type"));
			this.Template = StringCache.Get(partElement.GetAttribute("Template"));
		}

		#endregion Construction and Loading

		#region Properties

		public Guid Type
		{
			get
			{
				// A GUID given to the public constructor wins. Otherwise every read asks
				// PatternEngine again, because the result is not cached.
				if (this.m_TypeGuid != null)
					return this.m_TypeGuid.Value;

				return PatternEngine.GetKBObjectPartClass(this.Name);
			}
		}

		public string Name { get; private set; }

		public string Template { get; private set; }

		#endregion Properties
	}
}
