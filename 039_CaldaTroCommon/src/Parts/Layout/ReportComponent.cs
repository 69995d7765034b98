using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A control of a report layout (a band or an element in a band). Its values are the RPT_*
	/// properties of its definition; positions and sizes are pixels, or text cells when the
	/// layout is in text mode. The object that owns the layout is kept in the "EldeRenObject"
	/// property, so resolvers find the model through it.
	/// </summary>
	[Serializable]
	public abstract class ReportComponent : PropertiesObject, IReportComponent, ISerializable
	{
		Padding m_Padding = new Padding(0, 0, 0, 0, 96);

		protected ReportComponent()
		{
		}

		/// <summary>
		/// A copy of another control: its properties and its owner.
		/// </summary>
		protected ReportComponent(IReportComponent other)
			: this()
		{
			if (other == null)
				return;
			KBObject = other.KBObject;
			DeserializeFromXml<KMString>(other.Properties, null);
		}

		/// <summary>
		/// Read back from a binary layout: the owner comes from the LayoutStreamingContext and the
		/// values from the "Properties" entry, which holds them as text.
		/// </summary>
		protected ReportComponent(SerializationInfo information, StreamingContext context)
			: this()
		{
			LayoutStreamingContext layoutContext = context.Context as LayoutStreamingContext;
			if (layoutContext != null)
				KBObject = layoutContext.Object;
			StringProperty[] properties = null;
			try
			{
				properties = (StringProperty[])information.GetValue("Properties", typeof(StringProperty[]));
			}
			catch (SerializationException)
			{
			}
			if (properties != null)
				DeserializeFromXml<KMString>(properties, null);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Properties", ((IReportComponent)this).Properties.ToArray(), typeof(StringProperty[]));
		}

		public abstract RuntimeControlType Type { get; }

		#region Properties

		public string InternalName
		{
			get { return GetPropertyValue<string>("RPT_INTERNAL_NAME"); }
			set { SetPropertyValue("RPT_INTERNAL_NAME", value); }
		}

		public virtual string Name
		{
			get { return InternalName; }
			set { InternalName = value; }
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
			get { return ContainsKey("RPT_TEXT_MODE") && GetPropertyValue<bool>("RPT_TEXT_MODE"); }
			set { SetPropertyValue("RPT_TEXT_MODE", value); }
		}

		public string Text
		{
			get { return GetPropertyValue<string>("RPT_TEXT"); }
			set { SetPropertyValue("RPT_TEXT", value); }
		}

		/// <summary>
		/// The text in the KB's current language: its translation when the language has one.
		/// </summary>
		public string TranslatedText
		{
			get
			{
				string text = Text;
				if (string.IsNullOrEmpty(text) || KBObject == null)
					return text;
				string translated = CaldaTro.Common.Objects.Translations.TranslationCache.GetTranslationFor(KBObject.Model.KB, text);
				return string.IsNullOrEmpty(translated) ? text : translated;
			}
		}

		public bool HasTranslatedText
		{
			get { return !string.Equals(Text, TranslatedText, StringComparison.Ordinal); }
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

		/// <summary>
		/// Not a stored property: it lives only as long as the control.
		/// </summary>
		public Padding Padding
		{
			get { return m_Padding; }
			set { m_Padding = value; }
		}

		public Alignment Alignment
		{
			get
			{
				Alignment alignment = GetPropertyValue<Alignment>("RPT_ALIGNMENT");
				return alignment == Alignment.Undefined ? Alignment.TopLeft : alignment;
			}
			set { SetPropertyValue("RPT_ALIGNMENT", value); }
		}

		public virtual KBObject KBObject
		{
			get { return GetPropertyValue("EldeRenObject") as KBObject; }
			set { SilentSetPropertyValue("EldeRenObject", value); }
		}

		#endregion

		#region IReportComponent

		/// <summary>
		/// The values set on the control, as the text they are stored as.
		/// </summary>
		IEnumerable<StringProperty> IReportComponent.Properties
		{
			get
			{
				foreach (PropertyManager.PropertySpecDescriptor descriptor in GetPropertiesDescriptors())
				{
					if (IsPropertyDefault(descriptor.Name))
						continue;
					object value = GetPropertyValue(descriptor.Name);
					if (value is KBObject)
						continue;
					yield return new StringProperty(descriptor.Name, ConvertPropertyValueToString<KMString>(descriptor.Name, value));
				}
			}
		}

		public virtual int AttributeId
		{
			get { return 0; }
		}

		public new PropertiesObject Properties
		{
			get { return this; }
		}

		public IGxControl IGxControlParent
		{
			get { return null; }
		}

		#endregion

		#region ITypedObjectInfo: a report control has no members of its own

		public bool IsBasicType
		{
			get { return false; }
		}

		public bool IsPublic
		{
			get { return true; }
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
			return Enumerable.Empty<IMemberInfo>();
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
		{
			return Enumerable.Empty<IMemberInfo>();
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			return Enumerable.Empty<IMemberInfo>();
		}

		public string Namespace
		{
			get { return null; }
		}

		public string FullName
		{
			get { return Name; }
		}

		#endregion
	}
}
