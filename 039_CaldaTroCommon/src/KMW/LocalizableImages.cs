/*
 * Imports the localizable images of an image part from XML and creates image objects from source
 * paths. Deserialize reads each ImageItem, resolves its language and theme references, and removes
 * existing items with the same language, theme and density before appending the new ones.
 * GetFileSource resolves a source path by trying the import package folder, then the knowledge
 * base image path, then the path as given. SetImage and Create rely on it to choose between a
 * file-backed image and an external one.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.KMW
{
	public class LocalizableImages
	{
		/// <summary>
		/// With the Override option the existing images are cleared first. Otherwise each imported
		/// item replaces only the existing items that share its language, theme and density.
		/// </summary>
		internal static void Deserialize(LocalizableImagePart part, XPathNavigator nav, ImportOptions options, OutputMessages output)
		{
			if (options.ImageOptions == ImportOptions.ImagesOptions.Override)
				part.Images.Clear();

			XmlDocument doc = new XmlDocument();
			doc.Load(nav.ReadSubtree());

			ITypeDescriptorContext context = new TypeDescriptorContext(null, part.KBObject.Model);

			List<ImageItem> items = new List<ImageItem>();
			foreach (XmlNode node in doc.SelectNodes("Part/Images/ImageItem"))
			{
				// The ImageItem must contain an Image child, but ReadSingleImage receives the
				// ImageItem node itself, so its paths begin with "Image/".
				XmlElement singleImageNode = node.SelectSingleNode("Image") as XmlElement;
				if (singleImageNode != null)
				{
					SingleImage image = ReadSingleImage(part, node as XmlElement);

					ImageItem item = new ImageItem(part.KBObject.Model);

					// When no image could be read, the item keeps no image and no references. It
					// then matches only existing items that also lack an image.
					if (image != null)
					{
						item.Image = image;

						string languageReference;
						KBObjectReference lang;
						// This fails only under Override, when the reference text cannot be
						// converted. The error is reported and the item is skipped without
						// removing anything.
						if (!ConvertReference(part.Images.Converter, context, options, node, "LanguageReference", ObjClass.Language, out languageReference,
							out lang))
						{
							output.Add(new OutputError(Messages.FormatMissingLanguageReferencedByImage(languageReference, part.Image.Name)));
							continue;
						}
						item.LanguageReference = lang;

						string themeReference;
						KBObjectReference theme;
						if (!ConvertReference(part.Images.Converter, context, options, node, "ThemeReference", ObjClass.Theme, out themeReference,
							out theme))
						{
							output.Add(new OutputError(Messages.FormatMissingThemeReferencedByImage(themeReference, part.Image.Name)));
							continue;
						}
						item.ThemeReference = theme;
					}

					// The matches are copied to a list first, because removing from part.Images
					// while its lazy iterator is running would change the collection under it.
					foreach (ImageItem matchingItem in GetMatchingImages(part, item).ToList())
					{
						part.Images.Remove(matchingItem);
					}

					items.Add(item);
				}
			}

			// New items are added only after the loop, so matching compares against the images
			// that existed before this call.
			part.Images.AddRange(items);
		}

		private static IEnumerable<ImageItem> GetMatchingImages(LocalizableImagePart part, ImageItem item)
		{
			foreach (ImageItem it in part.Images)
			{
				// Density is compared as a string property value. Two items with no image match
				// when their language and theme references are equal.
				if (it.LanguageReference == item.LanguageReference && it.ThemeReference == item.ThemeReference)
				{
					if ((item.Image == null && it.Image == null)
						|| (item.Image != null && it.Image != null && item.Image.GetPropertyValueString("Density") == it.Image.GetPropertyValueString("Density")))
					{
						yield return it;
					}
				}
			}
		}

		/// <summary>
		/// A FromSource path becomes a file-backed image when GetFileSource finds the file, and an
		/// external image otherwise. Either way it is named after the path's file name. Without
		/// FromSource, the image is read from the XML itself.
		/// </summary>
		private static SingleImage ReadSingleImage(LocalizableImagePart part, XmlElement singleImageNode)
		{
			SingleImage image;
			if (singleImageNode.SelectSingleNode("Image/Data/FromSource") != null)
			{
				string image_src = singleImageNode.SelectSingleNode("Image/Data/FromSource").InnerText;

				string fileSource;
				if (GetFileSource(part.Model, image_src, out fileSource))
				{
					image = SingleImage.FromFile(part.Model, fileSource);
				}
				else
				{
					image = SingleImage.FromExternal(part.Model, image_src);
				}
				image.Name = FileHelper.GetFileName(image_src);
			}
			else
			{
				image = SingleImage.FromXml(part.Model, singleImageNode);
			}
			return image;
		}

		/// <summary>
		/// An absent node gives a null reference and returns true. Under Override, text that
		/// converts to null returns false, with propValue stripped of a leading "&lt;objType&gt;-"
		/// prefix for the error message. Outside Override, a null conversion is accepted.
		/// </summary>
		private static bool ConvertReference(TypeConverter converter, ITypeDescriptorContext context, ImportOptions options, XmlNode node, string name, Guid objType, out string propValue, out KBObjectReference tReturn)
		{
			propValue = null;
			XmlNode objParentRefNode = node.SelectSingleNode(name);
			if (objParentRefNode != null)
			{
				propValue = objParentRefNode.InnerText;
				tReturn = (KBObjectReference) converter.ConvertFrom(context, CultureInfo.InvariantCulture, new KMString(propValue));
				if (tReturn == null && options.ImageOptions == ImportOptions.ImagesOptions.Override)
				{
					string prefix = objType + "-";
					if (propValue.StartsWith(prefix))
					{
						propValue = propValue.Substring(prefix.Length);
					}
					return false;
				}
			}
			else
			{
				tReturn = null;
			}
			return true;
		}

		/// <summary>
		/// The candidates are tried in order: the folder of the file currently being imported, the
		/// knowledge base IMAGE_PATH property, and finally the path as given. On failure the output
		/// is an empty string and the result is false.
		/// </summary>
		private static bool GetFileSource(KBModel model, string src, out string fileSource)
		{

			if (src.StartsWith("file:///"))
			{
				src = src.Substring(8);
			}

			string importingFrom = null;
			if (BLServices.KnowledgeManager.GetIsImporting(model.KB))
			{
				importingFrom = BLServices.KnowledgeManager.GetCurrentImport(model.KB).Filename;
			}

			if (importingFrom != null)
			{
				string folder = FileHelper.GetFolderName(importingFrom);
				// When the import's ConvertingFrom90 setting is true, the lookup starts one folder
				// above the import file.
				if (BLServices.KnowledgeManager.GetCurrentImport(model.KB).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"))
				{
					//il paquete se exporto con IDE 9.0 por lo tanto el siguiente subdirectorio:
					folder = Path.Combine(folder, "..\\");
				}

				fileSource = Path.Combine(folder, src);
				if (File.Exists(fileSource))
				{
					return true;
				}
			}

			string imagePath = model.KB.Properties.GetPropertyValue<string>("IMAGE_PATH");
			if (imagePath != null)
			{
				fileSource = Path.Combine(imagePath, src);
				if (File.Exists(fileSource))
				{
					return true;
				}
			}

			if (File.Exists(src))
			{
				fileSource = src;
				return true;
			}
			fileSource = string.Empty;
			return false;
		}

		/// <summary>
		/// The new image object is saved immediately under the given name.
		/// </summary>
		internal static CaldaTro.Common.Objects.Image CreateEmpty(KBModel model, string name)
		{
			Image obj = Image.CreateEmpty(model, name);
			obj.Name = name;
			obj.Save();
			return obj;
		}

		/// <summary>
		/// Create makes sure an image object exists. All of its items are then replaced by a single
		/// item that has no language or theme reference, and the object is saved.
		/// </summary>
		public static Image SetImage(KBModel model, string src)
		{
			EntityKey entityKey = Create(model, src);
			Image obj = Image.Get(model, entityKey.Id);
			string fileSource;
			SingleImage image;
			if (GetFileSource(model, src, out fileSource))
			{
				image = SingleImage.FromFile(model, fileSource);
			}
			else
			{
				image = SingleImage.FromExternal(model, src);
			}
			ImageItem item = new ImageItem(model);
			item.Image = image;
			obj.LocalizableImagePart.Images.Clear();
			obj.LocalizableImagePart.Images.Add(item);
			obj.Save();
			return obj;
		}

		/// <summary>
		/// The name is the source file name without its extension, with invalid characters removed.
		/// If an image with that name already exists, its key is returned and nothing is created.
		/// </summary>
		public static EntityKey Create(KBModel model, string src)
		{
			string name = FileHelper.RemoveInvalidChars(FileHelper.GetFileNameWithoutExtension(src));
			EntityKey key = Image.GetKey(model, name);
			if (key == null)
			{
				string fileSource;
				Image obj;
				if (GetFileSource(model, src, out fileSource))
				{
					obj = Image.CreateFromFile(model, fileSource);
				}
				else
				{
					obj = Image.CreateExternal(model, src);
				}
				obj.Name = name;
				try
				{
					obj.Save();
				}
				catch (EntityInvalidNameException)
				{
					KBObjectDescriptor objDescriptor = KBObjectDescriptor.Get(obj.Type);
					obj.Name = objDescriptor.Provider.GetDefaultName(obj.Model, objDescriptor);
					obj.Save();
				}
				key = obj.Key;
			}

			return key;
		}

	}

}
