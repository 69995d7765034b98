/*
 * Holds one named icon's images in a list, builds them by scaling one bitmap, and writes them as
 * an .ico stream: a 6-byte header, one 16-byte directory entry per image, then each image's
 * encoded bytes. Save encodes every image first, so each size is known before the directory that
 * points at it is written. The Icon property loads those saved bytes back through a memory stream.
 */
using System.Collections.Generic;
using System.IO;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// One icon: a set of images of several sizes, under a name.
    /// </summary>
    [Author("Doe, Jane")]
    public class SingleIcon
    {
        private readonly List<IconImage> m_Images = new List<IconImage>();

        public SingleIcon(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public int Count
        {
            get { return m_Images.Count; }
        }

        public void Clear()
        {
            m_Images.Clear();
        }

        /// <summary>
        /// Replaces the images by the bitmap at 16, 32 and 48 pixels, and for Vista also at 256
        /// pixels, PNG-encoded.
        /// </summary>
        public void CreateFrom(Bitmap bitmap, IconOutputFormat format)
        {
            m_Images.Clear();
            // Every icon gets the 16, 32 and 48 pixel images, and the Vista format flag adds a
            // fourth at 256.
            List<int> sizes = new List<int> { 16, 32, 48 };
            if ((format & IconOutputFormat.Vista) != 0)
                sizes.Add(256);
            foreach (int size in sizes)
            {
                using (Bitmap scaled = new Bitmap(bitmap, new Size(size, size)))
                {
                    IconImage image = new IconImage();
                    image.Set(scaled, null, Color.Transparent);
                    // Only the 256-pixel image is switched to PNG, and the smaller ones keep the
                    // image's default format.
                    if (size == 256)
                        image.IconImageFormat = IconImageFormat.PNG;
                    m_Images.Add(image);
                }
            }
        }

        /// <summary>
        /// The icon with all the images.
        /// </summary>
        public Icon Icon
        {
            get
            {
                MemoryStream stream = new MemoryStream();
                Save(stream);
                // The stream is rewound because Save leaves it at its end and the Icon constructor
                // reads from the current position.
                stream.Position = 0;
                return new Icon(stream);
            }
        }

        /// <summary>
        /// Writes the icon in .ico form.
        /// </summary>
        public void Save(Stream stream)
        {
            List<byte[]> data = new List<byte[]>();
            foreach (IconImage image in m_Images)
            {
                MemoryStream imageData = new MemoryStream();
                // Each image is encoded into its own stream so that its byte length is known for
                // the directory entry.
                image.Encoder.Write(imageData);
                data.Add(imageData.ToArray());
            }

            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((ushort)0);
            writer.Write((ushort)1);
            // The header holds a reserved 0, a type of 1 and the image count, which is cast to 16
            // bits.
            writer.Write((ushort)m_Images.Count);
            // Image data starts after the header and all entries: with 3 images the first lies at
            // 6 + 48 = 54, and the second at 54 plus the first one's length.
            int offset = 6 + 16 * m_Images.Count;
            for (int i = 0; i < m_Images.Count; i++)
            {
                m_Images[i].Encoder.WriteDirectoryEntry(writer, data[i].Length, offset);
                offset += data[i].Length;
            }
            foreach (byte[] bytes in data)
                writer.Write(bytes);
            writer.Flush();
        }
    }
}
