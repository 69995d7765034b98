/*
 * Handles PNG-compressed icon images. Read decodes the resource bytes into a Bitmap, runs it
 * through a temporary IconImage and copies that image's encoder state into this one. Write and
 * ImageSize re-encode the current Icon as PNG.
 */
using System.Drawing.Imaging;
using System.IO;

namespace System.Drawing.IconLib.BitmapEncoders
{
	[Author("Sample, Author")]
	class PNGEncoder: ImageEncoder
	{
		public PNGEncoder()
		{
		}

		public override IconImageFormat IconImageFormat
		{
			get
			{
				return IconImageFormat.PNG;
			}
		}
		
		/// <summary>
		/// Reading this property runs a full PNG encode just to measure the length.
		/// </summary>
		public override int ImageSize
		{
			get
			{
				MemoryStream stream = new MemoryStream();
				this.Icon.ToBitmap().Save(stream, ImageFormat.Png);
				return (int)stream.Length;
			}
		}	
		
		
		public override void Read(Stream stream, int resourceSize)
		{
			byte[] fileBytes = new byte[resourceSize];
			stream.Read(fileBytes,0,fileBytes.Length);
			MemoryStream mstream = new MemoryStream(fileBytes);
			Bitmap icon = new Bitmap(mstream);

			IconImage iconImage = new IconImage();
			iconImage.Set(icon, null, Color.Transparent);
			icon.Dispose();
			this.CopyFrom(iconImage.Encoder);
		}

		public override void Write(Stream stream)
		{
			MemoryStream mstream = new MemoryStream();
			this.Icon.ToBitmap().Save(mstream, ImageFormat.Png);
			// GetBuffer returns the whole backing array, which can be longer than the data, so
			// only Length bytes are written.
			byte[] fileBytes = mstream.GetBuffer();
			stream.Write(fileBytes,0,(int)mstream.Length);
		}
	}
}
