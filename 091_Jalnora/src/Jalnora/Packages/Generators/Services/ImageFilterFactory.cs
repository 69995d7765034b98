/*
 * Decides which images an output writer accepts: ImageFilter accepts a non-null image whose key is
 * in its list, and AllImagesFilter accepts everything.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Generators.Services
{
	interface IImageFilter
	{
		bool IsValid(Image image);
	}

	class ImageFilter : List<EntityKey>, IImageFilter
	{
		public bool IsValid(Image image)
		{
			return (image != null) && Contains(image.Key);
		}
	}

	class AllImagesFilter : IImageFilter
	{
		public bool IsValid(Image image)
		{
			return true;
		}
	}
}
