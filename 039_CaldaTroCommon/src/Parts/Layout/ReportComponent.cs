using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Objects.Translations;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A control of a report layout: a band or an element inside a band. Its geometry, text and
	/// style are RPT_ properties; a component read from the old binary layout format takes its
	/// properties back from the serialized name/value pairs.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_CTRL", DefinitionLoader = "CaldaTro.Resolvers.RPT_CTRLDefinitionLoader, CaldaTro.Resolvers")]
	public abstract class ReportComponent : PropertiesObject, IReportComponent
	{
		public ReportComponent()
		{
		}

		/// <summary>
		/// Copies the stored properties of another component.
		/// </summary>
		public ReportComponent(IReportComponent other)
			: this()
		{
			if (other != null)
			{
				KBObject = other.KBObject;
				DeserializeFromXml<KMString>(other.Properties, new OutputMessages());
			}
		}

		/// <summary>
		/// Reads a component of the old binary layout: the streaming context carries the object
		/// and every string entry is a stored property.
		/// </summary>
		public ReportComponent(SerializationInfo information, StreamingContext context)
			: this()
		{
			LayoutStreamingContext layoutContext = context.Context as LayoutStreamingContext;
			if (layoutContext != null)
				KBObject = layoutContext.Object;
			DeserializeFromXml<KMString>(GetStringProperties(information), new OutputMessages());
		}

		private static IEnumerable<StringProperty> GetStringProperties(SerializationInfo information)
		{
			List<StringProperty> properties = new List<StringProperty>();
			foreach (SerializationEntry entry in information)
			{
				string value = entry.Value as string;
				if (value != null)
					properties.Add(new StringProperty(entry.Name, value));
			}
			return properties;
		}

		public abstract RuntimeControlType Type { get; }

		#region Properties

		public string InternalName
		{
			get { return GetPropertyValue<string>("RPT_INTERNAL_NAME"); }
			set { SetPropertyValue("RPT_INTERNAL_NAME", value); }
		}

		public bool Visible
		{
			get { return GetPropertyValue<bool>("RPT_VISIBLE"); }
			set { SetPropertyValue("RPT_VISIBLE", value); }
		}

		public int Id
		{
			get { return GetPropertyValue<int>("RPT_ID"); }
			set { SetPropertyValue("RPT_ID", value); }
		}

		public int X
		{
			get { return GetPropertyValue<int>("RPT_X"); }
			set { SetPropertyValue("RPT_X", value); }
		}

		public int Y
		{
			get { return GetPropertyValue<int>("RPT_Y"); }
			set { SetPropertyValue("RPT_Y", value); }
		}

		public int Width
		{
			get { return GetPropertyValue<int>("RPT_WIDTH"); }
			set { SetPropertyValue("RPT_WIDTH", value); }
		}

		public int Height
		{
			get { return GetPropertyValue<int>("RPT_HEIGHT"); }
			set { SetPropertyValue("RPT_HEIGHT", value); }
		}

		public bool IsTextMode
		{
			get { return GetPropertyValue<bool>("RPT_TEXT_MODE"); }
			set { SetPropertyValue("RPT_TEXT_MODE", value); }
		}

		public virtual string Name
		{
			get { return InternalName; }
			set { InternalName = value; }
		}

		public string Text
		{
			get { return GetPropertyValue<string>("RPT_TEXT"); }
			set { SetPropertyValue("RPT_TEXT", value); }
		}

		/// <summary>
		/// The text in the knowledge base's language; the text itself when there is no object or no translation.
		/// </summary>
		public string TranslatedText
		{
			get
			{
				string text = Text;
				if (KBObject == null || string.IsNullOrEmpty(text))
					return text;
				return TranslationCache.GetTranslationFor(KBObject.KB, text) ?? text;
			}
		}

		public bool WordWrap
		{
			get { return GetPropertyValue<bool>("RPT_WORDWRAP"); }
			set { SetPropertyValue("RPT_WORDWRAP", value); }
		}

		public Color BackColor
		{
			get { return GetPropertyValue<Color>("RPT_BACKCOLOR"); }
			set { SetPropertyValue("RPT_BACKCOLOR", value); }
		}

		public Color BorderColor
		{
			get { return GetPropertyValue<Color>("RPT_BORDERCOLOR"); }
			set { SetPropertyValue("RPT_BORDERCOLOR", value); }
		}

		public ApplyBorders Borders
		{
			get { return GetPropertyValue<ApplyBorders>("RPT_BORDERS"); }
			set { SetPropertyValue("RPT_BORDERS", value); }
		}

		public int BorderWidth
		{
			get { return GetPropertyValue<int>("RPT_BORDERWIDTH"); }
			set { SetPropertyValue("RPT_BORDERWIDTH", value); }
		}

		public Font Font
		{
			get { return GetPropertyValue<Font>("RPT_FONT"); }
			set { SetPropertyValue("RPT_FONT", value); }
		}

		public Color ForeColor
		{
			get { return GetPropertyValue<Color>("RPT_FORECOLOR"); }
			set { SetPropertyValue("RPT_FORECOLOR", value); }
		}

		public Padding Padding { get; set; } = new Padding(0, 0, 0, 0, 96);

		/// <summary>
		/// An undefined alignment reads as TopLeft.
		/// </summary>
		public Alignment Alignment
		{
			get
			{
				Alignment alignment = GetPropertyValue<Alignment>("RPT_ALIGNMENT");
				return alignment == Alignment.Undefined ? Alignment.TopLeft : alignment;
			}
			set { SetPropertyValue("RPT_ALIGNMENT", value); }
		}

		/// <summary>
		/// Kept as a property, so the resolvers of the RPT_ properties find the object.
		/// </summary>
		public virtual KBObject KBObject
		{
			get { return GetPropertyValue<KBObject>("EldeRenObject"); }
			set { SetPropertyValue("EldeRenObject", value); }
		}

		#endregion

		#region XML

		/// <summary>
		/// Writes the component as an element named after its control type, holding its
		/// properties; a band adds its controls.
		/// </summary>
		public void WriteToXml<TStorage>(XmlWriter writer, LayoutStreamingContext context) where TStorage : IStringInitialize
		{
			writer.WriteStartElement(Type.ToString());
			SerializeToXml<TStorage>(writer);
			WriteChildrenToXml<TStorage>(writer, context);
			writer.WriteEndElement();
		}

		protected virtual void WriteChildrenToXml<TStorage>(XmlWriter writer, LayoutStreamingContext context) where TStorage : IStringInitialize
		{
		}

		/// <summary>
		/// Reads back what WriteToXml wrote, with the navigator on the component's element. The
		/// component belongs to the context's object.
		/// </summary>
		public void ReadFromXml<TStorage>(XPathNavigator navigator, LayoutStreamingContext context) where TStorage : IStringInitialize, new()
		{
			if (context != null)
				KBObject = context.Object;
			XPathNavigator properties = navigator.SelectSingleNode(StringProperty.PROPERTIES_TAG);
			if (properties != null)
				DeserializeFromXml<TStorage>(properties.OuterXml);
			ReadChildrenFromXml<TStorage>(navigator, context);
		}

		protected virtual void ReadChildrenFromXml<TStorage>(XPathNavigator navigator, LayoutStreamingContext context) where TStorage : IStringInitialize, new()
		{
		}

		#endregion

		#region IReportComponent Members

		/// <summary>
		/// The properties set on this component, as the text they are stored as.
		/// </summary>
		IEnumerable<StringProperty> IReportComponent.Properties
		{
			get
			{
				foreach (PropertyManager.PropertySpecDescriptor descriptor in GetPropertiesDescriptors())
				{
					if (!IsPropertyDefault(descriptor.Name))
						yield return new StringProperty(descriptor.Name, GetPropertyValueString(descriptor.Name));
				}
			}
		}

		public virtual int AttributeId
		{
			get { return 0; }
		}

		#endregion

		#region IGxControl Members

		public PropertiesObject Properties
		{
			get { return this; }
		}

		/// <summary>
		/// Report controls are not nested as form controls are.
		/// </summary>
		public IGxControl IGxControlParent
		{
			get { return null; }
		}

		#endregion

		#region ITypedObjectInfo Members

		/// <summary>
		/// A report control offers no properties, methods or events to the procedure's code.
		/// </summary>
		public bool IsBasicType
		{
			get { return false; }
		}

		public bool IsPublic
		{
			get { return false; }
		}

		public string TypeId
		{
			get { return Type.ToString(); }
		}

		public object TypedObject
		{
			get { return this; }
		}

		public bool HasInfo(PEMType type, PEMModifier modifier)
		{
			return false;
		}

		public IEnumerable<IMemberInfo> GetPEMs()
		{
			yield break;
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
		{
			yield break;
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			yield break;
		}

		public string Namespace
		{
			get { return string.Empty; }
		}

		public string FullName
		{
			get { return Name; }
		}

		#endregion
	}
}
