/*
 * Holds a System.Drawing Image loaded from a BinaryStream, a byte array or a file, or supplied by
 * the caller, and releases it and its backing stream on Dispose when the wrapper owns them. The
 * parameterless constructor shares one lazily created 1x1 bitmap among instances; IsEmpty detects
 * it by reference, and it is never disposed. The Image property throws once the wrapper is
 * disposed.
 */
using System;
using System.IO;
using System.Drawing;

namespace Jalnora.Common
{
    public class ImageWrapper : IDisposable
    {
        private Stream m_Stream;
        private Image m_Image;
        /// <summary>
        /// True when this wrapper owns m_Image, and m_Stream if set, and must dispose them. It is
        /// false for the shared empty bitmap and for images passed in with disposeImage false.
        /// </summary>
        private bool m_NeedDispose;
        private static Image s_EmptyImage = null;

        #region 构造
        
        public ImageWrapper(BinaryStream stream)
        {
            // The stream is kept because Image.FromStream needs it open for the image's lifetime;
            // it is disposed together with the image.
            m_Stream = stream.GetStream();
            m_Image = Image.FromStream(m_Stream);
            m_NeedDispose = true;
        }
        public ImageWrapper(byte[] data)
        {
            m_Stream = new MemoryStream(data);
            m_Image = Image.FromStream(m_Stream);
            m_NeedDispose = true;
        }
        public ImageWrapper(string filename)
        {
            m_Image = Image.FromFile(filename);
            m_NeedDispose = true;
        }
        public ImageWrapper(Image image, bool disposeImage)
        {
            m_Image = image;
            m_NeedDispose = disposeImage;
        }
        public ImageWrapper()
        {
            if (s_EmptyImage == null)
            {
                // Created on first use and reused afterwards; IsEmpty compares against this exact
                // reference.
                s_EmptyImage = new Bitmap(1, 1);
            }
            m_Image = s_EmptyImage;
            m_NeedDispose = false;
        }

        public bool IsEmpty
        {
            // This is a reference comparison, so only wrappers from the parameterless constructor
            // report empty, not other 1x1 images.
            get { return m_Image == s_EmptyImage; }
        }

        public Image Image
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("Image");
                }
                return m_Image;
            }
        }


        #endregion


        #region IDisposable 成员

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);              
        }

        #endregion

        #region 释放资源
               
        private bool disposed=false; 
        private Bitmap bitmap;
        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer. Only the true path
        /// releases m_Stream and m_Image, because during finalization those managed objects may
        /// already be finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If this is being dispose directly or indirectly.
                if (disposing)
                {
                    // Dispose managed resources here.
                    if (m_NeedDispose)
                    {
                        if (m_Stream != null)
                            m_Stream.Dispose();
                        m_Image.Dispose();
                    }
                }

            }
            // Indicate to the system that the object has been disposed.
            disposed=true;
        }

        // Destructor so that if someone doesn't call displose we can clean up anyway
        ~ImageWrapper()
        {
            this.Dispose(false);
        }
        #endregion


    }
}
