/*
 * Wraps an image object from the knowledge base and builds new images from files uploaded in an
 * HTTP request. An image can have variants per theme and per language. Each lookup turns an empty
 * GxEntityKey into null before asking the wrapped image, and wraps the result in a new
 * GxSingleImage. CreateImagesFromRequest decodes each posted file into a Bitmap, creates an image
 * from it, and names it with ResolveImageName. ResolveImageName checks names against the images
 * already made in the same call, so several uploads with the same base name are kept apart.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using Image = CaldaTro.Common.Objects.Image;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxImage : GxKBObject
    {
        /// <summary>
        /// The alias at the top makes Image mean the knowledge base image type, not
        /// System.Drawing.Image.
        /// </summary>
        private Image m_image
        {
            get { return m_kbo as Image; }
        }
        public GxImage(Image obj) : base(obj)
        {
        }


        public new GxImage Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxImage;
        }
        public new GxImage GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxImage;
        }

        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.Image)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
        public bool LanguageDependant
        {
            get { return m_image.LanguageDependant; }
        }
        public bool ThemeDependant
        {
            get { return m_image.ThemeDependant; }
        }

        
        
        /// <summary>
        /// An empty theme or language key is passed on as null. Every call returns a new
        /// GxSingleImage wrapper.
        /// </summary>
        public GxSingleImage GetImageFor(GxEntityKey theme, GxEntityKey lang)
        {
            return new GxSingleImage(m_image.GetImageFor(theme.IsEmpty ? null : theme.InnerEntityKey,
                lang.IsEmpty ? null : lang.InnerEntityKey));
        }
        
        public GxSingleImage GetImageForTheme(GxEntityKey theme)
        {
            return new GxSingleImage(m_image.GetImageForTheme(theme.IsEmpty ? null : theme.InnerEntityKey));
        }
        public GxSingleImage GetImageForLanguage(GxEntityKey lang)
        {
            return new GxSingleImage(m_image.GetImageForLanguage(lang.IsEmpty ? null : lang.InnerEntityKey));
        }
        /// <summary>
        /// Builds a new wrapper on each read, so two reads do not return the same instance.
        /// </summary>
        public GxSingleImage DefaultImage
        {
            get { return new GxSingleImage(m_image.GetImage()); }
        }

        #region Static members

        /// <summary>
        /// The request arrives as object and is cast directly, so anything other than an
        /// HttpRequest throws InvalidCastException. Files are handled in posting order. Each file
        /// is resolved against the images built before it in this loop, which is why the name is
        /// set before the new image is added to the list. The images are created from the model
        /// here, and this method does not save them.
        /// </summary>
        public static List<GxImage> CreateImagesFromRequest(GxKBModel model, object objRequest)
        {
            HttpRequest request = (HttpRequest) objRequest;
            List<GxImage> images = new List<GxImage>();
            for (int i = 0; i < request.Files.Count; i++)
            {
                HttpPostedFile file = request.Files[i];
                Bitmap bmp = new Bitmap(file.InputStream);
                Image image = Image.CreateFromBitmap(model.InnerModel, bmp, file.FileName);
                image.Name = ResolveImageName(model.InnerModel, file.FileName, images);
                images.Add(new GxImage(image));
            }
            return images;
        }

        /// <summary>
        /// The extension is stripped at the last dot, so "a.b.png" gives "a.b" and a name with no
        /// dot is kept whole. The model then turns the base name into a valid name. If that name is
        /// already taken in images, a counter starting at 1 is appended until the name is free.
        /// Example: uploading "logo.png", "logo.jpg" and "logo.gif" gives "logo", then "logo1"
        /// (since "logo" is taken), then "logo2" (since "logo" and "logo1" are taken). The loop
        /// compares names only with images made earlier in the same call.
        /// </summary>
        private static string ResolveImageName(KBModel model, string fileName, List<GxImage> images)
        {
            int lastPointIndex = fileName.LastIndexOf('.');
            string baseName = lastPointIndex < 0 ? fileName : fileName.Substring(0, lastPointIndex);
            string unsafeValidName = Image.CreateValidNameFrom(model, baseName);
            string uniqueSafeName = unsafeValidName;
            int nextIndex;
            // With no earlier images there is nothing to clash with, so the search is skipped.
            if (images.Count > 0)
            {
                for (nextIndex = 1; images.Find(item => item.Name == uniqueSafeName) != null; nextIndex++)
                {
                    uniqueSafeName = unsafeValidName + nextIndex;
                }
            }
            return uniqueSafeName;
        }


        #endregion
    }

    /// <summary>
    /// Wraps one ImageItem returned by the image lookups. Name reads and writes the name of the
    /// image held by that item.
    /// </summary>
    public class GxSingleImage
    {
        ImageItem m_item;
        internal GxSingleImage(ImageItem item)
        {
            m_item = item;
        }
        public GxSingleImage()
        { }
        public string Name
        {
            get { return m_item.Image.Name; }
            set { m_item.Image.Name = value; }
        }
    }

}
