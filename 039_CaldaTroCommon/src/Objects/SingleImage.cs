/*
 * Models one image whose name, description, source and external flag live in the property bag. Its
 * binary content is pooled, so instances with byte-identical streams share one. Images are built
 * from bitmaps, files, external sources or XML, and written back as XML with base64 content
 * followed by the serialized properties. External sources are resolved against the knowledge base
 * image path, then downloaded or read from disk. Nine-patch sources have their black border
 * markers scanned into area properties, and a placeholder subclass stands in when no image is
 * available.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Objects
{
	[ObjectPropertyDefinition("SINGLEIMAGE", "SINGLEIMAGEDefinition.xml")]
	public class SingleImage : PropertiesObject, IDescriptive, IModelable
	{
		private readonly KBModel m_Model;

		/// <summary>
		/// Theme and Language read through this owner, so SetOwner must be called before either is
		/// used.
		/// </summary>
		private ImageItem m_Owner;

		private BinaryStream m_Data;

		public SingleImage(KBModel model)
		{
			m_Model = model;
		}

		/// <summary>
		/// Setting Data to null releases this instance's share of the pooled content, lowering its
		/// holder count.
		/// </summary>
		~SingleImage()
		{
			Data = null;
		}

		internal void SetOwner(ImageItem owner)
		{
			m_Owner = owner;
		}

		[Browsable(true)]
		public KBObjectReference Theme
		{
			get
			{
				return m_Owner.ThemeReference;
			}
			set
			{
				m_Owner.ThemeReference = value;
			}
		}

		[Browsable(true)]
		public KBObjectReference Language
		{
			get
			{
				return m_Owner.LanguageReference;
			}
			set
			{
				m_Owner.LanguageReference = value;
			}
		}

		/// <summary>
		/// Properties are copied by an XML round trip. The data stream is shared rather than
		/// copied, so its pool count goes up by one.
		/// </summary>
		internal SingleImage Clone()
		{
			SingleImage image = new SingleImage(m_Model);
			image.SetOwner(m_Owner);
			image.Name = Name;
			image.Description = Description;
			image.Source = Source;
			image.IsExternal = IsExternal;
			image.DeserializeFromXml(SerializeToXml());
			image.Data = Data;
			return image;
		}

		public static SingleImage FromBitmap(KBModel model, Bitmap bitmap)
		{
			SingleImage image = new SingleImage(model);
			using (MemoryStream stream = new MemoryStream())
			{
				bitmap.Save(stream, ImageFormat.Gif);
				image.Data = BinaryStream.FromBytes(stream.GetBuffer());
			}
			image.Name = "generated.gif";
			image.Source = "generated.gif";
			return image;
		}

		public static SingleImage FromFile(KBModel model, string fileName)
		{
			SingleImage image = new SingleImage(model);
			image.LoadFile(fileName);
			image.Source = fileName;

			image.CheckNinePatch();

			return image;
		}

		public static SingleImage FromExternal(KBModel model, string source)
		{
			SingleImage image = new SingleImage(model);
			image.IsExternal = true;
			image.Source = source;

			image.CheckNinePatch();

			return image;
		}

		public static SingleImage NoImage(KBModel model)
		{
			return new StandardImage(model);
		}

		public virtual string Name
		{
			get
			{
				return GetPropertyValue<string>("Name");
			}
			set
			{
				SetPropertyValue("Name", value);
			}
		}

		public virtual string Description
		{
			get
			{
				return GetPropertyValue<string>("Description");
			}
			set
			{
				SetPropertyValue("Description", value);
			}
		}

		public virtual bool IsExternal
		{
			get
			{
				return GetPropertyValue<bool>("IsExternalImage");
			}
			set
			{
				SetPropertyValue("IsExternalImage", value);
			}
		}

		public virtual string Source
		{
			get
			{
				return GetPropertyValue<string>("ImageOriginalFullPath");
			}
			set
			{
				SetPropertyValue("ImageOriginalFullPath", value);
			}
		}

		public static SingleImage FromXml(KBModel model, XmlNode xml)
		{
			SingleImage image = new SingleImage(model);
			// Properties may sit directly under the given node or under its Image child; both
			// layouts are accepted.
			XmlNode props = xml.SelectSingleNode("Properties") ?? xml.SelectSingleNode("Image/Properties");

			if (props != null)
				image.DeserializeFromXml(props.OuterXml);

			XmlNode imageNode = xml.SelectSingleNode("Image");
			// Name and description attributes are applied after the properties block, so they
			// override any values it carried.
			if (imageNode.Attributes["name"] != null)
				image.Name = imageNode.Attributes["name"].Value;
			if (imageNode.Attributes["description"] != null)
				image.Description = imageNode.Attributes["description"].Value;

			XmlNode data = xml.SelectSingleNode("Image/Data/base64Binary");

			if (data != null)
			{
				try
				{
					// Only the first text child is decoded; empty or missing text leaves the image
					// without data.
					string contents = data.ChildNodes.OfType<XmlText>().Select(tx => tx.Value).FirstOrDefault();
					if (!string.IsNullOrEmpty(contents))
						image.Data = BinaryStream.FromBase64String(contents);
				}
				catch (Exception)
				{
					// A decoding failure discards everything parsed so far and returns the
					// placeholder image instead.
					return NoImage(model);
				}
			}

			return image;
		}

		public string ToXml()
		{
			// The XML is written to a temporary file and read back as UTF-8; the finally block
			// deletes the file even if writing fails.
			string tmp = Path.GetTempFileName();
			try
			{
				using (XmlWriter xtw = XmlWriter.Create(tmp, new XmlWriterSettings { Encoding = System.Text.Encoding.UTF8, OmitXmlDeclaration = true }))
				{
					ToXml(xtw);
				}
				return File.ReadAllText(tmp, System.Text.Encoding.UTF8);
			}
			finally
			{
				File.Delete(tmp);
			}
		}

		public void ToXml(XmlWriter xtw)
		{
			xtw.WriteStartElement("Image");
			xtw.WriteAttributeString("name", Name);
			xtw.WriteAttributeString("description", Description);

			// Bytes are embedded only for non-external images with content; external images are
			// stored by their source alone.
			if (!IsExternal && Data != null && Data.Length > 0)
			{
				xtw.WriteStartElement("Data");
				xtw.WriteRaw(Environment.NewLine);
				xtw.WriteRaw("<base64Binary>");

				// Ninety bytes encode to exactly 120 base64 characters with no padding. For
				// example, a 200-byte image gives lines of 120, 120 and 28 characters.
				byte[] data = new byte[90];
				char[] chars = new char[120];
				using (Stream stream = Data.GetStream())
				using (BinaryReader br = new BinaryReader(stream))
				{
					int length;

					// The loop ends on a chunk shorter than 120 characters. If the length is a
					// multiple of 90, a final empty read ends it after one blank line.
					do
					{
						xtw.WriteRaw(Environment.NewLine);
						int read = br.Read(data, 0, 90);
						if (read > 0)
						{
							length = Convert.ToBase64CharArray(data, 0, read, chars, 0);
							xtw.WriteChars(chars, 0, length);
						}
						else
						{
							length = 0;
						}
					} while (length == 120);
				}

				xtw.WriteRaw(Environment.NewLine);
				xtw.WriteRaw("</base64Binary>");
				xtw.WriteRaw(Environment.NewLine);
				xtw.WriteEndElement();
			}

			xtw.WriteEndElement();
			// The serialized properties follow the Image element as a sibling, which matches
			// FromXml's lookup of Properties.
			xtw.WriteRaw(SerializeToXml());
		}

		/// <summary>
		/// Returns Source unchanged for internal images, and for external ones that start with a
		/// drive prefix such as C:\ or with http or https. Any other external source is combined
		/// with IMAGE_PATH when that property is set.
		/// </summary>
		public string GetCalculatedSource()
		{
			if (!IsExternal)
				return Source;
			else if (Source != null && ((Source.Length > 1 && Source.Substring(1).StartsWith(@":\")) || Source.ToLower().StartsWith("http:") || Source.ToLower().StartsWith("https:")))
				return Source;
			else
			{
				string imagePath = Model.KB.Properties.GetPropertyValue<string>("IMAGE_PATH");
				return !string.IsNullOrEmpty(imagePath) ? Path.Combine(imagePath, Source) : Source;
			}
		}

		/// <summary>
		/// Failures are logged, not rethrown. If reading the file throws, nothing changes, but a
		/// failure in the nine-patch check leaves the new data and name in place.
		/// </summary>
		public void LoadFile(string fileName)
		{
			try
			{
				Data = BinaryStream.FromPath(fileName);
				Name = Path.GetFileName(fileName);
				this["ImageOriginalFullPath"] = fileName;
				CheckNinePatch();
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
		}

		/// <summary>
		/// Finds the first black pixel from index 1 and the last black one from max-2 back. For
		/// example, a width of 10 with black at 3 to 6 gives left 2 and right 10-2-6 = 2. With no
		/// black pixel, both properties stay untouched.
		/// </summary>
		private void SetNinePatchBorder(int max, Func<int, Color> getPixel, string leftPropName, string rightPropName)
		{
			int black = Color.Black.ToArgb();
			int i = 1;

			while (i < max && getPixel(i).ToArgb() != black)
			{
				++i;
			}

			if (i < max)
			{
				int left = i;
				i = max - 2;
				while (i > left && getPixel(i).ToArgb() != black)
				{
					--i;
				}

				SetPropertyValue(leftPropName, left - 1);
				SetPropertyValue(rightPropName, max - 2 - i);
			}
		}

		private void CheckNinePatch()
		{
			// Only sources the resolver recognizes as nine-patch names are scanned, and the image
			// is decoded into a bitmap to read its pixels.
			if (SingleImageNinePatchReadonlyResolver.IsNinePatchFile(Source))
			{
				using (ImageWrapper img = GetImage())
				using (var bmp = new Bitmap(img.Image))
				{
					// Check scalable area
					SetNinePatchBorder(bmp.Width, n => bmp.GetPixel(n, 0), "ScalableAreaLeft", "ScalableAreaRight");
					SetNinePatchBorder(bmp.Height, n => bmp.GetPixel(0, n), "ScalableAreaTop", "ScalableAreaBottom");

					// Check fill area
					SetNinePatchBorder(bmp.Width, n => bmp.GetPixel(n, bmp.Height - 1), "FillAreaLeft", "FillAreaRight");
					SetNinePatchBorder(bmp.Height, n => bmp.GetPixel(bmp.Width - 1, n), "FillAreaTop", "FillAreaBottom");
				}
			}
		}

		public bool SaveToFile(string fileName)
		{
			return SaveToFile(fileName, DateTime.UtcNow);
		}

		/// <summary>
		/// Copies the data in 4096-byte chunks until a short read, then sets the file's write time
		/// to the given UTC timestamp. Returns false when there is no data or when an IOException
		/// is caught; other exceptions propagate.
		/// </summary>
		public bool SaveToFile(string fileName, DateTime timestamp)
		{
			if (Data != null && Data.Length > 0)
			{
				byte[] data = new byte[4096];

				try
				{
					using (FileStream file = File.Create(fileName))
					using (BinaryWriter bw = new BinaryWriter(file))
					using (Stream stream = Data.GetStream())
					using (BinaryReader br = new BinaryReader(stream))
					{
						int read;

						do
						{
							read = br.Read(data, 0, 4096);
							if (read > 0)
							{
								bw.Write(data, 0, read);
							}
						} while (read == 4096);
					}

					File.SetLastWriteTimeUtc(fileName, timestamp);

					return true;
				}
				catch (IOException e)
				{
					ExceptionManager.LogException(e);
				}
			}

			return false;
		}

		/// <summary>
		/// External images try a download for http and https sources, then a local file, logging
		/// each failure. Internal images wrap the stored data. Every failed path ends in an empty
		/// wrapper, never null.
		/// </summary>
		public virtual ImageWrapper GetImage()
		{
			if (IsExternal)
			{
				string calculatedSource = GetCalculatedSource();

				if (calculatedSource.StartsWith("http:", StringComparison.InvariantCultureIgnoreCase) ||
					calculatedSource.StartsWith("https:", StringComparison.InvariantCultureIgnoreCase))
				{
					try
					{
						using (WebClient client = new WebClient())
						{
							byte[] data = client.DownloadData(calculatedSource);
							return new ImageWrapper(data);
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
					}
				}

				if (File.Exists(calculatedSource))
				{
					try
					{
						return new ImageWrapper(calculatedSource);
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
					}
				}
			}
			else if (Data != null)
			{
				try
				{
					return new ImageWrapper(Data);
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}

			return new ImageWrapper();
		}

		public decimal DensityFactor
		{
			get
			{
				// Unknown or missing density tags fall back to a factor of 1.
				string density = GetPropertyValue<string>("Density");
				switch (density)
				{
					case "_0.75x":
						return 0.75m;
					case "_1x":
						return 1m;
					case "_1.4x":
						return 1.4m;
					case "_1.5x":
						return 1.5m;
					case "_2x":
						return 2m;
					case "_2.4x":
						return 2.4m;
					case "_3x":
						return 3m;
					case "_4x":
						return 4m;
					default:
						return 1;
				}
			}
		}

		public BinaryStream Data
		{
			get
			{
				return m_Data;
			}
			// The new stream is interned first, which may swap in an equal-content stream already
			// pooled, and the old one is released after. Reassigning the same reference does
			// nothing, so counts are not bumped twice.
			private set
			{
				if (value != m_Data)
				{
					var existing = m_Data;
					m_Data = ImageContentCoordinator.Get(value);
					ImageContentCoordinator.Release(existing);
				}
			}
		}

		public bool HasData()
		{
			return Data != null && Data.Length != 0;
		}

		#region IDescriptive Members
		string IDescriptive.Type
		{
			get
			{
				return "Image";
			}
		}

		/// <summary>
		/// The descriptive text is the image name, not the Description property.
		/// </summary>
		string IDescriptive.Description
		{
			get
			{
				return Name;
			}
		}

		bool IDescriptive.IsReadOnly
		{
			get
			{
				return m_Model.KBVersion.IsFrozen;
			}
		}
		#endregion

		public KBModel Model
		{
			get
			{
				return m_Model;
			}
		}

		/// <summary>
		/// A SingleImage value is written as the same XML ToXml produces, streamed into the Kmw
		/// writer through the adapter. Other values write nothing, but true is still returned.
		/// </summary>
		public class Serializer : KmwElementSerializer
		{
			public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
			{
				if (value is SingleImage)
				{
					SingleImage image = value as SingleImage;
					using (XmlWriter w = XmlWriter.Create(new XmlToKmwWriter(writer), new XmlWriterSettings { Encoding = System.Text.Encoding.UTF8, OmitXmlDeclaration = true }))
					{
						image.ToXml(w);
					}
				}
				return true;
			}

			/// <summary>
			/// Passes every character the XmlWriter emits straight to the Kmw writer's raw output,
			/// reusing one char array for single-character writes.
			/// </summary>
			private class XmlToKmwWriter : TextWriter
			{
				private readonly IKmwWriter m_Writer;
				private readonly char[] m_SingleChar = new char[1];

				public XmlToKmwWriter(IKmwWriter writer)
				{
					m_Writer = writer;
				}

				public override System.Text.Encoding Encoding
				{
					get { return System.Text.Encoding.UTF8; }
				}

				public override void Write(char value)
				{
					m_SingleChar[0] = value;
					m_Writer.WriteRaw(m_SingleChar, 0, 1);
				}

				public override void Write(char[] buffer)
				{
					m_Writer.WriteRaw(buffer, 0, buffer.Length);
				}

				public override void Write(char[] buffer, int index, int count)
				{
					m_Writer.WriteRaw(buffer, index, count);
				}

				public override void Write(string value)
				{
					m_Writer.WriteRaw(value);
				}
			}
		}

		/// <summary>
		/// Placeholder image whose overridden setters discard assignments, whose Source is empty
		/// and never external, and whose picture is a built-in resource.
		/// </summary>
		public class StandardImage : SingleImage
		{
			private const string NO_IMAGE = "NoImage.bmp";

			public StandardImage(KBModel model)
				: base(model)
			{
				Name = NO_IMAGE;
			}

			protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
			{
				base.ExtendObjectPropertyDefinition(propDefinition);

				propDefinition.GetPropDefinition("Name").Resolvers.Add(new CaldaTro.Common.Services.ReadOnlyResolver());
				propDefinition.GetPropDefinition("Description").Resolvers.Add(new CaldaTro.Common.Services.ReadOnlyResolver());
			}

			public override ImageWrapper GetImage()
			{
				return new ImageWrapper(CaldaTro.Common.Resources.Images.NoImageError, false);
			}

			[KmwElement(Type = KmwElementType.AttributeOnly, Name = "name")]
			public override string Name
			{
				get
				{
					return base.Name;
				}
				set
				{
				}
			}

			public override bool IsExternal
			{
				get
				{
					return false;
				}
				set
				{
				}
			}

			public override string Source
			{
				get
				{
					return "";
				}
				set
				{
				}
			}
		}

		/// <summary>
		/// A specialized class to coordinate and reuse image collection.
		/// This class interns the BinaryStream instances passed by using
		/// the Get method with the use count. The returned BinaryStream
		/// may not be the same as the one passed which will use the
		/// returned along the used instance.
		/// The Release methods lets the class know that an instance is
		/// no longer used.
		/// BinaryStream are only interned if they are the same based on
		/// their length and content.
		/// </summary>
		private static class ImageContentCoordinator
		{
			private const int BUFFER_SIZE = 2048;

			/// <summary>
			/// Maps each pooled stream to its number of holders; the dictionary itself also serves
			/// as the lock.
			/// </summary>
			private static readonly Dictionary<BinaryStream, int> m_UsedContent = new Dictionary<BinaryStream, int>();

			/// <summary>
			/// Returns the pooled instance to use in place of content and adds one holder. Streams
			/// not yet pooled are compared byte by byte with a snapshot of the keys outside the
			/// lock. A match is used instead of the given stream; otherwise the given stream joins
			/// the pool.
			/// </summary>
			public static BinaryStream Get(BinaryStream content)
			{
				if (content == null)
					return null;

				List<BinaryStream> existingContent;
				lock (m_UsedContent)
				{
					if (m_UsedContent.TryGetValue(content, out int count))
					{
						m_UsedContent[content] = count + 1;
						return content;
					}
					existingContent = new List<BinaryStream>(m_UsedContent.Keys);
				}

				// First of all, check if content is the same as one used already, if so, exchange if first.
				byte[] buffer1 = new byte[BUFFER_SIZE];
				byte[] buffer2 = new byte[BUFFER_SIZE];
				foreach (BinaryStream stream in existingContent)
				{
					if (SameContent(content, stream, buffer1, buffer2))
					{
						content = stream;
						break;
					}
				}

				lock (m_UsedContent)
				{
					// The count is read again because another caller may have pooled the same
					// stream between the two locks.
					m_UsedContent[content] = 1 + (m_UsedContent.TryGetValue(content, out int count) ? count : 0);
				}
				return content;
			}

			/// <summary>
			/// Drops one holder and removes the entry when the last one goes. The stream must have
			/// come from Get, since an unknown key makes the indexer throw.
			/// </summary>
			public static void Release(BinaryStream content)
			{
				if (content == null)
					return;

				lock (m_UsedContent)
				{
					int count = m_UsedContent[content];
					if (count == 1)
					{
						m_UsedContent.Remove(content);
					}
					else
					{
						m_UsedContent[content] = count - 1;
					}
				}
			}

			/// <summary>
			/// Equal lengths are required, then both streams are read in step. The comparison fails
			/// on any differing chunk size or byte and succeeds when both return a zero-size read.
			/// </summary>
			private static bool SameContent(BinaryStream content1, BinaryStream content2, byte[] buffer1, byte[] buffer2)
			{
				if (content1.Length != content2.Length)
					return false;
				using (Stream str1 = content1.GetStream())
				using (Stream str2 = content2.GetStream())
				{
					int read1;
					do
					{
						read1 = str1.Read(buffer1, 0, BUFFER_SIZE);
						int read2 = str2.Read(buffer2, 0, BUFFER_SIZE);
						if (read1 != read2)
							return false;
						int index = -1;
						while (++index < read1)
						{
							if (buffer1[index] != buffer2[index])
								return false;
						}
					}
					while (read1 > 0);
				}
				return true;
			}
		}
	}
}
