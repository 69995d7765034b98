/*
 * Reads and writes the BMP form of an icon image: a header, an RGBQUAD palette, the XOR colour
 * bitmap and the 1-bit AND mask. Read checks the header against the resource size before
 * allocating anything, and Write emits the same four parts in the same order.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices ;


namespace System.Drawing.IconLib.BitmapEncoders
{
	[Author("Sample, Author")]
	class BMPEncoder: ImageEncoder
	{
		public BMPEncoder()
		{
		}
		public override IconImageFormat IconImageFormat
		{
			get
			{ 
				return IconImageFormat.BMP;
			}
		}
		
		public override unsafe void Read(Stream stream, int resourceSize)
		{
			this.mHeader.Read(stream);
			
			if (this.mHeader.biWidth < 0 || this.mHeader.biHeight < 0)
			{
				throw new InvalidDataException("Invalid bitmap dimensions in icon image header.");
			}

			long colorsSize = (long)ColorsInPalette * sizeof(RGBQUAD);
			// Rows are padded to 32 bits, and the header height covers both the XOR and AND masks,
			// hence the division by 2. Example: width 32, 4 bpp and height 64 give 16 bytes times
			// 32 rows = 512 for XOR, and 4 times 32 = 128 for AND.
			long xorSize = (((((long)this.mHeader.biWidth * this.mHeader.biBitCount) + 31) & ~31L) >> 3) * (this.mHeader.biHeight / 2);
			long andSize = ((((long)this.mHeader.biWidth + 31) & ~31L) >> 3) * (this.mHeader.biHeight / 2);
			if (colorsSize < 0 || colorsSize > resourceSize || xorSize > resourceSize || andSize > resourceSize)
			{
				throw new InvalidDataException("Icon image header does not match the image resource size.");
			}

			this.mColors =  new RGBQUAD[ColorsInPalette];
			byte[]colorsBytes = new byte[mColors.Length*sizeof(RGBQUAD)];
			stream.Read(colorsBytes,0,colorsBytes.Length);
			// Pinning lets Marshal.Copy write the raw palette bytes straight into the struct
			// array; the handle is freed right after.
			GCHandle handle = GCHandle.Alloc(mColors,GCHandleType.Pinned);
			Marshal.Copy(colorsBytes,0,handle.AddrOfPinnedObject(),colorsBytes.Length);
			handle.Free();
			
			this.mXOR = new byte[(int)xorSize];
			stream.Read(this.mXOR, 0, this.mXOR.Length);
							
			this.mAND = new byte[(int)andSize];
			stream.Read(this.mAND, 0, this.mAND.Length);

		}
		
		public override unsafe void Write(Stream stream)
		{
			BinaryReader reader = new BinaryReader(stream);
			
			mHeader.Write(stream);
			
			byte[]colorsBytes = new byte[ColorsInPalette*sizeof(RGBQUAD)];
			GCHandle handle = GCHandle.Alloc(mColors,GCHandleType.Pinned);
			Marshal.Copy(handle.AddrOfPinnedObject(),colorsBytes,0,colorsBytes.Length);
			handle.Free();
			
			stream.Write(colorsBytes,0,colorsBytes.Length); 
			stream.Write(mXOR, 0, mXOR.Length);
			stream.Write(mAND, 0, mAND.Length);
		}
	}
}
