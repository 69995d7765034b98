/*
 * Stores a list of image items, each an image together with optional language and theme
 * references, and converts the list to and from a UTF-8 XML byte array. When reading, each
 * Images/ImageItem node becomes an ImageItem: the image comes from SingleImage.FromXml, and the
 * two references come from the shared KBObjectReference converter. When writing, the same element
 * layout is produced and each reference is stored as its entity key text. ImageItem keeps a
 * reference that was set before an image exists and moves it into the image's properties the first
 * time it is read. The preview types let an image editor pull a System.Drawing.Image out of a
 * property value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.IO;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using System.Text;
using System.Drawing;

namespace CaldaTro.Common
{
	public class ImagesCollection : BaseCollection<ImageItem>
	{
		/// <summary>
		/// One KBObjectReference converter per collection, used to turn the stored key text back
		/// into references in FromByteArray.
		/// </summary>
		private readonly TypeConverter m_Converter = TypeDescriptor.GetConverter(typeof(KBObjectReference));

		public ImagesCollection() { }
		public ImagesCollection(IEnumerable<ImageItem> items) : base(items) { }

		internal TypeConverter Converter
		{
			get
			{
				return m_Converter;
			}
		}

		public void AddFromFile(KBModel kBModel, string fileName)
		{
			SingleImage.FromFile(kBModel, fileName);
		}

		/// <summary>
		/// Appends to the items already present rather than replacing them. Null or empty data adds
		/// nothing, and parent supplies both the model for each new item and the context instance
		/// for the converter.
		/// </summary>
		internal void FromByteArray(Objects.Image parent, byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				using (Stream m = BinaryStream.FromBytes(data).GetStream())
				using (StreamReader sr = new StreamReader(m, Encoding.UTF8))
				{
					XmlDocument document = new XmlDocument();
					// With no resolver, the XML load does not fetch external DTDs or entities.
					document.XmlResolver = null;
					document.Load(sr);

					System.ComponentModel.ITypeDescriptorContext ctx = new Jalnora.Common.Properties.TypeDescriptorContext(null, parent);
					foreach (XmlNode node in document.SelectNodes("Images/ImageItem"))
					{
						ImageItem image = new ImageItem(parent.Model);
						image.Image = SingleImage.FromXml(parent.Model, node);
						// Each node must have LanguageReference and ThemeReference children,
						// because GetText reads InnerText on the result without a null check; an
						// empty key can come back as a null reference through the as-cast.
						image.LanguageReference = m_Converter.ConvertFrom(ctx, System.Globalization.CultureInfo.InvariantCulture, new Jalnora.Common.Properties.StringStorage(GetText(node, "LanguageReference"))) as KBObjectReference;
						image.ThemeReference  = m_Converter.ConvertFrom(ctx, System.Globalization.CultureInfo.InvariantCulture, new Jalnora.Common.Properties.StringStorage(GetText(node, "ThemeReference"))) as KBObjectReference;
						
						Add(image);
					}
				}
			}
		}

		private static string GetText(XmlNode node, string name)
		{
			return node.SelectSingleNode(name).InnerText;
		}

		/// <summary>
		/// Writes the XML to a temporary file and returns its bytes; the finally block deletes that
		/// file whether or not writing succeeds. The writer must be disposed before ReadAllBytes so
		/// that everything is flushed to disk.
		/// </summary>
		internal byte[] ToByteArray()
		{
			string fileName = Path.GetTempFileName();
			try
			{
				using (XmlTextWriter writer = new XmlTextWriter(fileName, new UTF8Encoding()))
				{
					writer.WriteStartDocument();
					
					writer.WriteStartElement("Images");
					foreach (ImageItem image in this)
					{
						writer.WriteStartElement("ImageItem");
						image.Image.ToXml(writer);
						// A missing reference or entity key is written as an empty element, so
						// FromByteArray still finds the node it expects.
						writer.WriteElementString("ThemeReference", image.ThemeReference != null && image.ThemeReference.EntityKey != null ? image.ThemeReference.EntityKey.ToString() : "");
						writer.WriteElementString("LanguageReference", image.LanguageReference != null && image.LanguageReference.EntityKey != null ? image.LanguageReference.EntityKey.ToString() : "");							
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteEndDocument();
				}
				return File.ReadAllBytes(fileName);
			}
			finally
			{
				File.Delete(fileName);
			}
		}
	}


	[TypeConverter(typeof(ImageItemPreviewConverter))]
	[CustomPropertyFeel(PropertyFeel = CustomPropertyFeelAttribute.Feel.ImageEditor)]
	public class ImageItemPreview
	{
		readonly Jalnora.Common.ImageWrapper m_Image;

		public ImageItemPreview()
		{
		}

		public ImageItemPreview(Jalnora.Common.ImageWrapper img)
		{
			m_Image = img;
		}

		public override string ToString()
		{
			return "Preview";
		}

		public System.Drawing.Image GetImage()
		{
			return this.m_Image.Image;
		}
	}

	/// <summary>
	/// Lets a property editor ask for a System.Drawing.Image from an ImageItemPreview; every other
	/// conversion goes to the base TypeConverter.
	/// </summary>
	public class ImageItemPreviewConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.Drawing.Image))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}


		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(System.Drawing.Image) && value is ImageItemPreview)
			{
				return ((ImageItemPreview)value).GetImage();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	[TypeConverter(typeof(ImageItemConverter))]
	[Serializable]
	public class ImageItem
	{
		SingleImage m_Image;
		KBModel m_Model;
		KBObjectReference m_LanguageReference;
		KBObjectReference m_ThemeReference;

		public ImageItem(KBModel model)
		{
			m_Model = model;
		}

		public KBModel Model
		{
			get { return m_Model; }
			set { m_Model = value; }
		}

		public static ImageItem NoImage(KBModel model)
		{
			return new ImageItem(model) { Image = SingleImage.NoImage(model) };
		}

		[KmwElement(CustomSerializerType = typeof(Objects.SingleImage.Serializer))]
		public SingleImage Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				m_Image = value;
				m_Image.SetOwner(this);
			}
		}

		[KmwElement()]
		public KBObjectReference LanguageReference
		{
			// If the image has no LanguageReference yet but one was set while Image was null, that
			// pending value is copied in silently and then cleared, so it moves over only once.
			// With no image, the pending value is returned.
			get
			{
				if (Image != null)
				{
					KBObjectReference result = Image.GetPropertyValue<KBObjectReference>("LanguageReference");
					if (result == null && m_LanguageReference != null)
					{
						Image.SilentSetPropertyValue("LanguageReference", m_LanguageReference);
						result = Image.GetPropertyValue<KBObjectReference>("LanguageReference");
						m_LanguageReference = null;
					}
					return result;
				}
				return m_LanguageReference;			
			}
			set
			{
				// The pending value is cleared first, so the image's property or the new pending
				// value is the only place the reference is kept.
				m_LanguageReference = null;
				if (Image != null)
				{
					Image.SetPropertyValue("LanguageReference", value);
				}
				else
				{
					m_LanguageReference = value;
				}
			}
		}
		
		public string Density
		{
			get
			{
				return Image != null ? Image.GetPropertyValue<string>("Density") : "";
			}
		}

		public decimal DensityFactor
		{
			get
			{
				// Falls back to a factor of 1 and an empty density when there is no image, so
				// callers can scale without a null check.
				return Image != null ? Image.DensityFactor : 1;
			}
		}

		[KmwElement()]
		public KBObjectReference ThemeReference
		{
			get
			{
				if (Image != null)
				{
					KBObjectReference result = Image.GetPropertyValue<KBObjectReference>("ThemeReference");
					if (result == null && m_ThemeReference != null)
					{
						Image.SilentSetPropertyValue("ThemeReference", m_ThemeReference);
						result = Image.GetPropertyValue<KBObjectReference>("ThemeReference");
						m_ThemeReference = null;
					}
					return result;
				}
				return m_ThemeReference;
			}
			set
			{
				m_ThemeReference = null;
				if (Image != null)
				{
					Image.SetPropertyValue("ThemeReference", value);
				}
				else
				{
					m_ThemeReference = value;
				}
			}
		}

		/// <summary>
		/// The image is cloned, but the pending references are copied as they are.
		/// </summary>
		public ImageItem Clone()
		{
			return new ImageItem(m_Model) { Image = m_Image.Clone(), m_Model = m_Model, m_LanguageReference = m_LanguageReference, m_ThemeReference = m_ThemeReference };
		}
	}

}
